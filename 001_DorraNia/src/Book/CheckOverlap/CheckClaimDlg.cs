/*
 * Lists undeleted books whose call number is shared with another undeleted book, grouped by call
 * number, and lets the user tick some to load. CheckOverlap fills the grid. btn_load_Click then
 * passes this dialog and the owning form to TotalProgerssDlg, which calls GetCheckBarcode back,
 * possibly from another thread. GetCheckBarcode relies on column 0 being the check box and column
 * 2 the barcode.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using DorraNia.Common;

namespace DorraNia.Book.CheckOverlap
{
    /// <summary>
    /// 청구기호 중복체크: 같은 청구기호(별치_분류_저자_권차_복본, BOOK.CLAIM)를 가진 도서가 2권 이상인 청구기호의 도서를 모두 보여준다. 빈 청구기호("____")는 보지 않는다.
    /// 체크한 도서는 불러오기로 도서관리 목록에 올린다 (TotalProgerssDlg mode 8).
    /// </summary>
    public partial class CheckClaimDlg : Form, ChkClaimInterface
    {
        /// <summary>
        /// Set only by the BookManage constructor and null after the parameterless one.
        /// </summary>
        private FormInterface frm;

        private delegate List<string> GetCheckBarcodeCallback();

        public CheckClaimDlg()
        {
            InitializeComponent();
        }

        public CheckClaimDlg(BookManage _frm)
        {
            InitializeComponent();
            frm = _frm;
        }

        /// <summary>
        /// 중복된 도서를 조회하여 목록에 채운다. 같은 값끼리 같은 바탕색으로 묶는다.
        /// </summary>
        public void CheckOverlap()
        {
            booklist.Rows.Clear();
            if (!SQLDB.DBOpen()) return;

            DbCommand cmd = SQLDB.GetCmd();
            // Sorting by CLAIM keeps each group's rows together, which the colouring loop below
            // depends on.
            string sql = "SELECT A.BARCODE, A.CLAIM AS OVERLAPKEY, A.BOOKNAME, A.AUTHOR, A.PUBLISH FROM BOOK AS A WHERE A.DELETE_YN='N' AND ";
            sql += "A.CLAIM<>'' AND A.CLAIM<>'____' AND A.CLAIM IN (SELECT CLAIM FROM BOOK WHERE DELETE_YN='N' GROUP BY CLAIM HAVING COUNT(*) > 1) ORDER BY A.CLAIM, A.BARCODE";
            cmd.CommandText = sql;
            DbDataReader reader = cmd.ExecuteReader();

            string before = null;
            int group = 0;
            while (reader.Read())
            {
                string key = reader["OVERLAPKEY"].ToString();
                // Keys A,A,B,B,C give groups 1,1,2,2,3, so only the B rows turn Bisque and groups
                // alternate in colour.
                if (key != before)
                {
                    group++;
                    before = key;
                }
                int row = booklist.Rows.Add(false, (booklist.Rows.Count + 1).ToString(), reader["BARCODE"].ToString(), key,
                    reader["BOOKNAME"].ToString(), reader["AUTHOR"].ToString(), reader["PUBLISH"].ToString());
                if (group % 2 == 0)
                    booklist.Rows[row].DefaultCellStyle.BackColor = Color.Bisque;
            }
            reader.Close();

            if (booklist.Rows.Count == 0)
                label_count.Text = "중복된 도서가 없습니다.";
            else
                label_count.Text = "중복 " + group.ToString() + "건, 도서 " + booklist.Rows.Count.ToString() + "권";
        }

        /// <summary>
        /// 체크된 도서의 등록번호. TotalProgerssDlg 의 작업 스레드에서 불린다.
        /// </summary>
        public List<string> GetCheckBarcode()
        {
            // Grid cells are read on the thread that owns them, so Invoke reruns this method there
            // and returns its list.
            if (booklist.InvokeRequired)
            {
                GetCheckBarcodeCallback d = new GetCheckBarcodeCallback(GetCheckBarcode);
                return (List<string>)this.Invoke(d);
            }

            List<string> list = new List<string>();
            for (int i = 0; i < booklist.Rows.Count; i++)
            {
                // An untouched check cell holds null, which Convert.ToBoolean turns into false.
                if (Convert.ToBoolean(booklist.Rows[i].Cells[0].Value))
                    list.Add(booklist.Rows[i].Cells[2].Value.ToString());
            }
            return list;
        }

        private void btn_allcheck_Click(object sender, EventArgs e)
        {
            // If every row is checked, all are unchecked; otherwise all are checked. With no rows,
            // nothing changes.
            bool all = true;
            foreach (DataGridViewRow row in booklist.Rows)
                all &= Convert.ToBoolean(row.Cells[0].Value);
            foreach (DataGridViewRow row in booklist.Rows)
                row.Cells[0].Value = !all;
        }

        private void btn_load_Click(object sender, EventArgs e)
        {
            // Commits a check box still in edit so the last click is counted.
            booklist.EndEdit();
            if (GetCheckBarcode().Count <= 0)
            {
                MessageBox.Show("선택된 도서가 없습니다.");
                return;
            }

            TotalProgerssDlg dlg = new TotalProgerssDlg("불러오기", this, frm, 8);
            dlg.ShowDialog();
            this.Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
