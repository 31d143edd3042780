/*
 * Exercises the program's RFID paths end to end against a database reset by Harness.FreshDb for
 * each test, a reader emulated on a file port in a temporary working folder, and a tag list file
 * named by an environment variable. The constructor seeds one member and two untagged books.
 * UseReader rewrites the exe's appSettings and records the first-seen old values, which Dispose
 * writes back before closing the port and removing the folder. Synchronous tests drive screens
 * through private members with Priv. Polling-thread tests go through OnUiThread, which hosts the
 * view on an STA message loop and reports the tag's EAS state once the view has closed.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorraNia;
using DorraNia.Book.RFID;
using DorraNia.Lent_Return;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace Tests
{
    /// <summary>
    /// RFID in the main program: tagging, lending and returning by tag, the security
    /// check, a silent reader and several tags at once, through the main window's RFID_* methods
    /// and the screens. READER 2 runs against the serial reader stand-in (stubs/rfid-reader, so
    /// the tests run under stubs/rfid-reader/with-shim), READER 1 against libRfidDll3M.so whose
    /// tags are the lines of the DRABEZO_RFID_TAGS file.
    /// </summary>
    public class RfidTests : IDisposable
    {
        /// <summary>
        /// Two distinct tag UIDs. UID2 is used where a second, different tag must be present.
        /// </summary>
        const string UID1 = "E004010012345678";
        const string UID2 = "E004010087654321";

        /// <summary>
        /// Unique per test instance, so separate tests never share the COM7 file or the tag list.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "rfid-test-" + Guid.NewGuid().ToString("N"));
        readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// Maps each config key changed by UseReader to its value before the first change. Only the
        /// first value per key is kept, so calling UseReader twice still restores the original.
        /// </summary>
        readonly Dictionary<string, string> saved = new Dictionary<string, string>();
        readonly string tagFile;

        public RfidTests()
        {
            // The database is reset before the inserts below, so their fixed SEQ values start from
            // FreshDb's state.
            Harness.FreshDb();
            Directory.CreateDirectory(dir);
            // PORT 7 is "COM7" in the working folder, where the stand-in puts its port.
            Environment.CurrentDirectory = dir;
            tagFile = Path.Combine(dir, "rfid-tags.txt");
            // The variable is process-wide, so Dispose clears it again for later tests.
            Environment.SetEnvironmentVariable("DRABEZO_RFID_TAGS", tagFile);

            // Member U001 is the code entered on the lending screens in the tests below.
            Harness.Exec("INSERT INTO USERS (SEQ, USER_CODE, USER_NAME, USER_LEVEL, USER_STATE, DELETE_YN, PHONE_NUMBER, ADDRESS, EMAIL, REG_DATE, DISABLE_DATE, NOTICE, USER_IMAGE, DELAY_CHARGE, MOD_DATE, DELAY_DAY) " +
                "VALUES (1, 'U001', '김대출', 0, 0, 'N', '010-1234-5678', '서울', '', '2024-01-02 10:00:00', '', '', '', 0, '', 0)");
            AddBook(1, "EM0000001", "어린왕자");
            AddBook(2, "EM0000002", "모모");
            // Runs for every LENT_OPTION row before any test starts.
            Harness.Exec("UPDATE LENT_OPTION SET RE_LENT=0");
        }

        /// <summary>
        /// Each book gets a BOOK row with an empty RFID and a BOOK_LENT row with STATS 0 and no
        /// user. Tests read STATS, USERS and RESERVE_USER back from that BOOK_LENT row.
        /// </summary>
        static void AddBook(int seq, string barcode, string title)
        {
            Harness.Exec("INSERT INTO BOOK (SEQ,BARCODE,BOOKNAME,BOOKNUM,AUTHOR,PUBLISH,CLAIM,CATEGORY,REG_DATE,PUB_YEAR,LOCATION,ATTACH,EX_CATE,RFID,COPYNUM,AUTHOR_CODE,CLAIMNUM,ISBN,BOOKIN,MOD_DATE,TOTAL_NAME,DELETE_YN) " +
                "VALUES (@p0,@p1,@p2,'','저자','출판','_813.6_저72','813.6','2024-01-01 09:00:00','2020',0,'','','','','저72','','',0,'','','N')", seq, barcode, title);
            Harness.Exec("INSERT INTO BOOK_LENT (DELETE_YN,BARCODE,STATS,SEQ,RETURN_DATE,USERS,LENT_DATE,RESERVE_USER,EXTEND_COUNT,RESERVE_DATE,ATTACH_USER,ATTACH) VALUES ('N',@p0,0,@p1,'','','','',0,'','','N')", barcode, seq);
        }

        /// <summary>RFID on (TYPE 1, ENABLE 1) with this reader on port 7, manual mode.</summary>
        void UseReader(int reader, string auto = "0", string speed = "50")
        {
            // After Save, RefreshSection makes the next AppSettings read in this process see the
            // new values instead of cached ones.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (var kv in new Dictionary<string, string> { { "TYPE", "1" }, { "ENABLE", "1" }, { "READER", reader.ToString() }, { "PORT", "7" }, { "SPEED", speed }, { "RFID_AUTO", auto } })
            {
                // Each key must already exist in appSettings. A missing key gives null here, and
                // the .Value access throws.
                if (!saved.ContainsKey(kv.Key)) saved[kv.Key] = config.AppSettings.Settings[kv.Key].Value;
                config.AppSettings.Settings[kv.Key].Value = kv.Value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }

        public void Dispose()
        {
            // With no UseReader call, as in the Excel test, there is nothing to write back.
            if (saved.Count > 0)
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                foreach (var kv in saved) config.AppSettings.Settings[kv.Key].Value = kv.Value;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            // Closed before the working folder is restored and deleted, because the port file COM7
            // lives in that folder.
            RFID.ClosePort();
            Environment.SetEnvironmentVariable("DRABEZO_RFID_TAGS", null);
            Environment.CurrentDirectory = oldDir;
            // Only IOException is swallowed. A file still held open leaves the temp folder behind
            // instead of failing the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// The column name is joined into the SQL text, and only the barcode is a parameter, so
        /// callers pass fixed column names. Convert.ToString turns a numeric STATS into text such
        /// as "1", and a null into an empty string.
        /// </summary>
        static string Lent(string barcode, string column) =>
            Convert.ToString(Harness.Scalar("SELECT " + column + " FROM BOOK_LENT WHERE BARCODE=@p0", barcode));

        /// <summary>
        /// Sets up the reader at COM7 in the working folder, where port 7 resolves, with the given
        /// UIDs as the tags in the field.
        /// </summary>
        ReaderStandIn Reader(params string[] uids) => ReaderStandIn.At(Path.Combine(dir, "COM7"), uids);

        [Fact]
        public void TagABook_ThenReadItBack()
        {
            UseReader(2);
            using (var reader = Reader(UID1))
            using (var main = new DorraNiaForm())
            using (var tagging = new RFID_Tagging(main))
            using (var answer = new AutoAnswer())   // modal boxes only: the shown screen stays
            {
                // shown in auto mode, the polling thread shows the tag; then manual 태그읽기 reads it on this thread
                tagging.Show();
                // The polling thread fills txt_UID asynchronously. DoEvents pumps messages so its
                // updates land, and after 20 s the assert fails instead of hanging.
                Stopwatch watch = Stopwatch.StartNew();
                while (Priv.Get<TextBox>(tagging, "txt_UID").Text != UID1 && watch.Elapsed < TimeSpan.FromSeconds(20)) Application.DoEvents();
                Assert.Equal(UID1, Priv.Get<TextBox>(tagging, "txt_UID").Text);
                // The loop that follows waits for the background worker to stop, so the manual
                // read does not run while it is busy. It shares the same watch, which allows 40 s
                // counted from the start, not 40 more.
                Priv.Get<CheckBox>(tagging, "chk_auto").Checked = false;   // manual: 태그읽기 and 입력 act at once
                while (Priv.Get<System.ComponentModel.BackgroundWorker>(tagging, "RFID_BackGroud").IsBusy && watch.Elapsed < TimeSpan.FromSeconds(40)) Application.DoEvents();
                Priv.Call(tagging, "btn_readTag_Click", null, EventArgs.Empty);
                Assert.Equal(UID1, Priv.Get<TextBox>(tagging, "txt_UID").Text);
                // A tag that was read but never written shows no book number.
                Assert.Equal("", Priv.Get<TextBox>(tagging, "txt_BookNo").Text);

                Priv.Get<TextBox>(tagging, "txt_barcode").Text = "EM0000001";
                Priv.Call(tagging, "btn_input_Click", null, EventArgs.Empty);

                // AutoAnswer records every modal box, and a successful write must show none.
                Assert.Empty(answer.Said);
                Assert.Equal("EM0000001", Priv.Get<TextBox>(tagging, "txt_BookNo").Text);
                // The format is a count, '|', then 'UID,barcode|' for each tag. One tag written
                // with EM0000001 gives "1|" + UID1 + ",EM0000001|".
                Assert.Equal("1|" + UID1 + ",EM0000001|", main.RFID_GetBookData());
                Assert.Equal("S", main.RFID_GetEAS());
                // The write is checked in both places it is stored: BOOK.RFID and BARCODE_UID.
                Assert.Equal(UID1, Harness.Scalar("SELECT RFID FROM BOOK WHERE BARCODE='EM0000001'"));
                Assert.Equal(UID1, Harness.Scalar("SELECT RFID FROM BARCODE_UID WHERE BARCODE='EM0000001'"));
                main.RFID_Disconnect();
            }
        }

        [Fact]
        public void LendAndReturnByTag_ClearsThenSetsEas()
        {
            UseReader(2);
            using (var reader = Reader(UID1))
            using (var main = new DorraNiaForm())
            using (var answer = new ModalAnswer())
            {
                // 0 is the result asserted for a successful connect. The tag is written and its
                // EAS set first, so the change made by the lend can be seen.
                Assert.Equal(0, main.RFID_Connect(7));
                Assert.Equal("OK", main.RFID_WriteBook_Select("EM0000001", UID1));
                Assert.Equal("OK", main.RFID_SetEAS(UID1));

                using (var lent = new BookLent(main))
                {
                    // Reading Handle creates the window handle without showing the form, so the
                    // handlers below run on a form that has one.
                    var handle = lent.Handle;
                    lent.CheckRFID();
                    Priv.Get<TextBox>(lent, "txt_usercode").Text = "U001";
                    Priv.Call(lent, "btn_RFID_Book_Click", null, EventArgs.Empty);
                }
                // After the lend, the book is STATS 1 and held by U001, and the tag's EAS reads E.
                Assert.Equal("1", Lent("EM0000001", "STATS"));
                Assert.Equal("U001", Lent("EM0000001", "USERS"));
                Assert.Equal("E", main.RFID_GetEAS());

                using (var ret = new BookReturn(main))
                {
                    var handle = ret.Handle;
                    ret.CheckRFID();
                    Priv.Call(ret, "btn_RFID_Book_Click", null, EventArgs.Empty);
                }
                // The return puts STATS back to 0 and the EAS to S.
                Assert.Equal("0", Lent("EM0000001", "STATS"));
                Assert.Equal("S", main.RFID_GetEAS());
                main.RFID_Disconnect();
            }
        }

        [Fact]
        public void PollingThread_ReturnsATaggedBook_AndSetsEas()
        {
            // RFID_AUTO 1 makes the screen poll, and SPEED is set to 500.
            UseReader(2, auto: "1", speed: "500");
            // The book starts lent to U001 with a return date far ahead, so the polling thread has
            // something to return.
            Harness.Exec("UPDATE BOOK_LENT SET STATS=1, USERS='U001', LENT_DATE='2024-03-01 10:00:00', RETURN_DATE='2099-03-15' WHERE BARCODE='EM0000001'");
            using (var reader = Reader(UID1))
            {
                string eas = OnUiThread(main =>
                {
                    Assert.Equal(0, main.RFID_Connect(7));
                    Assert.Equal("OK", main.RFID_WriteBook_Select("EM0000001", UID1));
                    // The EAS is reset before the return, so the S asserted afterwards is written
                    // by the return.
                    Assert.Equal("OK", main.RFID_ResetEAS(UID1));
                    var ret = new BookReturn(main);   // VisibleChanged focuses the book box and starts the polling thread
                    // as after a member card: the focus leaves the member box for the book box, and the thread reads on
                    ret.Shown += (s, e) => { Priv.Get<TextBox>(ret, "txt_usercode").Focus(); Priv.Get<TextBox>(ret, "txt_bookcode").Focus(); };
                    return ret;
                }, ret => Lent("EM0000001", "STATS") == "0");
                Assert.Equal("0", Lent("EM0000001", "STATS"));
                // eas is read after the view closed and its polling thread ended.
                Assert.Equal("S", eas);
            }
        }

        [Fact]
        public void PollingThread_LendsATaggedBook_AndClearsEas()
        {
            UseReader(2, auto: "1", speed: "500");
            using (var reader = Reader(UID1))
            {
                string eas = OnUiThread(main =>
                {
                    Assert.Equal(0, main.RFID_Connect(7));
                    Assert.Equal("OK", main.RFID_WriteBook_Select("EM0000001", UID1));
                    Assert.Equal("OK", main.RFID_SetEAS(UID1));
                    return new BookLent(main);
                }, lent =>
                {
                    // The member is entered, then the book box takes the focus: the thread reads books.
                    Priv.Get<TextBox>(lent, "txt_usercode").Text = "U001";
                    // This step runs on each tick until STATS becomes 1, so the member code and
                    // the focus are set again on every pass.
                    Priv.Get<TextBox>(lent, "txt_bookcode").Focus();
                    return Lent("EM0000001", "STATS") == "1";
                });
                Assert.Equal("U001", Lent("EM0000001", "USERS"));
                Assert.Equal("E", eas);
            }
        }

        [Fact]
        public void PollingThread_ReservesATaggedBook()
        {
            UseReader(2, auto: "1", speed: "500");
            Harness.Exec("UPDATE BOOK_LENT SET STATS=1, USERS='U001', LENT_DATE='2024-03-01 10:00:00', RETURN_DATE='2099-03-15' WHERE BARCODE='EM0000001'");
            // A second member, U002, reserves the book that is already lent to U001.
            Harness.Exec("INSERT INTO USERS (SEQ, USER_CODE, USER_NAME, USER_LEVEL, USER_STATE, DELETE_YN, PHONE_NUMBER, ADDRESS, EMAIL, REG_DATE, DISABLE_DATE, NOTICE, USER_IMAGE, DELAY_CHARGE, MOD_DATE, DELAY_DAY) " +
                "VALUES (2, 'U002', '이예약', 0, 0, 'N', '', '', '', '2024-01-02 10:00:00', '', '', '', 0, '', 0)");
            using (var reader = Reader(UID1))
            {
                OnUiThread(main =>
                {
                    Assert.Equal(0, main.RFID_Connect(7));
                    Assert.Equal("OK", main.RFID_WriteBook_Select("EM0000001", UID1));
                    return new BookReserve(main);
                }, res =>
                {
                    Priv.Get<TextBox>(res, "txt_usercode").Text = "U002";
                    Priv.Get<TextBox>(res, "txt_bookcode").Focus();
                    return Lent("EM0000001", "RESERVE_USER") == "U002";
                });
                Assert.Equal("U002", Lent("EM0000001", "RESERVE_USER"));
                // The count must be exactly one, so a duplicate reservation row fails the test.
                Assert.Equal(1L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM RESERVATION WHERE USER_CODE='U002' AND BOOK_CODE='EM0000001'")));
            }
        }

        /// <summary>
        /// Runs a lending view as the program does: shown on an STA thread with a message loop,
        /// so the polling thread's Invoke calls are served. step runs on the loop every 200 ms
        /// (not while the view shows a message) until it gives true or 30 s pass; then the view is
        /// left as on a menu switch (Hide: VisibleChanged stops the polling thread) and closed
        /// (FormClosing stops it again). Gives the tag's EAS state read afterwards.
        /// </summary>
        static string OnUiThread(Func<DorraNiaForm, Form> make, Func<Form, bool> step)
        {
            // Both are written inside the thread and read after Join, which orders the write
            // before the read.
            string eas = null;
            Exception error = null;
            // A dedicated thread creates and owns the main form, the view and the timer, because
            // WinForms controls must be used from the thread that created them.
            var ui = new System.Threading.Thread(() =>
            {
                try
                {
                    using (var main = new DorraNiaForm())
                    using (Form view = make(main))
                    using (var answer = new AutoAnswer())
                    using (var poll = new Timer { Interval = 200 })
                    {
                        // The stack depth of the first tick is the baseline. A tick fired inside a
                        // modal box's nested loop runs deeper and is skipped, so step never runs
                        // while a message is shown.
                        int outer = 0;
                        Stopwatch watch = Stopwatch.StartNew();
                        poll.Tick += (s, e) =>
                        {
                            int depth = new StackTrace().FrameCount;   // deeper inside a message's own loop
                            if (outer == 0) outer = depth;
                            // For example, if the first tick has depth 40, outer becomes 40, and a
                            // later tick at depth 55 from inside a message box returns at once.
                            if (depth > outer) return;
                            // The timer stops before Hide and Close, so no further tick calls step
                            // on a closing view. The 30 s limit closes the view without failing
                            // here and leaves the caller's asserts to fail.
                            if (step(view) || watch.Elapsed > TimeSpan.FromSeconds(30)) { poll.Stop(); view.Hide(); view.Close(); }
                        };
                        // The timer starts only once the view is shown, so step never sees an
                        // unshown form.
                        view.Shown += (s, e) => poll.Start();
                        // Application.Run returns when the view closes.
                        Application.Run(view);
                        // The aborted polling thread may still wait in an Invoke: serve it until the
                        // thread is gone, before this thread (the controls' owner) ends.
                        var th = Priv.Get<System.Threading.Thread>(view, "th");
                        // Capped at 45 s from the start. th is null if the view never started its
                        // polling thread.
                        while (th != null && th.IsAlive && watch.Elapsed < TimeSpan.FromSeconds(45)) { Application.DoEvents(); th.Join(50); }
                        // The EAS is read after the polling thread is gone, so no poll touches the
                        // tag while it is read.
                        eas = main.RFID_GetEAS();
                        main.RFID_Disconnect();
                    }
                }
                catch (Exception ex) { error = ex; }
            });
            // The view runs in a single-threaded apartment, the model WinForms UI threads use.
            ui.SetApartmentState(System.Threading.ApartmentState.STA);
            ui.Start();
            // A 60 s bound on the whole run, so a hang fails with this message instead of blocking
            // the test run.
            Assert.True(ui.Join(TimeSpan.FromSeconds(60)), "the view did not close");
            // Exceptions from the UI thread, failed asserts included, are thrown again on the test
            // thread so xUnit reports them.
            if (error != null) throw error;
            return eas;
        }

        [Fact]
        public void SecurityCheck_OverTwoTags_ResetsAllThenSetsOne()
        {
            UseReader(1);
            // Each tag line holds a UID, a flag and a barcode. The asserts below show the flags
            // going from 1 to 0 and one back to 1.
            File.WriteAllLines(tagFile, new[] { UID1 + " 1 EM0000001", UID2 + " 1 EM0000002" });
            // Only EM0000001 is lent, and its row shows the CODE_SUB name for code 001, sub-code
            // 1.
            Harness.Exec("UPDATE BOOK_LENT SET STATS=1, USERS='U001' WHERE BARCODE='EM0000001'");

            using (var main = new DorraNiaForm())
            using (var check = new CheckLentState())
            {
                // Reader 1 connects through ConnectRFIDSimple here, not RFID_Connect.
                main.ConnectRFIDSimple();
                Priv.Call(check, "btn_CheckSecure_Click", null, EventArgs.Empty);
                DataGridView grid = Priv.Get<DataGridView>(check, "dataGridView1");
                // Grid rows follow the tag file order: barcode in column 0, UID in column 1, title
                // in column 2, state name in column 3.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("EM0000001", grid.Rows[0].Cells[0].Value);
                Assert.Equal(UID2, grid.Rows[1].Cells[1].Value);
                Assert.Equal("어린왕자", grid.Rows[0].Cells[2].Value);
                Assert.Equal(Convert.ToString(Harness.Scalar("SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=1")), grid.Rows[0].Cells[3].Value);

                Priv.Call(check, "btn_AllUnSecure_Click", null, EventArgs.Empty);
                // Every flag drops to 0, and the barcodes stay unchanged.
                Assert.Equal(new[] { UID1 + " 0 EM0000001", UID2 + " 0 EM0000002" }, File.ReadAllLines(tagFile));

                // Clicking column 5 of row 1 sets only that row's tag: UID2 goes to 1 and UID1
                // stays 0.
                Priv.Call(check, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(5, 1));
                Assert.Equal(new[] { UID1 + " 0 EM0000001", UID2 + " 1 EM0000002" }, File.ReadAllLines(tagFile));
            }
        }

        [Fact]
        public void TagOneBook_FromTheCataloguingScreen()
        {
            UseReader(1);
            // A single tag with flag 0 and no barcode yet.
            File.WriteAllLines(tagFile, new[] { UID1 + " 0" });

            using (var main = new DorraNiaForm())
            using (var answer = new ModalAnswer())
            {
                // InitControls builds the main form's screens, and BookView is then taken from it.
                Priv.Call(main, "InitControls");
                BookManage book = Priv.Get<BookManage>(main, "BookView");
                Priv.Get<TextBox>(book, "txt_barcode").Text = "EM0000009";   // not saved: refused, and the program goes on
                // With an unsaved barcode, the first message appears and nothing is written for
                // it. The second call then tags EM0000001.
                Priv.Call(book, "btn_tagging_Click", null, EventArgs.Empty);
                Priv.Get<TextBox>(book, "txt_barcode").Text = "EM0000001";
                Priv.Call(book, "btn_tagging_Click", null, EventArgs.Empty);

                // ModalAnswer collects the modal texts in order: the unsaved-book message first,
                // then the completion message.
                Assert.Equal(new[] { "저장되지 않은 도서입니다.\r\n도서를 저장 후 실행해 주세요.", "태깅 완료" }, answer.Said);
                Assert.Equal(UID1, Priv.Get<TextBox>(book, "txt_UID").Text);
            }
            // After the forms are disposed, the tag line carries flag 1 and the barcode, and
            // BARCODE_UID holds the UID.
            Assert.Equal(new[] { UID1 + " 1 EM0000001" }, File.ReadAllLines(tagFile));
            Assert.Equal(UID1, Harness.Scalar("SELECT RFID FROM BARCODE_UID WHERE BARCODE='EM0000001'"));
        }

        [Fact]
        public void BlankTag_ReadsAsEmpty_AndLendsNothing()
        {
            UseReader(2);
            using (var reader = Reader(UID1))   // a tag never written
            using (var main = new DorraNiaForm())
            using (var lent = new BookLent(main))
            using (var answer = new ModalAnswer())
            {
                var handle = lent.Handle;
                lent.CheckRFID();
                // The part after the comma is empty because the tag has a UID but no barcode
                // written.
                Assert.Equal("1|" + UID1 + ",|", main.RFID_GetBookData());
                Priv.Get<TextBox>(lent, "txt_usercode").Text = "U001";
                Priv.Call(lent, "btn_RFID_Book_Click", null, EventArgs.Empty);
                // Nothing is lent: STATS stays 0.
                Assert.Equal("0", Lent("EM0000001", "STATS"));
                main.RFID_Disconnect();
            }
        }

        [Fact]
        public void SilentReader_GivesTheReadFailureMessage_NotAHang()
        {
            UseReader(2);
            using (var reader = Reader(UID1))
            using (var main = new DorraNiaForm())
            using (var lent = new BookLent(main))
            using (var answer = new ModalAnswer())
            {
                var handle = lent.Handle;
                // The reader stops answering before any read, so both CheckRFID and the button
                // meet silence.
                reader.Silent(true);
                Stopwatch watch = Stopwatch.StartNew();
                lent.CheckRFID();
                Priv.Get<TextBox>(lent, "txt_usercode").Text = "U001";
                Priv.Call(lent, "btn_RFID_Book_Click", null, EventArgs.Empty);

                // A 20 s bound: the read must give up and report instead of blocking.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), watch.Elapsed.ToString());
                // Only the last message is checked, and it must be the read-failure text.
                Assert.Equal("RFID 읽기기 실패하였습니다.\r\n다시 시도하거나 도서의 상태를 점검해주세요.", answer.Said.Last());
                Assert.Equal("0", Lent("EM0000001", "STATS"));
                main.RFID_Disconnect();
            }
        }

        [Fact]
        public void TwoTagsOnTheTaggingScreen_AskForOneAtATime()
        {
            UseReader(2);
            using (var reader = Reader(UID1, UID2))
            using (var main = new DorraNiaForm())
            using (var tagging = new RFID_Tagging(main))
            using (var answer = new ModalAnswer())
            {
                var handle = tagging.Handle;
                Priv.Call(tagging, "btn_readTag_Click", null, EventArgs.Empty);

                // Two tags in the field give "2|M" in the single-read form.
                Assert.Equal("2|M", main.RFID_GetBookData_Single());
                Assert.Equal(new[] { "태그를 1개씩 사용해주세요." }, answer.Said);
                // The UID box stays empty when more than one tag is present.
                Assert.Equal("", Priv.Get<TextBox>(tagging, "txt_UID").Text);
                main.RFID_Disconnect();
            }
        }

        [Fact]
        public void TaggingFileInput_FromExcel_MarksUnknownAndDuplicateRows()
        {
            string xls = Path.Combine(dir, "tags.xlsx");
            // Excel is driven through COM interop, so it must be installed where the test runs.
            var app = new Excel.Application();
            Excel.Workbook wb = app.Workbooks.Add();
            Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];
            // A header row, then three data rows: a known book, an unregistered barcode, and a
            // second book reusing UID1.
            string[,] rows = { { "등록번호", "UID" }, { "EM0000001", UID1 }, { "EM0000009", UID2 }, { "EM0000002", UID1 } };
            for (int r = 0; r < rows.GetLength(0); r++)
                for (int c = 0; c < 2; c++)
                    ((Excel.Range)ws.Cells[r + 1, c + 1]).Value2 = rows[r, c];
            wb.SaveAs(xls);
            wb.Close(false);
            // Excel is quit before the screen opens the saved file.
            app.Quit();

            using (var open = new TagginFileOpen())
            {
                var handle = open.Handle;
                // FileName and bRunth are set by reflection, and LoadExcelFile is then called
                // directly instead of through the screen's own flow.
                typeof(TagginFileOpen).GetField("FileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(open, xls);
                typeof(TagginFileOpen).GetField("bRunth", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(open, true);
                Priv.Call(open, "LoadExcelFile");

                ListView list = Priv.Get<ListView>(open, "list_file");
                // Three items: the header row is not listed.
                Assert.Equal(3, list.Items.Count);
                Assert.Equal("어린왕자", list.Items[0].SubItems[4].Text);
                Assert.Equal("미등록 도서", list.Items[1].SubItems[4].Text);
                // Rows 0 and 2 share UID1, and both are marked Aqua.
                Assert.Equal(System.Drawing.Color.Aqua, list.Items[0].BackColor);   // the same UID twice
                Assert.Equal(System.Drawing.Color.Aqua, list.Items[2].BackColor);
                // errList may hold an index more than once. Distinct and OrderBy compare it as a
                // set: rows 0 and 2 for the shared UID, and row 1 for the unregistered book.
                Assert.Equal(new[] { 0, 1, 2 }, Priv.Get<List<int>>(open, "errList").Distinct().OrderBy(i => i));
            }
        }
    }
}
