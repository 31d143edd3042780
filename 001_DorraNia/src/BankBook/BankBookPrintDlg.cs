/*
 * Finds a member by name (partial match, spaces removed, case-insensitive) or by member code,
 * loads the member's passbook position and unprinted history, and prints it through
 * BankBookCl.PrintHistory. The port read in the constructor and the usercode, pageNo and rowNo set
 * by LoadHistory are shared state that btn_print_Click depends on, so a member must be loaded
 * before printing. After a print, the printed rows are marked in BANKBOOK_HISTORY, the new
 * position is written to BANKBOOK_USER, and the list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DorraNia.Common;

namespace DorraNia.BankBook
{
    /// <summary>
    /// 독서통장출력: 회원의 출력 안 된 대출/반납 내역(BANKBOOK_HISTORY.PRINT_OK='N')을 통장
    /// 프린터로 출력하고, 출력한 줄을 'Y'로 바꾸며 BANKBOOK_USER의 면(PAGENO)/줄(ROWNO)을 이어갑니다.
    /// mode 0: 이름으로 조회, 1: 회원번호로 조회
    /// </summary>
    public partial class BankBookPrintDlg : Form
    {
        private int mode;
        /// <summary>
        /// Stays empty when BANKBOOK_OPTION has no row or the database fails to open, and is passed
        /// to PrintHistory as it is.
        /// </summary>
        private string port = string.Empty;
        /// <summary>
        /// Empty means no member is loaded. LoadHistory clears it first and sets it only once a
        /// passbook row is found, so printing stays blocked after a failed lookup.
        /// </summary>
        private string usercode = string.Empty;
        private int pageNo = 1;
        private int rowNo = 1;

        public BankBookPrintDlg(int _mode)
        {
            InitializeComponent();

            mode = _mode;
            label1.Text = mode == 0 ? "이    름" : "회원번호";

            if (!SQLDB.DBOpen())
            {
                return;
            }

            //통장 출력포트 구하기.
            DbCommand cmd = SQLDB.GetCmd();
            cmd.CommandText = "SELECT PORT FROM BANKBOOK_OPTION";
            DbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                port = dr[0].ToString();
            }
            dr.Close();
        }

        private void txt_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Spaces are removed and the text is uppercased to match the query, which does the
                // same to stored names. For example, "kim a" becomes "KIMA".
                SearchUser(txt_search.Text.Replace(" ", "").ToUpper());
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            SearchUser(txt_search.Text.Replace(" ", "").ToUpper());
        }

        /// <summary>
        /// 이름(부분일치) 또는 회원번호로 회원을 찾고, 여러 명이면 선택창을 띄웁니다.
        /// </summary>
        private void SearchUser(string str)
        {
            if (str == "")
            {
                MessageBox.Show("조회할 회원정보를 입력해주세요.");
                return;
            }

            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            // Name mode wraps the text in % for a contains match. Code mode needs an exact match
            // on the uppercased code.
            string where = mode == 0 ? "UPPER(REPLACE(USER_NAME,' ','')) LIKE @SEARCH" : "UPPER(USER_CODE) = @SEARCH";
            SQLDB.AddParameter("@SEARCH", DbType.String);
            cmd.Parameters["@SEARCH"].Value = mode == 0 ? "%" + str + "%" : str;
            cmd.CommandText = "SELECT USER_CODE FROM USERS WHERE DELETE_YN='N' AND " + where;

            List<string> codes = new List<string>();
            DbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                codes.Add(dr[0].ToString());
            }
            dr.Close();

            // With no match a message is shown, and with one match that member is loaded directly.
            // With several matches, UserSelectDlg gets the search text with its single quotes
            // doubled, and the chosen code is loaded only on OK.
            if (codes.Count <= 0)
            {
                MessageBox.Show("조회된 회원이 없습니다.");
                return;
            }
            else if (codes.Count == 1)
            {
                LoadHistory(codes[0]);
            }
            else
            {
                UserSelectDlg dlg = new UserSelectDlg(mode, str.Replace("'", "''"));
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    LoadHistory(dlg.usercode);
                }
            }
        }

        /// <summary>
        /// 회원의 통장 정보(면/줄)와 출력 안 된 내역을 불러옵니다.
        /// </summary>
        private void LoadHistory(string code)
        {
            // Cleared before querying so that a failed lookup leaves nothing from the previous
            // member on screen.
            historylist.Rows.Clear();
            usercode = string.Empty;
            label_name.Text = "";
            label_code.Text = "";
            label_page.Text = "";

            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            SQLDB.AddParameter("@USERCODE", DbType.String);
            cmd.Parameters["@USERCODE"].Value = code.Trim().ToUpper();
            // The subquery takes the name from USERS. If no undeleted user matches, that column is
            // DBNull and the name label shows empty.
            cmd.CommandText = "SELECT A.PAGENO, A.ROWNO, (SELECT USER_NAME FROM USERS WHERE DELETE_YN='N' AND UPPER(USER_CODE)=@USERCODE) FROM BANKBOOK_USER AS A WHERE UPPER(REPLACE(A.USERCODE,' ','')) = @USERCODE";
            DbDataReader dr = cmd.ExecuteReader();
            // No BANKBOOK_USER row means the member has no passbook, so usercode stays empty.
            if (!dr.Read())
            {
                dr.Close();
                MessageBox.Show("독서통장이 발급되지 않은 회원입니다.");
                return;
            }
            // PAGENO and ROWNO must hold integer text, because an empty value would make
            // Convert.ToInt32 throw.
            pageNo = Convert.ToInt32(dr[0].ToString());
            rowNo = Convert.ToInt32(dr[1].ToString());
            label_name.Text = dr[2].ToString();
            dr.Close();

            usercode = code.Trim().ToUpper();
            label_code.Text = usercode;
            label_page.Text = string.Format("{0}면 {1}줄", pageNo, rowNo);

            // Ordered by SEQ so grid order is print order. SEQ goes into the hidden first column
            // and is later used to mark printed rows.
            cmd.CommandText = "SELECT SEQ, REG_DATE, LENT_STATE, CATEGORY, BOOKNAME, AUTHOR, RETURN_DATE FROM BANKBOOK_HISTORY WHERE UPPER(USER_CODE)=@USERCODE AND PRINT_OK='N' ORDER BY SEQ";
            dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                historylist.Rows.Add(dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), dr[6].ToString());
            }
            dr.Close();

            label_count.Text = "미출력 내역 : " + historylist.Rows.Count.ToString() + "건";
        }

        /// <summary>
        /// 통장출력: 현재 면/줄부터 출력하고, 출력한 줄을 표시한 뒤 면/줄을 저장합니다.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            if (usercode == "")
            {
                MessageBox.Show("회원을 조회 후 출력할 수 있습니다.");
                return;
            }
            if (historylist.Rows.Count <= 0)
            {
                MessageBox.Show("출력할 내역이 없습니다.");
                return;
            }

            List<string[]> lines = new List<string[]>();
            foreach (DataGridViewRow row in historylist.Rows)
            {
                // Takes cells 1 to 6 (date, state, category, title, author and return date) and
                // skips the hidden SEQ.
                string[] item = new string[6];
                for (int i = 0; i < 6; i++)
                {
                    item[i] = Convert.ToString(row.Cells[i + 1].Value);
                }
                lines.Add(item);
            }

            string message;
            // Returns how many rows were printed from the top of the list. The message is shown
            // afterwards whether or not anything printed.
            int printed = BankBookCl.PrintHistory(port, pageNo, rowNo, lines, out message);

            if (printed > 0)
            {
                if (!SQLDB.DBOpen())
                {
                    return;
                }
                DbCommand cmd = SQLDB.GetCmd();

                SQLDB.AddParameter("@SEQ", 1);
                cmd.CommandText = "UPDATE BANKBOOK_HISTORY SET PRINT_OK='Y' WHERE SEQ=@SEQ";
                // Marks the first printed rows by their SEQ, which relies on the grid and the
                // lines list sharing one order.
                for (int i = 0; i < printed; i++)
                {
                    cmd.Parameters["@SEQ"].Value = Convert.ToInt32(historylist.Rows[i].Cells[0].Value.ToString());
                    cmd.ExecuteNonQuery();
                }

                // 면이 다 차면 다음 면 첫 줄부터
                rowNo += printed;
                if (rowNo > BankBookCl.ROWS_PER_PAGE)
                {
                    pageNo++;
                    rowNo = 1;
                }

                cmd = SQLDB.GetCmd();
                SQLDB.AddParameter("@PAGENO", 1);
                SQLDB.AddParameter("@ROWNO", 1);
                SQLDB.AddParameter("@USERCODE", 0);
                cmd.Parameters["@PAGENO"].Value = pageNo;
                cmd.Parameters["@ROWNO"].Value = rowNo;
                cmd.Parameters["@USERCODE"].Value = usercode;
                cmd.CommandText = "UPDATE BANKBOOK_USER SET PAGENO=@PAGENO, ROWNO=@ROWNO WHERE UPPER(REPLACE(USERCODE,' ',''))=@USERCODE";
                cmd.ExecuteNonQuery();

                // Reloads so the grid shows only the rows still unprinted and the labels show the
                // new position.
                LoadHistory(usercode);
            }

            MessageBox.Show(message);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
