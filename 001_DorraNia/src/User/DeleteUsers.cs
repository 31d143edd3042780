/*
 * Lists members whose delete_yn flag is 'Y', with counts of their rental history, and lets the
 * operator remove each one for good or restore it, row by row or in bulk for checked rows.
 * InitList fills deleteGrid, and cell clicks and the batch buttons call DeleteUserCode or
 * ReUseUserCode, which run SQL on the command from SQLDB.GetCmd. Single-row actions reload the
 * list themselves. Batch actions pass bBatch=true, so errors stay silent and the grid reloads once
 * after the loop. The check cell (column 1) is the selection state that every batch and menu
 * handler reads or writes.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace DorraNia.User
{
    public partial class DeleteUsers : Form
    {
        /// <summary>
        /// Tracks the all-select toggle driven by btn_AllSel; the context menu items change the
        /// header and button text but do not touch this flag.
        /// </summary>
        private bool bAllsel = false;
        public DeleteUsers()
        {
            InitializeComponent();

            // The list is loaded during construction, so rows, or the empty-list message box,
            // appear before the form is shown.
            InitList();
        }

        void InitList()
        {
            // Rows are cleared before the DB check, so a failed open leaves an empty grid rather
            // than stale rows.
            deleteGrid.Rows.Clear();

            if (!SQLDB.DBOpen())
            {
                return;
            }


            System.Data.Common.DbCommand cmd = SQLDB.GetCmd();

            // Each subquery counts rental_history rows for this user code with book_state 1, 0 or
            // 3 (aliases LENT, RETURNBOOK, DELAYBOOK), limited to reg_date up to the member's
            // mod_date, so activity recorded later is not counted.
            string sQuery = "select a.user_code, a.user_name, a.mod_date, " +
                      "(select count(*) from rental_history where user_code=a.user_code and book_state=1 and reg_date <= a.mod_date) as LENT," +
                      "(select count(*) from rental_history where user_code=a.user_code and book_state=0 and reg_date <= a.mod_date) as RETURNBOOK," +
                      "(select count(*) from rental_history where user_code=a.user_code and book_state=3 and reg_date <= a.mod_date) as DELAYBOOK";

            // Only rows flagged delete_yn='Y' are listed, oldest mod_date first.
            sQuery += " from users as A where delete_yn='Y' order by a.mod_date";

            cmd.CommandText = sQuery;
            System.Data.Common.DbDataReader dr = cmd.ExecuteReader();


            // cnt is both the number of rows read and the index of the row just added; this holds
            // because Rows.Clear emptied the grid and AllowUserToAddRows is false, so no
            // placeholder row exists.
            int cnt = 0;

            while (dr.Read())
            {
                deleteGrid.Rows.Add();

                // Cell layout is fixed by index: 0 number (1-based, first row shows "1"), 1 check,
                // 2 user_code, 3 user_name, 4 mod_date text, 5 to 7 the three counts; other
                // handlers read these indexes, so the designer column order must stay the same.
                deleteGrid.Rows[cnt].Cells[0].Value = (cnt + 1).ToString();
                deleteGrid.Rows[cnt].Cells[1].Value = false;
                deleteGrid.Rows[cnt].Cells[2].Value = dr[0].ToString();
                deleteGrid.Rows[cnt].Cells[3].Value = dr[1].ToString();
                deleteGrid.Rows[cnt].Cells[4].Value = dr[2].ToString();
                deleteGrid.Rows[cnt].Cells[5].Value = dr[3].ToString();
                deleteGrid.Rows[cnt].Cells[6].Value = dr[4].ToString();
                deleteGrid.Rows[cnt].Cells[7].Value = dr[5].ToString();

                // Button captions for columns 8 and 9, whose indexes deleteGrid_CellClick
                // dispatches on.
                deleteGrid.Rows[cnt].Cells[8].Value = "기록삭제";
                deleteGrid.Rows[cnt].Cells[9].Value = "삭제취소";

                cnt++;

            }
            dr.Close();

            // An empty result is only reported; the grid simply stays empty.
            if (cnt <= 0)
            {
                MessageBox.Show("조회된 삭제 회원이 없습니다.");
            }

        }

        private void DeleteUsers_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }

        private void deleteGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for header clicks, which have no row to act on.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The grid is ReadOnly, so the checkbox does not change by itself; it is flipped here
            // by hand.
            if (e.ColumnIndex == 1)
            {
                if (Convert.ToBoolean(deleteGrid.Rows[e.RowIndex].Cells[1].Value))
                {
                    deleteGrid.Rows[e.RowIndex].Cells[1].Value = false;
                }
                else
                {
                    deleteGrid.Rows[e.RowIndex].Cells[1].Value = true;
                }
            }
            else if (e.ColumnIndex == 8)
            {
                if (MessageBox.Show("해당 회원번호 기록을 삭제하시겠습니까?\r\n※삭제한 회원번호 정보는 복구할 수 없습니다.", "회원번호 삭제", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Counts are parsed back from the text InitList wrote, e.g. cells "0", "2",
                    // "0" give LENT=0, RETURN=2, DELAY=0.
                    int LENT = Convert.ToInt32(deleteGrid.Rows[e.RowIndex].Cells[5].Value.ToString());
                    int RETURN = Convert.ToInt32(deleteGrid.Rows[e.RowIndex].Cells[6].Value.ToString());
                    int DELAY = Convert.ToInt32(deleteGrid.Rows[e.RowIndex].Cells[7].Value.ToString());

                    // Any positive count, like RETURN=2 above, means history exists and a second
                    // confirmation is asked; answering No abandons the deletion.
                    if (!(LENT <= 0 && RETURN <= 0 && DELAY <= 0))
                    {
                        if (MessageBox.Show("사용이력이 있는 회원번호입니다.\r\n삭제하시겠습니까?\r\n"+
                                            "※해당 회원번호로 기록된 이용내역은 모두 삭제됩니다.", "회원번호 삭제", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // The cell-4 mod_date text becomes the cutoff for detaching history;
                    // bBatch=false makes DeleteUserCode show errors and reload the grid.
                    DeleteUserCode(deleteGrid.Rows[e.RowIndex].Cells[2].Value.ToString(), deleteGrid.Rows[e.RowIndex].Cells[4].Value.ToString(), false);
                }

            }
            else if (e.ColumnIndex == 9)
            {
                if (MessageBox.Show("해당 회원번호의 삭제를 취소하시겠습니까?", "회원복구", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ReUseUserCode(deleteGrid.Rows[e.RowIndex].Cells[2].Value.ToString(), false);
                }
            }

        }

        /// <summary>
        /// Binds a named value to the command; parameters stay on the command until
        /// Parameters.Clear is called, so later statements can reuse them.
        /// </summary>
        void AddParam(System.Data.Common.DbCommand cmd, string name, object value)
        {
            System.Data.Common.DbParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value;
            cmd.Parameters.Add(param);
        }

        void DeleteUserCode(string USER_CODE, string MOD_DATE, bool bBatch)
        {
            if (!SQLDB.DBOpen())
            {
                return;
            }

            // Commas are stripped from the date text before it is bound as @MOD_DATE.
            MOD_DATE = MOD_DATE.Replace(",", "");

            System.Data.Common.DbCommand cmd = SQLDB.GetCmd();

            // The user row goes first; delete_yn='Y' in the WHERE keeps an active member with the
            // same code from being removed. If this fails, the method returns before
            // rental_history is touched.
            string sQuery = "delete from users where delete_yn='Y' and user_code=@USER_CODE";
            cmd.CommandText = sQuery;
            // Clears parameters left on the command returned by GetCmd, so only this call's values
            // are bound.
            cmd.Parameters.Clear();
            AddParam(cmd, "@USER_CODE", USER_CODE);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (System.Data.Common.DbException dbErr)
            {
                if (!bBatch)
                {
                    MessageBox.Show(dbErr.Message);
                }
                return;
            }

            // @USER_CODE is still bound from the delete, so only @MOD_DATE is added; history rows
            // up to the cutoff get an empty user_code instead of being deleted.
            sQuery = "update rental_history set user_code='' where user_code=@USER_CODE and reg_date <= @MOD_DATE";
            cmd.CommandText = sQuery;
            AddParam(cmd, "@MOD_DATE", MOD_DATE);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (System.Data.Common.DbException dbErr)
            {
                if (!bBatch)
                {
                    MessageBox.Show(dbErr.Message);
                }
                return;
            }


            // Batch callers reload once after their loop, since InitList clears the rows they are
            // iterating.
            if (!bBatch)
            {
                InitList();
            }
        }

        void ReUseUserCode(string USER_CODE, bool bBatch)
        {
            if (!SQLDB.DBOpen())
            {
                return;
            }

            System.Data.Common.DbCommand cmd = SQLDB.GetCmd();

            // 해당번호가 이용(대출)중인 회원 번호인지 검색
            string sQuery = "select count(*) from users where user_code=@USER_CODE and delete_yn='N'";
            cmd.CommandText = sQuery;
            cmd.Parameters.Clear();
            AddParam(cmd, "@USER_CODE", USER_CODE);
            // A nonzero count means an active member already holds this code; restoring would
            // leave two active rows with the same user_code, so the method stops.
            System.Data.Common.DbDataReader dr = cmd.ExecuteReader();
            dr.Read();
            int nCount = Convert.ToInt32(dr[0].ToString());
            dr.Close();

            if(nCount > 0)
            {
                if (!bBatch)
                {
                    MessageBox.Show("이미 해당번호를 다른 회원이 사용중입니다.");
                }
                return;
            }

            // 사용가능한 회원번호로 업데이트(사용중으로 변경)
            sQuery = "update users set delete_yn='N' where user_code=@USER_CODE and delete_yn='Y'";
            // Reuses @USER_CODE bound for the check query; delete_yn='Y' limits the update to the
            // flagged row.
            cmd.CommandText = sQuery;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (System.Data.Common.DbException dbErr)
            {
                if (!bBatch)
                {
                    MessageBox.Show(dbErr.Message);
                }
                return;
            }

            // Batch callers skip this reload and refresh once at the end.
            if (!bBatch)
            {
                InitList();
            }
        }


        /// <summary>
        /// Flips bAllsel and writes the new value into every check cell; the header glyph and
        /// button caption follow the new state.
        /// </summary>
        private void btn_AllSel_Click(object sender, EventArgs e)
        {
            if (bAllsel)
            {
                bAllsel = false;
                deleteGrid.Columns[1].HeaderText = "□";
                btn_AllSel.Text = "전체체크";
            }
            else
            {
                bAllsel = true;
                deleteGrid.Columns[1].HeaderText = "▣";
                btn_AllSel.Text = "전체해제";
            }

            foreach (DataGridViewRow row in deleteGrid.Rows)
            {
                row.Cells[1].Value = bAllsel;
            }
        }

        private void btn_batchDelete_Click(object sender, EventArgs e)
        {
            // Checked rows are counted first only to reject an empty selection before the progress
            // dialog appears.
            int cnt = 0;
            foreach (DataGridViewRow row in deleteGrid.Rows)
            {
                if(Convert.ToBoolean(row.Cells[1].Value))
                {
                    cnt++;
                }
            }

            if(cnt <=0)
            {
                MessageBox.Show("선택된 회원이 없습니다.");
                return;
            }

            MessageDlg msgForm = new MessageDlg("삭제중...");
            // Centers the progress dialog over this form: with X=100, Width=950 and a 300-wide
            // dialog, xpos = 100 + 475 - 150 = 425.
            int xpos = this.Location.X + this.Width / 2 - msgForm.Width / 2;
            int ypos = this.Location.Y + this.Height / 2 - msgForm.Height / 2;
            msgForm.Location = new Point(xpos, ypos);
            msgForm.Show();



            // bBatch=true suppresses per-row message boxes and reloads; a row whose delete fails
            // is passed over silently and shows up again after InitList.
            foreach (DataGridViewRow row in deleteGrid.Rows)
            {
                if (Convert.ToBoolean(row.Cells[1].Value))
                {
                    DeleteUserCode(row.Cells[2].Value.ToString(), row.Cells[4].Value.ToString(), true);
                }
            }

            msgForm.Close();

            // One reload after all rows renumbers the grid and resets every check cell to false.
            InitList();
            MessageBox.Show("완료되었습니다.");
        }

        private void btn_BatchReUse_Click(object sender, EventArgs e)
        {
            int cnt = 0;
            foreach (DataGridViewRow row in deleteGrid.Rows)
            {
                if (Convert.ToBoolean(row.Cells[1].Value))
                {
                    cnt++;
                }
            }

            if (cnt <= 0)
            {
                MessageBox.Show("선택된 회원이 없습니다.");
                return;
            }

            MessageDlg msgForm = new MessageDlg("복구중...");
            int xpos = this.Location.X + this.Width / 2 - msgForm.Width / 2;
            int ypos = this.Location.Y + this.Height / 2 - msgForm.Height / 2;
            msgForm.Location = new Point(xpos, ypos);
            msgForm.Show();

            foreach (DataGridViewRow row in deleteGrid.Rows)
            {
                if (Convert.ToBoolean(row.Cells[1].Value))
                {
                    // A code held by an active member is passed over without notice in batch mode
                    // and stays in the refreshed list.
                    ReUseUserCode(row.Cells[2].Value.ToString(), true);
                }
            }

            msgForm.Close();

            InitList();
            MessageBox.Show("완료되었습니다.");
        }

        /// <summary>
        /// Sets every check and updates header and caption as btn_AllSel does, but bAllsel is not
        /// changed here, so the button's next click toggles from its old value.
        /// </summary>
        private void 전체체크ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in deleteGrid.Rows)
            {
                row.Cells[1].Value = true;
            }
            deleteGrid.Columns[1].HeaderText = "▣";
            btn_AllSel.Text = "전체해제";
        }

        private void 전체해제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in deleteGrid.Rows)
            {
                row.Cells[1].Value = false;
            }
            deleteGrid.Columns[1].HeaderText = "□";
            btn_AllSel.Text = "전체체크";
        }

        /// <summary>
        /// With FullRowSelect, SelectedRows holds the highlighted rows; only their check cells
        /// change, and the header and button text are left as they are.
        /// </summary>
        private void 선택체크ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(deleteGrid.SelectedRows.Count <= 0)
            {
                return;
            }
            foreach (DataGridViewRow row in deleteGrid.SelectedRows)
            {
                row.Cells[1].Value = true;
            }
        }

        private void 선택해제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (deleteGrid.SelectedRows.Count <= 0)
            {
                return;
            }
            foreach (DataGridViewRow row in deleteGrid.SelectedRows)
            {
                row.Cells[1].Value = false;
            }
        }
    }
}
