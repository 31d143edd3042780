/*
 * Tests the staff-side lending screens on a fresh database: lend, return, reservation, option
 * dialogs, usage lists and general settings. The constructor gives each test two members, two
 * available books and RE_LENT off. Controls are filled and private handlers invoked through Field,
 * and results are read back from BOOK_LENT with Lent or by scalar queries. Two timer helpers that
 * tick inside modal loops handle the dialogs: AutoAnswer closes every new modal form with one
 * fixed result and records its text, while Drive<T> acts once on the first modal T. Either helper
 * must be alive during the call that opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DorraNia;
using DorraNia.Common;
using DorraNia.Lent_Return;
using DorraNia.Lent_Return.Option;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Lending, returns, reservations and their settings, through the program's own
    /// screens on a fresh copy of the database. Modal boxes are answered by AutoAnswer.
    /// </summary>
    public class LendingTests
    {
        private static readonly string Today = DateTime.Today.ToString("yyyy-MM-dd");
        /// <summary>
        /// Day(7), for example, gives the date a week from today in the yyyy-MM-dd form that
        /// RETURN_DATE is compared with.
        /// </summary>
        private static string Day(int offset) => DateTime.Today.AddDays(offset).ToString("yyyy-MM-dd");

        public LendingTests()
        {
            // xUnit makes a new instance per test, so this runs before each test and no test sees
            // another's rows.
            Harness.FreshDb();
            // Both members are level 0 and state 0; the level's lending period gives the seven-day
            // due date that several tests expect.
            AddMember("U001", "김대출", 0);
            AddMember("U002", "이예약", 0);
            AddBook(1, "EM0000001", "어린왕자");
            AddBook(2, "EM0000002", "모모");
            // The seed asks "borrowed before, lend again?" on any repeat; not wanted here.
            Harness.Exec("UPDATE LENT_OPTION SET RE_LENT=0");
        }

        private static void AddMember(string code, string name, int state)
        {
            // SEQ is one above the current maximum, or 1 on an empty table through IFNULL, so
            // members can be added later without choosing a number.
            Harness.Exec("INSERT INTO USERS (SEQ, USER_CODE, USER_NAME, USER_LEVEL, USER_STATE, DELETE_YN, PHONE_NUMBER, ADDRESS, EMAIL, REG_DATE, DISABLE_DATE, NOTICE, USER_IMAGE, DELAY_CHARGE, MOD_DATE, DELAY_DAY) " +
                "VALUES ((SELECT IFNULL(MAX(SEQ),0)+1 FROM USERS), @p0, @p1, 0, @p2, 'N', '010-1234-5678', '서울', '', '2024-01-02 10:00:00', '', '', '', 0, '', 0)", code, name, state);
        }

        private static void AddBook(int seq, string barcode, string title)
        {
            // A catalogue row with a fixed author, publisher, call number and year, plus, below,
            // an available BOOK_LENT row with empty text fields.
            Harness.Exec("INSERT INTO BOOK (SEQ,BARCODE,BOOKNAME,BOOKNUM,AUTHOR,PUBLISH,CLAIM,CATEGORY,REG_DATE,PUB_YEAR,LOCATION,ATTACH,EX_CATE,RFID,COPYNUM,AUTHOR_CODE,CLAIMNUM,ISBN,BOOKIN,MOD_DATE,TOTAL_NAME,DELETE_YN) " +
                "VALUES (@p0,@p1,@p2,'','저자','출판','_813.6_저72','813.6','2024-01-01 09:00:00','2020',0,'','','','','저72','','',0,'','','N')", seq, barcode, title);
            Harness.Exec("INSERT INTO BOOK_LENT (DELETE_YN,BARCODE,STATS,SEQ,RETURN_DATE,USERS,LENT_DATE,RESERVE_USER,EXTEND_COUNT,RESERVE_DATE,ATTACH_USER,ATTACH) VALUES ('N',@p0,0,@p1,'','','','',0,'','','N')", barcode, seq);
        }

        /// <summary>The screens marshal their message boxes through Invoke, which needs a window handle.</summary>
        private static T Ready<T>(T form) where T : Form
        {
            // Reading Handle creates the window handle without showing the form; the value itself
            // is unused.
            IntPtr handle = form.Handle;
            return form;
        }

        /// <summary>
        /// The column name is placed into the SQL text while the barcode is bound as a parameter;
        /// null or DBNull comes back as "".
        /// </summary>
        private static string Lent(string barcode, string column) =>
            Convert.ToString(Harness.Scalar("SELECT " + column + " FROM BOOK_LENT WHERE BARCODE=@p0", barcode));

        /// <summary>Lends through the 대출 button; returns what the boxes said.</summary>
        private static string[] LendByButton(string user, string barcode)
        {
            // The form is never shown, and AutoAnswer skips forms that are not visible. AutoAnswer
            // is disposed first, as the inner using.
            using (var lent = Ready(new BookLent(null)))
            using (var answer = new AutoAnswer())
            {
                Field.Get<TextBox>(lent, "txt_usercode").Text = user;
                Field.Get<TextBox>(lent, "txt_bookcode").Text = barcode;
                Field.Call(lent, "btn_lent_Click", null, EventArgs.Empty);
                // Said is copied before Dispose stops the timer. Every box was answered OK, the
                // default.
                return answer.Said.ToArray();
            }
        }

        [Fact]
        public void LendThenReturnOverdueChargesTheFine()
        {
            // DELAY_CHARGE is 100 a day with a 1000 cap, so the three late days below give 300.
            Harness.Exec("UPDATE LENT_OPTION SET DELAY=2, DELAY_CHARGE=100, DELAY_MAX=1000, DISABLE_CHK=0");

            LendByButton("U001", "EM0000001");
            Assert.Equal("1", Lent("EM0000001", "STATS"));
            Assert.Equal("U001", Lent("EM0000001", "USERS"));
            Assert.Equal(Day(7), Lent("EM0000001", "RETURN_DATE"));   // level 0 lends for 7 days
            Assert.Equal(1L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM RENTAL_HISTORY WHERE BOOK_CODE='EM0000001' AND USER_CODE='U001' AND BOOK_STATE=1")));

            // Moving the due date three days back makes the return three days late.
            Harness.Exec("UPDATE BOOK_LENT SET RETURN_DATE=@p0 WHERE BARCODE='EM0000001'", Day(-3));
            string[] said;
            using (var ret = Ready(new BookReturn(null)))
            using (var answer = new AutoAnswer())
            {
                Field.Get<TextBox>(ret, "txt_bookcode").Text = "EM0000001";
                Field.Call(ret, "btn_return_Click", null, EventArgs.Empty);
                said = answer.Said.ToArray();
            }
            // The fine is reported in a box and then charged: 3 × 100 = 300 for a member who owed
            // 0.
            Assert.Contains(said, s => s.Contains("연체금 : 300 원"));
            Assert.Equal("0", Lent("EM0000001", "STATS"));
            Assert.Equal("", Lent("EM0000001", "USERS"));
            Assert.Equal(300L, Convert.ToInt64(Harness.Scalar("SELECT DELAY_CHARGE FROM USERS WHERE USER_CODE='U001'")));
            // A history row in state 0 exists after the return.
            Assert.Equal(1L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM RENTAL_HISTORY WHERE BOOK_CODE='EM0000001' AND BOOK_STATE=0")));
        }

        [Fact]
        public void SpecialLoanTakesTheDialogDatesPastTheLimit()
        {
            // With a limit of one loan, the first lend fills it, so the special loan below has to
            // get past the limit.
            Harness.Exec("UPDATE USER_LEVEL SET RENTAL_MAX=1");
            LendByButton("U001", "EM0000001");

            using (var lent = Ready(new BookLent(null)))
            using (new Drive<ExLentDlg>(dlg =>
            {
                // Once the dialog opens, Drive fills it: lent yesterday, due in 20 days, then OK.
                Field.Get<DateTimePicker>(dlg, "dt_lent").Value = DateTime.Today.AddDays(-1);
                Field.Get<DateTimePicker>(dlg, "dt_return").Value = DateTime.Today.AddDays(20);
                Field.Call(dlg, "btn_ok_Click", null, EventArgs.Empty);
            }))
            {
                Field.Get<TextBox>(lent, "txt_usercode").Text = "U001";
                Field.Get<TextBox>(lent, "txt_bookcode").Text = "EM0000002";
                // btn_exLent opens ExLentDlg modally, and Drive answers it while this call waits.
                Field.Call(lent, "btn_exLent_Click", null, EventArgs.Empty);
            }
            Assert.Equal("1", Lent("EM0000002", "STATS"));
            Assert.Equal("U001", Lent("EM0000002", "USERS"));
            // LENT_DATE carries a time after the date, so only the date part and the following
            // space are checked.
            Assert.StartsWith(Day(-1) + " ", Lent("EM0000002", "LENT_DATE"));
            Assert.Equal(Day(20), Lent("EM0000002", "RETURN_DATE"));
        }

        [Fact]
        public void ExtendMovesTheDueDateUpToTheMaximum()
        {
            // Each extension adds 3 days and only one is allowed: the first click moves Day(7) to
            // Day(10), and the second is refused.
            Harness.Exec("UPDATE LENT_OPTION SET EXTEND=2, EXTEND_DAY=3, EXTEND_MAX=1");
            LendByButton("U001", "EM0000001");

            string[] said;
            using (var lent = Ready(new BookLent(null)))
            using (var answer = new AutoAnswer())
            {
                Field.Get<TextBox>(lent, "txt_usercode").Text = "U001";
                Field.Get<TextBox>(lent, "txt_bookcode").Text = "EM0000001";
                Field.Call(lent, "btn_ExtendLent_Click", null, EventArgs.Empty);
                Field.Call(lent, "btn_ExtendLent_Click", null, EventArgs.Empty);
                said = answer.Said.ToArray();
            }
            Assert.Equal(Day(10), Lent("EM0000001", "RETURN_DATE"));
            Assert.Equal("1", Lent("EM0000001", "EXTEND_COUNT"));
            // The last box shown is the refusal of the second click.
            Assert.Equal("최대 연장횟수만큼 연장된 도서입니다.", said[said.Length - 1]);
        }

        [Fact]
        public void LendingOptionsAreSavedAndReadBackByTheLendingCode()
        {
            // Seven days is level 0's lending period, so this is the due date before closed days
            // are applied.
            DateTime due = DateTime.Today.AddDays(7);
            using (var dlg = new LentOptionDlg())
            {
                CheckBox[] week = { Field.Get<CheckBox>(dlg, "chk_sun"), Field.Get<CheckBox>(dlg, "chk_mon"), Field.Get<CheckBox>(dlg, "chk_tue"),
                    Field.Get<CheckBox>(dlg, "chk_wed"), Field.Get<CheckBox>(dlg, "chk_thu"), Field.Get<CheckBox>(dlg, "chk_fri"), Field.Get<CheckBox>(dlg, "chk_sat") };
                week[(int)due.DayOfWeek].Checked = true;                         // due day closed every week
                Field.Get<DateTimePicker>(dlg, "dt_restdate").Value = due.AddDays(1);  // and the next day closed once
                // The picked date joins the closed-date list before OK saves everything.
                Field.Call(dlg, "btn_addrest_Click", null, EventArgs.Empty);
                // Index 1 is saved as DELAY 1 in LENT_OPTION, as checked below.
                Field.Get<ComboBox>(dlg, "combo_delay").SelectedIndex = 1;
                // Column 2 of the level grid's first row is RENTAL_MAX for level 0.
                Field.Get<DataGridView>(dlg, "grid_level").Rows[0].Cells[2].Value = "9";
                Field.Call(dlg, "btn_ok_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            Assert.Equal(1L, Convert.ToInt64(Harness.Scalar("SELECT DELAY FROM LENT_OPTION")));
            Assert.Equal(9L, Convert.ToInt64(Harness.Scalar("SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=0")));

            using (var again = new LentOptionDlg())
            {
                // A new dialog reads back the saved values: the delay choice and the single closed
                // date.
                Assert.Equal(1, Field.Get<ComboBox>(again, "combo_delay").SelectedIndex);
                Assert.Equal(new object[] { due.AddDays(1).ToString("yyyy-MM-dd") }, new System.Collections.ArrayList(Field.Get<ListBox>(again, "list_restdate").Items).ToArray());
            }

            LendByButton("U001", "EM0000001");
            // The due day is closed every week and the next day is closed once, so the date moves
            // from 7 to 8 to 9 days.
            Assert.Equal(Day(9), Lent("EM0000001", "RETURN_DATE"));
        }

        [Fact]
        public void DueDateSkipsClosedWeekdayAndPublicHoliday()
        {
            DateTime due = DateTime.Today.AddDays(7);
            string[] cols = { "SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT" };
            // The index follows DayOfWeek, Sunday first, so the seventh day's weekday becomes
            // closed.
            Harness.Exec("UPDATE REST_WEEK SET " + cols[(int)due.DayOfWeek] + "=1");
            // Public holidays are stored as MM-dd with no year; REST 1 closes day 8.
            Harness.Exec("INSERT INTO PUBLIC_RESTDATE (DATE, REST) VALUES (@p0, 1)", due.AddDays(1).ToString("MM-dd"));
            Harness.Exec("INSERT INTO PUBLIC_RESTDATE (DATE, REST) VALUES (@p0, 0)", due.AddDays(2).ToString("MM-dd"));   // listed but open

            LendByButton("U001", "EM0000001");
            // Day 7 is a closed weekday and day 8 a holiday. Day 9 is listed but has REST 0, so
            // the due date stops there.
            Assert.Equal(Day(9), Lent("EM0000001", "RETURN_DATE"));
        }

        [Fact]
        public void ShortBarcodeIsPaddedToTheStoredLength()
        {
            // The reader paths hand the number straight to LentBook / ReturnBook.
            using (var answer = new AutoAnswer())
            {
                using (var lent = Ready(new BookLent(null)))
                {
                    // The member is selected directly, as the reader path does, before lending.
                    Field.Call(lent, "SelectUser", "U001", false);
                    // "EM1" is widened to the stored nine-character EM0000001, as the USERS check
                    // below shows.
                    Assert.True((bool)Field.Call(lent, "LentBook", "EM1", false, "", ""));
                }
                Assert.Equal("U001", Lent("EM0000001", "USERS"));
                using (var ret = Ready(new BookReturn(null)))
                {
                    // "EM01" reaches the same book, so zeros typed by hand make no difference.
                    Assert.True((bool)Field.Call(ret, "SelectBook", "EM01", false));
                    Assert.True((bool)Field.Call(ret, "ReturnBook", "EM01"));
                }
            }
            // The book is back at STATS 0.
            Assert.Equal("0", Lent("EM0000001", "STATS"));
        }

        [Fact]
        public void LoanIsRefusedAtTheLimit()
        {
            Harness.Exec("UPDATE USER_LEVEL SET RENTAL_MAX=1");
            LendByButton("U001", "EM0000001");
            string[] said = LendByButton("U001", "EM0000002");
            // The second lend is refused with the limit message, and the book stays available.
            Assert.Contains("최대 대출권수만큼 대출중인 회원입니다.", said);
            Assert.Equal("0", Lent("EM0000002", "STATS"));
        }

        [Fact]
        public void LoanIsRefusedToASuspendedMember()
        {
            // State 2 is the suspended state.
            AddMember("U003", "정지회원", 2);
            string[] said = LendByButton("U003", "EM0000001");
            // Only the end of the refusal text is fixed, so the check is by suffix.
            Assert.Contains(said, s => s.EndsWith(" 회원입니다."));
            Assert.Equal("0", Lent("EM0000001", "STATS"));
        }

        [Fact]
        public void ReserveThenCancel()
        {
            LendByButton("U001", "EM0000001");
            using (var res = Ready(new BookReserve(null)))
            using (var answer = new AutoAnswer(DialogResult.Yes))
            {
                // Every question from reserving and cancelling is answered Yes.
                Field.Get<TextBox>(res, "txt_usercode").Text = "U002";
                Field.Get<TextBox>(res, "txt_bookcode").Text = "EM0000001";
                Field.Call(res, "btn_reserve_Click", null, EventArgs.Empty);
                // Reserving a lent book records U002 on the BOOK_LENT row and adds an active
                // RESERVATION row.
                Assert.Equal("U002", Lent("EM0000001", "RESERVE_USER"));
                Assert.Equal(1L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM RESERVATION WHERE USER_CODE='U002' AND BOOK_CODE='EM0000001' AND DELETE_YN='N'")));

                // Cancelling clears the holder and leaves no RESERVATION row at all, not just one
                // marked through DELETE_YN.
                Field.Call(res, "btn_cancle_Click", null, EventArgs.Empty);
                Assert.Contains("예약이 취소되었습니다", answer.Said);
            }
            Assert.Equal("", Lent("EM0000001", "RESERVE_USER"));
            Assert.Equal(0L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM RESERVATION")));
        }

        [Fact]
        public void BookHeldForAnotherMemberIsNotLent()
        {
            // STATS 2 with a holder and today's hold date marks the book as held for U002.
            Harness.Exec("UPDATE BOOK_LENT SET STATS=2, RESERVE_USER='U002', RESERVE_DATE=@p0 WHERE BARCODE='EM0000001'", Today);
            Harness.Exec("INSERT INTO RESERVATION (SEQ,BOOK_CODE,USER_CODE,REG_DATE) VALUES (1,'EM0000001','U002',@p0)", Today + " 09:00:00");

            string[] said = LendByButton("U001", "EM0000001");
            // Another member is refused with the reserved-book message, and the hold stays.
            Assert.Contains(said, s => s.StartsWith("예약중인 도서입니다."));
            Assert.Equal("2", Lent("EM0000001", "STATS"));

            LendByButton("U002", "EM0000001");   // the holder may take it, and the hold is cleared
            Assert.Equal("U002", Lent("EM0000001", "USERS"));
            Assert.Equal(0L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM RESERVATION")));
        }

        [Fact]
        public void AttachedMaterialLentWithTheBookIsReturnedOnItsOwn()
        {
            // An ATTACH text on the book leads the lend to also hand over the attached material,
            // as ATTACH_USER shows below.
            Harness.Exec("UPDATE BOOK SET ATTACH='CD 1장' WHERE BARCODE='EM0000002'");
            using (var answer = new AutoAnswer(DialogResult.Yes))
            using (var lent = Ready(new BookLent(null)))
            {
                Field.Get<TextBox>(lent, "txt_usercode").Text = "U001";
                Field.Get<TextBox>(lent, "txt_bookcode").Text = "EM0000002";
                // This AutoAnswer outlives the form and answers Yes to every question the lend
                // asks.
                Field.Call(lent, "btn_lent_Click", null, EventArgs.Empty);
            }
            Assert.Equal("Y", Lent("EM0000002", "ATTACH"));
            Assert.Equal("U001", Lent("EM0000002", "ATTACH_USER"));

            // 이용현황, 딸림자료: saving and printing leave the grid's columns on the screen (mode 0 shows no return buttons)
            using (var stats = new LentStats())
            {
                // The form is shown before switching to the attached-material view.
                stats.Show();
                Field.Get<RadioButton>(stats, "radio_attach").Checked = true;
                Field.Call(stats, "SwitchRadio");
                // The attached-material view is the third child of Panel2.
                DataGridView grid = ((DorraNia.Lent_Return.Stats.AttachFrm)Field.Get<SplitContainer>(stats, "splitContainer1").Panel2.Controls[2]).GetDataGrid();
                using (new AutoAnswer(DialogResult.Cancel))   // the file dialog of 저장
                {
                    Field.Call(stats, "btn_save_Click", null, EventArgs.Empty);
                    Field.Call(stats, "printDocument1_BeginPrint", null, new System.Drawing.Printing.PrintEventArgs());
                }
                Field.Call(stats, "btn_search_Click", null, EventArgs.Empty);
                // Ten columns, the last one hidden yet still holding its button text.
                Assert.Equal(10, grid.Columns.Count);
                Assert.False(grid.Columns[9].Visible);   // as the view was built
                Assert.Equal("반납처리", grid.Rows[0].Cells[9].Value);
                Paint(grid);
            }

            using (var dlg = new AttachDlg())
            using (var answer = new AutoAnswer(DialogResult.Yes))
            {
                var frm = (DorraNia.Lent_Return.Stats.AttachFrm)Field.Get<SplitContainer>(dlg, "splitContainer1").Panel2.Controls[0];
                // The dialog's list starts with the one lent attachment.
                Assert.Single(frm.GetDataGrid().Rows);
                // A search for another number: the reload on activation keeps its filter.
                Field.Get<TextBox>(dlg, "txt_keyword").Text = "EM0000001";
                Field.Call(dlg, "btn_search_Click", null, EventArgs.Empty);
                // Activation reloads the list with the keyword filter still applied, so it stays
                // empty.
                Field.Call(frm, "AttachFrm_Activated", null, EventArgs.Empty);
                Assert.Empty(frm.GetDataGrid().Rows);
                Field.Get<TextBox>(dlg, "txt_keyword").Text = "";
                Field.Call(dlg, "btn_search_Click", null, EventArgs.Empty);
                // Clicking column 9 of row 0 returns the attachment after the Yes answer, and the
                // row drops off the list.
                Field.Call(frm, "LentGrid_CellClick", null, new DataGridViewCellEventArgs(9, 0));
                Assert.Empty(frm.GetDataGrid().Rows);
            }
            // Only the attachment came back: ATTACH is N again while the book stays lent, and
            // ATTACH_HISTORY records it in state 1.
            Assert.Equal("N", Lent("EM0000002", "ATTACH"));
            Assert.Equal("1", Lent("EM0000002", "STATS"));
            Assert.Equal(1L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM ATTACH_HISTORY WHERE BOOK_CODE='EM0000002' AND STATE=1")));
        }

        /// <summary>Paints the grid as the screen does, row numbers included.</summary>
        private static void Paint(DataGridView grid)
        {
            // DrawToBitmap runs the grid's own painting, row numbers included, into a bitmap of
            // the grid's size; the test only needs this not to throw.
            using (var bmp = new System.Drawing.Bitmap(grid.Width, grid.Height))
                grid.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
        }

        [Fact]
        public void UsageStatusListsLoansAndReservationsAndKeepsTheSort()
        {
            LendByButton("U001", "EM0000001");
            // A reservation on the lent book, so both lists have one row.
            Harness.Exec("INSERT INTO RESERVATION (SEQ,BOOK_CODE,USER_CODE,REG_DATE) VALUES (1,'EM0000001','U002',@p0)", Today + " 09:00:00");

            using (var stats = new LentStats())
            {
                var panel = Field.Get<SplitContainer>(stats, "splitContainer1").Panel2;
                // Panel2's first child is the loans view, and cell 1 holds the code.
                DataGridView loans = ((DorraNia.Lent_Return.Stats.LentFrm)panel.Controls[0]).GetDataGrid();
                Assert.Single(loans.Rows);
                Assert.Equal("EM0000001", loans.Rows[0].Cells[1].Value);
                Paint(loans);

                Field.Get<RadioButton>(stats, "radio_reserve").Checked = true;
                Field.Call(stats, "SwitchRadio");
                // The second child is the reservations view; cell 4 shows the member name and cell
                // 0 the book state text.
                DataGridView reserves = ((DorraNia.Lent_Return.Stats.ReservationFrm)panel.Controls[1]).GetDataGrid();
                Assert.Single(reserves.Rows);
                Assert.Equal("이예약", reserves.Rows[0].Cells[4].Value);
                Assert.Equal("대출중", reserves.Rows[0].Cells[0].Value);
                Paint(reserves);

                // The sort choice is saved to LENT_OPTION, which is checked after the form is
                // disposed.
                Field.Get<ComboBox>(stats, "combo_sort").SelectedIndex = 2;

                // 엑셀저장: the worker writes the shown grid as CSV (0) or through Excel (1).
                string csv = Path.Combine(Path.GetTempPath(), "stats-" + Guid.NewGuid().ToString("N") + ".csv");
                // The Excel file sits beside the CSV under the same random name.
                string xls = Path.ChangeExtension(csv, ".xls");
                try
                {
                    // DoWork is called directly with its argument array (mode, grid, path), so it
                    // runs on this thread and both files exist when it returns.
                    Field.Call(stats, "backgroundWorker1_DoWork", null, new System.ComponentModel.DoWorkEventArgs(new object[] { 0, reserves, csv }));
                    Field.Call(stats, "backgroundWorker1_DoWork", null, new System.ComponentModel.DoWorkEventArgs(new object[] { 1, reserves, xls }));
                    // Read with Encoding.Default; the header starts with the grid's first three
                    // column titles.
                    string[] lines = File.ReadAllLines(csv, Encoding.Default);
                    Assert.StartsWith("도서상태,등록번호,서명", lines[0]);
                    Assert.Contains("이예약", lines[1]);
                    // For the Excel file, only a non-empty size is checked.
                    Assert.True(new FileInfo(xls).Length > 0);
                }
                finally { File.Delete(csv); File.Delete(xls); }

                // The preview opens; its 인쇄 sends the pages to the stand-in printer (stubs/printer/setup.sh).
                string[] before = MembersTests.Pdfs();
                // The printer-choice answerer is created inside the preview action, so its
                // snapshot of open forms already holds the preview and it answers only dialogs
                // opened after that.
                AutoAnswer printer = null;   // answers the printer choice
                using (new Drive<CoolPrintPreviewDialog>(dlg => { printer = new AutoAnswer(); Field.Call(dlg, "btn_print_Click", null, EventArgs.Empty); dlg.Close(); }))
                    Field.Call(stats, "btn_print_Click", null, EventArgs.Empty);
                // Disposed once the preview has closed; exactly one dialog, titled "Print", was
                // answered.
                printer.Dispose();
                Assert.Equal(new[] { "Print" }, printer.Said.ToArray());
                // The new PDF holds a single page.
                Assert.Contains("/Count 1", MembersTests.PrintedPdf(before));
            }
            // The sort index 2 picked earlier was saved.
            Assert.Equal("2", Convert.ToString(Harness.Scalar("SELECT LENTSTAT_SORT FROM LENT_OPTION")));
        }

        [Fact]
        public void DueListIsSavedAsCsv()
        {
            LendByButton("U001", "EM0000001");
            // The loan is due today, so the due list shows one row.
            Harness.Exec("UPDATE BOOK_LENT SET RETURN_DATE=@p0 WHERE BARCODE='EM0000001'", Today);
            string file = Path.Combine(Path.GetTempPath(), "due-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                using (var search = new ReturnSearch())
                {
                    DataGridView grid = Field.Get<DataGridView>(search, "dataGridView1");
                    Assert.Single(grid.Rows);
                    // processDlg is given a SaveProgress before SaveCSVFile is called directly.
                    Field.Set(search, "processDlg", new SaveProgress("저장중..."));
                    Field.Call(search, "SaveCSVFile", file, grid);
                }
                string[] lines = File.ReadAllLines(file, Encoding.Default);
                // A header line and one row.
                Assert.Equal(2, lines.Length);
                Assert.Contains("EM0000001", lines[1]);
                // The last column gives the due-state text for a book due today.
                Assert.EndsWith("오늘 반납", lines[1]);

                using (var ret = Ready(new BookReturn(null)))
                using (new Drive<ReturnSearch>(dlg => Field.Call(dlg, "btn_load_Click", null, EventArgs.Empty)))
                {
                    // The button opens ReturnSearch modally; Drive presses its load button, which
                    // puts the listed book into the return screen's list.
                    Field.Call(ret, "btn_searchReturn_Click", null, EventArgs.Empty);
                    ListView books = Field.Get<ListView>(ret, "booklist");
                    // SubItems[3] holds the code.
                    Assert.Equal("EM0000001", books.Items[0].SubItems[3].Text);
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void OverdueListShowsDaysLate()
        {
            LendByButton("U001", "EM0000001");
            LendByButton("U001", "EM0000002");
            // Only EM0000001 is made four days overdue; EM0000002 is still due in seven days and
            // stays off the list.
            Harness.Exec("UPDATE BOOK_LENT SET RETURN_DATE=@p0 WHERE BARCODE='EM0000001'", Day(-4));
            using (var delay = new BookDelay())
            {
                DataGridView grid = delay.GetDataGrid();
                Assert.Single(grid.Rows);
                Assert.Equal("EM0000001", grid.Rows[0].Cells[1].Value);
                // Days late are shown with a day suffix, here 4 for a due date four days back.
                Assert.Equal("4일", grid.Rows[0].Cells[9].Value);
            }
        }

        [Fact]
        public void MemberPickedInTheSearchDialogLandsOnTheLendScreen()
        {
            using (var lent = Ready(new BookLent(null)))
            using (var search = new UserSearch(lent))
            {
                // The keyword is part of U002's name only, so exactly one member is found.
                Field.Get<TextBox>(search, "txt_keyword").Text = "예약";
                Field.Call(search, "btn_search_Click", null, EventArgs.Empty);
                ListView found = Field.Get<ListView>(search, "userlist");
                Assert.Single(found.Items);
                // Checking the item marks it for loading.
                found.Items[0].Checked = true;
                Field.Call(search, "btn_userload_Click", null, EventArgs.Empty);
                ListView users = Field.Get<ListView>(lent, "userlist");
                // The lend screen's list shows the picked member, with the code in SubItems[2].
                Assert.Equal("U002", users.Items[0].SubItems[2].Text);
            }
        }

        [Fact]
        public void GeneralSettingsAreSavedToTheProgramConfig()
        {
            // OptionDlg saves to this process's own exe config, so the file's bytes are kept here
            // and written back in finally.
            var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            string path = config.FilePath;
            byte[] before = File.ReadAllBytes(path);
            try
            {
                using (var dlg = new OptionDlg())
                {
                    Field.Get<RadioButton>(dlg, "radio_isbn_direct").Checked = true;
                    // Index 10 is saved as "10".
                    Field.Get<ComboBox>(dlg, "combo_authorcode").SelectedIndex = 10;
                    Field.Get<NumericUpDown>(dlg, "num_speed").Value = 350;
                    Field.Call(dlg, "btn_ok_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                }
                var read = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                Assert.Equal("1", read.AppSettings.Settings["ISBN_SEARCH"].Value);
                Assert.Equal("10", read.AppSettings.Settings["AUTHORCODE"].Value);
                Assert.Equal("350", read.AppSettings.Settings["SPEED"].Value);   // TYPE 1 allows RFID settings
            }
            finally
            {
                File.WriteAllBytes(path, before);
                // RefreshSection drops the cached appSettings so that later reads see the restored
                // file.
                System.Configuration.ConfigurationManager.RefreshSection("appSettings");
            }
        }
    }


    /// <summary>
    /// Answers the modal boxes a handler opens (MessageBox, LentMsg, preview …) from a WinForms
    /// timer on the test thread, which ticks inside their modal loop, and keeps what they said.
    /// </summary>
    internal sealed class AutoAnswer : IDisposable
    {
        /// <summary>
        /// Texts of the answered forms, in the order they were closed.
        /// </summary>
        public readonly List<string> Said = new List<string>();
        /// <summary>
        /// A Windows Forms timer, so its ticks run inside the modal loop on the test thread.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly HashSet<Form> before = new HashSet<Form>();

        public AutoAnswer(DialogResult answer = DialogResult.OK)
        {
            // Forms already open at construction are never answered, so the form under test or an
            // enclosing dialog stays open.
            foreach (Form f in Application.OpenForms) before.Add(f);
            timer.Tick += (s, e) =>
            {
                var open = new List<Form>();
                // Copied first because Close changes OpenForms during the loop.
                foreach (Form f in Application.OpenForms) open.Add(f);
                foreach (Form f in open)
                {
                    // Only new, visible, modal forms are answered; hidden or non-modal forms are
                    // left alone.
                    if (before.Contains(f) || !f.Visible || !f.Modal) continue;
                    // Forms with a msgbox_text field are logged by that text, and all others by
                    // their window title.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Said.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    // Every form gets the same answer, so a test that needs Yes and then No cannot
                    // use a single AutoAnswer.
                    f.DialogResult = answer;
                    f.Close();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Once the timer stops, forms opened later are no longer answered.
        /// </summary>
        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }

    /// <summary>Does one thing to the first modal form of type T that the code under test opens.</summary>
    internal sealed class Drive<T> : IDisposable where T : Form
    {
        private readonly Timer timer = new Timer { Interval = 100 };

        public Drive(Action<T> act)
        {
            // Unlike AutoAnswer, this does not skip forms that were open at construction, and it
            // ignores any form that is not a T.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T form && form.Visible && form.Modal)
                    {
                        // Stopped before act runs, so a modal loop entered during act cannot fire
                        // the action a second time.
                        timer.Stop();
                        act(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// If no matching form ever appeared, the action never runs.
        /// </summary>
        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }

    internal static class Field
    {
        /// <summary>
        /// Instance members of any visibility.
        /// </summary>
        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// A wrong name makes GetField return null, and the call throws.
        /// </summary>
        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        public static void Set(object o, string name, object value) => o.GetType().GetField(name, All).SetValue(o, value);
        /// <summary>
        /// Looked up by name only, so an overloaded method would throw AmbiguousMatchException;
        /// params lets handlers be called as (null, args).
        /// </summary>
        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);
    }
}
