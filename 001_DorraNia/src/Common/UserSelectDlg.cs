/*
 * Lets the user pick one member when a lookup matched several. The constructor restores the search
 * text, then LoadUsers fills the grid from non-deleted USERS rows: a name substring match when
 * mode is 0, an exact code match for any other mode. The OK button, a double-click on a data row
 * and Enter in the grid all go through SelectUser. SelectUser copies the chosen code and name into
 * the public fields and closes with OK, so callers read usercode and username only after
 * ShowDialog returns OK.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.Common
{
    /// <summary>
    /// 조회된 회원이 여러 명일 때 한 명을 선택하는 창.
    /// mode 0: 이름으로 조회(부분일치), mode 1: 회원번호로 조회
    /// </summary>
    public partial class UserSelectDlg : Form
    {
        /// <summary>
        /// Set only by SelectUser; they stay empty when the dialog is cancelled or closed any other
        /// way.
        /// </summary>
        public string username = string.Empty;
        public string usercode = string.Empty;

        private int mode;
        private string search;

        public UserSelectDlg(int _mode, string _search)
        {
            InitializeComponent();

            mode = _mode;
            // 호출하는 쪽에서 SQL 문자열용으로 ' 를 '' 로 바꿔서 넘기므로 되돌림
            search = _search.Replace("''", "'");

            // Runs after mode and search are set, because the query depends on both, so the list
            // is filled before the dialog is shown.
            LoadUsers();
        }

        private void LoadUsers()
        {
            userlist.Rows.Clear();

            if (!SQLDB.DBOpen())
            {
                // This early return also skips the count update, so label_count keeps its designer
                // text.
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            // The third column is the display name for USER_LEVEL, taken from CODE_SUB rows whose
            // CODE_NUMBER is '000'.
            string sql = "SELECT A.USER_CODE, A.USER_NAME, (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL), A.PHONE_NUMBER FROM USERS AS A WHERE A.DELETE_YN='N' AND ";
            if (mode == 0)
            {
                sql += "UPPER(REPLACE(A.USER_NAME,' ','')) LIKE @SEARCH";
            }
            else
            {
                sql += "UPPER(A.USER_CODE) = @SEARCH";
            }
            sql += " ORDER BY A.USER_CODE";

            SQLDB.AddParameter("@SEARCH", DbType.String);
            // The search text is used as given, against a column upper-cased and stripped of
            // spaces: in mode 0, "KIM" becomes "%KIM%" and matches any such name containing it.
            cmd.Parameters["@SEARCH"].Value = mode == 0 ? "%" + search + "%" : search;
            cmd.CommandText = sql;

            DbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                // Cell order is code, name, level, phone; SelectUser reads cells 0 and 1, so keep
                // this order.
                userlist.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString());
            }
            dr.Close();

            label_count.Text = "조회된 회원 : " + userlist.Rows.Count.ToString() + "명";
        }

        private void SelectUser()
        {
            if (userlist.SelectedRows.Count == 0)
            {
                MessageBox.Show("회원을 선택해주세요.");
                return;
            }

            usercode = userlist.SelectedRows[0].Cells[0].Value.ToString();
            username = userlist.SelectedRows[0].Cells[1].Value.ToString();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            SelectUser();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void userlist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            SelectUser();
        }

        private void userlist_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled keeps the grid from also acting on Enter by moving to
                // the next row before the selection is read.
                e.Handled = true;
                SelectUser();
            }
        }
    }
}
