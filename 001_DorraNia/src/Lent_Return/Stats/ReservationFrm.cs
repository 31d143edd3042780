/*
 * Reads reservation rows joined with their lent copy, book and member, and fills a read-only grid
 * whose row headers show 1-based row numbers. SearchData does all the loading: it clears the grid,
 * builds one SQL query with an optional keyword condition on a single book or member column, and
 * adds one grid row per result. The constructor runs it once with the caller's filter. The
 * Activated handler reruns it with no filter each time the form becomes active. GetDataGrid hands
 * the grid itself to other code.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace DorraNia.Lent_Return.Stats
{
    /// <summary>
    /// 예약현황: RESERVATION 의 예약을 예약일 순으로 보여준다.
    /// 책이 예약자에게 배정되어(STATS 2, RESERVE_USER 가 예약자) 기다리는 줄은 색으로 표시한다.
    /// </summary>
    public partial class ReservationFrm : Form
    {
        public ReservationFrm()
        {
            InitializeComponent();
        }

        public ReservationFrm(int _index, int _index2, string _keyword)
        {
            InitializeComponent();

            // 더블버퍼링 설정
            this.DoubleBuffered = true;
            // DataGridView.DoubleBuffered is protected, so it is set through reflection with
            // NonPublic binding; the form's own DoubleBuffered flag applies only to the form.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, LentGrid, new object[] { true });
            SearchData(_index, _index2, _keyword);
        }

        /// <summary>
        /// index 0 은 도서(index2 0 등록번호, 그 밖은 서명), 그 밖은 회원(0 회원번호, 1 회원명, 2 연락처, 그 밖은 주소)으로 찾는다.
        /// </summary>
        public void SearchData(int index, int index2, string keyword)
        {
            // Rows are cleared before the connection check, so a failed DBOpen leaves an empty
            // grid rather than stale rows.
            LentGrid.Rows.Clear();

            //db connect
            if (!SQLDB.DBOpen())
                return;

            var Select = SQLDB.GetCmd();
            DbDataReader oReader;

            // Result columns 0 to 9 line up in order with the ten grid columns. Column 10
            // (BOOKNUM), 11 (STATS) and 12 (RESERVE_USER) are read only for the title suffix and
            // the highlight test. The status text is looked up in CODE_SUB group '001' by B.STATS.
            string sql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STAT, A.BOOK_CODE, C.BOOKNAME, C.AUTHOR, D.USER_NAME, D.USER_CODE, D.PHONE_NUMBER, D.ADDRESS, SUBSTRING(A.REG_DATE,1,10), B.RETURN_DATE, C.BOOKNUM, B.STATS, B.RESERVE_USER ";
            sql += "FROM RESERVATION AS A, BOOK_LENT AS B, BOOK AS C, USERS AS D ";
            sql += "WHERE A.BOOK_CODE=B.BARCODE AND B.SEQ=C.SEQ AND A.USER_CODE=D.USER_CODE AND A.DELETE_YN='N' AND B.DELETE_YN='N' AND D.DELETE_YN='N'";

            // A blank or whitespace-only keyword adds no condition. Otherwise spaces are removed
            // and the text is upper-cased on both sides: keyword "ab 12" becomes "%AB12%" and
            // matches a BOOK_CODE of "xAB 123".
            if (keyword.Trim() != "")
            {
                SQLDB.AddParameter("@KEYWORD", 0);
                // The value is set through Select's parameter collection, so the parameter must be
                // on this same command.
                Select.Parameters["@KEYWORD"].Value = "%" + keyword.Replace(" ", "").ToUpper() + "%";
                if (index == 0)
                {
                    if (index2 == 0)
                        sql += " AND REPLACE(UPPER(A.BOOK_CODE),' ','') LIKE @KEYWORD";
                    else
                        sql += " AND UPPER(REPLACE(C.BOOKNAME,' ','')) LIKE @KEYWORD";
                }
                else
                {
                    // For index2 2 the column side also drops hyphens; any index2 above 2 searches
                    // the address.
                    if (index2 == 0)
                        sql += " AND REPLACE(UPPER(D.USER_CODE),' ','') LIKE @KEYWORD";
                    else if (index2 == 1)
                        sql += " AND UPPER(REPLACE(D.USER_NAME,' ','')) LIKE @KEYWORD";
                    else if (index2 == 2)
                        sql += " AND UPPER(REPLACE(REPLACE(D.PHONE_NUMBER,' ',''),'-','')) LIKE @KEYWORD";
                    else
                        sql += " AND UPPER(REPLACE(D.ADDRESS,' ','')) LIKE @KEYWORD";
                }
            }

            Select.CommandText = sql + " ORDER BY A.REG_DATE, A.SEQ";
            oReader = Select.ExecuteReader();

            // i matches the index of the row just added because the grid was cleared and
            // AllowUserToAddRows is off, so no placeholder row sits at the end.
            int i = 0;
            while (oReader.Read())
            {
                LentGrid.Rows.Add();
                for (int j = 0; j < 10; j++)
                {
                    // ToString turns a database NULL (DBNull) into "", so such cells show blank.
                    LentGrid.Rows[i].Cells[j].Value = oReader[j].ToString();
                }
                // 권차가 있으면 서명 뒤에 ". n" 으로 붙인다.
                if (oReader[10].ToString().Trim() != "")
                    LentGrid.Rows[i].Cells[2].Value = LentGrid.Rows[i].Cells[2].Value + ". " + oReader[10].ToString();

                // 반납되어 이 예약자를 기다리는 책
                if (oReader[11].ToString() == "2" && oReader[12].ToString() == oReader[5].ToString())
                {
                    LentGrid.Rows[i].DefaultCellStyle.BackColor = Color.Beige;
                }
                i++;
            }
            oReader.Close();
        }

        private void LentGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(LentGrid.RowHeadersDefaultCellStyle.ForeColor))
            {
                // RowIndex is zero-based, so the first row shows 1. The number is drawn 10 px
                // right of and 6 px below the row's top-left corner.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), LentGrid.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 6);
            }
        }

        public DataGridView GetDataGrid()
        {
            // Returns the grid instance itself, so changes the caller makes appear on this form.
            return this.LentGrid;
        }

        // 활성화될떄마다 새로 고침
        private void ReservationFrm_Activated(object sender, EventArgs e)
        {
            // Reloads with index 0, index2 0 and an empty keyword, so a filtered result from the
            // constructor is replaced by the full list whenever the form is activated.
            SearchData(0, 0, "");
        }
    }
}
