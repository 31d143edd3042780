/*
 * Tests the reading-passbook screens against a fresh database holding one member, P001, by setting
 * private controls and calling their click and key handlers directly through Priv's reflection.
 * Dialogs those handlers open are answered and recorded by ModalAnswer, whose timer must be
 * created before the handler runs. Printing goes to a per-test temp file named by the FPBP3220_OUT
 * variable, and the tests check its command lines and the BANKBOOK_USER and BANKBOOK_HISTORY rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DorraNia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Answers the modal dialogs a handler opens (MessageBox, LentMsg …) from a WinForms timer on
    /// the test thread, which ticks inside their modal loop, and keeps what they said.
    /// </summary>
    internal sealed class ModalAnswer : IDisposable
    {
        /// <summary>
        /// One entry per closed dialog, in closing order: its private msgbox_text field if the form
        /// type has one, otherwise its caption.
        /// </summary>
        public readonly List<string> Said = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the thread that created it, and a modal ShowDialog loop
        /// keeps pumping that thread's messages, so the tick runs while the handler is still
        /// blocked.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> keep = new HashSet<Form>();

        public ModalAnswer(DialogResult answer = DialogResult.OK)
        {
            // Forms already open at construction, such as the screen under test, are recorded so
            // that only dialogs opened later get answered and closed.
            foreach (Form f in Application.OpenForms) keep.Add(f);
            timer.Tick += (s, e) =>
            {
                // The open forms are copied first because closing a form removes it from
                // Application.OpenForms while the loop is still going.
                foreach (Form f in ToArray())
                {
                    // Hidden forms are left alone, so a dialog that is built but not yet shown is
                    // answered on a later tick.
                    if (keep.Contains(f) || !f.Visible) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Said.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    // The result is set before Close so the pending ShowDialog returns it, such as
                    // Yes for the reset confirmation.
                    f.DialogResult = answer;
                    f.Close();
                }
            };
            timer.Start();
        }

        private static Form[] ToArray()
        {
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            return forms;
        }

        /// <summary>
        /// After disposal no tick runs, so any dialog opened later stays open.
        /// </summary>
        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }

    internal static class Priv
    {
        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Looks up only instance fields on the runtime type; an unknown name makes GetField return
        /// null and the call throw, and a field of another type fails the cast to T.
        /// </summary>
        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        /// <summary>
        /// Handlers are invoked with whatever arguments the test passes, here a null sender and
        /// empty event args.
        /// </summary>
        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);
    }

    public class BankBookTests : IDisposable
    {
        /// <summary>
        /// A new Guid in each name keeps one test's printer output from being read by another.
        /// </summary>
        private readonly string printerOut = Path.Combine(Path.GetTempPath(), "fpbp3220-" + Guid.NewGuid().ToString("N") + ".out");

        public BankBookTests()
        {
            Harness.FreshDb();
            Environment.SetEnvironmentVariable("FPBP3220_OUT", printerOut);
            // Member 901 gets the lowest SUB_CODE under CODE_NUMBER '000' as its level.
            Harness.Exec("INSERT INTO USERS (SEQ, USER_CODE, USER_NAME, USER_LEVEL, USER_STATE, DELETE_YN, PHONE_NUMBER, ADDRESS, EMAIL, REG_DATE, DISABLE_DATE, NOTICE, USER_IMAGE, DELAY_CHARGE, MOD_DATE, DELAY_DAY) " +
                "VALUES (901, 'P001', '김독서', (SELECT MIN(SUB_CODE) FROM CODE_SUB WHERE CODE_NUMBER='000'), 0, 'N', '', '', '', '2024-01-02 10:00:00', '', '', '', 0, '', 0)");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FPBP3220_OUT", null);
            // Clearing the variable and deleting the file leave no printer target behind for the
            // next test.
            if (File.Exists(printerOut)) File.Delete(printerOut);
        }

        /// <summary>
        /// A missing file reads as no lines, which is how a print that never started is recognised.
        /// </summary>
        private string[] Printed() => File.Exists(printerOut) ? File.ReadAllLines(printerOut) : new string[0];

        /// <summary>
        /// Fills the option dialog's controls and runs its save handler as a click would, with the
        /// first-print message switched on.
        /// </summary>
        private static void SaveOption(string useYn, string port, string library)
        {
            using (var dlg = new DorraNia.BankBook.Option.BankBookOptionDlg())
            {
                Priv.Get<CheckBox>(dlg, "check_use").Checked = useYn == "Y";
                Priv.Get<ComboBox>(dlg, "combo_port").Text = port;
                Priv.Get<TextBox>(dlg, "txt_library").Text = library;
                Priv.Get<TextBox>(dlg, "txt_time1").Text = "평일 09:00~18:00";
                Priv.Get<CheckBox>(dlg, "check_firstprint").Checked = true;
                Priv.Get<TextBox>(dlg, "txt_firstmsg").Text = "독서통장 발급을 축하합니다";
                Priv.Call(dlg, "btn_save_Click", null, EventArgs.Empty);
            }
        }

        // the member number typed into textBox2 and Enter, as at the counter
        private static void Search(Form issue, string code)
        {
            Priv.Get<TextBox>(issue, "textBox2").Text = code;
            Priv.Call(issue, "textBox2_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void SettingsAreSavedAndReadBackByTheIssueScreen()
        {
            SaveOption("Y", "COM9", "행복작은도서관");

            using (var issue = new DorraNia.BankBook.BankBookIssue())
            {
                Assert.Equal("COM9", Priv.Get<string>(issue, "port"));
                Search(issue, "P001");
                Assert.Equal("김독서", Priv.Get<TextBox>(issue, "textBox1").Text);
                Assert.Equal("행복작은도서관", Priv.Get<Label>(issue, "label_library").Text);
                Assert.Equal("평일 09:00~18:00", Priv.Get<Label>(issue, "label_time1").Text);
                // bSearch becomes true once the Enter search has loaded the member.
                Assert.True(Priv.Get<bool>(issue, "bSearch"));
            }
        }

        [Fact]
        public void IssueIsRefusedByTheDongleAndNothingIsPrinted()
        {
            SaveOption("Y", "COM9", "행복작은도서관");
            using (var issue = new DorraNia.BankBook.BankBookIssue())
            using (var answer = new ModalAnswer())
            {
                Search(issue, "P001");
                Priv.Call(issue, "btn_print_Click", null, EventArgs.Empty);
                // With no dongle present, the print handler stops at this single message before
                // any printer output or database row is written.
                Assert.Equal(new[] { "USB 키락이 없거나 잘못 설치되었습니다." }, answer.Said.ToArray());
            }
            Assert.Empty(Printed());
            Assert.Equal(0L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM BANKBOOK_USER")));
        }

        [Fact]
        public void ResetClearsTheMembersPassbook()
        {
            SaveOption("Y", "COM9", "도서관");
            Harness.Exec("INSERT INTO BANKBOOK_USER (USERCODE,BANKBOOK_COUNT,PAGENO,ROWNO,LENT_SEQ,MILIEAGE,BANKBOOK_REGDATE) VALUES ('P001',2,1,5,0,0,'2024-01-05 09:00:00')");
            Harness.Exec("INSERT INTO BANKBOOK_HISTORY (SEQ,USER_CODE,USER_NAME,REG_DATE,LENT_STATE,CATEGORY,BOOKCODE,BOOKNAME,AUTHOR,RETURN_DATE,PRINT_OK,BANKBOOK_COUNT) VALUES (1,'P001','김독서','240105','대출','800','B1','책','저자','01/19','N',0)");
            using (var issue = new DorraNia.BankBook.BankBookIssue())
            {
                Search(issue, "P001");
                // The label shows one more than the stored BANKBOOK_COUNT: 2 gives "3", and after
                // the reset, with no row left, it shows "1".
                Assert.Equal("3", Priv.Get<Label>(issue, "label_count").Text);
                using (var answer = new ModalAnswer(DialogResult.Yes))
                    Priv.Call(issue, "btn_init_Click", null, EventArgs.Empty);
                Assert.Equal("1", Priv.Get<Label>(issue, "label_count").Text);
            }
            Assert.Equal(0L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM BANKBOOK_USER")));
            Assert.Equal(0L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM BANKBOOK_HISTORY")));

            // Another number typed over the member shown, not searched: the member shown is reset.
            Harness.Exec("INSERT INTO BANKBOOK_USER (USERCODE,BANKBOOK_COUNT,PAGENO,ROWNO,LENT_SEQ,MILIEAGE,BANKBOOK_REGDATE) VALUES ('P002',1,1,2,0,0,'2024-01-06 09:00:00')");
            Harness.Exec("INSERT INTO BANKBOOK_HISTORY (SEQ,USER_CODE,USER_NAME,REG_DATE,LENT_STATE,CATEGORY,BOOKCODE,BOOKNAME,AUTHOR,RETURN_DATE,PRINT_OK,BANKBOOK_COUNT) VALUES (2,'P002','이독서','240106','대출','800','B2','책','저자','01/20','N',0)");
            using (var issue = new DorraNia.BankBook.BankBookIssue())
            {
                Search(issue, "P001");
                Priv.Get<TextBox>(issue, "textBox2").Text = "P002";
                using (new ModalAnswer(DialogResult.Yes))
                    Priv.Call(issue, "btn_init_Click", null, EventArgs.Empty);
            }
            // Only P002's rows remain, so the reset used the member loaded by the search, not the
            // text now in the box.
            Assert.Equal("P002", Harness.Scalar("SELECT USERCODE FROM BANKBOOK_USER"));
            Assert.Equal("P002", Harness.Scalar("SELECT USER_CODE FROM BANKBOOK_HISTORY"));
        }

        [Fact]
        public void LendingAndReturningQueueLinesThatPrintInOrderAndAreMarked()
        {
            SaveOption("Y", "COM9", "도서관");
            // ROWNO 19 places the next line at row 19, so the two lines queued below fill rows 19
            // and 20 of page 1.
            Harness.Exec("INSERT INTO BANKBOOK_USER (USERCODE,BANKBOOK_COUNT,PAGENO,ROWNO,LENT_SEQ,MILIEAGE,BANKBOOK_REGDATE) VALUES ('P001',1,1,19,0,0,'2024-01-05 09:00:00')");
            Harness.Exec("INSERT INTO BOOK (SEQ,BARCODE,BOOKNAME,BOOKNUM,AUTHOR,PUBLISH,CLAIM,CATEGORY,REG_DATE,PUB_YEAR,LOCATION,ATTACH,EX_CATE,RFID,COPYNUM,AUTHOR_CODE,CLAIMNUM,ISBN,BOOKIN,MOD_DATE,TOTAL_NAME,DELETE_YN) " +
                "VALUES (901,'EM0000901','어린왕자','','생텍쥐페리','출판','_813.6_생72','813.6','2024-01-01 09:00:00','2020',0,'','','','','','','',0,'','','N')");
            // STATS 0 leaves the copy on the shelf so the lend handler accepts it.
            Harness.Exec("INSERT INTO BOOK_LENT (DELETE_YN,BARCODE,STATS,SEQ,RETURN_DATE,USERS,LENT_DATE,RESERVE_USER,EXTEND_COUNT,RESERVE_DATE,ATTACH_USER,ATTACH) VALUES ('N','EM0000901',0,901,'','','','',0,'','','')");

            using (var answer = new ModalAnswer())
            {
                using (var lent = new BookLent(null))
                {
                    IntPtr handle = lent.Handle;   // the screens report through Invoke
                    Priv.Get<TextBox>(lent, "txt_usercode").Text = "P001";
                    Priv.Get<TextBox>(lent, "txt_bookcode").Text = "EM0000901";
                    Priv.Call(lent, "btn_lent_Click", null, EventArgs.Empty);
                }
                using (var ret = new BookReturn(null))
                {
                    IntPtr handle = ret.Handle;
                    Priv.Get<TextBox>(ret, "txt_bookcode").Text = "EM0000901";
                    Priv.Call(ret, "btn_return_Click", null, EventArgs.Empty);
                }
            }
            // Lending and returning each queue one unprinted line (PRINT_OK 'N') for the member.
            Assert.Equal(2L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM BANKBOOK_HISTORY WHERE USER_CODE='P001' AND PRINT_OK='N'")));

            using (var dlg = new DorraNia.BankBook.BankBookPrintDlg(1))
            using (var answer = new ModalAnswer())
            {
                Priv.Call(dlg, "SearchUser", "P001");
                Priv.Call(dlg, "btn_print_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "통장출력 완료" }, answer.Said.ToArray());
            }

            var text = new List<string>();
            foreach (string line in Printed())
                if (line.StartsWith("send_stringToCol ")) text.Add(line.Substring(line.IndexOf(' ', 17) + 1));
            Assert.Equal("COM_initial COM9", Printed()[0]);
            Assert.Equal(new[] { "대출", "반납" }, new[] { text[1], text[7] });
            // The book title is the fourth string of the first line.
            Assert.Equal("어린왕자", text[3]);
            Assert.Contains("goto_Absline 22", Printed());   // 19th and 20th row of page 1
            Assert.Equal(0L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM BANKBOOK_HISTORY WHERE PRINT_OK='N'")));
            // After rows 19 and 20, page 1 is full and the next line position becomes page 2, row
            // 1.
            Assert.Equal("2/1", Harness.Scalar("SELECT PAGENO || '/' || ROWNO FROM BANKBOOK_USER WHERE USERCODE='P001'"));
        }
    }
}
