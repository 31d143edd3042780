/*
 * Drives the member screen (Users) and its dialogs through their private handlers and fields and
 * their public methods, then checks the results in the USERS, BOOK_LENT and RENTAL_HISTORY tables.
 * xUnit builds a new instance for each test, and the constructor calls Harness.FreshDb, so each
 * test starts from its own copy of the shipped database. Private members are reached with
 * Priv.Get, Priv.Call and SetField. Modal boxes are answered by ModalAnswer, AutoAnswer, Drive or
 * a polling timer. Save fills the form and calls SaveUsers, and most tests use it to seed members
 * before they exercise import, batch changes, export, printing, deletion, renumbering and level
 * options.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorraNia;
using DorraNia.Common;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests
{
    /// <summary>
    /// Members: the Users view and its dialogs on a fresh copy of the database. Users
    /// sits in a host form as it does in the main window (its code reads ParentForm).
    /// </summary>
    public class MembersTests : IDisposable
    {
        /// <summary>
        /// Never shown, it only gives Users a ParentForm. Disposing it in Dispose also disposes
        /// Users, which is one of its controls.
        /// </summary>
        private readonly Form host = new Form();
        private readonly Users users;

        public MembersTests()
        {
            Harness.FreshDb();
            // A Form must have TopLevel false before it can be added to another control's
            // Controls.
            users = new Users(null) { TopLevel = false };
            host.Controls.Add(users);
            // Reading Handle creates the window handle. Without a handle, Invoke throws, so
            // SaveUsers could not run.
            IntPtr h = users.Handle;   // SaveUsers reads the level through Invoke
        }

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>
        /// Reflection on a private instance field. GetField returns null for a wrong name, so a
        /// misspelt name fails here with a NullReferenceException.
        /// </summary>
        private static void SetField(object o, string name, object value) =>
            o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(o, value);

        /// <summary>
        /// Converts whatever type the provider returns to long, so asserts can compare with 1L. A
        /// null result becomes 0.
        /// </summary>
        private static long Count(string sql, params object[] v) => Convert.ToInt64(Harness.Scalar(sql, v));

        /// <summary>
        /// Read again on each access from Users' private userlist field.
        /// </summary>
        private DataGridView Grid => Priv.Get<DataGridView>(users, "userlist");

        /// <summary>Fills the form as the import does and saves in batch mode (no boxes).</summary>
        private string Save(string code, string name)
        {
            // Returns SaveUsers' result string so that callers can assert SUCCESS.
            users.SetUserInfo("CODE", code);
            users.SetUserInfo("NAME", name);
            users.SetUserInfo("PHONE", "010-0000-0000");
            return users.SaveUsers(true, false);
        }

        /// <summary>
        /// Inserts a book with the given SEQ, barcode and title, plus its BOOK_LENT row with STATS
        /// 0 and empty USERS. Tests then lend it by updating STATS and USERS. All other columns get
        /// fixed filler values.
        /// </summary>
        private static void AddBook(int seq, string barcode, string title)
        {
            Harness.Exec("INSERT INTO BOOK (SEQ,BARCODE,BOOKNAME,BOOKNUM,AUTHOR,PUBLISH,CLAIM,CATEGORY,REG_DATE,PUB_YEAR,LOCATION,ATTACH,EX_CATE,RFID,COPYNUM,AUTHOR_CODE,CLAIMNUM,ISBN,BOOKIN,MOD_DATE,TOTAL_NAME,DELETE_YN) " +
                "VALUES (@p0,@p1,@p2,'','저자','출판','','813.6','2024-01-01 09:00:00','2020',0,'','','','','','','',0,'','','N')", seq, barcode, title);
            Harness.Exec("INSERT INTO BOOK_LENT (DELETE_YN,BARCODE,STATS,SEQ,RETURN_DATE,USERS,LENT_DATE,RESERVE_USER,EXTEND_COUNT,RESERVE_DATE,ATTACH_USER,ATTACH) VALUES ('N',@p0,0,@p1,'','','','',0,'','','N')", barcode, seq);
        }

        [Fact]
        public void RegisterTwoMembersWithProposedNumbersAndReadThemBack()
        {
            TextBox code = Priv.Get<TextBox>(users, "txt_usercode");
            TextBox name = Priv.Get<TextBox>(users, "txt_username");

            // A 30x40 PNG in the temp folder is the photo. SaveUsers stores the path of its own
            // copy in USER_IMAGE, and the test later deletes that copy.
            string photo = Path.Combine(Path.GetTempPath(), "member-" + Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new Bitmap(30, 40))
                bmp.Save(photo, System.Drawing.Imaging.ImageFormat.Png);

            Priv.Call(users, "btn_New_Click", null, EventArgs.Empty);
            Assert.Equal("00000001", code.Text);
            name.Text = "김회원";
            users.SetUserInfo("IMAGE", photo);
            Assert.Equal("SUCCESS", users.SaveUsers(false, true));
            string stored = (string)Harness.Scalar("SELECT USER_IMAGE FROM USERS WHERE USER_CODE='00000001'");
            Assert.True(File.Exists(stored));                     // copied into UserImage as <code>.png
            Assert.NotNull(Priv.Get<PictureBox>(users, "pictureBox1").BackgroundImage);
            // The picture box no longer refers to the image when the copied file is deleted.
            Priv.Get<PictureBox>(users, "pictureBox1").BackgroundImage = null;
            File.Delete(stored);                                  // it lies beside the test runner
            // The folder is removed only when the deletion left it empty.
            if (Directory.GetFileSystemEntries(Path.GetDirectoryName(stored)).Length == 0)
                Directory.Delete(Path.GetDirectoryName(stored));

            Priv.Call(users, "btn_New_Click", null, EventArgs.Empty);
            Assert.Equal("00000002", code.Text);
            name.Text = "이회원";
            Assert.Equal("SUCCESS", users.SaveUsers(false, true));

            Assert.Equal("이회원", Harness.Scalar("SELECT USER_NAME FROM USERS WHERE USER_CODE='00000002' AND DELETE_YN='N'"));
            // Both saved members are in the grid. SelectUser(0) loads the first row back into the
            // text boxes.
            Assert.Equal(2, Grid.Rows.Count);
            users.SelectUser(0);
            Assert.Equal("00000001", code.Text);
            Assert.Equal("김회원", name.Text);
        }

        [Fact]
        public void SearchByNameAndLoadTheCheckedResultIntoTheList()
        {
            // Two of the three names contain the keyword. The grid is cleared so the later load
            // shows only what UserSearch adds.
            Save("M001", "김검색");
            Save("M002", "이다른");
            Save("M003", "박검색");
            Grid.Rows.Clear();

            // UserSearch gets the Users screen, so btn_userload_Click can add the checked results
            // to its grid.
            var search = new UserSearch(users);
            Priv.Get<TextBox>(search, "txt_keyword").Text = "검색";   // combo starts at 회원명
            Priv.Call(search, "btn_search_Click", null, EventArgs.Empty);
            ListView found = Priv.Get<ListView>(search, "userlist");
            Assert.Equal(2, found.Items.Count);
            // The second hit is M003, and sub-item 2 holds the member number.
            Assert.Equal("M003", found.Items[1].SubItems[2].Text);

            found.Items[1].Checked = true;
            Priv.Call(search, "btn_userload_Click", null, EventArgs.Empty);
            // Only the checked item is loaded into the list, and cell 3 holds its name.
            Assert.Equal(1, Grid.Rows.Count);
            Assert.Equal("박검색", Grid.Rows[0].Cells[3].Value);
        }

        [Fact]
        public void EditThenRefuseDeleteWhileLentAndDeleteAnother()
        {
            Assert.Equal("SUCCESS", Save("M001", "김대출"));
            Assert.Equal("SUCCESS", Save("M002", "박삭제"));

            // Saving after SelectUser updates the existing row. The count of M001 staying at 1
            // shows that no second row was added.
            users.SelectUser(0);
            users.SetUserInfo("PHONE", "010-9999-9999");
            Assert.Equal("SUCCESS", users.SaveUsers(true, true));
            Assert.Equal("010-9999-9999", Harness.Scalar("SELECT PHONE_NUMBER FROM USERS WHERE USER_CODE='M001'"));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM USERS WHERE USER_CODE='M001'"));

            // the fine is paid: no overdue loan left, so the member is 정상 again
            Harness.Exec("UPDATE USERS SET DELAY_CHARGE=500, USER_STATE=1 WHERE USER_CODE='M001'");
            // btn_charge_Click asks a question, which ModalAnswer answers Yes. It then sets
            // DELAY_CHARGE from 500 to 0 and USER_STATE from 1 to 0.
            users.SelectUser(0);
            using (var answer = new ModalAnswer(DialogResult.Yes))
                Priv.Call(users, "btn_charge_Click", null, EventArgs.Empty);
            Assert.Equal(0L, Count("SELECT DELAY_CHARGE FROM USERS WHERE USER_CODE='M001'"));
            Assert.Equal(0L, Count("SELECT USER_STATE FROM USERS WHERE USER_CODE='M001'"));

            AddBook(1, "EM0000001", "어린왕자");
            // Lends the book to M001 by setting STATS=1 and USERS on its BOOK_LENT row.
            Harness.Exec("UPDATE BOOK_LENT SET STATS=1, USERS='M001' WHERE BARCODE='EM0000001'");

            // The grid selection is set to the same row as SelectUser. DeleteUsers returns false
            // and leaves DELETE_YN at N while M001 holds a lent book.
            Grid.ClearSelection();
            Grid.Rows[0].Selected = true;
            users.SelectUser(0);
            Assert.False((bool)Priv.Call(users, "DeleteUsers", true));
            Assert.Equal("N", Harness.Scalar("SELECT DELETE_YN FROM USERS WHERE USER_CODE='M001'"));

            // M002 holds no loans, so its DELETE_YN becomes Y and its row leaves the grid.
            Grid.ClearSelection();
            Grid.Rows[1].Selected = true;
            users.SelectUser(1);
            Assert.True((bool)Priv.Call(users, "DeleteUsers", true));
            Assert.Equal("Y", Harness.Scalar("SELECT DELETE_YN FROM USERS WHERE USER_CODE='M002'"));
            Assert.Equal(1, Grid.Rows.Count);
        }

        /// <summary>Runs the member import of TotalProgerssDlg (mode 6) the way its worker does.</summary>
        private static DorraNia.User.Batch.BatchInput Import(Users users, string file, string loader)
        {
            // BatchInput collects rejected rows in its userlist grid. Reading Handle creates each
            // form's window handle without showing it.
            var input = new DorraNia.User.Batch.BatchInput(users);
            IntPtr h = input.Handle;
            var dlg = new TotalProgerssDlg("회원입력..", input, 6, file);
            h = dlg.Handle;
            // bRun is set true, then the loader named by the caller is called directly on this
            // thread with the file path.
            SetField(dlg, "bRun", true);
            Priv.Call(dlg, loader, file);
            return input;
        }

        [Fact]
        public void ImportCsvAndExcelListsTheDuplicateNumber()
        {
            // M001 exists before the import, so the CSV's M001 row must be rejected while M002 is
            // inserted.
            Assert.Equal("SUCCESS", Save("M001", "기존회원"));
            string dir = Path.Combine(Path.GetTempPath(), "members-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);

            string csv = Path.Combine(dir, "users.csv");
            File.WriteAllText(csv, "회원번호,회원명,전화번호,주소,이메일,회원등급\r\nM001,중복회원,010,서울,a@b.c,일반\r\nM002,새회원,011,\"부산, 해운대\",b@c.d,일반\r\n", Encoding.Default);
            var input = Import(users, csv, "LoadCsvFile");
            // The quoted address holds a comma, and the stored value shows that it stayed one
            // field.
            Assert.Equal("부산, 해운대", Harness.Scalar("SELECT ADDRESS FROM USERS WHERE USER_CODE='M002'"));
            DataGridView failed = Priv.Get<DataGridView>(input, "userlist");
            // Only the rejected row reaches BatchInput's grid: cell 0 holds the number and cell 6
            // the reason.
            Assert.Equal(1, failed.Rows.Count);
            Assert.Equal("M001", failed.Rows[0].Cells[0].Value);
            Assert.Equal("사용중인 회원번호", failed.Rows[0].Cells[6].Value);

            string xlsx = Path.Combine(dir, "users.xlsx");
            // Builds the workbook through Excel automation: a header row plus two data rows. M002
            // now exists from the CSV import, so it is the row that gets rejected.
            var app = new Excel.Application();
            Excel.Workbook wb = app.Workbooks.Add();
            Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];
            string[,] rows = { { "회원번호", "회원명", "전화번호", "주소", "이메일", "회원등급" },
                               { "M002", "중복", "", "", "", "일반" }, { "M003", "엑셀회원", "012", "대구", "", "일반" } };
            for (int r = 0; r < 3; r++)
                for (int c = 0; c < 6; c++)
                    ((Excel.Range)ws.Cells[r + 1, c + 1]).Value2 = rows[r, c];
            wb.SaveAs(xlsx);
            wb.Close(false);
            app.Quit();

            input = Import(users, xlsx, "LoadExcelFile");
            Assert.Equal("엑셀회원", Harness.Scalar("SELECT USER_NAME FROM USERS WHERE USER_CODE='M003'"));
            failed = Priv.Get<DataGridView>(input, "userlist");
            Assert.Equal(1, failed.Rows.Count);
            Assert.Equal("M002", failed.Rows[0].Cells[0].Value);
            Assert.Equal("사용중인 회원번호", failed.Rows[0].Cells[6].Value);
            // Three members in all: M001, M002 from the CSV and M003 from the workbook.
            Assert.Equal(3L, Count("SELECT COUNT(*) FROM USERS"));
        }

        /// <summary>
        /// 일괄변경 as the program runs it (mode 0 level, 1 state): RunBatch asks, answered Yes, and
        /// starts its worker, whose totals box is closed; then the dialog must close by itself. A
        /// dialog still open after 30 s fails the test: the watchdog ends FormClosing's wait for it.
        /// </summary>
        private void Batch(int mode, int code)
        {
            // said holds each message box text in the order seen. answered keeps a box from being
            // handled again on later ticks.
            var said = new List<string>();
            var answered = new HashSet<Form>();
            var batch = new DorraNia.User.Batch.BatchProcess(users, mode, code);
            IntPtr h = batch.Handle;
            bool hung = false;
            // The WinForms timer ticks every 100 ms on this thread, and it keeps ticking inside
            // ShowDialog's message loop. The threading timer fires once, after 30 s.
            using (var timer = new Timer { Interval = 100 })
            using (new System.Threading.Timer(_ => { hung = true; SetField(batch, "th", Ended()); }, null, 30000, System.Threading.Timeout.Infinite))
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied with ToArray, so forms closing during the loop cannot
                    // change the collection being walked. Boxes are matched by type name, and
                    // their text is read from the private msgbox_text field.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (f.GetType().Name == "MessageBoxForm" && f.Visible && answered.Add(f))
                        {
                            said.Add(Priv.Get<string>(f, "msgbox_text"));
                            // The close is posted to the box's own thread with BeginInvoke,
                            // because a box shown by the worker belongs to the worker's thread.
                            f.BeginInvoke((Action)(() => { f.DialogResult = DialogResult.Yes; f.Close(); }));   // the totals box runs on the worker
                        }
                };
                timer.Start();
                // RunBatch's question is the first box seen, said[0]. The worker's totals box is
                // said[1], which must start with the success count.
                Assert.True(batch.RunBatch());
                batch.ShowDialog();
            }
            Assert.False(hung, "the batch dialog did not close");
            Assert.StartsWith("성공 : ", said[1]);
        }

        /// <summary>
        /// Start followed by Join returns a thread that has already ended, so anything that joins
        /// or checks it sees it finished at once.
        /// </summary>
        private static System.Threading.Thread Ended()
        {
            var t = new System.Threading.Thread(() => { });
            t.Start();
            t.Join();
            return t;
        }

        [Fact]
        public void BatchChangesLevelAndStateOfTheCheckedMembers()
        {
            // Level code 1 gets its name in CODE_SUB and its limits in USER_LEVEL. Loading_Config
            // then makes Users see it.
            Harness.Exec("INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('000', 1, '학생')");
            Harness.Exec("INSERT INTO USER_LEVEL (CODE_NUMBER, RENTAL_MAX, RENTAL_DATE, RESERVE_MAX, CLASSIFY) VALUES (1, 2, 14, 1, '')");
            users.Loading_Config();
            Save("M001", "하나");
            Save("M002", "둘");
            Save("M003", "셋");
            // Rows 0 and 2 (M001, M003) are checked. Batch(0, 1) gives only them level 1, M002
            // keeps level 0, and the grid shows the level's name.
            users.SetUserCheck(0, true);
            users.SetUserCheck(2, true);

            Batch(0, 1);
            Assert.Equal(1L, Count("SELECT USER_LEVEL FROM USERS WHERE USER_CODE='M003'"));
            Assert.Equal(0L, Count("SELECT USER_LEVEL FROM USERS WHERE USER_CODE='M002'"));
            Assert.Equal("학생", Grid.Rows[0].Cells[4].Value);

            // Mode 1 sets USER_STATE 1 on M002. M001 keeps level 1 from the first batch, and the
            // check on row 1 is cleared afterwards.
            users.SetUserCheck(1, true);
            Batch(1, 1);
            Assert.Equal(1L, Count("SELECT USER_STATE FROM USERS WHERE USER_CODE='M002'"));
            Assert.Equal(1L, Count("SELECT USER_LEVEL FROM USERS WHERE USER_CODE='M001'"));
            Assert.False(users.GetCheckUser(1));
        }

        [Fact]
        public void SaveTheCheckedMembersToCsvAndExcelAndReadBack()
        {
            Save("M001", "김저장");
            Save("M002", "이제외");
            users.SetUserCheck(0, true);
            string dir = Path.Combine(Path.GetTempPath(), "members-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);

            using (var answer = new ModalAnswer())
            {
                // SaveCSVFile and SaveFile are called directly, so the SaveProgress they use is
                // assigned first. ModalAnswer answers any box they show.
                SetField(users, "processDlg", new SaveProgress("저장중..."));
                Priv.Call(users, "SaveCSVFile", Path.Combine(dir, "list.csv"), Grid);
                Priv.Call(users, "SaveFile", Path.Combine(dir, "list.xlsx"), Grid);
            }

            // Only the checked M001 is written: one header line and one data row, whose first
            // column is a running number starting at 1.
            string[] lines = File.ReadAllLines(Path.Combine(dir, "list.csv"), Encoding.Default);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("순번,회원번호,회원명", lines[0]);
            Assert.StartsWith("1,M001,김저장", lines[1]);

            var app = new Excel.Application();
            Excel.Workbook wb = app.Workbooks.Open(Path.Combine(dir, "list.xlsx"));
            Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];
            // Row 1 of the sheet is the header and row 2 holds M001. Row 3 is empty because M002
            // was not checked.
            Assert.Equal("M001", ((Excel.Range)ws.Cells[2, 2]).Text);
            Assert.Equal("김저장", ((Excel.Range)ws.Cells[2, 3]).Text);
            Assert.Equal("", ((Excel.Range)ws.Cells[3, 2]).Text);
            app.Quit();
        }

        /// <summary>Runs the form's own print handlers page by page on A4 bitmaps (no printer here).</summary>
        private static Bitmap[] PrintPages(object form)
        {
            // Calls BeginPrint, then PrintPage until HasMorePages is false, then EndPrint, the
            // order PrintDocument uses. The cap of 10 pages ends the loop if a handler never
            // stops.
            var doc = Priv.Get<PrintDocument>(form, "printDocument1");
            var pages = new System.Collections.Generic.List<Bitmap>();
            Priv.Call(form, "printDocument1_BeginPrint", doc, new PrintEventArgs());
            bool more = true;
            while (more && pages.Count < 10)
            {
                // 827 x 1169 pixels is A4 (8.27 x 11.69 in) at 100 pixels per inch, the unit of
                // the page bounds. The margin box is 40 pixels in on each side: 827 - 80 = 747 and
                // 1169 - 80 = 1089.
                var page = new Bitmap(827, 1169);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    var e = new PrintPageEventArgs(g, new Rectangle(40, 40, 747, 1089), new Rectangle(0, 0, 827, 1169), new PageSettings());
                    Priv.Call(form, "printDocument1_PrintPage", doc, e);
                    more = e.HasMorePages;
                }
                pages.Add(page);
            }
            Priv.Call(form, "printDocument1_EndPrint", doc, new PrintEventArgs());
            return pages.ToArray();
        }

        [Fact]
        public void DrawACardPageAndABarcodePage()
        {
            // Five members, all checked.
            for (int i = 1; i <= 5; i++)
                Save("M00" + i, "회원" + i);
            for (int i = 0; i < 5; i++)
                users.SetUserCheck(i, true);

            Environment.CurrentDirectory = Harness.ProgramDir;   // the card reads BarcodeFont\\Code39.ttf from the working folder
            var card = new DorraNia.Print.UserCardPrint(users);
            // The card form's counts are set from Users directly. Five checked cards at four a
            // page round up to two pages.
            SetField(card, "totalCnt", users.GetUserTotalCount());
            SetField(card, "chkCnt", users.GetCheckUserList());
            Assert.Equal(2, PrintPages(card).Length);     // four cards a page

            var codes = new DorraNia.Print.UserCodePrint(users);
            Bitmap[] pages = PrintPages(codes);
            Assert.Single(pages);
            Bitmap page = pages[0];
            // Samples every second pixel in the top quarter of the page. Any pixel with brightness
            // below 0.5 shows that the barcode page drew something.
            bool ink = false;
            for (int x = 0; x < page.Width && !ink; x += 2)
                for (int y = 0; y < page.Height / 4 && !ink; y += 2)
                    ink = page.GetPixel(x, y).GetBrightness() < 0.5f;
            Assert.True(ink);
        }

        /// <summary>The PDFs the stand-in printer (stubs/printer/setup.sh, cups-pdf) has written so far.</summary>
        internal static string[] Pdfs()
        {
            // Looks in PDF under the user profile and in the cups-pdf anonymous spool, and skips
            // whichever folder is missing.
            var found = new List<string>();
            foreach (string dir in new[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), "/var/spool/cups-pdf/ANONYMOUS" })
                if (Directory.Exists(dir))
                    found.AddRange(Directory.GetFiles(dir, "*.pdf"));
            return found.ToArray();
        }

        /// <summary>Waits for the next finished PDF (not among before) and returns its text.</summary>
        internal static string PrintedPdf(string[] before)
        {
            // Polls up to 300 times, 100 ms apart, about 30 s. It takes a PDF missing from before
            // whose text already contains %%EOF, the PDF end marker, so a file still being written
            // is not read. Returns an empty string on timeout.
            for (int i = 0; i < 300; i++, System.Threading.Thread.Sleep(100))
                foreach (string f in Pdfs())
                    if (Array.IndexOf(before, f) < 0 && File.ReadAllText(f, Encoding.ASCII).Contains("%%EOF"))
                        return File.ReadAllText(f, Encoding.ASCII);
            return "";
        }

        [Fact]
        public void PrintTwoApplicationFormsOnThePrinter()
        {
            // the page reads StartupPath/Sample/Join.jpg: in the test domain that is the runner's folder
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Sample"));
            // Overwrites any copy left by an earlier run.
            File.Copy(Path.Combine(Harness.ProgramDir, "Sample", "Join.jpg"), Path.Combine(Application.StartupPath, "Sample", "Join.jpg"), true);
            // The PDFs present now are remembered, so PrintedPdf waits for the new one.
            string[] before = Pdfs();
            AutoAnswer printer = null;   // answers the printer choice once the count is given
            // Drive runs the callback on the JoinPrint dialog that btn_joinPrint_Click opens. It
            // sets two copies, presses OK, and then starts an AutoAnswer for the box that follows.
            using (new Drive<DorraNia.Print.JoinPrint>(dlg =>
            {
                Priv.Get<NumericUpDown>(dlg, "numeric_count").Value = 2;
                Priv.Call(dlg, "btn_ok_Click", null, EventArgs.Empty);
                printer = new AutoAnswer();
            }))
                Priv.Call(users, "btn_joinPrint_Click", null, EventArgs.Empty);
            // Disposed after the click returns. It must have seen exactly one box, Print, and the
            // PDF's page tree must count two pages.
            printer.Dispose();
            Assert.Equal(new[] { "Print" }, printer.Said.ToArray());
            Assert.Contains("/Count 2", PrintedPdf(before));   // two pages
        }

        [Fact]
        public void UsageHistoryOfAMemberWithTwoLoans()
        {
            Save("M001", "김이용");
            AddBook(1, "EM0000001", "어린왕자");
            AddBook(2, "EM0000002", "모모");
            // Three history rows: EM0000001 with states 1 and then 0, and EM0000002 with state 1.
            // Only EM0000002 is still lent to M001 in BOOK_LENT.
            Harness.Exec("INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE,BOOK_STATE,USER_CODE,REG_DATE) VALUES (1,'EM0000001',1,'M001','2024-03-01 10:00:00')");
            Harness.Exec("INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE,BOOK_STATE,USER_CODE,REG_DATE) VALUES (2,'EM0000001',0,'M001','2024-03-05 10:00:00')");
            Harness.Exec("INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE,BOOK_STATE,USER_CODE,REG_DATE) VALUES (3,'EM0000002',1,'M001','2024-03-06 10:00:00')");
            Harness.Exec("UPDATE BOOK_LENT SET STATS=1, USERS='M001' WHERE BARCODE='EM0000002'");

            users.SelectUser(0);
            using (var answer = new ModalAnswer())
            {
                // ModalAnswer records the one box the handler shows.
                Priv.Call(users, "btn_userstats_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "회원 이용내역" }, answer.Said.ToArray());
            }

            // Built directly for M001. The grid lists all three history rows with 모모 in cell 4 of
            // the last, label_lent shows two loans and label_now the one book still out.
            var stats = new DorraNia.STATS.UserLentStats("M001");
            stats.LoadUserStats();
            DataGridView list = Priv.Get<DataGridView>(stats, "historylist");
            Assert.Equal(3, list.Rows.Count);
            Assert.Equal("모모", list.Rows[2].Cells[4].Value);
            Assert.Equal("2 건", Priv.Get<Label>(stats, "label_lent").Text);
            Assert.Equal("1 권", Priv.Get<Label>(stats, "label_now").Text);
        }

        [Fact]
        public void RestoreThenPurgeADeletedNumber()
        {
            Save("M001", "김삭제");
            Harness.Exec("INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE,BOOK_STATE,USER_CODE,REG_DATE) VALUES (1,'EM0000001',1,'M001','2024-03-01 10:00:00')");
            Grid.Rows[0].Selected = true;
            // The member with a history row is soft-deleted, so the DeleteUsers dialog lists it,
            // with 1 in cell 5 of its row.
            Assert.True((bool)Priv.Call(users, "DeleteUsers", true));

            using (var answer = new ModalAnswer(DialogResult.Yes))
            {
                var dlg = new DorraNia.User.DeleteUsers();
                DataGridView grid = Priv.Get<DataGridView>(dlg, "deleteGrid");
                Assert.Equal("1", grid.Rows[0].Cells[5].Value);
                // A click on column 9 of row 0, answered Yes, sets DELETE_YN back to N.
                Priv.Call(dlg, "deleteGrid_CellClick", null, new DataGridViewCellEventArgs(9, 0));
                Assert.Equal("N", Harness.Scalar("SELECT DELETE_YN FROM USERS WHERE USER_CODE='M001'"));

                // Entering the number and pressing Return brings M001 back into the list, so it
                // can be selected and deleted again.
                users.SetUserInfo("CODE", "M001");   // the restored member is found again by its number
                Priv.Call(users, "txt_usercode_KeyDown", null, new KeyEventArgs(Keys.Return));
                users.SelectUser(0);
                Grid.Rows[0].Selected = true;
                Assert.True((bool)Priv.Call(users, "DeleteUsers", true));
                dlg = new DorraNia.User.DeleteUsers();
                // A click on column 8 removes the USERS row for good, and the history row's
                // USER_CODE becomes an empty string.
                Priv.Call(dlg, "deleteGrid_CellClick", null, new DataGridViewCellEventArgs(8, 0));
            }
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM USERS"));
            Assert.Equal("", Harness.Scalar("SELECT USER_CODE FROM RENTAL_HISTORY WHERE SEQ=1"));
        }

        [Fact]
        public void ChangeAMemberNumberCarriesItsLoans()
        {
            Save("M001", "김변경");
            Save("M002", "이사용");
            AddBook(1, "EM0000001", "어린왕자");
            Harness.Exec("UPDATE BOOK_LENT SET STATS=1, USERS='M001' WHERE BARCODE='EM0000001'");
            Harness.Exec("INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE,BOOK_STATE,USER_CODE,REG_DATE) VALUES (1,'EM0000001',1,'M001','2024-03-01 10:00:00')");

            var dlg = new DorraNia.User.UserCodeDlg();
            // OVERLAP for a number already in use, SUCCESS when the member is moved, NO_USER once
            // the old number is gone. On success, BOOK_LENT.USERS and RENTAL_HISTORY.USER_CODE
            // follow the new number.
            Assert.Equal("OVERLAP", dlg.ChangeUserCode("M001", "M002", true));
            Assert.Equal("SUCCESS", dlg.ChangeUserCode("M001", "A100", true));
            Assert.Equal("김변경", Harness.Scalar("SELECT USER_NAME FROM USERS WHERE USER_CODE='A100'"));
            Assert.Equal("A100", Harness.Scalar("SELECT USERS FROM BOOK_LENT WHERE BARCODE='EM0000001'"));
            Assert.Equal("A100", Harness.Scalar("SELECT USER_CODE FROM RENTAL_HISTORY WHERE SEQ=1"));
            Assert.Equal("NO_USER", dlg.ChangeUserCode("M001", "B100", true));
        }

        [Fact]
        public void ANewNumberingSchemeIsProposedByTheNextNew()
        {
            // 회원환경설정: numbers per level, the first level with the prefix "S"; the main window
            // then reloads the member screen's config
            var option = Priv.Get<DorraNia.User.Option.UserOption>(new DorraNia.User.Option.UserOptionDlg(), "option");
            Priv.Get<RadioButton>(option, "radioButton1").Checked = true;
            Priv.Get<DataGridView>(option, "dataGridView1")[2, 0].Value = "S";
            try
            {
                // SaveUserLevel(false) writes the numbering choice to the configuration, which is
                // why finally puts USERCODE back to 1.
                Assert.True(option.SaveUserLevel(false));
                users.Loading_Config();
                Priv.Call(users, "btn_New_Click", null, EventArgs.Empty);
                Assert.Equal("S00000001", Priv.Get<TextBox>(users, "txt_usercode").Text);
            }
            finally
            {
                // Tests.dll.config is shared by every test, so USERCODE is restored even if an
                // assert above fails.
                var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                config.AppSettings.Settings["USERCODE"].Value = "1";
                config.Save();
            }
        }

        [Fact]
        public void ANewLevelsLimitsAreUsedByLending()
        {
            var dlg = new DorraNia.User.Option.UserOptionDlg();
            var option = Priv.Get<DorraNia.User.Option.UserOption>(dlg, "option");
            var grid = Priv.Get<DataGridView>(option, "dataGridView1");
            // btn_Add_Click adds grid row 1, named 단기 here. SaveUserLevel(true) stores it as code
            // 1 with RENTAL_MAX 5.
            Priv.Call(option, "btn_Add_Click", null, EventArgs.Empty);
            grid[1, 1].Value = "단기";
            Assert.True(option.SaveUserLevel(true));
            Assert.Equal(5L, Count("SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=1"));

            // the lending options set the new level's limits: one book for three days
            Harness.Exec("UPDATE USER_LEVEL SET RENTAL_MAX=1, RENTAL_DATE=3 WHERE CODE_NUMBER=1");
            users.Loading_Config();
            users.SetUserInfo("LEVEL", "단기");
            // After the reload, choosing the level shows 0/1: none lent out of a maximum of one.
            Assert.Equal("0/1", Priv.Get<TextBox>(users, "txt_lentmax").Text);
            Save("M001", "김단기");
            Assert.Equal(1L, Count("SELECT USER_LEVEL FROM USERS WHERE USER_CODE='M001'"));

            AddBook(1, "EM0000001", "어린왕자");
            AddBook(2, "EM0000002", "모모");
            Harness.Exec("UPDATE LENT_OPTION SET RE_LENT=0");
            // Each book goes through a new BookLent screen. With a maximum of one book, the first
            // loan succeeds and the second is refused.
            foreach (string book in new[] { "EM0000001", "EM0000002" })
                using (var lent = new BookLent(null))
                using (var answer = new ModalAnswer())
                {
                    IntPtr h = lent.Handle;   // the lend screen answers through Invoke
                    Priv.Get<TextBox>(lent, "txt_usercode").Text = "M001";
                    Priv.Get<TextBox>(lent, "txt_bookcode").Text = book;
                    Priv.Call(lent, "btn_lent_Click", null, EventArgs.Empty);
                }
            // The first loan is due three days after today, stored as yyyy-MM-dd. The second
            // book's STATS stays 0.
            Assert.Equal(DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"), Harness.Scalar("SELECT RETURN_DATE FROM BOOK_LENT WHERE BARCODE='EM0000001'"));
            Assert.Equal(0L, Count("SELECT STATS FROM BOOK_LENT WHERE BARCODE='EM0000002'"));
        }
    }
}
