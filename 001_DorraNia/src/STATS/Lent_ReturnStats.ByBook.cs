/*
 * Builds per-book lending statistics for the Lent_ReturnStats form, either as totals over a date
 * range in bookTotallist or broken down by month in bookMonthlist. BookTotal and BookMonth each
 * run two queries on one command. The first lists the non-deleted books matching the keyword box
 * and adds a zeroed grid row for each. The second groups RENTAL_HISTORY counts by book code and
 * state, and each count is matched back to its row through a list of barcodes kept in row order.
 * The bLent flag and combo_lent choose which BOOK_STATE values are counted and which of grid
 * columns 3 and 4 are shown, while the two SearchBookMonthQuery builders return one query that
 * computes similar figures with correlated subqueries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DorraNia.STATS
{
    public partial class Lent_ReturnStats : Form
    {
        /// <summary>
        /// Fills bookTotallist with one row per matching book and its counts for the picked day
        /// range. When bLent is true, combo_lent chooses the lending states to count; when it is
        /// false, state 3 is counted under the 연체 header. Grid columns are fixed: 0 barcode, 1
        /// title, 2 category label, and 3 and 4 the two count columns.
        /// </summary>
        void BookTotal(bool bLent)
        {
            // If the connection cannot be opened, nothing is cleared or shown, so the grid keeps
            // whatever it held before.
            if (!SQLDB.DBOpen()) return;

            // The same command object serves both queries below; the first reader is closed before
            // the second ExecuteReader runs.
            System.Data.Common.DbCommand dbc = SQLDB.GetCmd();
            System.Data.Common.DbDataReader dbr;

            string strSQL = string.Empty;

            // Only year, month and day are copied from the pickers, which drops the time part so
            // the later yyyy-MM-dd text is the calendar day alone.
            DateTime dt1 = new DateTime(this.dateTimePicker1.Value.Year, this.dateTimePicker1.Value.Month, this.dateTimePicker1.Value.Day);
            DateTime dt2 = new DateTime(this.dateTimePicker2.Value.Year, this.dateTimePicker2.Value.Month, this.dateTimePicker2.Value.Day);

            string strCode = string.Empty;
            // strCode becomes the list inside BOOK_STATE IN (...): "0,1" for 전체, "1" for 대출, "0"
            // for 반납 and "3" for the overdue view. Column 3 or 4 is hidden when its state is not
            // queried.
            if (bLent)
            {
                if (this.combo_lent.SelectedIndex == 0) //전체
                {
                    this.bookTotallist.Columns[3].HeaderText = "대출";
                    this.bookTotallist.Columns[4].HeaderText = "반납";
                    this.bookTotallist.Columns[3].Visible = true;
                    this.bookTotallist.Columns[4].Visible = true;
                    strCode = string.Format("{0},{1}", "0", "1");
                }
                else if (this.combo_lent.SelectedIndex == 1) //대출
                {
                    this.bookTotallist.Columns[3].HeaderText = "대출";
                    this.bookTotallist.Columns[4].HeaderText = "반납";
                    this.bookTotallist.Columns[3].Visible = true;
                    this.bookTotallist.Columns[4].Visible = false;
                    strCode = string.Format("{0}", "1");
                }
                else //반납
                {
                    this.bookTotallist.Columns[3].HeaderText = "대출";
                    this.bookTotallist.Columns[4].HeaderText = "반납";
                    this.bookTotallist.Columns[3].Visible = false;
                    this.bookTotallist.Columns[4].Visible = true;
                    strCode = string.Format("{0}", "0");
                }
            }
            else
            {
                // In the overdue view column 3 is relabelled and reused for state 3 counts, and
                // column 4 is hidden.
                this.bookTotallist.Columns[3].HeaderText = "연체";
                this.bookTotallist.Columns[3].Visible = true;
                this.bookTotallist.Columns[4].Visible = false;
                strCode = string.Format("{0}", "3");
            }

            // GetCategory needs only the first character of CATEGORY to pick a class label.
            strSQL = "SELECT BARCODE, BOOKNAME, BOOKNUM, SUBSTRING(CATEGORY,1,1) FROM BOOK WHERE DELETE_YN='N'";

            string strOrder = string.Empty;
            // A blank keyword adds no filter, so every non-deleted book is listed.
            if (this.txt_keyword.Text.Trim() != "")
            {
                // Quotes are doubled before splitting so that an apostrophe stays inside the SQL
                // literal. Each ';' separates an alternative term, and the terms are joined with
                // OR.
                string[] strV = this.txt_keyword.Text.Replace("'", "''").Split(new char[] { ';' });
                for (int i = 0; i < strV.Length; i++)
                {
                    // Example: with combo_index2 at 0, the keyword "ab 1;C2" gives " AND (
                    // REPLACE(UPPER(BARCODE),' ','')='AB1'OR REPLACE(UPPER(BARCODE),'
                    // ','')='C2')", which matches barcodes exactly while ignoring case and spaces.
                    if (i == 0)
                        strOrder += " AND (";
                    else
                        strOrder += "OR";

                    if (this.combo_index2.SelectedIndex == 0)
                        strOrder += string.Format(" REPLACE(UPPER(BARCODE),' ','')='{0}'", strV[i].Trim().ToUpper().Replace(" ", ""));
                    else
                    {
                        // Any other combo_index2 choice matches titles by substring, with spaces
                        // removed from both sides. On MSSQL the N prefix makes the pattern a
                        // Unicode literal, so non-ASCII text in the keyword is kept.
                        if (SQLDB.mode == 0) //MSSQL
                            strOrder += string.Format(" REPLACE(BOOKNAME,' ','') like N'%{0}%'", strV[i].Trim().Replace(" ", ""));
                        else
                            strOrder += string.Format(" REPLACE(BOOKNAME,' ','') like '%{0}%'", strV[i].Trim().Replace(" ", ""));
                    }
                }
                strOrder += ")";
            }

            strSQL += strOrder;
            strSQL += " ORDER BY BARCODE";
            dbc.CommandText = strSQL;
            dbr = dbc.ExecuteReader();

            // Rows are rebuilt from scratch, so row i always lines up with strBOOKID[i]; the
            // second query relies on this to find its row.
            this.bookTotallist.Rows.Clear();
            int iIndex = 0;
            List<string> strBOOKID = new List<string>();
            while (dbr.Read())
            {
                this.bookTotallist.Rows.Add();
                this.bookTotallist.Rows[iIndex].Cells[0].Value = dbr[0].ToString(); //BARCODE
                // A non-blank BOOKNUM is appended after ". ", so title "Title" with BOOKNUM "2"
                // shows as "Title. 2".
                string strBook = dbr[2].ToString().Trim() == "" ? dbr[1].ToString() : dbr[1].ToString() + ". " + dbr[2].ToString();
                this.bookTotallist.Rows[iIndex].Cells[1].Value = strBook; //BOOKNAME
                this.bookTotallist.Rows[iIndex].Cells[2].Value = GetCategory(dbr[3].ToString()); //CATEGORY
                // Counts start at "0", so a book with no history in the range shows zero rather
                // than an empty cell.
                this.bookTotallist.Rows[iIndex].Cells[3].Value = "0";
                this.bookTotallist.Rows[iIndex].Cells[4].Value = "0";
                strBOOKID.Add(dbr[0].ToString()); //BARCODE
                iIndex++;
            }
            dbr.Close();

            // When no book matches, the grid stays empty and is neither resized nor made visible
            // here.
            if (strBOOKID.Count <= 0) return;

            // The first ten characters of REG_DATE are compared as text with yyyy-MM-dd strings,
            // so both end days are included when REG_DATE starts in that layout. The {n:G}
            // specifiers have no effect on the string arguments. Grouping gives one row per book
            // and state.
            strSQL = "SELECT COUNT(*), BOOK_CODE, BOOK_STATE FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,10) >= '{0:G}' AND SUBSTRING(REG_DATE,1,10) <= '{1:G}' AND BOOK_STATE IN ({2:G}) GROUP BY BOOK_CODE, BOOK_STATE";
            // Without a keyword, the history query is not limited to the listed books. Counts for
            // books that are not in the grid are dropped later, when IndexOf returns -1.
            if (this.txt_keyword.Text.Trim() != "")
            {
                string strBookCode = string.Empty;
                strBookCode = "REPLACE(UPPER(BOOK_CODE),' ','') IN (";
                for (int i = 0; i < strBOOKID.Count; i++)
                {
                    // Each barcode is uppercased and stripped of spaces to fit the
                    // REPLACE(UPPER(BOOK_CODE)) expression it is compared with, and its quotes are
                    // doubled.
                    strBookCode += "'" + strBOOKID[i].ToUpper().Replace(" ", "").Replace("'", "''") + "'";
                    if (i != strBOOKID.Count - 1)
                        strBookCode += ",";
                }
                strBookCode += ") ";

                strSQL = "SELECT COUNT(*), BOOK_CODE, BOOK_STATE FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,10) >= '{0:G}' AND SUBSTRING(REG_DATE,1,10) <= '{1:G}' AND BOOK_STATE IN ({2:G}) AND " + strBookCode + "GROUP BY BOOK_CODE, BOOK_STATE";
            }
            dbc.CommandText = string.Format(strSQL, dt1.ToString("yyyy-MM-dd"), dt2.ToString("yyyy-MM-dd"), strCode);
            dbr = dbc.ExecuteReader();
            while (dbr.Read())
            {
                // The BOOK_CODE from the history row is looked up by exact string match in the
                // barcode list, which gives the grid row index.
                int idx = strBOOKID.IndexOf((dbr[1].ToString())); 
                if (idx >= 0)
                {
                    // State 1 fills column 3 and state 0 fills column 4. State 3 also goes to
                    // column 3 because the overdue view reuses that column. Since only the states
                    // in strCode can arrive, states 1 and 3 never both reach the same column.
                    if (dbr[2].ToString() == "1")
                        this.bookTotallist.Rows[idx].Cells[3].Value = dbr[0].ToString();
                    else if (dbr[2].ToString() == "0")
                        this.bookTotallist.Rows[idx].Cells[4].Value = dbr[0].ToString();
                    else if (dbr[2].ToString() == "3")
                        this.bookTotallist.Rows[idx].Cells[3].Value = dbr[0].ToString();
                }
            }
            dbr.Close();

            // Column widths are adjusted only after all counts are written, and then the grid is
            // shown.
            ChageListColumnSize();
            this.bookTotallist.Visible = true;
        }

        /// <summary>
        /// Maps a single character, the first digit of a category code, to one of ten class labels
        /// for "0" to "9". Any other input, including an empty string, falls to default and returns
        /// 기타.
        /// </summary>
        private string GetCategory(string code)
        {
            string category = string.Empty;
            switch (code)
            {
                case "0":
                    category = "총류"; break;
                case "1":
                    category = "철학"; break;
                case "2":
                    category = "종교"; break;
                case "3":
                    category = "사회과학"; break;
                case "4":
                    category = "자연과학"; break;
                case "5":
                    category = "기술과학"; break;
                case "6":
                    category = "예술"; break;
                case "7":
                    category = "언어"; break;
                case "8":
                    category = "문학"; break;
                case "9":
                    category = "역사"; break;
                default:
                    category = "기타"; break;
            }

            return category;
        }

        private string SearchBookMonthQuery(bool bLent)
        {
            // iMonth is the number of month columns generated below, starting from the month of
            // dateTimePicker1.
            int iMonth = AddMonth(this.bookMonthlist, "Book");

            string strSQL = string.Empty;
            DateTime dt1 = new DateTime(this.dateTimePicker1.Value.Year, this.dateTimePicker1.Value.Month, this.dateTimePicker1.Value.Day);
            DateTime dt2 = new DateTime(this.dateTimePicker2.Value.Year, this.dateTimePicker2.Value.Month, this.dateTimePicker2.Value.Day);

            strSQL = "SELECT BARCODE, BOOKNAME, ";
            // Category codes are compared as text in hundreds, so '813' is >= '800' and < '900'
            // and gives 문학. Any value no earlier branch catches, including the 900s, ends in ELSE
            // and yields 역사.
            strSQL += "(CASE WHEN CATEGORY >= '000' AND CATEGORY < '100' THEN '총류' WHEN CATEGORY >= '100' AND CATEGORY < '200' THEN '철학' ";
            strSQL += "WHEN CATEGORY >= '200' AND CATEGORY < '300' THEN '종교' WHEN CATEGORY >= '300' AND CATEGORY < '400' THEN '사회과학' ";
            strSQL += "WHEN CATEGORY >= '400' AND CATEGORY < '500' THEN '자연과학' WHEN CATEGORY >= '500' AND CATEGORY < '600' THEN '기술과학' ";
            strSQL += "WHEN CATEGORY >= '600' AND CATEGORY < '700' THEN '예술' WHEN CATEGORY >= '700' AND CATEGORY < '800' THEN '언어' ";
            strSQL += "WHEN CATEGORY >= '800' AND CATEGORY < '900' THEN '문학' ELSE '역사' END),";
            if (bLent)
            {
                if (this.combo_lent.SelectedIndex == 0) //전체
                {
                    this.bookMonthlist.Columns[3].HeaderText = "대출";
                    this.bookMonthlist.Columns[4].HeaderText = "반납";
                    this.bookMonthlist.Columns[3].Visible = true;
                    this.bookMonthlist.Columns[4].Visible = true;
                    // BARCODE inside each subquery refers to the outer BOOK row, which makes it a
                    // correlated count per book. The join requires B.DELETE_YN='N', so history
                    // from deleted users is left out.
                    strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                    strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                    // AddMonths clamps to the last day when the start day does not exist in a
                    // later month, so the month is still right; only the yyyy-MM text is used.
                    for (int i = 0; i < iMonth; i++)
                    {
                        string strDate = dt1.AddMonths(i).ToString("yyyy-MM");
                        // In 전체 mode each month column is "lent/returned" text, such as "2/1".
                        // CONVERT(CHAR, ...) pads the number with trailing spaces, and REPLACE
                        // strips them before the '+' concatenation.
                        strSQL += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE)),' ','') + '/' +";
                        strSQL += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE)),' ','') ";
                        // Commas go only between month columns, because ",BOOKNUM" below supplies
                        // the separator after the last one.
                        if (i < iMonth - 1)
                            strSQL += ",";
                    }
                }
                else if (this.combo_lent.SelectedIndex == 1) //대출
                {
                    this.bookMonthlist.Columns[3].HeaderText = "대출";
                    this.bookMonthlist.Columns[4].HeaderText = "반납";
                    this.bookMonthlist.Columns[3].Visible = true;
                    this.bookMonthlist.Columns[4].Visible = false;
                    // The 대출 and 반납 branches each emit one total and one plain count per month,
                    // for state 1 or state 0 respectively.
                    strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                    for (int i = 0; i < iMonth; i++)
                    {
                        string strDate = dt1.AddMonths(i).ToString("yyyy-MM");
                        strSQL += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE)),' ','') ";
                        if (i < iMonth - 1)
                            strSQL += ",";
                    }
                }
                else //반납
                {
                    this.bookMonthlist.Columns[3].HeaderText = "대출";
                    this.bookMonthlist.Columns[4].HeaderText = "반납";
                    this.bookMonthlist.Columns[3].Visible = false;
                    this.bookMonthlist.Columns[4].Visible = true;
                    strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                    for (int i = 0; i < iMonth; i++)
                    {
                        string strDate = dt1.AddMonths(i).ToString("yyyy-MM");
                        strSQL += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE)),' ','') ";
                        if (i < iMonth - 1)
                            strSQL += ",";
                    }
                }
            }
            else
            {
                this.bookMonthlist.Columns[3].HeaderText = "연체";
                this.bookMonthlist.Columns[3].Visible = true;
                this.bookMonthlist.Columns[4].Visible = false;
                // The overdue branch counts state 3 rows, both for the range total and for each
                // month.
                strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=3 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                for (int i = 0; i < iMonth; i++)
                {
                    string strDate = dt1.AddMonths(i).ToString("yyyy-MM");
                    strSQL += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=3 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE)),' ','') ";
                    if (i < iMonth - 1)
                        strSQL += ",";
                }
            }
            // BOOKNUM comes after every month column, at index 3 + number of totals + iMonth. For
            // example, 전체 mode with three months puts it at 3 + 2 + 3 = 8.
            strSQL += ",BOOKNUM FROM BOOK WHERE DELETE_YN='N'";

            // The keyword filter is built the same way as in BookTotal: ';'-separated terms joined
            // with OR, using either an exact barcode match or a title substring depending on
            // combo_index2.
            string strOrder = string.Empty;
            if (this.txt_keyword.Text.Trim() != "")
            {
                string[] strV = this.txt_keyword.Text.Replace("'", "''").Split(new char[] { ';' });
                for (int i = 0; i < strV.Length; i++)
                {
                    if (i == 0)
                        strOrder += " AND (";
                    else
                        strOrder += "OR";

                    if (this.combo_index2.SelectedIndex == 0)
                        strOrder += string.Format(" REPLACE(UPPER(BARCODE),' ','')='{0}'", strV[i].Trim().ToUpper().Replace(" ", ""));
                    else
                    {
                        if (SQLDB.mode == 0) //MSSQL
                            strOrder += string.Format(" REPLACE(BOOKNAME,' ','') like N'%{0}%'", strV[i].Trim().Replace(" ", ""));
                        else
                            strOrder += string.Format(" REPLACE(BOOKNAME,' ','') like '%{0}%'", strV[i].Trim().Replace(" ", ""));
                    }
                }
                strOrder += ")";
            }
            strSQL += strOrder;
            strSQL += " ORDER BY BARCODE";

            return strSQL;
        }

        /// <summary>
        /// Builds the same query and column layout as SearchBookMonthQuery for SQLite. Counts
        /// become text with CAST(... AS TEXT) and are joined with || instead of CONVERT and +.
        /// </summary>
        private string SearchBookMonthQuery_SQLite(bool bLent)
        {
            int iMonth = AddMonth(this.bookMonthlist, "Book");
            string strSQL = string.Empty;
            DateTime dt1 = new DateTime(this.dateTimePicker1.Value.Year, this.dateTimePicker1.Value.Month, this.dateTimePicker1.Value.Day);
            DateTime dt2 = new DateTime(this.dateTimePicker2.Value.Year, this.dateTimePicker2.Value.Month, this.dateTimePicker2.Value.Day);

            strSQL = "SELECT BARCODE, BOOKNAME, ";
            strSQL += "(CASE WHEN CATEGORY >= '000' AND CATEGORY < '100' THEN '총류' WHEN CATEGORY >= '100' AND CATEGORY < '200' THEN '철학' ";
            strSQL += "WHEN CATEGORY >= '200' AND CATEGORY < '300' THEN '종교' WHEN CATEGORY >= '300' AND CATEGORY < '400' THEN '사회과학' ";
            strSQL += "WHEN CATEGORY >= '400' AND CATEGORY < '500' THEN '자연과학' WHEN CATEGORY >= '500' AND CATEGORY < '600' THEN '기술과학' ";
            strSQL += "WHEN CATEGORY >= '600' AND CATEGORY < '700' THEN '예술' WHEN CATEGORY >= '700' AND CATEGORY < '800' THEN '언어' ";
            strSQL += "WHEN CATEGORY >= '800' AND CATEGORY < '900' THEN '문학' ELSE '역사' END),";
            if (bLent)
            {
                if (this.combo_lent.SelectedIndex == 0) //전체
                {
                    this.bookMonthlist.Columns[3].HeaderText = "대출";
                    this.bookMonthlist.Columns[4].HeaderText = "반납";
                    this.bookMonthlist.Columns[3].Visible = true;
                    this.bookMonthlist.Columns[4].Visible = true;
                    strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                    strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                    for (int i = 0; i < iMonth; i++)
                    {
                        string strDate = dt1.AddMonths(i).ToString("yyyy-MM");
                        // In 전체 mode the month value is "lent/returned" text built with ||; counts
                        // 4 and 0 give "4/0".
                        strSQL += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE) AS TEXT),' ','') || '/' ||";
                        strSQL += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE) AS TEXT),' ','') ";
                        if (i < iMonth - 1)
                            strSQL += ",";
                    }
                }
                else if (this.combo_lent.SelectedIndex == 1) //대출
                {
                    this.bookMonthlist.Columns[3].HeaderText = "대출";
                    this.bookMonthlist.Columns[4].HeaderText = "반납";
                    this.bookMonthlist.Columns[3].Visible = true;
                    this.bookMonthlist.Columns[4].Visible = false;
                    strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                    for (int i = 0; i < iMonth; i++)
                    {
                        string strDate = dt1.AddMonths(i).ToString("yyyy-MM");
                        strSQL += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE) AS TEXT),' ','') ";
                        if (i < iMonth - 1)
                            strSQL += ",";
                    }
                }
                else //반납
                {
                    this.bookMonthlist.Columns[3].HeaderText = "대출";
                    this.bookMonthlist.Columns[4].HeaderText = "반납";
                    this.bookMonthlist.Columns[3].Visible = false;
                    this.bookMonthlist.Columns[4].Visible = true;
                    strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                    for (int i = 0; i < iMonth; i++)
                    {
                        string strDate = dt1.AddMonths(i).ToString("yyyy-MM");
                        strSQL += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE) AS TEXT),' ','') ";
                        if (i < iMonth - 1)
                            strSQL += ",";
                    }
                }
            }
            else
            {
                this.bookMonthlist.Columns[3].HeaderText = "연체";
                this.bookMonthlist.Columns[3].Visible = true;
                this.bookMonthlist.Columns[4].Visible = false;
                strSQL += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=3 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
                for (int i = 0; i < iMonth; i++)
                {
                    string strDate = dt1.AddMonths(i).ToString("yyyy-MM");
                    strSQL += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, USERS AS B WHERE X.BOOK_CODE=BARCODE AND BOOK_STATE=3 AND SUBSTRING(X.REG_DATE,1,7)='" + strDate + "' AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE) AS TEXT),' ','') ";
                    if (i < iMonth - 1)
                        strSQL += ",";
                }
            }
            // As in the MSSQL builder, BOOKNUM follows the last month column.
            strSQL += ",BOOKNUM FROM BOOK WHERE DELETE_YN='N'";

            string strOrder = string.Empty;
            if (this.txt_keyword.Text.Trim() != "")
            {
                string[] strV = this.txt_keyword.Text.Replace("'", "''").Split(new char[] { ';' });
                for (int i = 0; i < strV.Length; i++)
                {
                    if (i == 0)
                        strOrder += " AND (";
                    else
                        strOrder += "OR";

                    if (this.combo_index2.SelectedIndex == 0)
                        strOrder += string.Format(" REPLACE(UPPER(BARCODE),' ','')='{0}'", strV[i].Trim().ToUpper().Replace(" ", ""));
                    else
                    {
                        // The mode check still applies in this builder, so the N prefix is added
                        // whenever SQLDB.mode is 0.
                        if (SQLDB.mode == 0) //MSSQL
                            strOrder += string.Format(" REPLACE(BOOKNAME,' ','') like N'%{0}%'", strV[i].Trim().Replace(" ", ""));
                        else
                            strOrder += string.Format(" REPLACE(BOOKNAME,' ','') like '%{0}%'", strV[i].Trim().Replace(" ", ""));
                    }
                }
                strOrder += ")";
            }
            strSQL += strOrder;
            strSQL += " ORDER BY BARCODE";

            return strSQL;
        }

        /// <summary>
        /// Fills bookMonthlist with one row per matching book. Range totals go in columns 3 and 4
        /// and one value per month goes in each column from 5 onward, computed from a grouped
        /// history query rather than the string builders above. Month cells hold "lent/returned"
        /// text in 전체 mode and a single count otherwise.
        /// </summary>
        void BookMonth(bool bLent)
        {
            if (!SQLDB.DBOpen()) return;

            System.Data.Common.DbCommand dbc = SQLDB.GetCmd();
            System.Data.Common.DbDataReader dbr;

            string strSQL = string.Empty;

            // AddMonth runs before any row is added, so the initialisation loop further down
            // covers every column bookMonthlist has after this call.
            int iMonth = AddMonth(this.bookMonthlist, "Book");

            string strCode = string.Empty;
            DateTime dt1 = new DateTime(this.dateTimePicker1.Value.Year, this.dateTimePicker1.Value.Month, this.dateTimePicker1.Value.Day);
            DateTime dt2 = new DateTime(this.dateTimePicker2.Value.Year, this.dateTimePicker2.Value.Month, this.dateTimePicker2.Value.Day);
            if (bLent)
            {
                if (this.combo_lent.SelectedIndex == 0) //전체
                {
                    this.bookMonthlist.Columns[3].HeaderText = "대출";
                    this.bookMonthlist.Columns[4].HeaderText = "반납";
                    this.bookMonthlist.Columns[3].Visible = true;
                    this.bookMonthlist.Columns[4].Visible = true;
                    strCode = string.Format("{0},{1}", "0", "1");
                }
                else if (this.combo_lent.SelectedIndex == 1) //대출
                {
                    this.bookMonthlist.Columns[3].HeaderText = "대출";
                    this.bookMonthlist.Columns[4].HeaderText = "반납";
                    this.bookMonthlist.Columns[3].Visible = true;
                    this.bookMonthlist.Columns[4].Visible = false;
                    strCode = string.Format("{0}", "1");
                }
                else //반납
                {
                    this.bookMonthlist.Columns[3].HeaderText = "대출";
                    this.bookMonthlist.Columns[4].HeaderText = "반납";
                    this.bookMonthlist.Columns[3].Visible = false;
                    this.bookMonthlist.Columns[4].Visible = true;
                    strCode = string.Format("{0}", "0");
                }
            }
            else
            {
                this.bookMonthlist.Columns[3].HeaderText = "연체";
                this.bookMonthlist.Columns[3].Visible = true;
                this.bookMonthlist.Columns[4].Visible = false;
                strCode = string.Format("{0}", "3");
            }

            // The book listing and keyword filter are the same as in BookTotal, and rows are again
            // kept in barcode order and mirrored in strBOOKID.
            strSQL = "SELECT BARCODE, BOOKNAME, BOOKNUM, SUBSTRING(CATEGORY,1,1) FROM BOOK WHERE DELETE_YN='N'";

            string strOrder = string.Empty;
            if (this.txt_keyword.Text.Trim() != "")
            {
                string[] strV = this.txt_keyword.Text.Replace("'", "''").Split(new char[] { ';' });
                for (int i = 0; i < strV.Length; i++)
                {
                    if (i == 0)
                        strOrder += " AND (";
                    else
                        strOrder += "OR";

                    if (this.combo_index2.SelectedIndex == 0)
                        strOrder += string.Format(" REPLACE(UPPER(BARCODE),' ','')='{0}'", strV[i].Trim().ToUpper().Replace(" ", ""));
                    else
                    {
                        if (SQLDB.mode == 0) //MSSQL
                            strOrder += string.Format(" REPLACE(BOOKNAME,' ','') like N'%{0}%'", strV[i].Trim().Replace(" ", ""));
                        else
                            strOrder += string.Format(" REPLACE(BOOKNAME,' ','') like '%{0}%'", strV[i].Trim().Replace(" ", ""));
                    }
                }
                strOrder += ")";
            }

            strSQL += strOrder;
            strSQL += " ORDER BY BARCODE";
            dbc.CommandText = strSQL;
            dbr = dbc.ExecuteReader();

            this.bookMonthlist.Rows.Clear();
            int iIndex = 0;
            List<string> strBOOKID = new List<string>();
            while (dbr.Read())
            {
                this.bookMonthlist.Rows.Add();
                this.bookMonthlist.Rows[iIndex].Cells[0].Value = dbr[0].ToString();
                strBOOKID.Add(dbr[0].ToString());
                string strBook = dbr[2].ToString().Trim() == "" ? dbr[1].ToString() : dbr[1].ToString() + ". " + dbr[2].ToString();
                this.bookMonthlist.Rows[iIndex].Cells[1].Value = strBook; //BOOKNAME
                this.bookMonthlist.Rows[iIndex].Cells[2].Value = GetCategory(dbr[3].ToString()); //CATEGORY
                this.bookMonthlist.Rows[iIndex].Cells[3].Value = "0";
                this.bookMonthlist.Rows[iIndex].Cells[4].Value = "0";
                // Every column from index 5 on is treated as a month cell and preset to "0/0" in
                // 전체 mode or "0" otherwise. The update loop calls Value.ToString() on these cells,
                // which throws on an empty cell.
                for (int j = 5; j < this.bookMonthlist.Columns.Count; j++)
                {
                    if (bLent)
                    {
                        if (this.combo_lent.SelectedIndex == 0) //전체
                            this.bookMonthlist.Rows[iIndex].Cells[j].Value = "0/0";
                        else
                            this.bookMonthlist.Rows[iIndex].Cells[j].Value = "0";
                    }
                    else
                        this.bookMonthlist.Rows[iIndex].Cells[j].Value = "0";
                }
                iIndex++;
            }
            dbr.Close();

            // Unlike BookTotal, an empty result still makes the empty grid visible before
            // returning.
            if (strBOOKID.Count <= 0)
            {
                this.bookMonthlist.Visible = true;
                return;
            }

            // Months are compared as the first seven characters of REG_DATE against yyyy-MM text,
            // so the day parts of the pickers are ignored. A range from mid-month to early in a
            // later month counts both months in full.
            strSQL = "SELECT BOOK_CODE, BOOK_STATE, SUBSTRING(REG_DATE,1,7), COUNT(*) FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,7) >= '{0:G}' AND SUBSTRING(REG_DATE,1,7) <= '{1:G}' AND BOOK_STATE IN ({2:G}) ";
            if (this.txt_keyword.Text.Trim() != "")
            {
                string strBookCode = string.Empty;
                strBookCode = "REPLACE(UPPER(BOOK_CODE),' ','') IN (";
                for (int i = 0; i < strBOOKID.Count; i++)
                {
                    // Each listed barcode has its quotes doubled before it goes into the IN list.
                    strBookCode += "'" + strBOOKID[i].Replace("'", "''") + "'";
                    if (i != strBOOKID.Count - 1)
                        strBookCode += ",";
                }
                strBookCode += ") ";

                strSQL += "AND " + strBookCode;
            }
            // Format fills in the month bounds and the state list before GROUP BY is appended, so
            // the grouping text is not passed through string.Format.
            strSQL = string.Format(strSQL, dt1.ToString("yyyy-MM"), dt2.ToString("yyyy-MM"), strCode);
            // Each result row is one book, state and month, with its count in reader column 3. The
            // ordering does not change the totals, because every row is added in.
            strSQL += "GROUP BY BOOK_CODE, BOOK_STATE, SUBSTRING(REG_DATE,1,7) ORDER BY BOOK_CODE, SUBSTRING(REG_DATE,1,7)";
            dbc.CommandText = strSQL;
            dbr = dbc.ExecuteReader();

            while (dbr.Read())
            {
                // idx is the grid row for this BOOK_CODE; history for a book that is not listed
                // gives -1 and is skipped.
                int idx = strBOOKID.IndexOf((dbr[0].ToString())); //BOOK_CODE
                // The state is parsed to int before the idx check, so a non-numeric BOOK_STATE
                // throws even for a row that would be skipped.
                int stat = Convert.ToInt32(dbr[1].ToString()); //BOOK_STATE
                if (idx > -1)
                {
                    // The month text from the reader is used as a column name, so bookMonthlist
                    // must have a column named in that exact yyyy-MM form for every month the
                    // query can return.
                    int index = this.bookMonthlist.Columns[dbr[2].ToString()].Index; //REG_DATE
                    if (bLent)
                    {
                        if (this.combo_lent.SelectedIndex == 0) //전체
                        {
                            // In 전체 mode the cell holds "lent/returned"; split[0] is the lent part
                            // and split[1] the returned part.
                            string[] split = this.bookMonthlist.Rows[idx].Cells[index].Value.ToString().Split(new char[] { '/' });
                            if (stat == 1)
                            {
                                int k = Convert.ToInt32(this.bookMonthlist.Rows[idx].Cells[3].Value.ToString());
                                this.bookMonthlist.Rows[idx].Cells[3].Value = k + Convert.ToInt32(dbr[3].ToString());
                                k = Convert.ToInt32(split[0]);
                                // Example: a state 1 row with count 3 turns a cell "0/2" into
                                // "3/2" and adds 3 to the column 3 total.
                                this.bookMonthlist.Rows[idx].Cells[index].Value = ((k + Convert.ToInt32(dbr[3].ToString())).ToString()) + "/" + split[1].ToString();
                            }
                            else if (stat == 0)
                            {
                                int k = Convert.ToInt32(this.bookMonthlist.Rows[idx].Cells[4].Value.ToString());
                                this.bookMonthlist.Rows[idx].Cells[4].Value = k + Convert.ToInt32(dbr[3].ToString());
                                k = Convert.ToInt32(split[1]);
                                // A state 0 row changes only the right-hand number and the column
                                // 4 total, so "3/2" plus a count of 1 becomes "3/3".
                                this.bookMonthlist.Rows[idx].Cells[index].Value = split[0] + "/" + ((k + Convert.ToInt32(dbr[3].ToString())).ToString());
                            }
                        }
                        else if (this.combo_lent.SelectedIndex == 1) //대출
                        {
                            if (stat == 1)
                            {
                                int k = Convert.ToInt32(this.bookMonthlist.Rows[idx].Cells[3].Value.ToString());
                                this.bookMonthlist.Rows[idx].Cells[3].Value = k + Convert.ToInt32(dbr[3].ToString());
                                // In the single-state modes the month cell and the total are read
                                // back as text and overwritten with an int sum, so afterwards the
                                // cell holds a number rather than a string.
                                k = Convert.ToInt32(this.bookMonthlist.Rows[idx].Cells[index].Value.ToString()) + Convert.ToInt32(dbr[3].ToString());
                                this.bookMonthlist.Rows[idx].Cells[index].Value = k;
                            }
                        }
                        else //반납
                        {
                            if (stat == 0)
                            {
                                int k = Convert.ToInt32(this.bookMonthlist.Rows[idx].Cells[4].Value.ToString());
                                this.bookMonthlist.Rows[idx].Cells[4].Value = k + Convert.ToInt32(dbr[3].ToString());
                                k = Convert.ToInt32(this.bookMonthlist.Rows[idx].Cells[index].Value.ToString()) + Convert.ToInt32(dbr[3].ToString());
                                this.bookMonthlist.Rows[idx].Cells[index].Value = k;
                            }
                        }
                    }
                    else
                    {
                        // The overdue view handles only state 3, the one state strCode lets
                        // through, and adds its count to column 3 and to the month cell.
                        if (stat == 3)
                        {
                            int k = Convert.ToInt32(this.bookMonthlist.Rows[idx].Cells[3].Value.ToString());
                            this.bookMonthlist.Rows[idx].Cells[3].Value = k + Convert.ToInt32(dbr[3].ToString());
                            k = Convert.ToInt32(this.bookMonthlist.Rows[idx].Cells[index].Value.ToString()) + Convert.ToInt32(dbr[3].ToString());
                            this.bookMonthlist.Rows[idx].Cells[index].Value = k;
                        }
                    }
                }
            }
            dbr.Close();

            // Column sizing runs after all month cells are filled, and then the grid is shown.
            ChageListColumnSize();
            this.bookMonthlist.Visible = true;
        }
    }
}
