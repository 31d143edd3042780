/*
 * Renumbers a member. ChangeUserCode first checks that the old number is a live member. It then
 * checks the new number for Korean letters and for clashes with live or deleted members. Finally
 * it rewrites the number across the member and related tables in one transaction. SearchUser and
 * ChangeUserCode take plain strings and are public. bBatch switches off the message boxes, so
 * ChangeUserCode can be called without this dialog. The dialog's handlers pass in the text-box
 * contents. Every query runs on the command from SQLDB.GetCmd, with parameters added through
 * SQLDB.AddParameter and then set by name.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.User
{
    /// <summary>
    /// 회원번호 설정: 사용 중인 회원의 회원번호를 새 번호로 바꾼다. 회원정보(USERS)와 함께
    /// 대출/예약/딸림자료(BOOK_LENT, RESERVATION), 이용기록(RENTAL_HISTORY, ATTACH_HISTORY),
    /// 독서통장(BANKBOOK_USER, BANKBOOK_HISTORY)에 적힌 번호도 같이 바뀐다.
    /// 새 번호가 사용 중이거나 삭제된 회원번호로 남아 있으면 바꾸지 않는다.
    /// </summary>
    public partial class UserCodeDlg : Form
    {
        public UserCodeDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 회원번호의 첫 숫자 앞에 한글이 있으면 쓸 수 없다 (회원관리의 회원번호 검사와 같다).
        /// </summary>
        private bool CheckUserCode(string code)
        {
            // Only characters before the first digit are examined. "AB12가" passes because the loop
            // stops at '1', while "가12" fails on its first character. Symbols and an empty string
            // pass.
            foreach (char c in code)
            {
                if (('가' <= c && c <= '힣') || ('ㄱ' <= c && c <= 'ㅎ'))
                    return false;
                if ('0' <= c && c <= '9')
                    break;
            }
            return true;
        }

        /// <summary>
        /// 현재 회원번호의 회원명을 보여준다. 없으면 빈 문자열을 돌려준다.
        /// </summary>
        public string SearchUser(string code)
        {
            label_name.Text = "";

            // A failed open also yields "", which the handlers report the same way as an unknown
            // number.
            if (!SQLDB.DBOpen())
                return "";

            DbCommand cmd = SQLDB.GetCmd();
            SQLDB.AddParameter("@USERCODE", 0);
            // Trimmed so the lookup matches the trimmed numbers that ChangeUserCode stores.
            cmd.Parameters["@USERCODE"].Value = code.Trim();
            cmd.CommandText = "SELECT USER_NAME FROM USERS WHERE DELETE_YN='N' AND USER_CODE=@USERCODE";

            object name = cmd.ExecuteScalar();
            // ExecuteScalar gives null when no live member matches and DBNull when the name column
            // is null. Both become "", the value the callers test for "not found".
            label_name.Text = (name == null || name == DBNull.Value) ? "" : name.ToString().Trim();
            return label_name.Text;
        }

        /// <summary>
        /// 회원번호를 바꾸고 결과를 돌려준다: "SUCCESS", "CODE"(빈 번호), "CODE_ERROR"(한글),
        /// "NO_USER"(현재 번호의 회원 없음), "OVERLAP"(사용 중인 번호), "DELETE_CODE"(삭제된 번호), "DATABASE".
        /// bBatch가 true면 메시지를 띄우지 않는다.
        /// </summary>
        public string ChangeUserCode(string oldCode, string newCode, bool bBatch)
        {
            // Trimming comes before every check, so "  " counts as empty and returns CODE.
            oldCode = oldCode.Trim();
            newCode = newCode.Trim();

            if (oldCode == "" || newCode == "")
            {
                if (!bBatch)
                    MessageBox.Show("회원번호를 입력해주세요.");
                return "CODE";
            }

            if (!CheckUserCode(newCode))
            {
                if (!bBatch)
                    MessageBox.Show("회원번호는 영어와 숫자만 가능합니다.");
                return "CODE_ERROR";
            }

            if (!SQLDB.DBOpen())
                return "DATABASE";

            DbCommand cmd = SQLDB.GetCmd();
            // The two parameters are set once and reused by the three count queries and all nine
            // UPDATEs; only CommandText changes between them.
            SQLDB.AddParameter("@OLDCODE", 0);
            SQLDB.AddParameter("@NEWCODE", 0);
            cmd.Parameters["@OLDCODE"].Value = oldCode;
            cmd.Parameters["@NEWCODE"].Value = newCode;

            cmd.CommandText = "SELECT COUNT(*) FROM USERS WHERE DELETE_YN='N' AND USER_CODE=@OLDCODE";
            // The old number must belong to a member with DELETE_YN='N'; a deleted row with that
            // number doesn't count.
            if (Convert.ToInt32(cmd.ExecuteScalar()) <= 0)
            {
                if (!bBatch)
                    MessageBox.Show("해당하는 회원이 없습니다.");
                return "NO_USER";
            }

            // If the new number equals the old one, this count finds the member itself and the
            // call returns OVERLAP.
            cmd.CommandText = "SELECT COUNT(*) FROM USERS WHERE DELETE_YN='N' AND USER_CODE=@NEWCODE";
            if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
            {
                if (!bBatch)
                    MessageBox.Show("이미 사용중인 회원번호입니다.");
                return "OVERLAP";
            }

            // A number still held by a deleted member row is refused as well, until that row is
            // removed.
            cmd.CommandText = "SELECT COUNT(*) FROM USERS WHERE DELETE_YN='Y' AND USER_CODE=@NEWCODE";
            if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
            {
                if (!bBatch)
                    MessageBox.Show("삭제된 회원번호입니다.\r\n[삭제회원관리]에서 기록을 삭제 후 사용해주세요.");
                return "DELETE_CODE";
            }

            SQLDB.AddParameter("@MOD_DATE", 0);
            // Stored as text, with a comma between the date and the time.
            cmd.Parameters["@MOD_DATE"].Value = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");

            // Only the first statement is limited to DELETE_YN='N'. The others match on the number
            // alone, so every row in those tables that holds the old number is moved.
            string[] sqls = new string[]
            {
                "UPDATE USERS SET USER_CODE=@NEWCODE, MOD_DATE=@MOD_DATE WHERE DELETE_YN='N' AND USER_CODE=@OLDCODE",
                "UPDATE BOOK_LENT SET USERS=@NEWCODE WHERE USERS=@OLDCODE",
                "UPDATE BOOK_LENT SET RESERVE_USER=@NEWCODE WHERE RESERVE_USER=@OLDCODE",
                "UPDATE BOOK_LENT SET ATTACH_USER=@NEWCODE WHERE ATTACH_USER=@OLDCODE",
                "UPDATE RESERVATION SET USER_CODE=@NEWCODE WHERE USER_CODE=@OLDCODE",
                "UPDATE RENTAL_HISTORY SET USER_CODE=@NEWCODE WHERE USER_CODE=@OLDCODE",
                "UPDATE ATTACH_HISTORY SET USER_CODE=@NEWCODE WHERE USER_CODE=@OLDCODE",
                "UPDATE BANKBOOK_USER SET USERCODE=@NEWCODE WHERE USERCODE=@OLDCODE",
                "UPDATE BANKBOOK_HISTORY SET USER_CODE=@NEWCODE WHERE USER_CODE=@OLDCODE"
            };

            // Either all nine statements commit or none do. On any exception the transaction is
            // rolled back and the exception is rethrown, so a failure here throws instead of
            // returning DATABASE.
            DbTransaction tran = SQLDB.conn.BeginTransaction();
            try
            {
                cmd.Transaction = tran;
                foreach (string sql in sqls)
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                tran.Commit();
            }
            catch
            {
                tran.Rollback();
                throw;
            }
            finally
            {
                // Cleared in finally so cmd no longer points at the committed or rolled-back
                // transaction.
                cmd.Transaction = null;
            }

            return "SUCCESS";
        }

        private void txt_oldcode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with non-blank text runs the same lookup as the 조회 button.
            if (e.KeyCode == Keys.Return && txt_oldcode.Text.Trim() != "")
            {
                if (SearchUser(txt_oldcode.Text) == "")
                    MessageBox.Show("해당하는 회원이 없습니다.");
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            if (SearchUser(txt_oldcode.Text) == "")
                MessageBox.Show("해당하는 회원이 없습니다.");
        }

        private void btn_change_Click(object sender, EventArgs e)
        {
            // The confirmation shows the trimmed numbers. Answering No changes nothing.
            if (MessageBox.Show(string.Format("회원번호를 변경하시겠습니까?\r\n{0:G} → {1:G}", txt_oldcode.Text.Trim(), txt_newcode.Text.Trim()), "회원번호 변경", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // Failures have already shown their own message, because bBatch is false here;
            // DATABASE shows none. The boxes are cleared only on success.
            if (ChangeUserCode(txt_oldcode.Text, txt_newcode.Text, false) == "SUCCESS")
            {
                MessageBox.Show("회원번호가 변경되었습니다.");
                txt_oldcode.Text = "";
                txt_newcode.Text = "";
                label_name.Text = "";
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
