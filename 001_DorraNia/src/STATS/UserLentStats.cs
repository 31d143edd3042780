/*
 * Shows one member's details and rental history in a dialog. LoadUserStats opens the database
 * through SQLDB and reads the member row with a space-stripped, upper-cased code match. It then
 * reuses the same command and @USERCODE parameter to list RENTAL_HISTORY rows for the code as the
 * database stored it. Each history row goes into historylist with its state translated by
 * StateName, and the per-state tallies are written to the count labels after the loop.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.STATS
{
    /// <summary>
    /// 회원 이용내역: 한 회원의 인적사항, 대출/반납/예약/연체 건수와 이용기록(RENTAL_HISTORY) 목록.
    /// 회원관리의 "이용내역 조회"가 LoadUserStats()로 채운 뒤 ShowDialog() 한다.
    /// usercode는 호출하는 쪽처럼 공백을 뺀 대문자 회원번호이다.
    /// </summary>
    public partial class UserLentStats : Form
    {
        /// <summary>
        /// The member code to look up; it stays empty when the parameterless constructor is used,
        /// so the lookup runs with an empty code.
        /// </summary>
        private string usercode = string.Empty;

        public UserLentStats()
        {
            InitializeComponent();
        }

        public UserLentStats(string _usercode)
        {
            InitializeComponent();

            usercode = _usercode;
        }

        /// <summary>
        /// BOOK_STATE 0 반납, 1 대출, 2 예약, 3 연체 (RENTAL_HISTORY)
        /// </summary>
        private string StateName(string state)
        {
            // Trimming lets padded values such as "1 " still map to a label; any other value is
            // returned as given, untrimmed.
            switch (state.Trim())
            {
                case "0": return "반납";
                case "1": return "대출";
                case "2": return "예약";
                case "3": return "연체";
            }
            return state;
        }

        public void LoadUserStats()
        {
            // The grid is cleared first, so a failed database open leaves an empty list while the
            // labels keep their earlier text.
            historylist.Rows.Clear();

            if (!SQLDB.DBOpen())
                return;

            DbCommand cmd = SQLDB.GetCmd();

            SQLDB.AddParameter("@USERCODE", 0);
            cmd.Parameters["@USERCODE"].Value = usercode;

            string sql = "SELECT A.USER_CODE, A.USER_NAME, A.REG_DATE, ";
            sql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,";
            sql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,";
            sql += "(SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=A.USER_CODE) AS RENTAL_COUNT ";
            // The match ignores spaces and case only on the stored side, so the parameter must
            // already be upper-case with no spaces.
            sql += "FROM USERS AS A WHERE A.DELETE_YN='N' AND UPPER(REPLACE(A.USER_CODE,' ',''))=@USERCODE";

            cmd.CommandText = sql;
            DbDataReader dr = cmd.ExecuteReader();

            // If no member row matches, the caller's code is kept for the history query and the
            // labels are left unchanged.
            string code = usercode;
            if (dr.Read())
            {
                code = dr["USER_CODE"].ToString().Trim();
                label_code.Text = code;
                label_name.Text = dr["USER_NAME"].ToString().Trim();
                label_level.Text = dr["ULEVEL"].ToString().Trim();
                label_state.Text = dr["USTATE"].ToString().Trim();
                // Keeps the text before any comma, cut to at most 10 characters, so a value with a
                // time part appended shows only its leading date.
                string regdate = dr["REG_DATE"].ToString().Split(',')[0];
                label_regdate.Text = regdate.Length > 10 ? regdate.Substring(0, 10) : regdate;
                label_now.Text = dr["RENTAL_COUNT"].ToString() + " 권";
            }
            // The reader is closed before the same command runs the second query.
            dr.Close();

            // History rows are matched on the exact stored code with no normalizing, so the value
            // read above replaces the caller's.
            cmd.Parameters["@USERCODE"].Value = code;

            // BOOK에 없는 등록번호도 서명만 빈 채로 이력에 보인다.
            sql = "SELECT H.REG_DATE, H.BOOK_STATE, H.BOOK_CODE, ";
            sql += "(SELECT MAX(B.BOOKNAME) FROM BOOK AS B WHERE B.BARCODE=H.BOOK_CODE) AS BOOKNAME ";
            sql += "FROM RENTAL_HISTORY AS H WHERE H.USER_CODE=@USERCODE ORDER BY H.REG_DATE, H.SEQ";

            cmd.CommandText = sql;
            dr = cmd.ExecuteReader();

            // The tallies compare the raw state string, not the trimmed one that StateName uses.
            int lent = 0, ret = 0, reserve = 0, delay = 0;
            while (dr.Read())
            {
                string state = dr["BOOK_STATE"].ToString();
                int row = historylist.Rows.Add();
                // Column 0 is a 1-based sequence; for example, the third history row shows "3".
                historylist.Rows[row].Cells[0].Value = (row + 1).ToString();
                historylist.Rows[row].Cells[1].Value = dr["REG_DATE"].ToString();
                historylist.Rows[row].Cells[2].Value = StateName(state);
                historylist.Rows[row].Cells[3].Value = dr["BOOK_CODE"].ToString();
                historylist.Rows[row].Cells[4].Value = dr["BOOKNAME"].ToString();

                if (state == "1") lent++;
                else if (state == "0") ret++;
                else if (state == "2") reserve++;
                else if (state == "3") delay++;
            }
            dr.Close();

            label_lent.Text = lent.ToString() + " 건";
            label_return.Text = ret.ToString() + " 건";
            label_reserve.Text = reserve.ToString() + " 건";
            label_delay.Text = delay.ToString() + " 건";
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
