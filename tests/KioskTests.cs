/*
 * Drives the self-service kiosk form and its screens against a fresh database and checks the rows
 * each action leaves. The constructor makes a per-test working folder, links the kiosk's fixed
 * database path to the fresh copy and copies the program's config beside the runner. It also seeds
 * one member and two books, and starts a timer that gives queued results to YesNoDlg forms, closes
 * message boxes and logs each. Tests reach private fields and handlers through Field and Call,
 * tick idle timers by hand and read results with Text. Settings must be written before Start, and
 * answers queued before the step that opens confirmations; Dispose undoes the config and directory
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BraviTec;
using DorraNia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The self-service kiosk (BraviTec.exe): its Form1 with the Home, LentBook, ReturnBook and
    /// SearchBook screens, on a fresh database through SQLDB. Modal YesNoDlg answers and message
    /// boxes are handled by a timer that runs inside the modal loops.
    /// </summary>
    public class KioskTests : IDisposable
    {
        // The kiosk reads StartupPath\DRABEZO.exe.config; in the test domain StartupPath is the
        // runner's folder, so the program's config is laid there while a test runs.
        static readonly string ConfigFile = Path.Combine(Application.StartupPath, "DRABEZO.exe.config");
        /// <summary>
        /// The kiosk book codes are ten characters long. The lend test types only "EM1" and expects
        /// the row for BOOK to change, so the screen has to widen the short number to this stored
        /// form.
        /// </summary>
        const string USER = "U0001", BOOK = "EM00000001", BOOK2 = "EM00000002";
        /// <summary>
        /// Fixed when the class is first used, in the same yyyy-MM-dd form that the seeded rows and
        /// the date assertions use.
        /// </summary>
        static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");

        /// <summary>
        /// Captured before the constructor changes the process-wide working directory, so Dispose
        /// can put it back.
        /// </summary>
        readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit builds one instance per test, so each test gets its own folder and the database
        /// link made in it never meets another test's link.
        /// </summary>
        readonly string workDir = Path.Combine(Path.GetTempPath(), "h9-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// SQLDB.config is static and shared by every test in the process; Dispose assigns this
        /// saved value back.
        /// </summary>
        readonly System.Configuration.Configuration oldConfig = SQLDB.config;
        /// <summary>
        /// Consumed in order, one result for each YesNoDlg the timer finds. A YesNoDlg that appears
        /// while the queue is empty is left open, so each test queues exactly as many answers as
        /// confirmations it expects.
        /// </summary>
        readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread and keeps ticking inside the nested message
        /// loop of a modal ShowDialog. That is how the handler can answer dialogs while the call
        /// under test is still blocked in them.
        /// </summary>
        readonly Timer answerer = new Timer { Interval = 100 };
        /// <summary>
        /// Holds every dialog handled, in order, as "YesNo" or "Box". Tests compare it with an
        /// exact expected sequence, so an extra or missing box fails them.
        /// </summary>
        readonly List<string> dialogs = new List<string>();
        /// <summary>
        /// Set by Start; it stays null in a test that never starts the kiosk, which Dispose checks
        /// for.
        /// </summary>
        Form1 kiosk;

        /// <summary>
        /// Bound to libc as found on Unix-like systems; the return code of symlink is never
        /// checked.
        /// </summary>
        [DllImport("libc")]
        static extern int symlink(string target, string link);

        public KioskTests()
        {
            // Switching into the new folder makes the relative link name given to symlink below
            // land in workDir.
            Directory.CreateDirectory(workDir);
            Environment.CurrentDirectory = workDir;
            string db = Harness.FreshDb();
            // Under Mono C:\DRABEZO\Data\DRABEZO.db is one name in the working folder; it exists, so
            // the kiosk's InitDatabase copies nothing (SQLDB is already connected to the fresh copy).
            symlink(db, "C:\\DRABEZO\\Data\\DRABEZO.db");
            // Overwrites any earlier copy. Setting edits this file, and the kiosk reads it when
            // Start constructs Form1.
            File.Copy(Path.Combine(Harness.ProgramDir, "DRABEZO.exe.config"), ConfigFile, true);

            // The member starts at level 0, state 0, with 300 already in DELAY_CHARGE. The
            // overdue-return test expects 800, which is this 300 plus the new fine.
            Harness.Exec("INSERT INTO USERS (SEQ,USER_CODE,USER_NAME,USER_LEVEL,USER_STATE,DELAY_CHARGE,REG_DATE) VALUES (1,@p0,'홍길동',0,0,300,@p1)", USER, Today);
            // Two available books. Their years, 2019 and 2001, go into the MARC 008 field that the
            // search-by-year case reads back.
            Book(1, BOOK, "어린왕자", "생텍쥐페리", "문학동네", "세계문학전집", "2019");
            Book(2, BOOK2, "데미안", "헤르만헤세", "민음사", "청소년문고", "2001");
            // With no public holidays, the due date can only move for a REST_WEEK day that a test
            // sets, which keeps the expected dates exact.
            Harness.Exec("DELETE FROM PUBLIC_RESTDATE");

            answerer.Tick += (s, e) =>
            {
                // OpenForms is copied first because closing a form inside the loop changes the
                // collection being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Assigning DialogResult on a modal form ends its ShowDialog, so the code
                    // under test resumes with the queued answer.
                    if (f is YesNoDlg && answers.Count > 0)
                    {
                        dialogs.Add("YesNo");
                        f.DialogResult = answers.Dequeue();
                    }
                    else if (f.GetType().Name.Contains("MessageBox"))
                    {
                        // Any form whose type name contains "MessageBox" is closed without a
                        // chosen result and never takes from the queue, so message boxes need no
                        // queued answer.
                        dialogs.Add("Box");
                        f.Close();
                    }
                }
            };
            // Running from construction on, the timer is already live when a handler first opens a
            // dialog.
            answerer.Start();
        }

        public void Dispose()
        {
            // Stopped first so that no tick acts on forms while the kiosk is closed below.
            answerer.Stop();
            if (kiosk != null)
            {
                kiosk.Close();
                kiosk.Dispose();
            }
            // Restores the shared static before later tests open their own database.
            SQLDB.config = oldConfig;
            File.Delete(ConfigFile);
            // The reader log file in StartupPath is removed along with the copied config.
            File.Delete(Path.Combine(Application.StartupPath, "JALBEVIK_Reader_log.txt"));
            Environment.CurrentDirectory = oldDir;
        }

        /// <summary>Sets appSettings of the kiosk's config (e.g. the RFID reader).</summary>
        static void Setting(string key, string value)
        {
            // Mapping the file opens the copied kiosk config rather than the test runner's own
            // configuration.
            var map = new ExeConfigurationFileMap { ExeConfigFilename = ConfigFile };
            System.Configuration.Configuration c = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            // The key must already exist in the copied config. An absent key makes the indexer
            // return null, and this line then throws.
            c.AppSettings.Settings[key].Value = value;
            // Written to disk; the RFID tests call this before Start so that the new Form1 reads
            // the new values.
            c.Save();
        }

        /// <summary>Runs the UI thread's messages until the condition holds (the reader thread
        /// hands its work to the UI thread through Invoke).</summary>
        static void PumpUntil(Func<bool> done)
        {
            // Gives up after 20 seconds without throwing; the assertion that follows then reports
            // the failure.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                // DoEvents runs the callbacks the reader thread queued with Invoke, as well as the
                // answerer's ticks. The short sleep keeps the loop from spinning.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        static void Book(int seq, string code, string name, string author, string publish, string total, string year)
        {
            // Writes the catalogue row, an available BOOK_LENT row and a minimal MARC record, all
            // under the same SEQ.
            Harness.Exec("INSERT INTO BOOK (SEQ,BARCODE,BOOKNAME,AUTHOR,PUBLISH,TOTAL_NAME,CATEGORY,CLAIM,LOCATION,BOOKNUM,DELETE_YN) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,'863','863',0,'','N')",
                seq, code, name, author, publish, total);
            // STATS 0 is the state the return tests expect a book to go back to, so every book
            // starts unlent.
            Harness.Exec("INSERT INTO BOOK_LENT (SEQ,BARCODE,STATS) VALUES (@p0,@p1,0)", seq, code);
            // a MARC record with only the 008 field: Date1 (the publication year) at 7-10
            string f008 = ("240101s" + year + "    ulk").PadRight(40);
            // For year "2019" the field is the fixed prefix, then "2019", four spaces and "ulk",
            // padded with spaces to 40 characters. Fields end with 0x1E and the record ends with
            // 0x1D, as in the MARC exchange format.
            string marc = "00079nam  2200037   4500" + "008004100000" + "\x1e" + f008 + "\x1e" + "\x1d";
            Harness.Exec("INSERT INTO MARC (SEQ,MARC_DATA) VALUES (@p0,@p1)", seq, marc);
        }

        static void Loan(string code, string user, int stats, int dueInDays)
        {
            // The loan starts 14 days ago at midnight and falls due dueInDays from today. For
            // example, -5 makes it five days overdue and 3 leaves three days to run. RETURN_DATE
            // holds the date only.
            Harness.Exec("UPDATE BOOK_LENT SET STATS=@p0, USERS=@p1, LENT_DATE=@p2, RETURN_DATE=@p3 WHERE BARCODE=@p4",
                stats, user, DateTime.Today.AddDays(-14).ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Today.AddDays(dueInDays).ToString("yyyy-MM-dd"), code);
        }

        static object Call(object target, string method, params object[] args)
        {
            // Looks the method up by name alone among instance members of any visibility, so an
            // overloaded name would throw AmbiguousMatchException. Arguments go in positionally:
            // handlers get (null, args), and Call(x, "EnterCode") passes none.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        static T Field<T>(object target, string name)
        {
            // A wrong field name makes GetField return null and this line throw; the cast fails if
            // the field holds another type.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// A single left click at (10,10), which is what the screen pictures' MouseDown handlers
        /// take.
        /// </summary>
        static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);

        /// <summary>Starts the kiosk as Program.Main does (constructor: upkeep; Load: the screens).</summary>
        void Start()
        {
            // The constructor runs the start-of-day upkeep, so any rows the upkeep tests rely on
            // must be seeded before this call.
            kiosk = new Form1();
            kiosk.Show();
            // DoEvents handles the messages that Show queued, before the first screen lookup.
            Application.DoEvents();
        }

        T Screen<T>() where T : Form
        {
            // Single throws when panel1 holds no screen or more than one of that type. Each screen
            // therefore stays one child that is shown and hidden in place, and a reference taken
            // earlier stays valid after leaving and re-entering.
            return Field<Panel>(kiosk, "panel1").Controls.OfType<T>().Single();
        }

        /// <summary>Types a code into a screen's entry box and presses its button.</summary>
        static void Enter(Form screen, string code)
        {
            // The text is set and button1_Click is invoked directly with a null sender, with no
            // focus or key events.
            Field<TextBox>(screen, "txt_code").Text = code;
            Call(screen, "button1_Click", null, EventArgs.Empty);
        }

        static string Text(string sql, params object[] values)
        {
            // Convert.ToString turns null or DBNull into "", so a missing value compares equal to
            // an empty string.
            return Convert.ToString(Harness.Scalar(sql, values));
        }

        /// <summary>
        /// Navigation: each service picture hides Home and shows its screen, and the idle counters
        /// bring Home back when timer1_Tick is invoked enough times.
        /// </summary>
        [Fact]
        public void ServicesOpenFromHomeAndGoBack()
        {
            Start();
            Home home = Screen<Home>();
            Assert.True(home.Visible);

            Call(home, "pic_lent_MouseDown", null, Left);
            Assert.True(Screen<LentBook>().Visible);
            Assert.False(home.Visible);
            Call(Screen<LentBook>(), "pic_home_MouseDown", null, Left);
            Assert.True(home.Visible);

            // idle time-outs: 60 ticks on the return screen, 120 on the search screen
            Call(home, "pic_return_MouseDown", null, Left);
            for (int i = 0; i < 60; i++) Call(Screen<ReturnBook>(), "timer1_Tick", null, EventArgs.Empty);
            Assert.True(home.Visible);
            Call(home, "pic_search_MouseDown", null, Left);
            Assert.True(Screen<SearchBook>().Visible);
            for (int i = 0; i < 120; i++) Call(Screen<SearchBook>(), "timer1_Tick", null, EventArgs.Empty);
            Assert.True(home.Visible);
        }

        /// <summary>
        /// Lending through the number path: member first, then a short book number. The due date is
        /// pushed past a closed weekday, and a passbook line is written.
        /// </summary>
        [Fact]
        public void LendByShortNumberWritesLoanHistoryAndPassbookLine()
        {
            // the 7-day period ends on a closed weekday, so the due date moves one day on
            DateTime due = DateTime.Today.AddDays(7);
            // Ordered as DayOfWeek numbers the days, with Sunday as 0, so the index picks the
            // REST_WEEK column for the due day.
            string[] days = { "SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT" };
            // For example, if the seventh day is a Wednesday, WED becomes 1 and the expected due
            // date is Thursday. Thursday itself stays open because public holidays were cleared.
            Harness.Exec("UPDATE REST_WEEK SET " + days[(int)due.DayOfWeek] + "=1");
            // Turning the passbook option on and registering the member in BANKBOOK_USER is what
            // leads the lend to write a BANKBOOK_HISTORY row.
            Harness.Exec("UPDATE BANKBOOK_OPTION SET USE_YN='Y'");
            Harness.Exec("INSERT INTO BANKBOOK_USER VALUES (@p0,1,1,1,0,0,@p1)", USER, Today);
            Start();
            Call(Screen<Home>(), "pic_lent_MouseDown", null, Left);
            LentBook lent = Screen<LentBook>();

            Enter(lent, USER);
            // The user panel opening shows the member was found before the book is entered.
            Assert.True(Field<Panel>(lent, "userpanel").Visible);
            // the idle time runs out while the confirmation is open
            typeof(LentBook).GetField("time", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(lent, 59);
            // A counter of 59 and a 10 ms interval let the real timer finish its count inside the
            // dialogs; the loan must still be saved and both answers used.
            Field<Timer>(lent, "timer1").Interval = 10;
            answers.Enqueue(DialogResult.Yes);   // lend this book?
            answers.Enqueue(DialogResult.No);    // lend another? no: home
            // The three-character number stands for BOOK; the assertions below read the row under
            // its full code.
            Field<TextBox>(lent, "txt_code").Text = "EM1";
            Call(lent, "EnterCode");             // as the reader thread does, without a key

            // The plain seven-day due date fell on the closed weekday, so one day is added.
            Assert.Equal("1|" + USER + "|" + due.AddDays(1).ToString("yyyy-MM-dd"),
                Text("SELECT STATS||'|'||USERS||'|'||RETURN_DATE FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));
            // The loan also opens a RENTAL_HISTORY row in state 1.
            Assert.Equal("1", Text("SELECT BOOK_STATE FROM RENTAL_HISTORY WHERE BOOK_CODE=@p0 AND USER_CODE=@p1", BOOK, USER));
            // The passbook line carries the lend state text and PRINT_OK "N".
            Assert.Equal("대출|N", Text("SELECT LENT_STATE||'|'||PRINT_OK FROM BANKBOOK_HISTORY WHERE BOOKCODE=@p0", BOOK));
            // Only the two confirmations were shown, with no message box.
            Assert.Equal(new[] { "YesNo", "YesNo" }, dialogs);
            // Answering No to the second question returned the kiosk to Home.
            Assert.True(Screen<Home>().Visible);
        }

        [Fact]
        public void LendIsRefusedToASuspendedMember()
        {
            // USER_STATE 2 with a DISABLE_DATE three days away marks the member as suspended.
            Harness.Exec("UPDATE USERS SET USER_STATE=2, DISABLE_DATE=@p0", DateTime.Today.AddDays(3).ToString("yyyy-MM-dd"));
            Harness.Exec("UPDATE LENT_OPTION SET DELAY_LENT=NULL");   // counts as off
            Start();
            Call(Screen<Home>(), "pic_lent_MouseDown", null, Left);
            LentBook lent = Screen<LentBook>();
            Enter(lent, USER);
            Enter(lent, BOOK);

            // The refusal is one message box and no confirmation is asked, which is why no answers
            // were queued.
            Assert.Equal(new[] { "Box" }, dialogs);
            // Nothing changed: the book is still available and no history row exists.
            Assert.Equal("0", Text("SELECT STATS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));
            Assert.Equal("0", Text("SELECT COUNT(*) FROM RENTAL_HISTORY WHERE BOOK_CODE=@p0", BOOK));
        }

        [Fact]
        public void ReturnOverdueBookAddsFineToEarlierBalance()
        {
            // STATS 3 is the overdue state the upkeep test shows being assigned, and the due date
            // is five days back.
            Loan(BOOK, USER, 3, -5);
            // DISABLE_CHK 0 leaves USER_STATE at 0, so only money is charged. The 10000 cap is far
            // above the 500 added.
            Harness.Exec("UPDATE LENT_OPTION SET DELAY=2, DELAY_CHARGE=100, DELAY_MAX=10000, DISABLE_CHK=0");
            Start();
            Call(Screen<Home>(), "pic_return_MouseDown", null, Left);
            answers.Enqueue(DialogResult.Yes);   // return this book?
            answers.Enqueue(DialogResult.No);    // return another? no: home
            Enter(Screen<ReturnBook>(), BOOK);

            // 5 days late at 100 a day, added to the 300 already owed
            Assert.Equal("800|0", Text("SELECT DELAY_CHARGE||'|'||USER_STATE FROM USERS WHERE USER_CODE=@p0", USER));
            // The return clears the borrower and puts STATS back to 0.
            Assert.Equal("0|", Text("SELECT STATS||'|'||USERS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));
            Assert.Equal("0", Text("SELECT BOOK_STATE FROM RENTAL_HISTORY WHERE BOOK_CODE=@p0 AND USER_CODE=@p1", BOOK, USER));
            // The fine's message box comes before the two confirmations, and both queued answers
            // were used.
            Assert.Equal(new[] { "Box", "YesNo", "YesNo" }, dialogs);
            Assert.True(Screen<Home>().Visible);
        }

        [Fact]
        public void ReturnWithSuspensionKeepsTheEarlierFine()
        {
            Loan(BOOK, USER, 3, -5);
            // With DELAY 1 and DELAYDATE 0, the same five late days suspend the member instead of
            // adding to the fine.
            Harness.Exec("UPDATE LENT_OPTION SET DELAY=1, DELAYDATE=0");
            Start();
            Call(Screen<Home>(), "pic_return_MouseDown", null, Left);
            answers.Enqueue(DialogResult.Yes);
            // The second Yes asks to return another book, so the screen stays open and Home is not
            // checked.
            answers.Enqueue(DialogResult.Yes);
            Enter(Screen<ReturnBook>(), BOOK);

            // DELAY_CHARGE keeps the earlier 300, USER_STATE becomes 2, and DISABLE_DATE lands
            // four days from today for a return five days late.
            Assert.Equal("300|2|" + DateTime.Today.AddDays(4).ToString("yyyy-MM-dd"),
                Text("SELECT DELAY_CHARGE||'|'||USER_STATE||'|'||DISABLE_DATE FROM USERS WHERE USER_CODE=@p0", USER));
            Assert.Equal("0", Text("SELECT STATS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));
        }

        [Fact]
        public void ReservedBookIsSentToTheDesk()
        {
            // An ordinary loan with three days left, held for U0002, who has no USERS row here.
            Loan(BOOK, USER, 1, 3);
            Harness.Exec("UPDATE BOOK_LENT SET RESERVE_USER='U0002' WHERE BARCODE=@p0", BOOK);
            Start();
            Call(Screen<Home>(), "pic_return_MouseDown", null, Left);
            // No answers are queued, because a held book is refused with a message before any
            // confirmation.
            Enter(Screen<ReturnBook>(), BOOK);

            Assert.Equal(new[] { "Box" }, dialogs);
            // The loan stays with USER in STATS 1.
            Assert.Equal("1|" + USER, Text("SELECT STATS||'|'||USERS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));
        }

        [Fact]
        public void MemberLookupListsLoansAndHeldBooks()
        {
            // One loan in STATS 1 and one book in STATS 9 for the same member. Both appear in the
            // list, but label_curLent shows 1.
            Loan(BOOK, USER, 1, 3);
            Loan(BOOK2, USER, 9, 30);
            Start();
            Call(Screen<Home>(), "pic_return_MouseDown", null, Left);
            ReturnBook ret = Screen<ReturnBook>();
            Enter(ret, USER);

            Assert.Equal("홍길동", Field<Label>(ret, "label_username").Text);
            Assert.Equal("1", Field<Label>(ret, "label_curLent").Text);
            DataGridView list = Field<DataGridView>(ret, "booklist");
            // Cells 0 and 2 hold the code and its state text, one row per book.
            Assert.Equal(new[] { BOOK + " 대출중", BOOK2 + " 보유" },
                list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[2].Value));
            // A member lookup opens no dialog.
            Assert.Empty(dialogs);
        }

        /// <summary>
        /// One case per search field, in combo order. The keywords show that part of a word
        /// matches, a spaced "어린 왕자" still finds the unspaced stored title, and the barcode matches
        /// in lower case. The year comes from the MARC 008 field.
        /// </summary>
        [Theory]
        [InlineData(0, "왕자")]
        [InlineData(1, "어린 왕자")]
        [InlineData(2, "생텍")]
        [InlineData(3, "문학동네")]
        [InlineData(4, "em00000001")]
        [InlineData(5, "세계문학")]
        [InlineData(6, "2019")]
        public void SearchFindsTheBookByEachField(int field, string keyword)
        {
            Start();
            Call(Screen<Home>(), "pic_search_MouseDown", null, Left);
            SearchBook search = Screen<SearchBook>();
            // SelectedIndex picks which field BookSearch looks in.
            Field<ComboBox>(search, "comboBox1").SelectedIndex = field;
            Field<TextBox>(search, "txt_search").Text = keyword;
            Call(search, "BookSearch", false);

            DataGridView list = Field<DataGridView>(search, "booklist");
            // Cells 2, 3 and 7 give code, title and year. Only BOOK matches each keyword, so BOOK2
            // must be absent.
            Assert.Equal(new[] { BOOK + " 어린왕자 2019" },
                list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value + " " + r.Cells[3].Value + " " + r.Cells[7].Value));
        }

        /// <summary>
        /// Start alone runs upkeep. Here BOOK is two days overdue, BOOK2 has been held for U0002
        /// for five days, and U0002's suspension ended yesterday.
        /// </summary>
        [Fact]
        public void UpkeepAtStartMarksOverdueExpiresReservationsAndEndsSuspensions()
        {
            Loan(BOOK, USER, 1, -2);
            Harness.Exec("UPDATE BOOK_LENT SET STATS=2, RESERVE_USER='U0002', RESERVE_DATE=@p0 WHERE BARCODE=@p1", DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd"), BOOK2);
            Harness.Exec("INSERT INTO RESERVATION (SEQ,BOOK_CODE,USER_CODE,REG_DATE) VALUES (1,@p0,'U0002',@p1)", BOOK2, Today);
            Harness.Exec("INSERT INTO USERS (SEQ,USER_CODE,USER_NAME,USER_STATE,DISABLE_DATE,REG_DATE) VALUES (2,'U0002','김철수',2,@p0,@p1)", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"), Today);
            Start();

            // The overdue loan moves to STATS 3, its member to USER_STATE 1, and its history row
            // reads 3.
            Assert.Equal("3", Text("SELECT STATS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));
            Assert.Equal("1", Text("SELECT USER_STATE FROM USERS WHERE USER_CODE=@p0", USER));
            Assert.Equal("3", Text("SELECT BOOK_STATE FROM RENTAL_HISTORY WHERE BOOK_CODE=@p0", BOOK));
            // The five-day hold has outrun the seeded reserve days, so the book is available again
            // with no holder and no hold date.
            Assert.Equal("0||", Text("SELECT STATS||'|'||RESERVE_USER||'|'||RESERVE_DATE FROM BOOK_LENT WHERE BARCODE=@p0", BOOK2));
            // Expiring the hold also removed its RESERVATION row.
            Assert.Equal("0", Text("SELECT COUNT(*) FROM RESERVATION"));
            // A suspension whose end date has passed is lifted and its date cleared.
            Assert.Equal("0|", Text("SELECT USER_STATE||'|'||DISABLE_DATE FROM USERS WHERE USER_CODE='U0002'"));
        }

        [Fact]
        public void UpkeepKeepsAReservationForTheLibrarysReserveDays()
        {
            // Seven reserve days outlast the five-day-old hold, so it is kept this time.
            Harness.Exec("UPDATE LENT_OPTION SET RESERVE_DAY=7");
            Harness.Exec("UPDATE BOOK_LENT SET STATS=2, RESERVE_USER='U0002', RESERVE_DATE=@p0 WHERE BARCODE=@p1", DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd"), BOOK2);
            Start();
            Assert.Equal("2|U0002", Text("SELECT STATS||'|'||RESERVE_USER FROM BOOK_LENT WHERE BARCODE=@p0", BOOK2));
        }

        [Fact]
        public void UpkeepRunsOnceAfterADayChange()
        {
            // Start has already run upkeep for today; the test then makes the last run look like
            // yesterday.
            Start();
            // NowDate holds only the day of the month ("dd"), so setting it to yesterday's day
            // makes the next check see a change.
            typeof(Form1).GetField("NowDate", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(kiosk, DateTime.Today.AddDays(-1).ToString("dd"));
            Loan(BOOK, USER, 1, -2);
            // After sixty ticks of the form's timer, the day change is noticed and upkeep marks
            // BOOK overdue.
            for (int i = 0; i < 60; i++) Call(kiosk, "timer1_Tick", null, EventArgs.Empty);
            Assert.Equal("3", Text("SELECT STATS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));

            // Upkeep does not run again on the same day, so this new overdue loan stays at STATS 1
            // through the next sixty ticks.
            Loan(BOOK2, USER, 1, -2);
            for (int i = 0; i < 60; i++) Call(kiosk, "timer1_Tick", null, EventArgs.Empty);
            Assert.Equal("1", Text("SELECT STATS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK2));
        }

        [Fact]
        public void ReturnScreenStartsCleanAfterAnIdleTimeOut()
        {
            // The same ReturnBook instance is kept across visits, so the next visit has to clear
            // the member lookup shown now.
            Start();
            Call(Screen<Home>(), "pic_return_MouseDown", null, Left);
            ReturnBook ret = Screen<ReturnBook>();
            Enter(ret, USER);
            for (int i = 0; i < 60; i++) Call(ret, "timer1_Tick", null, EventArgs.Empty);
            Assert.True(Screen<Home>().Visible);

            Call(Screen<Home>(), "pic_return_MouseDown", null, Left);
            // A single tick after reopening is enough. The checks below show the user panel closed
            // and the button text back to its first value.
            Call(ret, "timer1_Tick", null, EventArgs.Empty);
            Assert.True(ret.Visible);
            Assert.False(Field<Panel>(ret, "userpanel").Visible);
            Assert.Equal("확인", Field<Button>(ret, "button1").Text);
        }

        [Fact]
        public void HomeLayoutSettlesOnResize()
        {
            Start();
            Home home = Screen<Home>();
            // The window is made Normal before the client size is set twice, so the layout is
            // checked after a second change, not just the first.
            kiosk.WindowState = FormWindowState.Normal;
            kiosk.ClientSize = new System.Drawing.Size(1000, 700);
            Application.DoEvents();
            kiosk.ClientSize = new System.Drawing.Size(1200, 800);
            Application.DoEvents();

            // Home fills panel1's client area.
            Assert.Equal(Field<Panel>(kiosk, "panel1").ClientSize, home.Size);
            // The title grows one for one beyond a home width of 680; for example, a home 1000
            // wide gives a title 920 wide.
            Assert.Equal(600 + home.Width - 680, Field<PictureBox>(home, "pic_title").Width);
        }
   
        /// <summary>
        /// A full RFID round trip: tag the card and the book, lend by presenting them, then return
        /// by the tag still in the field.
        /// </summary>
        [Fact]
        public void LendByCardAndBookTagThenReturnByTagWithTheReaderStandIn()
        {
            const string CARD = "E004010000000001", TAG = "E004010000000002";
            // Written before Start so the new kiosk uses the reader settings; PORT 7 matches the
            // COM7 device opened just below.
            Setting("ENABLE", "1");
            Setting("READER", "2");
            Setting("PORT", "7");
            Setting("SPEED", "50");
            using (ReaderStandIn reader = ReaderStandIn.At("COM7"))
            {
                Start();
                // the main program's tagging writes the member card and the book tag
                DRADETEC.JALBEVIK100MR neo = Field<DRADETEC.JALBEVIK100MR>(kiosk, "NEO_RFID");
                // Before each write, the matching ID is put in the reader's field with
                // reader.Field.
                reader.Field(CARD);
                // Both writes must return 0 before any screen opens.
                Assert.Equal(0, neo.WriteUser_Select("000000", USER, CARD));
                reader.Field(TAG);
                Assert.Equal(0, neo.WriteBook_Select("000000", BOOK, TAG));
                // The card goes back in the field so the lend screen reads it as soon as it opens.
                reader.Field(CARD);

                Call(Screen<Home>(), "pic_lent_MouseDown", null, Left);
                LentBook lent = Screen<LentBook>();
                PumpUntil(() => Field<Panel>(lent, "userpanel").Visible);
                // The member came from the card, not from typing.
                Assert.Equal(USER, Field<Label>(lent, "label_usercode").Text);

                // Both answers are queued before the tag is presented, because the lend starts as
                // soon as the reader sees the tag.
                answers.Enqueue(DialogResult.Yes);
                answers.Enqueue(DialogResult.No);
                reader.Field(TAG);
                PumpUntil(() => Screen<Home>().Visible);
                Assert.Equal("1|" + USER, Text("SELECT STATS||'|'||USERS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));

                // Queued before the click: the tag is still in the field, so the return screen
                // reads it and asks at once.
                answers.Enqueue(DialogResult.Yes);
                answers.Enqueue(DialogResult.No);
                Call(Screen<Home>(), "pic_return_MouseDown", null, Left);
                PumpUntil(() => Screen<Home>().Visible);
                Assert.Equal("0|", Text("SELECT STATS||'|'||USERS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));
                // Two confirmations for the lend and two for the return, with no message box.
                Assert.Equal(new[] { "YesNo", "YesNo", "YesNo", "YesNo" }, dialogs);
            }
        }

        /// <summary>
        /// A book refused at the confirmation keeps its security bit.
        /// </summary>
        [Fact]
        public void BookRefusedByTagKeepsItsSecurityBit()
        {
            const string CARD = "E004010000000001", TAG = "E004010000000002";
            Setting("ENABLE", "1");
            Setting("READER", "2");
            Setting("PORT", "7");
            Setting("SPEED", "50");
            using (ReaderStandIn reader = ReaderStandIn.At("COM7"))
            {
                Start();
                DRADETEC.JALBEVIK100MR neo = Field<DRADETEC.JALBEVIK100MR>(kiosk, "NEO_RFID");
                reader.Field(CARD);
                Assert.Equal(0, neo.WriteUser_Select("000000", USER, CARD));
                reader.Field(TAG);
                Assert.Equal(0, neo.WriteBook_Select("000000", BOOK, TAG));
                // SetEAS_Select sets the bit this test expects to survive.
                Assert.Equal(0, neo.SetEAS_Select(TAG));
                reader.Field(CARD);

                Call(Screen<Home>(), "pic_lent_MouseDown", null, Left);
                LentBook lent = Screen<LentBook>();
                PumpUntil(() => Field<Panel>(lent, "userpanel").Visible);
                answers.Enqueue(DialogResult.No);    // the patron does not lend it
                reader.Field(TAG);
                // Waits until the single confirmation has been answered No.
                PumpUntil(() => dialogs.Count == 1);
                // Goes back to Home before the checks.
                Call(lent, "pic_home_MouseDown", null, Left);

                // The book was not lent.
                Assert.Equal("0", Text("SELECT STATS FROM BOOK_LENT WHERE BARCODE=@p0", BOOK));
                Assert.Equal("S", kiosk.RFID_GetEAS());   // still secured
            }
        }
    }
}
