/*
 * Builds lending statistics from RENTAL_HISTORY for this form. BookDate fills a per-record grid
 * and UserTotal fills a per-member tally grid, while the two month builders only return SQL text
 * for a per-member monthly breakdown, one for SQL Server and one for SQLite. Every method reads
 * the same controls: the two date pickers cut to whole days, combo_lent choosing which BOOK_STATE
 * values count (3 instead when bLent is false), combo_index2 choosing code or name matching, and
 * txt_keyword holding ';'-separated search terms. The month builders set column headers and
 * visibility, and leave running the query and binding @SDATE and @EDATE to their caller.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DorraNia.STATS
{
    public partial class Lent_ReturnStats : Form
    {
        #region .. BookDate ..

        /// <summary>
        /// Lists each rental-history row in the date range into bookDatelist, ordered by REG_DATE.
        /// Each row must join to a BOOK row and a USERS row, both with DELETE_YN 'N'. With bLent
        /// true, combo_lent index 0 takes states 0 and 1, index 1 takes only 1, and any other index
        /// takes only 0. With bLent false it takes only state 3. If SQLDB.DBOpen fails, it returns
        /// before touching the grid.
        /// </summary>
        void BookDate(bool bLent)
        {
            if (!SQLDB.DBOpen()) { return; }
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader dr;

            string sql = string.Empty;
            // Rebuilding each picker value from Year, Month and Day drops the time of day, so the
            // clock part of the pickers never moves the range; both ends are inclusive.
            DateTime fm = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day);
            DateTime to = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, dateTimePicker2.Value.Day);

            // The selected fields, in order, are the first ten characters of REG_DATE, book code,
            // title, category label, state label and BOOKNUM. The reader loop below depends on
            // these positions 0 to 5.
            sql = "SELECT SUBSTRING(A.REG_DATE,1,10), A.BOOK_CODE, ";
            sql += "B.BOOKNAME,";
            // The category label comes from a correlated subquery that compares CATEGORY as text
            // against three-digit bounds, with one label for each hundred block, and gives the
            // fallback label to anything outside '000' to '999.99999999'. Because the comparison
            // is textual, a value such as '123.4' falls in the '100' block.
            sql += "(SELECT (CASE WHEN CATEGORY >= '000' AND CATEGORY < '100' THEN '총류' WHEN CATEGORY >= '100' AND CATEGORY < '200' THEN '철학' ";
            sql += "WHEN CATEGORY >= '200' AND CATEGORY < '300' THEN '종교' WHEN CATEGORY >= '300' AND CATEGORY < '400' THEN '사회과학' ";
            sql += "WHEN CATEGORY >= '400' AND CATEGORY < '500' THEN '자연과학' WHEN CATEGORY >= '500' AND CATEGORY < '600' THEN '기술과학' ";
            sql += "WHEN CATEGORY >= '600' AND CATEGORY < '700' THEN '예술' WHEN CATEGORY >= '700' AND CATEGORY < '800' THEN '언어' ";
            sql += "WHEN CATEGORY >= '800' AND CATEGORY < '900' THEN '문학' WHEN CATEGORY >= '900' AND CATEGORY <= '999.99999999' THEN '역사' ELSE '기타' END) FROM BOOK WHERE DELETE_YN='N' AND BARCODE=A.BOOK_CODE),";
            // BOOK_STATE 0 and 1 each get their own label, and every other value, including 3,
            // gets the third label.
            sql += "(CASE A.BOOK_STATE WHEN 0 THEN '반납' WHEN 1 THEN '대출' ELSE '연체' END), B.BOOKNUM ";

            // The four FROM/WHERE variants differ only in the BOOK_STATE test; the date, join and
            // deletion conditions are the same in each.
            if (bLent)
            {
                if (combo_lent.SelectedIndex == 0)
                {
                    sql += "FROM RENTAL_HISTORY AS A, BOOK AS B, USERS AS C WHERE (A.BOOK_STATE=0 OR A.BOOK_STATE=1) AND SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND B.DELETE_YN='N' AND B.BARCODE=A.BOOK_CODE AND C.DELETE_YN='N' AND A.USER_CODE=C.USER_CODE";
                }
                else if (combo_lent.SelectedIndex == 1)
                {
                    sql += "FROM RENTAL_HISTORY AS A, BOOK AS B, USERS AS C WHERE A.BOOK_STATE=1 AND SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND B.DELETE_YN='N' AND B.BARCODE=A.BOOK_CODE AND C.DELETE_YN='N' AND A.USER_CODE=C.USER_CODE";
                }
                else
                {
                    sql += "FROM RENTAL_HISTORY AS A, BOOK AS B, USERS AS C WHERE A.BOOK_STATE=0 AND SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND B.DELETE_YN='N' AND B.BARCODE=A.BOOK_CODE AND C.DELETE_YN='N' AND A.USER_CODE=C.USER_CODE";
                }
            }
            else
            {
                sql += "FROM RENTAL_HISTORY AS A, BOOK AS B, USERS AS C WHERE A.BOOK_STATE=3 AND SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND B.DELETE_YN='N' AND B.BARCODE=A.BOOK_CODE AND C.DELETE_YN='N' AND A.USER_CODE=C.USER_CODE";
            }

            // The keyword text is split on ';', and each trimmed piece becomes one OR term inside
            // a single AND ( ... ) group. In code mode (combo_index2 index 0), a term must equal
            // the book code after both sides are uppercased and have their spaces removed.
            // Otherwise it is a substring LIKE on the title with spaces removed, and SQLDB.mode 0
            // adds the N prefix. Doubling single quotes keeps the term inside its literal. For
            // example, "ab c;d" in code mode yields ='ABC' OR ='D'.
            if (txt_keyword.Text.Trim() != "")
            {
                string[] k = txt_keyword.Text.Split(';');

                for (int i = 0; i < k.Length; i++)
                {
                    // An empty piece, as after a trailing ';', still adds a term: ='' in code
                    // mode, or LIKE '%%' in title mode, which matches every title.
                    if (i == 0) { sql += " AND ("; }
                    else { sql += "OR"; }

                    if (combo_index2.SelectedIndex == 0) { sql += " REPLACE(UPPER(A.BOOK_CODE),' ','')='" + k[i].Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "'"; }
                    else if (SQLDB.mode == 0) { sql += " REPLACE(B.BOOKNAME,' ','') like N'%" + k[i].Trim().Replace(" ", "").Replace("'", "''") + "%'"; }
                    else { sql += " REPLACE(B.BOOKNAME,' ','') like '%" + k[i].Trim().Replace(" ", "").Replace("'", "''") + "%'"; }
                }

                sql += ")";
            }

            sql += "  ORDER BY A.REG_DATE";

            // Both parameters are then looked up on cmd.Parameters by the same names. The
            // yyyy-MM-dd strings are compared as text with the first ten characters of REG_DATE,
            // so the range orders correctly only while REG_DATE begins in that same format.
            SQLDB.AddParameter("@SDATE", 0);
            SQLDB.AddParameter("@EDATE", 0);

            cmd.Parameters["@SDATE"].Value = fm.ToString("yyyy-MM-dd");
            cmd.Parameters["@EDATE"].Value = to.ToString("yyyy-MM-dd");

            cmd.CommandText = sql;
            dr = cmd.ExecuteReader();

            // The grid is cleared first, so the counter row always equals the index of the row
            // just appended.
            bookDatelist.Rows.Clear();

            int row = 0;

            while (dr.Read())
            {
                bookDatelist.Rows.Add();
                // Column 0 holds the 1-based sequence number rather than a database value.
                bookDatelist.Rows[row].Cells[0].Value = (row + 1).ToString();
                // Grid column j otherwise shows reader field j-1, so columns 1, 2, 4 and 5 get
                // date, code, category and state. Column 3 joins the title and BOOKNUM with ". "
                // when BOOKNUM is not blank: title "Atlas" with BOOKNUM "2" shows "Atlas. 2", and
                // a blank BOOKNUM shows "Atlas".
                for (int j = 1; j < bookDatelist.Columns.Count; j++)
                {
                    if (j == 3)
                    {
                        bookDatelist.Rows[row].Cells[j].Value = dr[5].ToString().Trim() == "" ? dr[2].ToString() : dr[2].ToString() + ". " + dr[5].ToString();
                    }
                    else
                    {
                        bookDatelist.Rows[row].Cells[j].Value = dr[j - 1].ToString();
                    }
                }

                row++;
            }

            dr.Close();

            bookDatelist.Visible = true;
        }
        #endregion

        #region .. UserTotal ..

        /// <summary>
        /// Tallies records per member in two passes. The first pass lists non-deleted members that
        /// match the keyword, with both count cells preset to "0". The second pass runs one grouped
        /// count per USER_CODE and BOOK_STATE and writes each count into that member's row. Headers
        /// and visibility follow combo_lent as in BookDate, and t_state holds the matching state
        /// list as text for an IN clause.
        /// </summary>
        void UserTotal(bool bLent)
        {
            if (!SQLDB.DBOpen()) { return; }
            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader dr;

            string sql = string.Empty;
            DateTime fm = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day);
            DateTime to = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, dateTimePicker2.Value.Day);

            string t_state = string.Empty;

            if (bLent)
            {
                if (combo_lent.SelectedIndex == 0)
                {
                    userTotallist.Columns[3].HeaderText = "대출";
                    userTotallist.Columns[4].HeaderText = "반납";
                    userTotallist.Columns[3].Visible = true;
                    userTotallist.Columns[4].Visible = true;

                    t_state = "0,1";
                }
                else if (combo_lent.SelectedIndex == 1)
                {
                    userTotallist.Columns[3].HeaderText = "대출";
                    userTotallist.Columns[4].HeaderText = "반납";
                    userTotallist.Columns[3].Visible = true;
                    userTotallist.Columns[4].Visible = false;

                    t_state = "1";
                }
                else
                {
                    userTotallist.Columns[3].HeaderText = "대출";
                    userTotallist.Columns[4].HeaderText = "반납";
                    userTotallist.Columns[3].Visible = false;
                    userTotallist.Columns[4].Visible = true;

                    t_state = "0";
                }
            }
            else
            {
                // In overdue mode, column 3 is relabelled and reused for state 3 counts, and
                // column 4 is hidden.
                userTotallist.Columns[3].HeaderText = "연체";
                userTotallist.Columns[3].Visible = true;
                userTotallist.Columns[4].Visible = false;

                t_state = "3";
            }

            // The member level name is looked up in CODE_SUB under CODE_NUMBER '000', matched on
            // the member's USER_LEVEL.
            sql = "SELECT A.USER_CODE, A.USER_NAME,(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) FROM USERS AS A WHERE A.DELETE_YN='N'";

            if (txt_keyword.Text.Trim() != "")
            {
                string[] k = txt_keyword.Text.Split(';');

                for (int i = 0; i < k.Length; i++)
                {
                    if (i == 0) { sql += " AND ("; }
                    else { sql += "OR"; }

                    // In code mode, the term is trimmed and uppercased but keeps its inner spaces,
                    // while the column has spaces removed but is not uppercased. This differs from
                    // the book-code match in BookDate.
                    if (combo_index2.SelectedIndex == 0) { sql += " REPLACE(A.USER_CODE,' ','')='" + k[i].Trim().ToUpper().Replace("'","''") + "'"; }
                    else if (SQLDB.mode == 0) { sql += " REPLACE(A.USER_NAME,' ','') like N'%" + k[i].Trim().Replace(" ", "").Replace("'", "''") + "%'"; }
                    else { sql += " REPLACE(A.USER_NAME,' ','') like '%" + k[i].Trim().Replace(" ", "").Replace("'", "''") + "%'"; }
                }

                sql += ")";
            }

            sql += "  ORDER BY A.USER_CODE";

            userTotallist.Rows.Clear();
            
            int row = 0;

            // u_list mirrors the grid row for row: entry i is the code shown in row i, which lets
            // IndexOf below return a row index. With duplicate codes, IndexOf finds the first one.
            List<string> u_list = new List<string>();

            cmd.CommandText = sql;
            dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                userTotallist.Rows.Add();
                userTotallist.Rows[row].Cells[0].Value = dr[0].ToString();
                userTotallist.Rows[row].Cells[1].Value = dr[1].ToString();
                userTotallist.Rows[row].Cells[2].Value = dr[2].ToString();
                userTotallist.Rows[row].Cells[3].Value = "0";
                userTotallist.Rows[row].Cells[4].Value = "0";

                u_list.Add(dr[0].ToString());

                row++;
            }
            dr.Close();

            // With no matching members, the method returns with the grid left empty and skips the
            // column sizing and the Visible change.
            if (u_list.Count <= 0) { return; }

            // The date bounds and state list are inserted with string.Format; {0:G} on a string
            // inserts it unchanged. These counts read RENTAL_HISTORY alone, without the BOOK and
            // USERS deletion checks that BookDate applies, so totals can differ from the rows
            // BookDate lists.
            sql = "SELECT COUNT(*), USER_CODE, BOOK_STATE FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,10) >= '{0:G}' AND SUBSTRING(REG_DATE,1,10) <= '{1:G}' AND BOOK_STATE IN ({2:G}) GROUP BY USER_CODE, BOOK_STATE";

            // When a keyword is set, counting is limited to the listed codes, compared after
            // uppercasing and removing spaces on both sides. Without a keyword, every member's
            // groups come back, and codes not in u_list are skipped below.
            if (txt_keyword.Text.Trim() != "")
            {
                string l = string.Empty;
                l = "REPLACE(UPPER(USER_CODE),' ','') IN (";

                for (int i = 0; i < u_list.Count; i++)
                {
                    l += "'" + u_list[i].ToUpper().Replace(" ", "").Replace("'", "''") + "'";
                    if (i != u_list.Count - 1) { l += ","; }
                }

                l += ") ";

                sql = "SELECT COUNT(*), USER_CODE, BOOK_STATE FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,10) >= '{0:G}' AND SUBSTRING(REG_DATE,1,10) <= '{1:G}' AND BOOK_STATE IN ({2:G}) AND " + l + "GROUP BY USER_CODE, BOOK_STATE";
            }

            cmd.CommandText = string.Format(sql, fm.ToString("yyyy-MM-dd"), to.ToString("yyyy-MM-dd"), t_state);
            dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                // Matching uses the raw USER_CODE text, so a grouped code that differs from the
                // listed code only in case or spacing gives -1 and is dropped.
                int id = u_list.IndexOf(dr[1].ToString());

                if (id >= 0)
                {
                    // State 1 goes to column 3, state 0 to column 4, and state 3 to column 3,
                    // which overdue mode has relabelled. For example, a member with two state-1
                    // rows and one state-0 row in range, under combo_lent index 0, shows 2 and 1.
                    if (dr[2].ToString() == "1")
                    {
                        userTotallist.Rows[id].Cells[3].Value = dr[0].ToString();
                    }
                    else if (dr[2].ToString() == "0")
                    {
                        userTotallist.Rows[id].Cells[4].Value = dr[0].ToString();
                    }
                    else if (dr[2].ToString() == "3")
                    {
                        userTotallist.Rows[id].Cells[3].Value = dr[0].ToString();
                    }
                }
            }
            dr.Close();

            // Column sizes are adjusted only after all counts are written.
            ChageListColumnSize();

            userTotallist.Visible = true;
        }
        #endregion

        #region .. UserMonthQuery ..

        /// <summary>
        /// Returns SQL Server text with one row per non-deleted member: code, name and level, then
        /// range totals for the chosen states, then one column per month. AddMonth's return value
        /// sets how many month columns are produced. Headers and visibility of columns 3 and 4 are
        /// set here as in UserTotal, although the query itself is not run.
        /// </summary>
        string UserMonthQuery(bool bLent)
        {
            int month_count = AddMonth(userMonthlist, "User");
            string sql = string.Empty;
            DateTime fm = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day);
            DateTime to = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, dateTimePicker2.Value.Day);

            sql = "SELECT USER_CODE, USER_NAME,(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL),";

            if (bLent)
            {
                if (combo_lent.SelectedIndex == 0)
                {
                    userMonthlist.Columns[3].HeaderText = "대출";
                    userMonthlist.Columns[4].HeaderText = "반납";
                    userMonthlist.Columns[3].Visible = true;
                    userMonthlist.Columns[4].Visible = true;

                    // These totals compare the first seven characters of REG_DATE, the year and
                    // month, with @SDATE and @EDATE, so the caller must bind year-month values for
                    // them. Only books with DELETE_YN 'N' are counted.
                    sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";
                    sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z  WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";

                    for (int i = 0; i < month_count; i++)
                    {
                        // Month i is fm moved forward i months and reduced to year-month, so the
                        // day of fm never matters. A start in month 11 with i equal to 2 gives
                        // month 1 of the next year.
                        string mon = fm.AddMonths(i).ToString("yyyy-MM");

                        // CONVERT(CHAR, ...) gives fixed-width padded text, and REPLACE strips the
                        // padding. Each cell therefore reads like "3/1", with the state-1 count
                        // before the slash and the state-0 count after it.
                        sql += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE)),' ','') + '/' +";
                        sql += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE)),' ','') ";
                        // Commas go only between month columns. The last expression ends with a
                        // space, which the FROM text needs because it has no leading space.
                        if (i < month_count - 1) { sql += ","; }
                    }
                }
                else if (combo_lent.SelectedIndex == 1)
                {
                    userMonthlist.Columns[3].HeaderText = "대출";
                    userMonthlist.Columns[4].HeaderText = "반납";
                    userMonthlist.Columns[3].Visible = true;
                    userMonthlist.Columns[4].Visible = false;

                    // Only state 1 is counted here, so each month column holds a single number
                    // rather than a pair.
                    sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";

                    for (int i = 0; i < month_count; i++)
                    {
                        string mon = fm.AddMonths(i).ToString("yyyy-MM");

                        sql += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE)),' ','') ";
                        if (i < month_count - 1) { sql += ","; }
                    }
                }
                else
                {
                    userMonthlist.Columns[3].HeaderText = "대출";
                    userMonthlist.Columns[4].HeaderText = "반납";
                    userMonthlist.Columns[3].Visible = false;
                    userMonthlist.Columns[4].Visible = true;

                    // Only state 0 is counted here, while column 3 stays hidden and column 4 is
                    // shown.
                    sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";

                    for (int i = 0; i < month_count; i++)
                    {
                        string mon = fm.AddMonths(i).ToString("yyyy-MM");

                        sql += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE)),' ','') ";
                        if (i < month_count - 1) { sql += ","; }
                    }
                }
            }
            else
            {
                userMonthlist.Columns[3].HeaderText = "연체";
                userMonthlist.Columns[3].Visible = true;
                userMonthlist.Columns[4].Visible = false;

                // Overdue mode counts state 3 in both the range total and each month column, and
                // puts the total in relabelled column 3.
                sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=3 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";

                for (int i = 0; i < month_count; i++)
                {
                    string mon = fm.AddMonths(i).ToString("yyyy-MM");

                    sql += "REPLACE(CONVERT(CHAR,(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=3 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE)),' ','') ";
                    if (i < month_count - 1) { sql += ","; }
                }
            }

            // Deletion filtering applies to USERS here, and each count subquery separately
            // requires a non-deleted BOOK.
            sql += "FROM USERS AS A WHERE DELETE_YN='N'";

            if (txt_keyword.Text.Trim() != "")
            {
                string[] k = txt_keyword.Text.Split(';');

                for (int i = 0; i < k.Length; i++)
                {
                    if (i == 0) { sql += " AND ("; }
                    else { sql += "OR"; }

                    // The keyword terms follow the same rules as in BookDate, matched on the
                    // member code or the member name instead of book fields.
                    if (combo_index2.SelectedIndex == 0) { sql += " REPLACE(UPPER(USER_CODE),' ','')='" + k[i].Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "'"; }
                    else if (SQLDB.mode == 0) { sql += " REPLACE(USER_NAME,' ','') like N'%" + k[i].Trim().Replace(" ", "").Replace("'", "''") + "%'"; }
                    else { sql += " REPLACE(USER_NAME,' ','') like '%" + k[i].Trim().Replace(" ", "").Replace("'", "''") + "%'"; }
                }

                sql += ")";
            }

            sql += "  ORDER BY USER_CODE";
            return sql;
        }
        #endregion

        #region .. UserMonthQuery_SQLite ..

        string UserMonthQuery_SQLite(bool bLent)
        {
            int month_count = AddMonth(userMonthlist, "User");
            string sql = string.Empty;
            DateTime fm = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day);
            DateTime to = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, dateTimePicker2.Value.Day);

            sql = "SELECT USER_CODE, USER_NAME,(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL),";

            if (bLent)
            {
                if (combo_lent.SelectedIndex == 0)
                {
                    userMonthlist.Columns[3].HeaderText = "대출";
                    userMonthlist.Columns[4].HeaderText = "반납";
                    userMonthlist.Columns[3].Visible = true;
                    userMonthlist.Columns[4].Visible = true;

                    sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";
                    sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z  WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";

                    for (int i = 0; i < month_count; i++)
                    {
                        string mon = fm.AddMonths(i).ToString("yyyy-MM");

                        // CAST to TEXT adds no padding, so REPLACE removes nothing here. The
                        // result still reads like "3/1", with state 1 before the slash and state 0
                        // after it.
                        sql += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE) AS TEXT),' ','') || '/' ||";
                        sql += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE) AS TEXT),' ','') ";
                        if (i < month_count - 1) { sql += ","; }
                    }
                }
                else if (combo_lent.SelectedIndex == 1)
                {
                    userMonthlist.Columns[3].HeaderText = "대출";
                    userMonthlist.Columns[4].HeaderText = "반납";
                    userMonthlist.Columns[3].Visible = true;
                    userMonthlist.Columns[4].Visible = false;

                    sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";

                    for (int i = 0; i < month_count; i++)
                    {
                        string mon = fm.AddMonths(i).ToString("yyyy-MM");

                        // A single count per month for state 1, separated by commas only between
                        // months, as in the SQL Server builder.
                        sql += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=1 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE) AS TEXT),' ','') ";
                        if (i < month_count - 1) { sql += ","; }
                    }
                }
                else
                {
                    userMonthlist.Columns[3].HeaderText = "대출";
                    userMonthlist.Columns[4].HeaderText = "반납";
                    userMonthlist.Columns[3].Visible = false;
                    userMonthlist.Columns[4].Visible = true;

                    sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";

                    for (int i = 0; i < month_count; i++)
                    {
                        string mon = fm.AddMonths(i).ToString("yyyy-MM");

                        sql += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=0 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE) AS TEXT),' ','') ";
                        if (i < month_count - 1) { sql += ","; }
                    }
                }
            }
            else
            {
                userMonthlist.Columns[3].HeaderText = "연체";
                userMonthlist.Columns[3].Visible = true;
                userMonthlist.Columns[4].Visible = false;

                sql += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND BOOK_STATE=3 AND SUBSTRING(X.REG_DATE,1,7) >= @SDATE AND SUBSTRING(X.REG_DATE,1,7) <= @EDATE AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE),";

                for (int i = 0; i < month_count; i++)
                {
                    string mon = fm.AddMonths(i).ToString("yyyy-MM");

                    // The overdue month columns count state 3, ending with a trailing space before
                    // the FROM text.
                    sql += "REPLACE(CAST((SELECT COUNT(*) FROM RENTAL_HISTORY AS X, BOOK AS Z WHERE X.USER_CODE=A.USER_CODE AND X.BOOK_STATE=3 AND SUBSTRING(X.REG_DATE,1,7)='" + mon + "' AND Z.DELETE_YN='N' AND X.BOOK_CODE=Z.BARCODE) AS TEXT),' ','') ";
                    if (i < month_count - 1) { sql += ","; }
                }
            }

            sql += "FROM USERS AS A WHERE DELETE_YN='N'";

            if (txt_keyword.Text.Trim() != "")
            {
                string[] k = txt_keyword.Text.Split(';');

                for (int i = 0; i < k.Length; i++)
                {
                    if (i == 0) { sql += " AND ("; }
                    else { sql += "OR"; }

                    // The keyword block is the same as the SQL Server builder's, including the N
                    // prefix chosen by SQLDB.mode.
                    if (combo_index2.SelectedIndex == 0) { sql += " REPLACE(UPPER(USER_CODE),' ','')='" + k[i].Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "'"; }
                    else if (SQLDB.mode == 0) { sql += " REPLACE(USER_NAME,' ','') like N'%" + k[i].Trim().Replace(" ", "").Replace("'", "''") + "%'"; }
                    else { sql += " REPLACE(USER_NAME,' ','') like '%" + k[i].Trim().Replace(" ", "").Replace("'", "''") + "%'"; }
                }

                sql += ")";
            }

            sql += "  ORDER BY USER_CODE";
            return sql;
        }
        #endregion

    }
}
