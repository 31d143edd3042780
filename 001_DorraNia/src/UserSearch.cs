/*
 * Lets the user search the users table, check rows in a list view and hand them to whichever
 * window opened the form. Each constructor prepares the same search UI and stores at most one
 * caller. Choosing a search field either shows the keyword box or fills a second dropdown from
 * CODE_SUB. SearchUsers then builds one SQL query per field and refills the list. The load button
 * either passes each checked row to the stored caller or, in stats mode, joins their codes or
 * names into statsData. Column clicks toggle the sort order through Sorter.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using System.Data.Common;
using System.Data.SQLite;

namespace DorraNia
{
    public partial class UserSearch : Form
    {
        /// <summary>
        /// Whether every row should be checked; SwitchSelect applies it and AllSelect flips it.
        /// </summary>
        private bool bAllsel = false;
        /// <summary>
        /// Only one of these four callers is set, by the constructor that was used;
        /// btn_userload_Click checks them in this order and uses the first that is not null.
        /// </summary>
        private FormInterface2 frm;
        private Interface_Lent frm_lent;
        private Interface_Return frm_return;
        private Interface_Reserve frm_reserve;
        /// <summary>
        /// When true, checked rows are gathered into statsData and no caller is passed any rows.
        /// </summary>
        private bool bSTATS;
        /// <summary>
        /// In stats mode, 0 collects member codes (SubItems[2]) and any other value collects member
        /// names (SubItems[3]).
        /// </summary>
        private int mode;
        /// <summary>
        /// Output for stats mode, read by the caller after DialogResult becomes OK.
        /// </summary>
        public string statsData = string.Empty;

        /// <summary>
        /// Maps each position in combo_index2 to its SUB_CODE when searching by level, because the
        /// level codes need not run 0, 1, 2 in dropdown order.
        /// </summary>
        private List<int> LevelCode = new List<int>();

        public UserSearch()
        {
            // InitializeComponent must run first so the controls exist. Setting index 1 (name)
            // raises SelectedIndexChanged, which shows the keyword box. SwitchSelect does nothing
            // here because the list is still empty. The other constructors repeat these steps.
            this.InitializeComponent();
            combo_index.SelectedIndex = 1;
            bAllsel = false;
            SwitchSelect();
        }

        public UserSearch(FormInterface2 _frm)
        {
            this.InitializeComponent();
            combo_index.SelectedIndex = 1;
            bAllsel = false;
            SwitchSelect();

            this.frm = _frm;
        }

        public UserSearch(Interface_Lent _frm)
        {
            this.InitializeComponent();
            combo_index.SelectedIndex = 1;
            bAllsel = false;
            SwitchSelect();

            this.frm_lent = _frm;
        }

        public UserSearch(Interface_Return _frm)
        {
            this.InitializeComponent();
            combo_index.SelectedIndex = 1;
            bAllsel = false;
            SwitchSelect();

            this.frm_return = _frm;
        }

        public UserSearch(Interface_Reserve _frm)
        {
            this.InitializeComponent();
            combo_index.SelectedIndex = 1;
            bAllsel = false;
            SwitchSelect();

            this.frm_reserve = _frm;
        }

        public UserSearch(bool _bSTATS, int _mode)
        {
            this.InitializeComponent();
            combo_index.SelectedIndex = 1;
            bAllsel = false;
            SwitchSelect();

            this.bSTATS = _bSTATS;
            this.mode = _mode;
        }

        private void UserSearch_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the list 25 px narrower than the form and fills the height below its top edge,
            // leaving a 40 px margin. Column 0, the 20 px checkbox column, keeps its width. The
            // sequence column is set to 50 and every later column to 100.
            userlist.Width = this.Width - 25;
            userlist.Height = this.Height - userlist.Location.Y - 40;
            userlist.Columns[1].Width = 50;
            for (int i = 2; i < userlist.Columns.Count; i++)
            {
                userlist.Columns[i].Width = 100;
            }
        }

        /// <summary>
        /// Runs only when rows exist. The button label names the next action, so it reads "선택해제"
        /// while all rows are checked. Every row's check state is then set to bAllsel.
        /// </summary>
        private void SwitchSelect()
        {
            if (userlist.Items.Count > 0)
            {
                if (bAllsel)
                {
                    btn_sel.Text = "선택해제";
                }
                else
                {
                    btn_sel.Text = "전체선택";
                }

                foreach (ListViewItem item in userlist.Items)
                {
                    item.Checked = bAllsel;
                }
            }
        }

        private void combo_index_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Level (2) and state (3) are picked from code lists, so the keyword box is swapped
            // for combo_index2 at the same position. Every other field takes free text.
            if (combo_index.SelectedIndex >= 2 && combo_index.SelectedIndex <= 3)
            {
                txt_keyword.Visible = false;
                combo_index2.Visible = true;
                ChangeIndex2();
            }
            else
            {
                txt_keyword.Visible = true;
                combo_index2.Visible = false;
            }
        }

        /// <summary>
        /// Fills combo_index2 with the SUB_NAME values of code group "000" (levels) or "003"
        /// (states), ordered by SUB_CODE. Only for levels is LevelCode cleared and refilled
        /// alongside, so its entries line up with the dropdown positions.
        /// </summary>
        private void ChangeIndex2()
        {
            combo_index2.Items.Clear();
            string code = string.Empty;
            if (combo_index.SelectedIndex == 2)
            {
                code = "000";
                if (LevelCode != null)
                {
                    LevelCode.Clear();
                }
            }
            else
            {
                code = "003";
            }

            // If the database cannot be opened, combo_index2 stays empty.
            if (SQLDB.DBOpen() == false) return;
            DbCommand CMD = SQLDB.GetCmd();
            // The parameter is then read back by name from CMD, so it must be added to the command
            // that GetCmd returned.
            SQLDB.AddParameter("@CODE_NUMBER", 0);
            CMD.Parameters["@CODE_NUMBER"].Value = code;

            DbDataReader reader;
            string sql = "select SUB_NAME, SUB_CODE from CODE_SUB where CODE_NUMBER=@CODE_NUMBER order by SUB_CODE";
            CMD.CommandText = sql;
            reader = CMD.ExecuteReader();
            while (reader.Read())
            {
                combo_index2.Items.Add(reader[0].ToString());
                if (combo_index.SelectedIndex == 2)
                {
                    LevelCode.Add(Convert.ToInt32(reader[1].ToString()));
                }
            }
            reader.Close();
            // If the query returned no rows, setting index 0 on the empty dropdown throws.
            combo_index2.SelectedIndex = 0;
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            SearchUsers();
        }

        private void txt_keyword_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the keyword box searches just like the search button.
            if (e.KeyCode == Keys.Return)
            {
                SearchUsers();
            }
        }

        /// <summary>
        /// Clears the list, then builds the query. Level and state names come from CODE_SUB
        /// subqueries. Loan period and the loan and reservation limits come from USER_LEVEL by the
        /// user's level. Only rows with DELETE_YN='N' are included. Each branch adds one filter and
        /// ORDER BY USER_CODE.
        /// </summary>
        private void SearchUsers()
        {
            // The list is cleared before the database check, so a failed open leaves it empty.
            userlist.Items.Clear();

            if (SQLDB.DBOpen() == false) return;
            DbCommand CMD = SQLDB.GetCmd();

            DbDataReader reader;
            string sql = "select USER_CODE, USER_NAME, ";
            sql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,";
            sql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,";
            sql += "PHONE_NUMBER, ADDRESS, EMAIL,";
            sql += "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE,";
            sql += "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX,";
            sql += "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX,";
            sql += "REG_DATE, DISABLE_DATE from users AS A where DELETE_YN='N'";

            if (combo_index.SelectedIndex == 0)
            {
                // Member codes are matched in upper case. Single quotes are doubled so the keyword
                // stays inside the SQL literal: O'Neil becomes O''Neil.
                sql += " and A.USER_CODE LIKE '%" + txt_keyword.Text.Trim().ToUpper().Replace("'", "''") + "%' ORDER BY A.USER_CODE";
            }
            else if (combo_index.SelectedIndex == 1)
            {
                // When SQLDB.mode is 0, the literal takes the N prefix for a national-character
                // string. Otherwise a plain literal is used. The address, phone and email branches
                // below split the same way.
                if (SQLDB.mode == 0)
                {
                    sql += " and A.USER_NAME LIKE N'%" + txt_keyword.Text.Trim().Replace("'", "''") + "%' ORDER BY A.USER_CODE";
                }
                else
                {
                    sql += " and A.USER_NAME LIKE '%" + txt_keyword.Text.Trim().Replace("'", "''") + "%' ORDER BY A.USER_CODE";
                }
            }
            else if (combo_index.SelectedIndex == 2)
            {
                SQLDB.AddParameter("@PARAMETERS", 0);
                // The chosen dropdown position is turned into the real level code through
                // LevelCode. Example: if levels ran 10, 20, 30, position 1 would send "20".
                string level = LevelCode[combo_index2.SelectedIndex].ToString();
                CMD.Parameters["@PARAMETERS"].Value = level;
                sql += " and A.USER_LEVEL = @PARAMETERS ORDER BY A.USER_CODE";
            }
            else if (combo_index.SelectedIndex == 3)
            {
                SQLDB.AddParameter("@PARAMETERS", 0);
                // For state, the dropdown position itself is sent as the USER_STATE value, without
                // a LevelCode-style lookup.
                CMD.Parameters["@PARAMETERS"].Value = combo_index2.SelectedIndex.ToString();
                sql += " and A.USER_STATE = @PARAMETERS ORDER BY A.USER_CODE";
            }
            else if (combo_index.SelectedIndex == 4) // 주소
            {
                if (SQLDB.mode == 0)
                {
                    // Spaces are removed and text is upper-cased on both sides, so "seoul
                    // gangnam" matches a stored "Seoul Gangnam".
                    sql += " and REPLACE(UPPER(A.ADDRESS),' ','') LIKE N'%" + txt_keyword.Text.Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "%' ORDER BY A.USER_CODE";
                }
                else
                {
                    sql += " and REPLACE(UPPER(A.ADDRESS),' ','') LIKE '%" + txt_keyword.Text.Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "%' ORDER BY A.USER_CODE";
                }
            }
            else if (combo_index.SelectedIndex == 5) // 전화번호
            {
                if (SQLDB.mode == 0)
                {
                    // Spaces and hyphens are removed on both sides, so typing "010 1234" or
                    // "0101234" matches a stored "010-1234-5678".
                    sql += " and REPLACE(REPLACE(UPPER(A.PHONE_NUMBER),' ',''),'-','') LIKE N'%" + txt_keyword.Text.Trim().ToUpper().Replace(" ", "").Replace("-", "").Replace("'", "''") + "%' ORDER BY A.USER_CODE";
                }
                else
                {
                    sql += " and REPLACE(REPLACE(UPPER(A.PHONE_NUMBER),' ',''),'-','') LIKE '%" + txt_keyword.Text.Trim().ToUpper().Replace(" ", "").Replace("-", "").Replace("'", "''") + "%' ORDER BY A.USER_CODE";
                }
            }
            else if (combo_index.SelectedIndex == 6) // 이메일
            {
                if (SQLDB.mode == 0)
                {
                    sql += " and REPLACE(UPPER(A.EMAIL),' ','') LIKE N'%" + txt_keyword.Text.Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "%' ORDER BY A.USER_CODE";
                }
                else
                {
                    sql += " and REPLACE(UPPER(A.EMAIL),' ','') LIKE '%" + txt_keyword.Text.Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "%' ORDER BY A.USER_CODE";
                }
            }
            else
            {
                SQLDB.AddParameter("@PARAMETERS", 0);
                CMD.Parameters["@PARAMETERS"].Value = txt_keyword.Text.Trim();
                sql += " and A.USER_CODE LIKE '%@PARAMETERS%' ORDER BY A.USER_CODE";
            }

            CMD.CommandText = sql;
            reader = CMD.ExecuteReader();
            while (reader.Read())
            {
                // The row count before adding becomes the index of the new row. The sequence
                // number is 1-based, so the third row shows "3".
                int index = userlist.Items.Count;

                // The item text fills the blank checkbox column. The sub-items below must keep the
                // designer's column order (phone before address, suspension date before
                // registration date), because btn_userload_Click and callers read SubItems by
                // position.
                userlist.Items.Add("");
                userlist.Items[index].SubItems.Add((index + 1).ToString());
                userlist.Items[index].SubItems.Add(reader["USER_CODE"].ToString());
                userlist.Items[index].SubItems.Add(reader["USER_NAME"].ToString());
                userlist.Items[index].SubItems.Add(reader["ULEVEL"].ToString());
                userlist.Items[index].SubItems.Add(reader["USTATE"].ToString());
                userlist.Items[index].SubItems.Add(reader["PHONE_NUMBER"].ToString());
                userlist.Items[index].SubItems.Add(reader["ADDRESS"].ToString());
                userlist.Items[index].SubItems.Add(reader["EMAIL"].ToString());
                userlist.Items[index].SubItems.Add(reader["RENTAL_DATE"].ToString());
                userlist.Items[index].SubItems.Add(reader["RENTAL_MAX"].ToString());
                userlist.Items[index].SubItems.Add(reader["RESERVE_MAX"].ToString());
                userlist.Items[index].SubItems.Add(reader["DISABLE_DATE"].ToString());
                userlist.Items[index].SubItems.Add(reader["REG_DATE"].ToString());
            }
            reader.Close();
        }

        private void btn_sel_Click(object sender, EventArgs e)
        {
            AllSelect();
        }

        private void AllSelect()
        {
            if (bAllsel)
            {
                bAllsel = false;
                SwitchSelect();
                return;
            }
            else
            {
                bAllsel = true;
                SwitchSelect();
                return;
            }
        }

        private void btn_savefile_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rows are visited in list order, and only checked rows are used.
        /// </summary>
        private void btn_userload_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in userlist.Items)
            {
                if (item.Checked)
                {
                    if (bSTATS == false)
                    {
                        if (this.frm != null)
                        {
                            this.frm.InsertList(item);
                        }
                        else if (this.frm_lent != null)
                        {
                            this.frm_lent.InsertUserList(item);
                        }
                        else if (this.frm_return != null)
                        {
                            this.frm_return.InsertUserList(item);
                        }
                        else if (this.frm_reserve != null)
                        {
                            this.frm_reserve.InsertUserList(item);
                        }
                    }
                    else
                    {
                        if (mode == 0)
                        {
                            // Each value is followed by ';'. For codes A01 and A02 the text
                            // becomes "A01;A02;", and the trailing separator is cut below to give
                            // "A01;A02".
                            this.statsData += item.SubItems[2].Text.Trim() + ";";
                        }
                        else
                        {
                            this.statsData += item.SubItems[3].Text.Trim() + ";";
                        }
                    }
                }
            }

            if (bSTATS)
            {
                if (this.statsData.Length > 0)
                {
                    this.statsData = this.statsData.Remove(this.statsData.Length - 1, 1);
                }
                // Setting DialogResult closes the form when it was shown as a dialog. Outside
                // stats mode the form stays open after loading.
                this.DialogResult = DialogResult.OK;
            }
        }

        #region USER LIST 컨텍스트 메뉴
        private void 전체체크ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both "check all" and "uncheck all" call AllSelect, which flips the current state, so
            // each entry just toggles.
            AllSelect();
        }

        private void 전체해제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AllSelect();
        }

        private void 선택체크ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checks every highlighted row, leaving other rows as they are. With nothing
            // highlighted it does nothing.
            if (userlist.SelectedItems.Count <= 0) { return; }
            for (int i = 0; i < userlist.SelectedItems.Count; i++)
            {
                userlist.SelectedItems[i].Checked = true;
            }
        }

        private void 선택해제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (userlist.SelectedItems.Count <= 0) { return; }
            for (int i = 0; i < userlist.SelectedItems.Count; i++)
            {
                userlist.SelectedItems[i].Checked = false;
            }
        }
        #endregion

        private void userlist_Click(object sender, EventArgs e)
        {
        }

        private void userlist_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void userlist_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column 0 holds only checkboxes and is never sorted.
            if (e.Column == 0) return;
            // Any arrow left by an earlier click is removed before the new one is added, so a
            // header never shows two.
            userlist.Columns[e.Column].Text = userlist.Columns[e.Column].Text.Replace(" ▼", "");
            userlist.Columns[e.Column].Text = userlist.Columns[e.Column].Text.Replace(" ▲", "");

            // The first click on a list that starts unsorted sorts descending. Later clicks
            // alternate, and the header shows ▼ or ▲.
            if (userlist.Sorting == SortOrder.Ascending || userlist.Sorting == SortOrder.None)
            {
                userlist.ListViewItemSorter = new ListviewItemComparer(e.Column, "desc");
                userlist.Sorting = SortOrder.Descending;
                userlist.Columns[e.Column].Text = userlist.Columns[e.Column].Text + " ▼";
            }
            else
            {
                userlist.ListViewItemSorter = new ListviewItemComparer(e.Column, "asc");
                userlist.Sorting = SortOrder.Ascending;
                userlist.Columns[e.Column].Text = userlist.Columns[e.Column].Text + " ▲";
            }

            // The Sorter set here takes its order from userlist.Sorting and its column from the
            // click, and Sort() then reorders the rows with it.
            userlist.ListViewItemSorter = new Sorter();
            Sorter oSorter = (Sorter)userlist.ListViewItemSorter;
            oSorter.Order = userlist.Sorting;
            oSorter.Column = e.Column;
            userlist.Sort();
        }
    }

    /// <summary>
    /// Compares two list rows by one column. Numeric columns compare as floats and all others as
    /// strings, in the direction given by Order.
    /// </summary>
    internal class Sorter : IComparer
    {
        public SortOrder Order = SortOrder.Ascending;
        public int Column = 0;

        public int Compare(object x, object y)
        {
            // Anything that is not a ListViewItem counts as equal.
            if (!(x is ListViewItem)) return (0);
            if (!(y is ListViewItem)) return (0);

            ListViewItem itemx = (ListViewItem)x;
            ListViewItem itemy = (ListViewItem)y;

            // A column with no Tag is marked "Text" on the column itself, so later calls find the
            // tag already set. In the designer only the sequence column is tagged "Numeric".
            if (itemx.ListView.Columns[Column].Tag == null)
            {
                itemx.ListView.Columns[Column].Tag = "Text";
            }

            if (itemx.ListView.Columns[Column].Tag.ToString() == "Numeric")
            {
                string fx = itemx.SubItems[Column].Text;
                string fy = itemy.SubItems[Column].Text;

                // Empty numeric cells count as 99999, so they sort after ordinary numbers when
                // ascending and before them when descending. Text that is not a number makes
                // float.Parse throw.
                if (fx == "") fx = "99999";
                if (fy == "") fy = "99999";

                float lx = float.Parse(fx);
                float ly = float.Parse(fy);

                if (Order == SortOrder.Ascending)
                {
                    return lx.CompareTo(ly);
                }
                else
                {
                    return ly.CompareTo(lx);
                }
            }
            else
            {
                string strx = itemx.SubItems[Column].Text;
                string stry = itemy.SubItems[Column].Text;

                if (Order == SortOrder.Ascending)
                {
                    // string.CompareTo compares with the current culture's rules, not by character
                    // codes.
                    return strx.CompareTo(stry);
                }
                else
                {
                    return stry.CompareTo(strx);
                }
            }
        }
    }
}
