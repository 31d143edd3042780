/*
 * Runs xUnit tests that drive the book forms and the BookManage worksheet against a database that
 * Harness.FreshDb resets at the start of each test. Reflection helpers reach private fields and
 * event handlers, so tests can click buttons and read grids without showing forms. Answering keeps
 * a timer running while a step blocks in a modal dialog, so that dialog can be answered. Marc and
 * Book build ISO 2709 records in memory, and Saved writes matching rows straight into BOOK, MARC
 * and BOOK_LENT, bypassing the entry forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DorraNia;
using DorraNia.Book;
using DorraNia.Book.Batch;
using DorraNia.Book.CheckBooks;
using DorraNia.Book.CheckOverlap;
using DorraNia.Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Book files and book tools: MARC/Excel/CSV import, MARC/Excel export, ISBN and
    /// call-number duplicate checks, inventory, batch edits, shelving order, labels, settings.
    /// </summary>
    public class BookFilesTests
    {
        /// <summary>
        /// Finds an instance method by name, public or private, and invokes it; a void handler
        /// returns null, an unknown name fails with a NullReferenceException, and an overloaded
        /// name makes GetMethod throw AmbiguousMatchException.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// The lookup uses the object's runtime type, so a private field declared only on a base
        /// class is not found and the cast fails on null.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Used to preset the private fields a dialog's own controls would normally fill, such as
        /// the target path before a save worker starts.
        /// </summary>
        static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, value);
        }

        /// <summary>Runs a modal step; every 100 ms forms of type T get answer(f), message boxes are closed.</summary>
        static void Answering<T>(Action<T> answer, Action step) where T : Form
        {
            // A Windows Forms timer ticks through the UI thread's message loop, so it fires while
            // step sits inside ShowDialog; a step that blocks without pumping messages never gets
            // answered.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // OpenForms is copied first because closing or answering a form changes the
                // collection while it is being walked.
                List<Form> open = new List<Form>();
                for (int i = 0; i < Application.OpenForms.Count; i++) open.Add(Application.OpenForms[i]);
                foreach (Form f in open)
                {
                    // a worker thread's message box runs its own loop: close it on that thread
                    if (f.GetType().Name == "MessageBoxForm") f.BeginInvoke((Action)f.Close);
                    else if (f is T) answer((T)f);
                }
            };
            t.Start();
            // The timer is stopped even when step throws, so it cannot keep answering forms in a
            // later test.
            try { step(); }
            finally { t.Stop(); t.Dispose(); }
        }

        static string Temp(string ext)
        {
            // A GUID in the name keeps files from different tests apart in the shared temp folder.
            return Path.Combine(Path.GetTempPath(), "h6-" + Guid.NewGuid().ToString("N") + ext);
        }

        /// <summary>An ISO 2709 record: leader, directory with EUC-KR byte lengths, fields.</summary>
        static string Marc(params string[] fields)
        {
            // Directory lengths must count bytes, not characters, so Korean text is measured in
            // this two-byte code page.
            Encoding enc = Encoding.GetEncoding("ks_c_5601-1987");
            StringBuilder dir = new StringBuilder(), data = new StringBuilder();
            int pos = 0;
            foreach (string f in fields)
            {
                string body = f.Substring(3) + "\u001e";
                int len = enc.GetByteCount(body);
                // Each directory entry is 12 characters: tag, four-digit byte length, and
                // five-digit start offset within the data part; the 18-byte field above at offset
                // 0 becomes "020001800000".
                dir.Append(f.Substring(0, 3)).Append(len.ToString("D4")).Append(pos.ToString("D5"));
                // Offsets accumulate, so each field starts where the previous one ended.
                pos += len;
                data.Append(body);
            }
            // The directory closes with a field terminator and the data with the record
            // terminator, which the import test expects at the end of the stored record.
            dir.Append("\u001e");
            data.Append("\u001d");
            // Base address is the 24-character leader plus the directory; dir.Length can stand in
            // for bytes because tags and digits are ASCII.
            int baseAddr = 24 + dir.Length;
            int total = baseAddr + enc.GetByteCount(data.ToString());
            // Leader is 5 + 7 + 5 + 7 = 24 characters: record length, fixed codes, base address,
            // fixed codes.
            return total.ToString("D5") + "nam  22" + baseAddr.ToString("D5") + "   4500" + dir + data;
        }

        static string Book(string barcode, string isbn, string title, string author)
        {
            // Places isbn in 020 $a, barcode in 049 $l, author in 100 $a and title in 245 $a; the
            // tests read these back through GetBookBarcode, GetBookAuthor and GetBookName.
            return Marc("008060101s2006    ulk           000af kor  ",
                "020  \u001fa" + isbn,
                "049  \u001fl" + barcode,
                "056  \u001fa813.7",
                "100  \u001fa" + author,
                "24500\u001fa" + title,
                "260  \u001fa서울 :\u001fb문학동네,\u001fc2006");
        }

        /// <summary>A new record typed into BookManage the way the entry form fills it.</summary>
        static void Enter(BookManage bm, string barcode, string title, string author, string category)
        {
            bm.NewMarc();
            bm.SetBookInfo("BARCODE", barcode);
            bm.BookName(title);
            bm.Author(author);
            bm.Publish("문학동네");
            bm.Publi_Year("2006");
            bm.Category(category);
            bm.BookAuthorCode("김64빛");
            // ModifyMarc is applied to the last row, index BookListTotalCount() - 1, which these
            // tests treat as the record NewMarc just started.
            bm.ModifyMarc(bm.BookListTotalCount() - 1, true);
        }

        /// <summary>A saved book straight into BOOK, MARC and BOOK_LENT.</summary>
        static void Saved(int seq, string barcode, string isbn, string excate, string category, string authorCode, string copy, int stats)
        {
            // Builds the call number as ex-category, category, author code, an empty part, then
            // copy; ("", "813.6", "한12채", "") gives "_813.6_한12채__", the value the call-number
            // check expects.
            string claim = excate + "_" + category + "_" + authorCode + "__" + copy;
            // Parameters bind positionally to @p0 onward; the same barcode and seq tie the BOOK,
            // MARC and BOOK_LENT rows together.
            Harness.Exec("INSERT INTO BOOK (SEQ, BARCODE, RFID, BOOKNAME, AUTHOR, TOTAL_NAME, CATEGORY, AUTHOR_CODE, CLAIMNUM, COPYNUM, EX_CATE, ISBN, PUBLISH, ATTACH, CLAIM, LOCATION, BOOKIN, REG_DATE, MOD_DATE, DELETE_YN, BOOKNUM, PUB_YEAR) " +
                "VALUES (@p0, @p1, '', @p2, '저자', '', @p3, @p4, '', @p5, @p6, @p7, '출판사', '', @p8, 0, 0, '2024-01-01', '', 'N', '', '2006')",
                seq, barcode, "책" + barcode, category, authorCode, copy, excate, isbn, claim);
            Harness.Exec("INSERT INTO MARC (SEQ, MARC_DATA, DELETE_YN) VALUES (@p0, @p1, 'N')", seq, Book(barcode, isbn, "책" + barcode, "저자"));
            // stats 1 marks the book as lent, as the inventory test relies on.
            Harness.Exec("INSERT INTO BOOK_LENT (SEQ, BARCODE, STATS) VALUES (@p0, @p1, @p2)", seq, barcode, stats);
        }

        /// <summary>The book worksheet with its window handle, as the main window has it.</summary>
        static BookManage Worksheet()
        {
            BookManage bm = new BookManage(null);
            // Reading Handle creates the native window, so calls that need a handle work without
            // showing the form.
            IntPtr h = bm.Handle;
            return bm;
        }

        static void CheckAll(BookManage bm)
        {
            // Saves and prints act on checked rows, so every row is checked before them.
            for (int i = 0; i < bm.BookListTotalCount(); i++) bm.BookListCheck(i, true);
        }

        [Fact]
        public void MarcFileOfTwoRecordsIsImported()
        {
            Harness.FreshDb();
            BookManage bm = Worksheet();
            string file = Temp(".mrc");
            // Two records separated by CRLF; the reader must skip the line break between them to
            // yield exactly two books.
            File.WriteAllText(file, Book("MR0001", "9788954601234", "빛의 제국", "김영하") + "\r\n" + Book("MR0002", "9788937460449", "토지", "박경리"), Encoding.Default);

            bm.ReadToMarcFile(file);

            Assert.Equal(2, bm.BookListTotalCount());
            Assert.Equal("MR0002", bm.GetBookBarcode(1));
            Assert.Equal("빛의 제국", bm.GetBookName(0).Trim());
            Assert.Equal("박경리", bm.GetBookAuthor(1));
            // Column 19 holds the raw record, which keeps its record terminator.
            Assert.EndsWith("\u001d", bm.GetBooklistValue(0, 19));
        }

        [Fact]
        public void ExcelAndCsvListsAreImported()
        {
            Harness.FreshDb();
            BookManage bm = Worksheet();

            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add();
            foreach (string h in new[] { "번호", "등록번호", "서명", "저자", "분류기호", "ISBN", "출판사" }) t.Columns.Add(h);
            t.Rows.Add("1", "EX0001", "채식주의자", "한강", "813.6", "9788936433598", "창비");
            string xls = Temp(".xls");
            Assert.True(ExcelFIle.SaveExcel(xls, ds, true, false));

            string csv = Temp(".csv");
            // The quoted title contains a comma, which must survive as part of one field, as
            // checked at the end.
            File.WriteAllText(csv, "번호,등록번호,서명,저자,분류기호\r\n1,CS0001,\"소년이 온다, 개정판\",한강,813.6\r\n", Encoding.Default);

            foreach (string file in new[] { xls, csv })
                Answering<ExcelOpenDlg>(d => Call(d, "btn_load_Click", null, EventArgs.Empty), () => bm.ReadToExcelFile(file));

            Assert.Equal(2, bm.BookListTotalCount());
            Assert.Equal("EX0001", bm.GetBookBarcode(0));
            Assert.Equal("한강", bm.GetBookAuthor(0));
            Assert.Equal("9788936433598", bm.GetBooklistValue(0, 14));
            Assert.Contains("채식주의자", bm.GetBooklistValue(0, 19));
            Assert.Equal("CS0001", bm.GetBookBarcode(1));
            Assert.Equal("소년이 온다, 개정판", bm.GetBookName(1).Trim());
        }

        static void RunSave(BookManage bm, int mode, string file)
        {
            DorraNia.Book.SaveFile.SaveFileProcess sfp = new DorraNia.Book.SaveFile.SaveFileProcess(bm, mode);
            SetField(sfp, "filePath", file);
            SetField(sfp, "CRLF", true);
            SetField(sfp, "bRunth", true);
            // The progress bar maximum is the number of checked books, the count the worker
            // reports against.
            Field<ProgressBar>(sfp, "progressBar1").Maximum = bm.CheckBookList();
            IntPtr h = sfp.Handle;
            Answering<Form>(f => { }, () =>
            {
                // The worker is started before ShowDialog so it runs while the dialog is modal;
                // argument 0 selects MARC output, 1 the list format chosen by the file extension.
                Field<BackgroundWorker>(sfp, "saveWorker").RunWorkerAsync(new object[] { mode == 0 ? 0 : 1 });
                sfp.ShowDialog();
            });
        }

        [Fact]
        public void ListIsSavedAsMarcAndExcelAndReadBack()
        {
            Harness.FreshDb();
            BookManage bm = Worksheet();
            Enter(bm, "SV0001", "빛의 제국", "김영하", "813.7");
            Enter(bm, "SV0002", "토지", "박경리", "813.6");

            string mrc = Temp(".mrc");
            CheckAll(bm);
            RunSave(bm, 0, mrc);
            string text = File.ReadAllText(mrc, Encoding.Default);
            // Splitting on the record terminator yields one more part than there are records, so
            // two records give three parts.
            Assert.Equal(2, text.Split('\u001d').Length - 1);

            BookManage back = Worksheet();
            back.ReadToMarcFile(mrc);
            Assert.Equal(2, back.BookListTotalCount());
            Assert.Equal("SV0002", back.GetBookBarcode(1));
            Assert.Equal("박경리", back.GetBookAuthor(1));

            string xlsx = Temp(".xlsx");
            CheckAll(bm);
            RunSave(bm, 1, xlsx);
            ExcelOpenDlg dlg = new ExcelOpenDlg(back);
            // Reads the saved workbook back; column 2 of the dialog's grid holds the registration
            // number and column 3 the title.
            Assert.True(dlg.RunFileOpen(xlsx));
            DataGridView grid = Field<DataGridView>(dlg, "booklist");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("등록번호", grid.Columns[2].HeaderText);
            Assert.Equal("SV0001", grid.Rows[0].Cells[2].Value);
            Assert.Equal("토지", grid.Rows[1].Cells[3].Value);
        }

        [Fact]
        public void CheckedBooksSavedAsCsvEndWithTheRegistrationDate()
        {
            Harness.FreshDb();
            BookManage bm = Worksheet();
            Enter(bm, "SV0001", "빛의 제국", "김영하", "813.7");
            bm.SelectMarc(0);
            bm.BookListSelect(0);
            Assert.Equal("Success", bm.SaveMarcDB(true, false));

            string csv = Temp(".csv");
            CheckAll(bm);
            RunSave(bm, 1, csv);
            string[] lines = File.ReadAllLines(csv, Encoding.Default);
            Assert.EndsWith(",등록일", lines[0]);
            // The CSV ends each line with the registration date from worksheet column 17, written
            // in quotes.
            Assert.EndsWith(",\"" + bm.GetBooklistValue(0, 17) + "\"", lines[1]);
        }

        [Fact]
        public void DuplicateIsbnAndCallNumberAreFoundAndLoaded()
        {
            Harness.FreshDb();
            // Books 1 and 2 share an ISBN, and books 2 and 3 share the call number
            // "_813.6_한12채__", so each check finds two rows.
            Saved(1, "OV0001", "9788900000001", "", "813.7", "김64빛", "", 0);
            Saved(2, "OV0002", "9788900000001", "", "813.6", "한12채", "", 0);
            Saved(3, "OV0003", "9788900000003", "", "813.6", "한12채", "", 0);
            BookManage bm = Worksheet();

            CheckISBNDlg isbn = new CheckISBNDlg(bm);
            IntPtr h = isbn.Handle;
            isbn.CheckOverlap();
            DataGridView grid = Field<DataGridView>(isbn, "booklist");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("OV0002", grid.Rows[1].Cells[2].Value);
            foreach (DataGridViewRow r in grid.Rows) r.Cells[0].Value = true;
            // Loading the checked duplicates puts them into the worksheet, the first one first.
            Call(isbn, "btn_load_Click", null, EventArgs.Empty);
            Assert.Equal(2, bm.BookListTotalCount());
            Assert.Equal("OV0001", bm.GetBookBarcode(0));

            CheckClaimDlg claim = new CheckClaimDlg(bm);
            claim.CheckOverlap();
            grid = Field<DataGridView>(claim, "booklist");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("_813.6_한12채__", grid.Rows[0].Cells[3].Value);
            grid.Rows[1].Cells[0].Value = true;
            // Only row 1 is checked, so only its barcode is returned.
            Assert.Equal(new List<string> { "OV0003" }, claim.GetCheckBarcode());
        }

        [Fact]
        public void InventoryListsTheMissingBookAndTheUnknownNumber()
        {
            Harness.FreshDb();
            Saved(1, "IV0001", "1", "", "100", "", "", 0);
            Saved(2, "IV0002", "2", "", "200", "", "", 0);
            Saved(3, "IV0003", "3", "", "300", "", "", 0);
            Saved(4, "IV0004", "4", "", "400", "", "", 1);    // lent: left out while 대출 도서 제외 is on
            string scanned = Temp(".txt");
            // Scans IV0001, a lower-case iv0002 that must still match, a blank line to ignore, and
            // ZZ9999, which no book has.
            File.WriteAllText(scanned, "IV0001\r\niv0002\r\n\r\nZZ9999\r\n", Encoding.Default);
            BookManage bm = Worksheet();
            CheckBooksDlg check = new CheckBooksDlg(bm);
            Field<TextBox>(check, "textBox1").Text = scanned;
            IntPtr h = check.Handle;

            TotalProgerssDlg run = new TotalProgerssDlg("장서점검", check, 0);
            Assert.Equal(DialogResult.OK, run.ShowDialog());
            // Scanned codes with no book are collected, each followed by CRLF.
            Assert.Equal("ZZ9999\r\n", run.barcode);
            DataGridView missing = Field<DataGridView>(check, "booklist");
            Assert.Equal(1, missing.Rows.Count);
            // IV0004 is lent and skipped, so only IV0003 is reported missing.
            Assert.Equal("IV0003", missing.Rows[0].Cells[1].Value);

            // 불러오기: the missing books go to the worksheet; 파일로 저장 (CSV) keeps the list.
            new TotalProgerssDlg("불러오기", check, bm, missing, 1).ShowDialog();
            Assert.Equal(1, bm.BookListTotalCount());
            Assert.Equal("IV0003", bm.GetBookBarcode(0));

            string csv = Temp(".csv");
            Answering<Form>(f => { }, () => new TotalProgerssDlg("파일저장", missing, csv, 2).ShowDialog());
            Assert.Contains("IV0003", File.ReadAllText(csv, Encoding.Default));
        }

        [Fact]
        public void EachBatchEditIsSaved()
        {
            Harness.FreshDb();
            // Adds location code 1 so the location edit below has a value to store.
            Harness.Exec("INSERT INTO CODE_SUB (CODE_NUMBER, SUB_CODE, SUB_NAME) VALUES ('002', 1, '보존서고')");
            BookManage bm = Worksheet();
            Enter(bm, "BT0001", "빛의 제국", "김영하", "813.78");
            Assert.Equal("Success", bm.SaveMarcDB(false, false, false));

            Func<string, object> book = col => Harness.Scalar("SELECT " + col + " FROM BOOK WHERE BARCODE='BT0001'");
            // After a successful batch the row must be unchecked; that is how a book that was
            // edited is told apart from one that was refused.
            Action<BatchProcess, int> run = (bp, code) =>
            {
                bm.BookListCheck(0, true);
                Assert.True(bp.RunBatch(code));
                Assert.False(bm.GetCheckBookList(0));
            };

            run(new BatchProcess(bm, 1), 1);
            Assert.Equal(1L, Convert.ToInt64(book("LOCATION")));
            run(new BatchProcess(bm, 2), 1);
            Assert.Equal(1L, Convert.ToInt64(book("BOOKIN")));
            run(new BatchProcess(bm, 0), 8);
            Assert.Equal(8L, Convert.ToInt64(Harness.Scalar("SELECT STATS FROM BOOK_LENT WHERE BARCODE='BT0001'")));
            run(new BatchProcess(bm, 3, 0, "김64ㅂ", false, 0), 3);
            Assert.Equal("김64ㅂ", book("AUTHOR_CODE"));
            // The category entered as 813.78 is stored as 813.7 after this edit.
            run(new BatchProcess(bm, 4, 1, "", false, 1), 4);
            Assert.Equal("813.7", book("CATEGORY"));
            run(new BatchProcess(bm, 5, 0, "R", false, 0), 5);
            Assert.Equal("R", book("EX_CATE"));
            // The stored call number is rebuilt from the new ex-category, category and author
            // code, in Saved's format.
            Assert.Equal("R_813.7_김64ㅂ__", book("CLAIM"));
        }

        [Fact]
        public void BatchEditOfALentBookIsRefusedAndStaysChecked()
        {
            Harness.FreshDb();
            BookManage bm = Worksheet();
            Enter(bm, "BT0002", "토지", "박경리", "813.6");
            Assert.Equal("Success", bm.SaveMarcDB(false, false, false));
            // Marking the book lent with a member makes the batch refuse it; RunBatch still
            // returns true, but the row stays checked and the reason is listed.
            Harness.Exec("UPDATE BOOK_LENT SET STATS=1, USERS='U0001' WHERE BARCODE='BT0002'");

            bm.BookListCheck(0, true);
            BatchProcess bp = new BatchProcess(bm, 0);
            Assert.True(bp.RunBatch(4));
            Assert.True(bm.GetCheckBookList(0));
            Assert.Equal(1L, Convert.ToInt64(Harness.Scalar("SELECT STATS FROM BOOK_LENT WHERE BARCODE='BT0002'")));
            ListView failed = Field<ListView>(bp, "list_failed");
            Assert.Equal("대출/예약중", failed.Items[0].SubItems[2].Text);
        }

        [Fact]
        public void ShelvingOrderFollowsTheCallNumber()
        {
            Harness.FreshDb();
            Saved(1, "SH0001", "1", "", "813.7", "김64", "", 0);
            // Category 91 sorts before 813.62 and 813.7, so categories compare as numbers, not as
            // text.
            Saved(2, "SH0002", "2", "", "91", "박12", "", 0);
            Saved(3, "SH0003", "3", "", "813.62", "한12", "", 0);
            // Same call number as SH0001 but copy 2, so it follows SH0001 and is shown with "c.2".
            Saved(4, "SH0004", "4", "", "813.7", "김64", "2", 1);
            // Ex-category R puts this book last even though category 100 is lowest.
            Saved(5, "SH0005", "5", "R", "100", "가11", "", 0);
            OrderBook order = new OrderBook();
            // Load runs first so the form's search settings exist before the search.
            Call(order, "OrderBook_Load", null, EventArgs.Empty);
            Call(order, "btn_search_Click", null, EventArgs.Empty);

            DataGridView grid = Field<DataGridView>(order, "booklist");
            List<string> seq = new List<string>();
            foreach (DataGridViewRow r in grid.Rows) seq.Add((string)r.Cells[1].Value);
            Assert.Equal(new List<string> { "SH0002", "SH0003", "SH0001", "SH0004", "SH0005" }, seq);
            Assert.Equal("813.7 김64 c.2", grid.Rows[3].Cells[2].Value);
        }

        static Bitmap DrawPage(PrintDocument doc, object form, out bool more)
        {
            // 827 by 1169 pixels is A4 at 100 dpi; the margin rectangle leaves 40 pixels on every
            // side, 827 - 80 = 747 wide.
            Bitmap page = new Bitmap(827, 1169);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                // BeginPrint runs before PrintPage, the same order PrintDocument uses, so each
                // form resets its paging state first.
                Call(form, "printDocument1_BeginPrint", doc, new PrintEventArgs());
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(40, 40, 747, 1089), new Rectangle(0, 0, 827, 1169), new PageSettings());
                Call(form, "printDocument1_PrintPage", doc, e);
                more = e.HasMorePages;
            }
            return page;
        }

        static int DarkPixels(Bitmap b)
        {
            int n = 0;
            // Every second pixel in both directions is sampled, so counts are about a quarter of
            // the real dark area, and the thresholds are in those units.
            for (int y = 0; y < b.Height; y += 2)
                for (int x = 0; x < b.Width; x += 2)
                    if (b.GetPixel(x, y).GetBrightness() < 0.5f) n++;
            return n;
        }

        [Fact]
        public void LabelAndListPagesAreDrawn()
        {
            Harness.FreshDb();
            BookManage bm = Worksheet();
            Enter(bm, "LB0001", "빛의 제국", "김영하", "813.7");
            Enter(bm, "LB0002", "토지", "박경리", "813.6");
            bm.BookListCheck(0, true);

            DorraNia.Print.BarcodePrint barcode = new DorraNia.Print.BarcodePrint(bm);
            bool more;
            Bitmap page = DrawPage(Field<PrintDocument>(barcode, "printDocument1"), barcode, out more);
            Assert.False(more);
            Assert.True(DarkPixels(page) > 200);
            // a number in lower case or with a hyphen keeps all its characters in the bars
            Assert.Equal(6 * 9, DorraNia.Barcode39.BarcodeString("lb-0001").Length);
            Assert.Equal(DorraNia.Barcode39.BarcodeString("LB-0001"), DorraNia.Barcode39.BarcodeString("lb-0001"));

            CheckAll(bm);
            DorraNia.Print.ClaimPrint claim = new DorraNia.Print.ClaimPrint(bm);
            page = DrawPage(Field<PrintDocument>(claim, "printDocument1"), claim, out more);
            Assert.False(more);
            // Two checked books give two call-number labels.
            Assert.Equal(2, Field<List<string>>(claim, "claims").Count);
            Assert.True(DarkPixels(page) > 50);

            DorraNia.Print.BookListPrint list = new DorraNia.Print.BookListPrint(bm, Field<DataGridView>(bm, "booklist"));
            page = DrawPage(Field<PrintDocument>(list, "printDocument1"), list, out more);
            Assert.False(more);
            Assert.Equal(2, Field<List<int>>(list, "rows").Count);
        }

        [Fact]
        public void BookSettingsAreSavedAndReadBack()
        {
            Harness.FreshDb();
            BookManage bm = Worksheet();   // the open cataloguing screen
            DorraNia.Book.Option.BookOptionDlg dlg = new DorraNia.Book.Option.BookOptionDlg();
            DataGridView location = Field<DataGridView>(dlg, "grid_location");
            DataGridView bookin = Field<DataGridView>(dlg, "grid_bookin");
            Assert.Equal("자료실", location.Rows[0].Cells[1].Value);
            location.Rows.Add("1", "보존서고");
            // Removing a row from the preset shelving states should leave one entry in the
            // worksheet's combo after reload.
            bookin.Rows.RemoveAt(1);
            Call(dlg, "btn_ok_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, dlg.DialogResult);

            bm.Loading_Config();   // as the main window does after OK
            ComboBox combo = Field<ComboBox>(bm, "combo_bookLocation");
            Assert.Equal(2, combo.Items.Count);
            Assert.Equal("보존서고", combo.Items[1]);
            Assert.Equal(1, Field<ComboBox>(bm, "combo_bookin").Items.Count);
            Assert.Equal(Convert.ToInt32(Harness.Scalar("SELECT COUNT(*) FROM CODE_SUB WHERE CODE_NUMBER='001'")), Field<ComboBox>(bm, "combo_bookstate").Items.Count);
            // Asserts that no row with code group 004 and sub code 1 was written by the save.
            Assert.Equal(0L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=1")));
        }
    }
}
