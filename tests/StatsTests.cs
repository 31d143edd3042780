/*
 * Drives the statistics forms Lent_ReturnStats, BookStats and UserStats and the CSV export of
 * TotalProgerssDlg through private controls and handlers reached with Priv, and checks the grids
 * they fill. xUnit builds a new StatsTests for every test, so the constructor reseeds a fresh
 * database each time. Stats sets range, period and detail and clicks the button, Cell reads any
 * grid cell as text, and Drill clicks a summary row and returns the detail table it yields.
 * Expected numbers are counted from the seeded history.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DorraNia;
using DorraNia.Common;
using DorraNia.STATS;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Statistics on a database filled with loans and returns over March and April 2024:
    /// EM1 (813.6, volume 2) lent 03-05 by S1, returned 03-10; EM2 (100) lent 03-10 by S2, returned 04-02;
    /// EM1 lent again 04-03 by S2.
    /// </summary>
    public class StatsTests
    {
        public StatsTests()
        {
            Harness.FreshDb();
            // Books take SEQ 901 and 902 and the members 903 and 904, since seq keeps counting
            // through both loops.
            int seq = 900;
            // Each entry is barcode, CATEGORY, BOOK_LENT STATS and BOOKNUM; in the insert @p3
            // fills CATEGORY and @p4 BOOKNUM, so EM1 is class 813.6, volume 2, STATS 1, and EM2 is
            // class 100 with no volume, STATS 0.
            foreach (var b in new[] { new[] { "EM1", "813.6", "1", "2" }, new[] { "EM2", "100", "0", "" } })
            {
                seq++;
                Harness.Exec("INSERT INTO BOOK (SEQ,BARCODE,BOOKNAME,BOOKNUM,AUTHOR,PUBLISH,CLAIM,CATEGORY,REG_DATE,PUB_YEAR,LOCATION,ATTACH,EX_CATE,RFID,COPYNUM,AUTHOR_CODE,CLAIMNUM,ISBN,BOOKIN,MOD_DATE,TOTAL_NAME,DELETE_YN) " +
                    "VALUES (@p0,@p1,@p2,@p4,'저자','출판','',@p3,'2024-01-01 09:00:00','2020',0,'','','','','','','',0,'','','N')", seq, b[0], "책" + b[0], b[1], b[3]);
                Harness.Exec("INSERT INTO BOOK_LENT (DELETE_YN,BARCODE,STATS,SEQ,RETURN_DATE,USERS,LENT_DATE,RESERVE_USER,EXTEND_COUNT,RESERVE_DATE,ATTACH_USER,ATTACH) VALUES ('N',@p0,@p1,@p2,'','','','',0,'','','')", b[0], int.Parse(b[2]), seq);
            }
            // S1: first member level, state 0; S2: same level, state 1 (suspended)
            foreach (var u in new[] { new object[] { "S1", "가회원", 0 }, new object[] { "S2", "나회원", 1 } })
                Harness.Exec("INSERT INTO USERS (SEQ, USER_CODE, USER_NAME, USER_LEVEL, USER_STATE, DELETE_YN, PHONE_NUMBER, ADDRESS, EMAIL, REG_DATE, DISABLE_DATE, NOTICE, USER_IMAGE, DELAY_CHARGE, MOD_DATE, DELAY_DAY) " +
                    "VALUES (@p0, @p1, @p2, (SELECT MIN(SUB_CODE) FROM CODE_SUB WHERE CODE_NUMBER='000'), @p3, 'N', '', '', '', '2023-05-01 10:00:00', '', '', '', 0, '', 0)", ++seq, u[0], u[1], u[2]);
            // BOOK_STATE 1 is a loan and 0 a return: three loans and two returns, EM1 lent twice
            // and returned once, EM2 lent and returned once.
            object[][] history = {
                new object[] { "EM1", 1, "S1", "2024-03-05 10:00:00" }, new object[] { "EM1", 0, "S1", "2024-03-10 11:00:00" },
                new object[] { "EM2", 1, "S2", "2024-03-10 12:00:00" }, new object[] { "EM2", 0, "S2", "2024-04-02 10:00:00" },
                new object[] { "EM1", 1, "S2", "2024-04-03 15:00:00" } };
            int h = 0;
            foreach (var r in history)
                Harness.Exec("INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE,BOOK_STATE,USER_CODE,REG_DATE) VALUES (@p0,@p1,@p2,@p3,@p4)", ++h, r[0], r[1], r[2], r[3]);
        }

        /// <summary>
        /// period picks the view: 0 totals, 1 by month, 2 by day, as the tests below read them.
        /// When answer is given, the caller receives the ModalAnswer created inside and must
        /// dispose it; the form comes back shown and is the caller's to dispose.
        /// </summary>
        private static Lent_ReturnStats Stats(string from, string to, int period, bool detail = false, ModalAnswer[] answer = null)
        {
            var f = new Lent_ReturnStats();
            f.Show();   // the code looks for the visible grid
            Priv.Get<DateTimePicker>(f, "dateTimePicker1").Value = DateTime.Parse(from);
            Priv.Get<DateTimePicker>(f, "dateTimePicker2").Value = DateTime.Parse(to);
            Priv.Get<ComboBox>(f, "combo_period").SelectedIndex = period;
            Priv.Get<RadioButton>(f, "radio_detail").Checked = detail;
            if (answer != null) answer[0] = new ModalAnswer();   // after Show, so the view itself is kept
            Priv.Call(f, "btn_stats_Click", null, EventArgs.Empty);
            return f;
        }

        /// <summary>
        /// Convert.ToString turns a null cell into an empty string and numbers into text, so every
        /// assert compares strings.
        /// </summary>
        private static string Cell(Form f, string grid, int row, int col) =>
            Convert.ToString(Priv.Get<DataGridView>(f, grid).Rows[row].Cells[col].Value);

        [Fact]
        public void LendReturnTotalsMonthlyDailyAndDetail()
        {
            using (var f = Stats("2024-03-01", "2024-04-30", 0))
            {
                Assert.True(Priv.Get<DataGridView>(f, "totallist").Visible);
                // Columns run label, total, then one per class from 000, so column 3 is 100 and
                // column 10 is 800: of three loans EM2 counts one and EM1 two; of two returns, one
                // each.
                Assert.Equal(new[] { "대출", "3", "1", "2" }, new[] { Cell(f, "totallist", 0, 0), Cell(f, "totallist", 0, 1), Cell(f, "totallist", 0, 3), Cell(f, "totallist", 0, 10) });
                Assert.Equal(new[] { "반납", "2", "1", "1" }, new[] { Cell(f, "totallist", 1, 0), Cell(f, "totallist", 1, 1), Cell(f, "totallist", 1, 3), Cell(f, "totallist", 1, 10) });
            }
            using (var f = Stats("2024-03-15", "2024-04-02", 1))   // every month the range touches
            {
                var month = Priv.Get<DataGridView>(f, "monthlist");
                // Each touched month is counted whole although the range runs 03-15 to 04-02:
                // March holds the loans of 03-05 and 03-10 and the 03-10 return, April the 04-02
                // return and the 04-03 loan. Column 4 is class 100 and column 11 class 800.
                Assert.Equal(2, month.Rows.Count);
                // columns: label, month, total, 000 … 800, 900, other (loans/returns)
                Assert.Equal(new[] { "2024년 03월", "2/1", "1/0", "1/1" }, new[] { Cell(f, "monthlist", 0, 1), Cell(f, "monthlist", 0, 2), Cell(f, "monthlist", 0, 4), Cell(f, "monthlist", 0, 11) });
                Assert.Equal(new[] { "2024년 04월", "1/1", "0/1", "1/0" }, new[] { Cell(f, "monthlist", 1, 1), Cell(f, "monthlist", 1, 2), Cell(f, "monthlist", 1, 4), Cell(f, "monthlist", 1, 11) });
            }
            using (var f = Stats("2024-03-01", "2024-03-31", 2))
            {
                var day = Priv.Get<DataGridView>(f, "monthlist");
                // Only days with activity get a row, one per kind and date: loans on 03-05 and
                // 03-10, then the return on 03-10.
                Assert.Equal(3, day.Rows.Count);
                Assert.Equal("대출 2024-03-05 1", Cell(f, "monthlist", 0, 0) + " " + Cell(f, "monthlist", 0, 1) + " " + Cell(f, "monthlist", 0, 2));
                Assert.Equal("대출 2024-03-10 1", Cell(f, "monthlist", 1, 0) + " " + Cell(f, "monthlist", 1, 1) + " " + Cell(f, "monthlist", 1, 2));
                Assert.Equal("반납 2024-03-10 1", Cell(f, "monthlist", 2, 0) + " " + Cell(f, "monthlist", 2, 1) + " " + Cell(f, "monthlist", 2, 2));
            }
            using (var f = Stats("2024-03-01", "2024-04-30", 0, detail: true))
            {
                var list = Priv.Get<DataGridView>(f, "detaillist");
                Assert.True(list.Visible);
                // One row per history entry, in date order; columns 2 to 7 are member code, member
                // name, barcode, title with the volume after a dot, class name and kind, and row 3
                // is EM2's return of 04-02.
                Assert.Equal(5, list.Rows.Count);
                Assert.Equal("S1 가회원 EM1 책EM1. 2 문학 대출", string.Join(" ", Cell(f, "detaillist", 0, 2), Cell(f, "detaillist", 0, 3), Cell(f, "detaillist", 0, 4), Cell(f, "detaillist", 0, 5), Cell(f, "detaillist", 0, 6), Cell(f, "detaillist", 0, 7)));
                Assert.Equal("반납", Cell(f, "detaillist", 3, 7));
            }
        }

        [Fact]
        public void LendReturnByBookKeywordAndMemberCount()
        {
            using (var f = new Lent_ReturnStats())
            {
                f.Show();
                Priv.Get<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2024, 3, 1);
                Priv.Get<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(2024, 4, 30);
                Priv.Get<ComboBox>(f, "combo_index").SelectedIndex = 1;     // 도서별, keyword by registration number
                // The lower-case keyword still matches EM1, so this search ignores case.
                Priv.Get<TextBox>(f, "txt_keyword").Text = "em1";
                Priv.Call(f, "btn_stats_Click", null, EventArgs.Empty);
                Assert.Single(Priv.Get<DataGridView>(f, "bookTotallist").Rows);
                Assert.Equal("EM1 책EM1. 2 2 1", string.Join(" ", Cell(f, "bookTotallist", 0, 0), Cell(f, "bookTotallist", 0, 1), Cell(f, "bookTotallist", 0, 3), Cell(f, "bookTotallist", 0, 4)));

                // By month, with the keyword: each month cell holds "lent/returned".
                Priv.Get<ComboBox>(f, "combo_period").SelectedIndex = 1;
                Priv.Call(f, "btn_stats_Click", null, EventArgs.Empty);
                // Columns 3 and 4 are the totals, then March 1/1 and April 1/0 for EM1.
                Assert.Equal("EM1 2 1 1/1 1/0", string.Join(" ", Cell(f, "bookMonthlist", 0, 0), Cell(f, "bookMonthlist", 0, 3), Cell(f, "bookMonthlist", 0, 4), Cell(f, "bookMonthlist", 0, 5), Cell(f, "bookMonthlist", 0, 6)));
                Priv.Get<ComboBox>(f, "combo_index").SelectedIndex = 2;     // 회원별
                Priv.Get<TextBox>(f, "txt_keyword").Text = "s2";
                Priv.Call(f, "btn_stats_Click", null, EventArgs.Empty);
                // S2 lent EM2 in March and EM1 in April and returned EM2 in April: 2 loans, 1
                // return, March 1/0, April 1/1.
                Assert.Equal("S2 2 1 1/0 1/1", string.Join(" ", Cell(f, "userMonthlist", 0, 0), Cell(f, "userMonthlist", 0, 3), Cell(f, "userMonthlist", 0, 4), Cell(f, "userMonthlist", 0, 5), Cell(f, "userMonthlist", 0, 6)));
                // The book keyword is restored before the member-count view is asked for.
                Priv.Get<ComboBox>(f, "combo_index").SelectedIndex = 1;
                Priv.Get<TextBox>(f, "txt_keyword").Text = "em1";

                Priv.Get<ComboBox>(f, "combo_view").SelectedIndex = 1;      // members a day, by month
                Priv.Get<ComboBox>(f, "combo_period").SelectedIndex = 1;
                Priv.Call(f, "btn_stats_Click", null, EventArgs.Empty);
                // Row 0 carries the overall figure and the next rows one month each, 3 in March
                // plus 2 in April making 5.
                Assert.True(Priv.Get<DataGridView>(f, "numbercnt_Grid").Visible);
                // S1 on 03-05 and 03-10, S2 on 03-10 (twice), 04-02 and 04-03
                Assert.Equal("5 2024-03 3 2024-04 2", string.Join(" ", Cell(f, "numbercnt_Grid", 0, 1), Cell(f, "numbercnt_Grid", 1, 0), Cell(f, "numbercnt_Grid", 1, 1), Cell(f, "numbercnt_Grid", 2, 0), Cell(f, "numbercnt_Grid", 2, 1)));
            }
        }

        [Fact]
        public void MonthlyRangeOverAYearIsRefused()
        {
            var answer = new ModalAnswer[1];
            // The range spans thirteen months, past the one-year limit, so the click only shows
            // the refusal and the month grid stays hidden; the second using disposes the captured
            // ModalAnswer.
            using (var f = Stats("2023-01-01", "2024-02-01", 1, answer: answer))
            using (answer[0])
            {
                Assert.Equal(new[] { "월별 통계는 최대 1년까지만 가능합니다." }, answer[0].Said.ToArray());
                Assert.False(Priv.Get<DataGridView>(f, "monthlist").Visible);
            }
        }

        [Fact]
        public void LendReturnStatsPrintPageDrawsTheGrid()
        {
            using (var f = Stats("2024-03-01", "2024-04-30", 0))
            using (var bmp = new System.Drawing.Bitmap(1100, 850))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            using (var answer = new ModalAnswer())
            {
                var doc = Priv.Get<System.Drawing.Printing.PrintDocument>(f, "printDocument1");
                // BeginPrint is raised first, as a PrintDocument does before any page.
                Priv.Call(f, "printDocument1_BeginPrint", doc, new System.Drawing.Printing.PrintEventArgs());
                // The margin rectangle starts at 50,50 inside an 1100 by 850 page matching the
                // bitmap.
                var e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(50, 50, 1000, 750), new System.Drawing.Rectangle(0, 0, 1100, 850), new System.Drawing.Printing.PageSettings());
                Priv.Call(f, "printDocument1_PrintPage", doc, e);
                // No message, one page, and iRow 2 means both summary rows were printed; a new
                // Bitmap is transparent black, so a different pixel at the margin corner shows
                // something was drawn there.
                Assert.Empty(answer.Said);
                Assert.False(e.HasMorePages);
                Assert.Equal(2, Priv.Get<int>(f, "iRow"));
                Assert.NotEqual(System.Drawing.Color.FromArgb(0, 0, 0, 0).ToArgb(), bmp.GetPixel(50, 50).ToArgb());
            }
        }

        /// <summary>A click on a summary row lists its items through TotalProgerssDlg (mode 3 or 4).</summary>
        private static DataTable Drill(Form f, int row)
        {
            var total = Priv.Get<DataGridView>(f, "totallist");
            // Only the target row is left selected before the click handler runs, and the event
            // names the same row.
            total.ClearSelection();
            total.Rows[row].Selected = true;
            Priv.Call(f, "totallist_CellMouseClick", total, new DataGridViewCellMouseEventArgs(0, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            return (DataTable)Priv.Get<DataGridView>(f, "detaillist").DataSource;
        }

        [Fact]
        public void HoldingsByStatusAndByClassificationWithDetail()
        {
            using (var f = new BookStats())
            {
                f.Show();
                Priv.Get<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                Priv.Call(f, "btn_search_Click", null, EventArgs.Empty);
                var total = Priv.Get<DataGridView>(f, "totallist");
                // By status: row 0 counts both books, then one row per status code, each here one
                // of two, 50 %.
                Assert.Equal("전체 2", Cell(f, "totallist", 0, 0) + " " + Cell(f, "totallist", 0, 1));
                Assert.Equal("1", Cell(f, "totallist", 1, 1));   // SUB_CODE 0 (on shelf): EM2
                Assert.Equal("1", Cell(f, "totallist", 2, 1));   // SUB_CODE 1 (lent): EM1
                Assert.Equal("50 %", Cell(f, "totallist", 1, 2));
                var all = Drill(f, 0);
                Assert.Equal("책EM1. 2|책EM2", all.Rows[0]["BOOKNAME"] + "|" + all.Rows[1]["BOOKNAME"]);   // the volume only where there is one

                Priv.Get<ComboBox>(f, "comboBox1").SelectedIndex = 1;
                Priv.Call(f, "btn_search_Click", null, EventArgs.Empty);
                // By class: a total row plus one row for each class 000 to 900, so row 2 is 100,
                // row 9 is 800 and row 5, class 400, holds no book.
                Assert.Equal(11, total.Rows.Count);
                Assert.Equal("100 : 철학 1", Cell(f, "totallist", 2, 0) + " " + Cell(f, "totallist", 2, 1));
                Assert.Equal("800 : 문학 1", Cell(f, "totallist", 9, 0) + " " + Cell(f, "totallist", 9, 1));
                Assert.Equal("0", Cell(f, "totallist", 5, 1));
                var literature = Drill(f, 9);
                Assert.Single(literature.Rows);
                Assert.Equal("EM1", literature.Rows[0]["BOOKCODE"]);
            }
        }

        [Fact]
        public void MemberStatisticsByLevelAndStateWithDetail()
        {
            // Label names are read from CODE_SUB, so the asserts hold for whatever names the
            // shipped codes carry.
            string level = Convert.ToString(Harness.Scalar("SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' ORDER BY SUB_CODE LIMIT 1"));
            string suspended = Convert.ToString(Harness.Scalar("SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=1"));
            using (var f = new UserStats())
            {
                // The search runs before the form is shown; row 1 is the single level both members
                // share.
                Priv.Call(f, "btn_search_Click", null, EventArgs.Empty);
                Assert.Equal("전체 2", Cell(f, "totallist", 0, 0) + " " + Cell(f, "totallist", 0, 1));
                Assert.Equal(level + " 2", Cell(f, "totallist", 1, 0) + " " + Cell(f, "totallist", 1, 1));

                Priv.Get<ComboBox>(f, "comboBox1").SelectedIndex = 1;
                Priv.Call(f, "btn_search_Click", null, EventArgs.Empty);
                // By state: S1 is in state 0 and S2 in state 1.
                Assert.Equal("1", Cell(f, "totallist", 1, 1));
                Assert.Equal(suspended + " 1", Cell(f, "totallist", 2, 0) + " " + Cell(f, "totallist", 2, 1));

                // a click on the suspended row lists that member through TotalProgerssDlg mode 4
                f.Show();
                var detail = Drill(f, 2);
                Assert.Single(detail.Rows);
                // LENT 2 matches S2's two loans in the history.
                Assert.Equal("S2 나회원 2", detail.Rows[0]["USERCODE"] + " " + detail.Rows[0]["USERNAME"] + " " + detail.Rows[0]["LENT"]);
            }
        }

        [Fact]
        public void CsvIsSavedAndReadBack()
        {
            // A unique temp file name keeps repeated or parallel runs apart.
            string path = Path.Combine(Path.GetTempPath(), "stats-" + Guid.NewGuid().ToString("N") + ".csv");
            using (var f = Stats("2024-03-01", "2024-04-30", 0))
            using (var save = new TotalProgerssDlg("파일저장", Priv.Get<DataGridView>(f, "totallist"), path, 2))
            using (var answer = new ModalAnswer())
            {
                // The dialog's window handle is created first; bRun is set by reflection and
                // DoWork is called directly, so the save runs synchronously on this thread.
                save.CreateControl();
                var handle = save.Handle;
                typeof(TotalProgerssDlg).GetField("bRun", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(save, true);
                Priv.Call(save, "SaveFileWorker_DoWork", null, null);
                Assert.Equal(new[] { "파일 저장이 완료되었습니다." }, answer.Said.ToArray());
            }
            // The file is read with the system default code page, split on CRLF without empty
            // entries, and deleted before the asserts so a failure leaves no file behind.
            string[] lines = File.ReadAllText(path, System.Text.Encoding.Default).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            File.Delete(path);
            // A header and one line per summary row: loan and return totals, then the class
            // columns 000 and 100.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("구분,합계,000 총류,100 철학", lines[0]);
            Assert.StartsWith("대출,3,0,1,", lines[1]);
            Assert.StartsWith("반납,2,0,1,", lines[2]);
        }
    }
}
