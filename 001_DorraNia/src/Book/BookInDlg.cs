/*
 * Loads the names of one CODE_SUB group into a drop-down list, chosen by mode, and returns the
 * picked position as code. The caller receives a zero-based index, not the name or SUB_CODE, so
 * this list must come back in the same order as the list where that index is applied.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.Book
{
    /// <summary>
    /// 도서상태(mode 0), 소장위치(1), 반입구분(2) 일괄수정에서 바꿀 값을 고른다.
    /// code 는 도서관리 화면 콤보와 같은 순서의 순번이다 (BookManage.Loading_Config 와 같은 조회).
    /// </summary>
    public partial class BookInDlg : Form
    {
        /// <summary>
        /// Stays -1 unless OK is pressed while an item is selected.
        /// </summary>
        public int code = -1;
        private int mode;

        public BookInDlg()
        {
            InitializeComponent();
        }

        public BookInDlg(int _mode)
        {
            InitializeComponent();
            mode = _mode;

            // Mode 0 uses group 001 and 1 uses 002; any other value, such as 2 or 5, falls through
            // to 004. Only the mode 0 query orders its rows.
            string sql;
            if (mode == 0)
            {
                this.Text = "도서상태 일괄수정";
                label1.Text = "도서상태";
                sql = "select sub_name from CODE_SUB where CODE_NUMBER = '001' order by SUB_CODE";
            }
            else if (mode == 1)
            {
                this.Text = "소장위치 일괄수정";
                label1.Text = "소장위치";
                sql = "Select SUB_NAME from CODE_SUB where CODE_NUMBER='002'";
            }
            else
            {
                this.Text = "반입구분 일괄수정";
                label1.Text = "반입구분";
                sql = "Select SUB_NAME from CODE_SUB where CODE_NUMBER='004'";
            }

            // If the database can't be opened, the list stays empty and OK shows a prompt instead
            // of closing.
            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();
            cmd.CommandText = sql;
            DbDataReader rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                combo_code.Items.Add(rs[0].ToString());
            }
            rs.Close();

            if (combo_code.Items.Count > 0)
                combo_code.SelectedIndex = 0;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (combo_code.SelectedIndex < 0)
            {
                MessageBox.Show(label1.Text + "을(를) 선택해주세요.");
                return;
            }
            code = combo_code.SelectedIndex;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
