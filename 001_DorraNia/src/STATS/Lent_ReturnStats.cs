/*
 * Builds loan, return and overdue statistics for a date range on a WinForms form. It counts
 * RENTAL_HISTORY rows joined to BOOK and splits each count by the leading characters of the book's
 * CATEGORY. btn_stats_Click checks the picked range, hides every DataGridView placed directly on
 * the form, and then picks one routine from the view, period and index combo boxes; radio_Lent
 * decides between the loan/return states and the overdue state and is passed on as bLent.
 * SearchTotal fills totallist with one row per state for the whole range, SearchMonth runs one
 * query per calendar month into monthlist, and SearchDate fills monthlist with one row per day and
 * state. Each routine opens the database through SQLDB, reuses the command from SQLDB.GetCmd with
 * date parameters, and closes each DbDataReader once its rows are copied.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using Microsoft.Office.Interop.Excel;

namespace DorraNia.STATS
{
    public partial class Lent_ReturnStats : Form
    {
        // 인쇄 상태 (printDocument1_BeginPrint / PrintPage)
        private DataGridView printGrid;
        /// <summary>
        /// Inside the loops of SearchMonthQuery_SQLite, locals named strFormat hide this field, so
        /// there the name means the SQL template text and not this StringFormat.
        /// </summary>
        private System.Drawing.StringFormat strFormat, strFormat2;
        private System.Collections.ArrayList arrColumnLefts = new System.Collections.ArrayList();
        private System.Collections.ArrayList arrColumnWidths = new System.Collections.ArrayList();
        private int iCellHeight = 0, iHeaderHeight = 0, iRow = 0, iTotalWidth = 0;
        private bool bFirstPage = false, bNewPage = false;

        public Lent_ReturnStats()
        {
            InitializeComponent();

            // The range defaults to the first day of the current month through today; on the 20th
            // of a month, for example, the pickers show the 1st to the 20th.
            dateTimePicker1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dateTimePicker2.Value = DateTime.Now;
            // Every combo starts at index 0, which btn_stats_Click reads as period totals by
            // category with loans and returns together and no SearchSumNumber view. Each combo
            // needs at least one item, because setting SelectedIndex to 0 on an empty ComboBox
            // throws.
            combo_period.SelectedIndex = 0;
            combo_lent.SelectedIndex = 0;
            combo_index.SelectedIndex = 0;
            combo_index2.SelectedIndex = 0;
            combo_view.SelectedIndex = 0;
            // totallist starts out shown because it matches the default choice; btn_stats_Click
            // hides it again before each search.
            totallist.Visible = true;
        }

        /// <summary>
        /// SQL Server form of SearchMonthQuery_SQLite: the same 12 columns, with T-SQL text
        /// casts and + for joining the loan and return counts.
        /// </summary>
        private string SearchMonthQuery()
        {
            // Each cast in the SQLite text is written exactly as " AS TEXT)" with a leading space,
            // and each join is written as ||, so both Replace calls reach every occurrence. A cast
            // with other spacing would leave SQLite syntax in this text. Edits to
            // SearchMonthQuery_SQLite carry over here, and SearchMonth uses this form when
            // SQLDB.mode is 0.
            return SearchMonthQuery_SQLite().Replace(" AS TEXT)", " AS NVARCHAR(20))").Replace("||", "+");
        }

        private string SearchMonthQuery_SQLite()
        {
            string strQuery = string.Empty;

            if (radio_Lent.Checked == true)
            {
                if (combo_lent.SelectedIndex == 0)  // 대출/반납
                {
                    // In this mode each column is one text value made of the state-1 count, a
                    // slash and the state-0 count; 12 loans and 9 returns give '12/9'.
                    strQuery = "SELECT REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS A, BOOK AS X WHERE A.BOOK_STATE=1 AND SUBSTRING(A.REG_DATE,1,7) = @DATE AND A.BOOK_CODE=X.BARCODE) AS TEXT),' ','') || '/' || ";
                    strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS A, BOOK AS X WHERE A.BOOK_STATE=0 AND SUBSTRING(A.REG_DATE,1,7) = @DATE AND A.BOOK_CODE=X.BARCODE) AS TEXT),' ',''),";
                    // Each pass adds one hundred-range. With i = 3, for example, the bounds become
                    // CATEGORY >= '300' AND < '400'.
                    for (int i = 0; i < 9; i++)
                    {
                        // The placeholders receive strings, so the G format specifier has no
                        // effect and the digits go in as they are, followed by the literal 00.
                        string strFormat = "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '{0:G}00' AND X.CATEGORY < '{1:G}00' AND Z.BOOK_STATE=1 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ','') || '/' ||";
                        strFormat += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '{0:G}00' AND X.CATEGORY < '{1:G}00' AND Z.BOOK_STATE=0 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ',''),";
                        strQuery += string.Format(strFormat, i.ToString(), (i + 1).ToString());
                    }
                    // The ninth hundred is added after the loop. Its upper bound is inclusive at
                    // '999.9999999999', and the last column takes values at or above that same
                    // text.
                    strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '900' AND X.CATEGORY <= '999.9999999999' AND Z.BOOK_STATE=1 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ','') || '/' ||";
                    strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '900' AND X.CATEGORY <= '999.999999999' AND Z.BOOK_STATE=0 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ',''),";
                    strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '999.9999999999' AND Z.BOOK_STATE=1 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ','') || '/' ||";
                    strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '999.9999999999' AND Z.BOOK_STATE=0 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ','')";
                    // The outer FROM and GROUP BY return one row when the month has any
                    // RENTAL_HISTORY record of any state, and no row otherwise. All counts come
                    // from the scalar subqueries, and SearchMonth writes zeros when no row comes
                    // back.
                    strQuery += " FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,7) = @DATE GROUP BY SUBSTRING(REG_DATE,1,7)";
                }
                else if (combo_lent.SelectedIndex == 1)  // 대출
                {
                    // Loan-only mode returns twelve plain counts of BOOK_STATE 1, in the same
                    // column order as the combined mode.
                    strQuery = "SELECT REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS A, BOOK AS X WHERE A.BOOK_STATE=1 AND SUBSTRING(A.REG_DATE,1,7) = @DATE AND A.BOOK_CODE=X.BARCODE) AS TEXT),' ',''),";
                    for (int i = 0; i < 9; i++)
                    {
                        string strFormat = "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '{0:G}00' AND X.CATEGORY < '{1:G}00' AND Z.BOOK_STATE=1 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ',''),";
                        strQuery += string.Format(strFormat, i.ToString(), (i + 1).ToString());
                    }
                    strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '900' AND X.CATEGORY <= '999.9999999999' AND Z.BOOK_STATE=1 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ',''),";
                    strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '999.9999999999' AND Z.BOOK_STATE=1 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ','')";
                    strQuery += " FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,7) = @DATE GROUP BY SUBSTRING(REG_DATE,1,7)";
                }
                else  // 반납
                {
                    // Return-only mode follows the loan branch but uses BOOK_STATE 0.
                    strQuery = "SELECT REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS A, BOOK AS X WHERE BOOK_STATE=0 AND SUBSTRING(A.REG_DATE,1,7) = @DATE AND A.BOOK_CODE=X.BARCODE) AS TEXT),' ',''),";
                    for (int i = 0; i < 9; i++)
                    {
                        string strFormat = "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '{0:G}00' AND X.CATEGORY < '{1:G}00' AND Z.BOOK_STATE=0 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ',''),";
                        strQuery += string.Format(strFormat, i.ToString(), (i + 1).ToString());
                    }
                    strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '900' AND X.CATEGORY <= '999.9999999999' AND Z.BOOK_STATE=0 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ',''),";
                    strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '999.9999999999' AND Z.BOOK_STATE=0 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ','')";
                    strQuery += " FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,7) = @DATE GROUP BY SUBSTRING(REG_DATE,1,7)";
                }
            }
            else
            {
                // With radio_Lent off, the query counts BOOK_STATE 3 in the same twelve-column
                // order, and the combo_lent choice plays no part.
                strQuery = "SELECT REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS A, BOOK AS X WHERE BOOK_STATE=3 AND SUBSTRING(A.REG_DATE,1,7) = @DATE AND A.BOOK_CODE=X.BARCODE) AS TEXT),' ',''),";
                for (int i = 0; i < 9; i++)
                {
                    string strFormat = "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '{0:G}00' AND X.CATEGORY < '{1:G}00' AND Z.BOOK_STATE=3 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ',''),";
                    strQuery += string.Format(strFormat, i.ToString(), (i + 1).ToString());
                }
                strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '900' AND X.CATEGORY <= '999.9999999999' AND Z.BOOK_STATE=3 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ',''),";
                strQuery += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '999.9999999999' AND Z.BOOK_STATE=3 AND SUBSTRING(Z.REG_DATE,1,7) = @DATE) AS TEXT),' ','')";
                strQuery += " FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,7) = @DATE GROUP BY SUBSTRING(REG_DATE,1,7)";
            }
            return strQuery;
        }

        // 조회 버튼 클릭
        private void btn_stats_Click(object sender, EventArgs e)
        {
            // Rebuilding both dates from year, month and day drops the time part. A start and end
            // on the same day therefore compare as equal and pass the check below.
            DateTime sDate = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day);
            DateTime eDate = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, dateTimePicker2.Value.Day);

            if (sDate > eDate)
            {
                MessageBox.Show("조회기간 설정이 잘못되었습니다.");
                return;
            }

            // 결과Control hide
            foreach (Control cont in this.Controls)
            {
                // Only controls placed directly on the form are visited, and the type must be
                // exactly DataGridView, so a grid inside a panel is not hidden here. Each search
                // routine sets its own grid visible again.
                if (cont.GetType() == typeof(DataGridView))
                {
                    cont.Visible = false;
                }
            }

            // 상세 / 조회
            if (radio_summary.Checked == true)
            {
                // 상세 / 조회 / 총 권수
                if (combo_view.SelectedIndex != 0)
                {
                    // Any view other than index 0 goes to SearchSumNumber and skips the range
                    // limits below.
                    SearchSumNumber();
                    return;
                }

                // 상세 / 조회 / 총합
                if (combo_period.SelectedIndex == 0)  // 기간별
                {
                    // combo_index picks the breakdown: 0 gives counts by category, 1 the Book
                    // routine, and any other index the User routine. Each of them receives
                    // radio_Lent as bLent.
                    if (combo_index.SelectedIndex == 0)
                    {
                        SearchTotal(radio_Lent.Checked);
                    }
                    else if (combo_index.SelectedIndex == 1)
                    {
                        BookTotal(radio_Lent.Checked);
                    }
                    else
                    {
                        UserTotal(radio_Lent.Checked);
                    }
                    return;
                }

                // 상세 / 조회 / 월별
                if (combo_period.SelectedIndex == 1)  // 월별
                {
                    // Both ends are moved to the 1st of their month, so the limit counts whole
                    // months. January 2023 to January 2024 is allowed, since twelve months later
                    // equals the end and SearchMonth lists 13 months; January 2023 to February
                    // 2024 is refused.
                    sDate = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, 1);
                    eDate = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, 1);
                    if (sDate.AddMonths(12) < eDate)
                    {
                        MessageBox.Show("월별 통계는 최대 1년까지만 가능합니다.");
                        return;
                    }

                    if (combo_index.SelectedIndex == 0)
                    {
                        SearchMonth(radio_Lent.Checked);
                    }
                    else if (combo_index.SelectedIndex == 1)
                    {
                        BookMonth(radio_Lent.Checked);
                    }
                    else
                    {
                        UserMonth(radio_Lent.Checked);
                    }
                    return;
                }

                // 상세 / 조회 / 일별
                if ((eDate - sDate).Days > 31)
                {
                    // Any combo_period other than 0 or 1 reaches this check, using the day-level
                    // dates from the top. 1 January to 1 February is 31 days and passes, covering
                    // 32 calendar days; 1 January to 2 February is refused.
                    MessageBox.Show("일별 통계는 최대 1달까지만 가능합니다.");
                    return;
                }
                if (combo_index.SelectedIndex == 0)
                {
                    SearchDate(radio_Lent.Checked);
                }
                else if (combo_index.SelectedIndex == 1)
                {
                    BookDate(radio_Lent.Checked);
                }
                else
                {
                    UserDate(radio_Lent.Checked);
                }
            }
            else
            {
                // 상세 / 상세 / 총 권수
                SearchDetail(radio_Lent.Checked);
            }
        }

        // 총  합계
        private void SearchTotal(bool bLent)
        {
            // A failed open returns from this method, and the grids hidden by btn_stats_Click stay
            // hidden.
            if (SQLDB.DBOpen() == false) return;
            DbCommand cmd = SQLDB.GetCmd();

            // The values are set through cmd.Parameters, so AddParameter has to attach the
            // parameters to the command GetCmd returned. Dates go in as yyyy-MM-dd text and are
            // compared with the first 10 characters of REG_DATE, so both ends are inclusive:
            // 2024-01-01 to 2024-01-31 takes every January record whatever its time part.
            SQLDB.AddParameter("@SDATE", DbType.AnsiString);
            SQLDB.AddParameter("@EDATE", DbType.AnsiString);
            cmd.Parameters["@SDATE"].Value = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            cmd.Parameters["@EDATE"].Value = dateTimePicker2.Value.ToString("yyyy-MM-dd");

            DbDataReader reader;
            if (bLent == true)
            {
                string strLentSql = string.Empty;
                string strReturnSql = string.Empty;

                // Grouping by the first character of CATEGORY gives one group per hundred-range; a
                // category of '813.6', for example, falls in group '8'. State 1 feeds the loan row
                // and state 0 the return row.
                strLentSql = "SELECT SUBSTRING(B.CATEGORY,1,1), COUNT(*) FROM RENTAL_HISTORY AS A, BOOK AS B WHERE SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND A.BOOK_STATE = 1 AND B.BARCODE=A.BOOK_CODE GROUP BY SUBSTRING(B.CATEGORY,1,1)";
                strReturnSql = "SELECT SUBSTRING(B.CATEGORY,1,1), COUNT(*) FROM RENTAL_HISTORY AS A, BOOK AS B WHERE SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND A.BOOK_STATE = 0 AND B.BARCODE=A.BOOK_CODE GROUP BY SUBSTRING(B.CATEGORY,1,1)";

                // combo_lent 0 fills two rows, loans and then returns; indexes 1 and 2 fill a
                // single row 0.
                if (combo_lent.SelectedIndex == 0)
                {
                    cmd.CommandText = strLentSql;
                    reader = cmd.ExecuteReader();
                    totallist.Rows.Clear();
                    totallist.Rows.Add();
                    totallist.Rows[0].Cells[0].Value = "대출";
                    long sum = 0;
                    while (reader.Read())
                    {
                        try
                        {
                            // A digit d goes to column d + 2, so columns 2 to 11 hold groups 0 to
                            // 9; group '8' lands in column 10. A first character that does not
                            // convert to an integer, including the empty text of a null CATEGORY,
                            // throws into the catch, which writes column 12 instead.
                            int I = Convert.ToInt32(reader[0].ToString());
                            totallist.Rows[0].Cells[I + 2].Value = reader[1].ToString();
                            // The sum adds every group, including one placed in column 12, so
                            // column 1 holds the row's grand total.
                            sum += Convert.ToInt64(reader[1].ToString());
                        }
                        catch
                        {
                            totallist.Rows[0].Cells[12].Value = reader[1].ToString();
                            sum += Convert.ToInt64(reader[1].ToString());
                        }
                    }
                    totallist.Rows[0].Cells[1].Value = sum.ToString();
                    reader.Close();

                    // sum is reset so the return row gets its own total, and the first reader is
                    // already closed before cmd runs the second query with the same date
                    // parameters.
                    sum = 0;
                    cmd.CommandText = strReturnSql;
                    reader = cmd.ExecuteReader();
                    // No Rows.Clear here: the return row is added after the loan row and becomes
                    // row 1.
                    totallist.Rows.Add();
                    totallist.Rows[1].Cells[0].Value = "반납";
                    while (reader.Read())
                    {
                        try
                        {
                            int I = Convert.ToInt32(reader[0].ToString());
                            totallist.Rows[1].Cells[I + 2].Value = reader[1].ToString();
                            sum += Convert.ToInt64(reader[1].ToString());
                        }
                        catch
                        {
                            totallist.Rows[1].Cells[12].Value = reader[1].ToString();
                            sum += Convert.ToInt64(reader[1].ToString());
                        }
                    }
                    totallist.Rows[1].Cells[1].Value = sum.ToString();
                    reader.Close();
                }
                else if (combo_lent.SelectedIndex == 1)
                {
                    // Loan only: the loan row is filled the same way as above, in row 0 of a
                    // cleared grid.
                    cmd.CommandText = strLentSql;
                    reader = cmd.ExecuteReader();
                    totallist.Rows.Clear();
                    totallist.Rows.Add();
                    totallist.Rows[0].Cells[0].Value = "대출";
                    long sum = 0;
                    while (reader.Read())
                    {
                        try
                        {
                            int I = Convert.ToInt32(reader[0].ToString());
                            totallist.Rows[0].Cells[I + 2].Value = reader[1].ToString();
                            sum += Convert.ToInt64(reader[1].ToString());
                        }
                        catch
                        {
                            totallist.Rows[0].Cells[12].Value = reader[1].ToString();
                            sum += Convert.ToInt64(reader[1].ToString());
                        }
                    }
                    totallist.Rows[0].Cells[1].Value = sum.ToString();
                    reader.Close();
                }
                else
                {
                    // Return only: the state-0 counts go into row 0 under the return label.
                    cmd.CommandText = strReturnSql;
                    reader = cmd.ExecuteReader();
                    totallist.Rows.Clear();
                    totallist.Rows.Add();
                    totallist.Rows[0].Cells[0].Value = "반납";
                    long sum = 0;
                    while (reader.Read())
                    {
                        try
                        {
                            int I = Convert.ToInt32(reader[0].ToString());
                            totallist.Rows[0].Cells[I + 2].Value = reader[1].ToString();
                            sum += Convert.ToInt64(reader[1].ToString());
                        }
                        catch
                        {
                            totallist.Rows[0].Cells[12].Value = reader[1].ToString();
                            sum += Convert.ToInt64(reader[1].ToString());
                        }
                    }
                    totallist.Rows[0].Cells[1].Value = sum.ToString();
                    reader.Close();
                }
            }
            else
            {
                // Overdue mode counts BOOK_STATE 3 and does not look at combo_lent.
                cmd.CommandText = "SELECT SUBSTRING(B.CATEGORY,1,1), COUNT(*) FROM RENTAL_HISTORY AS A, BOOK AS B WHERE SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND A.BOOK_STATE = 3 AND B.BARCODE=A.BOOK_CODE GROUP BY SUBSTRING(B.CATEGORY,1,1)";
                reader = cmd.ExecuteReader();
                totallist.Rows.Clear();
                totallist.Rows.Add();
                totallist.Rows[0].Cells[0].Value = "연체";
                long sum = 0;
                while (reader.Read())
                {
                    try
                    {
                        int I = Convert.ToInt32(reader[0].ToString());
                        totallist.Rows[0].Cells[I + 2].Value = reader[1].ToString();
                        sum += Convert.ToInt64(reader[1].ToString());
                    }
                    catch
                    {
                        totallist.Rows[0].Cells[12].Value = reader[1].ToString();
                        sum += Convert.ToInt64(reader[1].ToString());
                    }
                }
                totallist.Rows[0].Cells[1].Value = sum.ToString();
                reader.Close();
            }

            // Cells that no group reached are still null. Setting them to "0" shows a zero for
            // each hundred-range with no records, and for column 12 when every CATEGORY starts
            // with a digit.
            for (int i = 0; i < totallist.Rows.Count; i++)
            {
                for (int j = 0; j < totallist.Columns.Count; j++)
                {
                    if (totallist.Rows[i].Cells[j].Value == null)
                    {
                        totallist.Rows[i].Cells[j].Value = "0";
                    }
                }
            }

            // 리스트 보임.
            totallist.Visible = true;
        }

        // 월   합계
        private void SearchMonth(bool bLent)
        {
            // strInfo is the label written to column 0 of every month row.
            string strInfo = string.Empty;

            if (bLent == true)
            {
                if (combo_lent.SelectedIndex == 0)  // 대출/반납
                {
                    strInfo = "대출/반납";
                }
                else if (combo_lent.SelectedIndex == 1)  // 대출
                {
                    strInfo = "대출";
                }
                else  // 반납
                {
                    strInfo = "반납";
                }
            }
            else  // 연체
            {
                strInfo = "연체";
            }

            if (SQLDB.DBOpen() == false) return;
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader reader;
            string sql = string.Empty;
            SQLDB.AddParameter("@DATE", DbType.AnsiString);
            // SQLDB.mode 0 takes the SQL Server text and any other value takes the SQLite text;
            // both return the same 12 columns.
            if (SQLDB.mode == 0)
            {
                sql = SearchMonthQuery();
            }
            else
            {
                sql = SearchMonthQuery_SQLite();
            }

            // sDate is the first day of the picked month, and each step adds one month to it, so
            // every month the range touches is listed. The @DATE key is formatted as yyyy-MM.
            DateTime sDate = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, 1);
            // eDate keeps its day, so the end month is always reached, because its 1st falls on or
            // before eDate. 15 January to 10 March lists January, February and March, then stops
            // because 1 April is past the end.
            DateTime eDate = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, dateTimePicker2.Value.Day);
            int i = 0;
            monthlist.Rows.Clear();
            while (sDate.AddMonths(i) <= eDate)
            {
                // @DATE gets yyyy-MM text, for example '2024-03', which is compared with
                // SUBSTRING(REG_DATE,1,7) in the query.
                cmd.Parameters["@DATE"].Value = sDate.AddMonths(i).ToString("yyyy-MM");
                // The same text is assigned on every pass; only the parameter value changes.
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();
                // The query returns at most one row, so a single Read is enough. Its result is not
                // kept, and HasRows decides below whether there are counts to copy.
                reader.Read();
                monthlist.Rows.Add();
                // Row i lines up with month offset i because the rows were cleared before the loop
                // and one row is added per month.
                monthlist.Rows[i].Cells[0].Value = strInfo;
                monthlist.Rows[i].Cells[1].Value = sDate.AddMonths(i).ToString("yyyy년 MM월");
                if (reader.HasRows == true)
                {
                    // Query field j - 2 goes to grid column j, so monthlist can have at most 14
                    // columns. Column 2 gets the total and columns 3 onward get the category
                    // ranges.
                    for (int j = 2; j < monthlist.Columns.Count; j++)
                    {
                        monthlist.Rows[i].Cells[j].Value = reader[j - 2].ToString();
                    }
                }
                else
                {
                    // A month without any history row gets "0" in every count column, even in
                    // loan/return mode, where a filled cell reads like '12/9'.
                    for (int j = 2; j < monthlist.Columns.Count; j++)
                    {
                        monthlist.Rows[i].Cells[j].Value = "0";
                    }
                }
                i++;
                // The reader is closed at the end of each pass, before the next ExecuteReader on
                // the same command.
                reader.Close();
            }
            monthlist.Visible = true;
        }

        // 일   합계
        private void SearchDate(bool bLent)
        {
            if (SQLDB.DBOpen() == false) return;
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader reader;
            string sql = string.Empty;

            // Each result row is one group of day and BOOK_STATE. Column 0 turns the state into a
            // label (0 as 반납, 1 as 대출, any other as 연체), column 1 is the yyyy-MM-dd day and column
            // 2 the day's count for that state. Columns 3 to 13 hold the same category ranges as
            // the monthly query, found by subqueries tied to A's state and day.
            sql = "SELECT (CASE A.BOOK_STATE WHEN 0 THEN '반납' WHEN 1 THEN '대출' ELSE '연체' END),";
            // The day total counts only books with DELETE_YN = 'N', while the category subqueries
            // have no such filter, so the total and the category columns can count different sets
            // of rows.
            sql += "SUBSTRING(A.REG_DATE,1,10), (SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS N WHERE X.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(X.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10) AND N.DELETE_YN='N' AND X.BOOK_CODE=N.BARCODE), ";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '000' AND X.CATEGORY < '100' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '100' AND X.CATEGORY < '200' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '200' AND X.CATEGORY < '300' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '300' AND X.CATEGORY < '400' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '400' AND X.CATEGORY < '500' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '500' AND X.CATEGORY < '600' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '600' AND X.CATEGORY < '700' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '700' AND X.CATEGORY < '800' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '800' AND X.CATEGORY < '900' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '900' AND X.CATEGORY <= '999.9999999999' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)),";
            sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS Z, BOOK AS X WHERE Z.BOOK_CODE=X.BARCODE AND X.CATEGORY >= '999.9999999999' AND Z.BOOK_STATE=A.BOOK_STATE AND SUBSTRING(Z.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10)) ";
            // Joining to BOOK with DELETE_YN = 'N' means a day appears only if it has at least one
            // record of such a book. Days without records produce no row, whereas the monthly view
            // lists zeros for them.
            sql += "FROM RENTAL_HISTORY AS A, BOOK AS N ";
            if (bLent == true)
            {
                if (combo_lent.SelectedIndex == 0)  // 대출/반납
                {
                    // With loans and returns together, each day gives up to two rows, and
                    // BOOK_STATE DESC puts the loan row (1) before the return row (0).
                    sql += "WHERE (A.BOOK_STATE=1 OR A.BOOK_STATE=0) AND SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND N.DELETE_YN='N' AND A.BOOK_CODE=N.BARCODE GROUP BY SUBSTRING(A.REG_DATE,1,10), A.BOOK_STATE ORDER BY SUBSTRING(A.REG_DATE,1,10), A.BOOK_STATE DESC";
                }
                else if (combo_lent.SelectedIndex == 1)  // 대출
                {
                    sql += "WHERE A.BOOK_STATE=1 AND SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND N.DELETE_YN='N' AND A.BOOK_CODE=N.BARCODE GROUP BY SUBSTRING(A.REG_DATE,1,10), A.BOOK_STATE ORDER BY SUBSTRING(A.REG_DATE,1,10)";
                }
                else  // 반납
                {
                    sql += "WHERE A.BOOK_STATE=0 AND SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND N.DELETE_YN='N' AND A.BOOK_CODE=N.BARCODE GROUP BY SUBSTRING(A.REG_DATE,1,10), A.BOOK_STATE ORDER BY SUBSTRING(A.REG_DATE,1,10)";
                }
            }
            else
            {
                // Overdue mode keeps state 3 only and does not look at combo_lent.
                sql += "WHERE A.BOOK_STATE=3 AND SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND N.DELETE_YN='N' AND A.BOOK_CODE=N.BARCODE GROUP BY SUBSTRING(A.REG_DATE,1,10), A.BOOK_STATE ORDER BY SUBSTRING(A.REG_DATE,1,10)";
            }
            // The parameters are bound after the text is built; they only need their values before
            // ExecuteReader. This text is sent the same way whatever SQLDB.mode is and uses no
            // casts or || joins.
            SQLDB.AddParameter("@SDATE", DbType.AnsiString);
            SQLDB.AddParameter("@EDATE", DbType.AnsiString);
            cmd.Parameters["@SDATE"].Value = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            cmd.Parameters["@EDATE"].Value = dateTimePicker2.Value.ToString("yyyy-MM-dd");
            cmd.CommandText = sql;
            reader = cmd.ExecuteReader();
            monthlist.Rows.Clear();
            int i = 0;
            while (reader.Read())
            {
                monthlist.Rows.Add();
                // Field j goes straight to column j, so monthlist can have at most the 14 fields
                // this query returns.
                for (int j = 0; j < monthlist.Columns.Count; j++)
                {
                    monthlist.Rows[i].Cells[j].Value = reader[j].ToString();
                }
                // i follows the number of rows added, because the grid was cleared before the
                // loop.
                i++;
            }
            reader.Close();

            // 리스트 보임.
            monthlist.Visible = true;
        }
    }
}
