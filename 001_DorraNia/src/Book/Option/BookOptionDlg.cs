/*
 * Both grids are filled from CODE_SUB when the dialog opens, and edits stay in the grids only. On
 * Save, any cell still being edited is committed, both grids are checked, and then each list is
 * written back with its row index as its code. Location ('002') is written before intake type
 * ('004'). Cancel writes nothing.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.Book.Option
{
    /// <summary>
    /// 도서관리설정: 도서관리 화면의 소장위치(CODE_SUB '002')와 반입구분(CODE_SUB '004') 목록을 고친다.
    /// 목록의 순번이 그대로 코드(SUB_CODE)가 되므로 (화면은 콤보 순번을 코드로 저장한다) 삭제는 맨 아래
    /// 항목만 한다. 저장하면 OK 를 돌려주고, 메인 화면이 BookManage.Loading_Config 로 다시 읽는다.
    /// </summary>
    public partial class BookOptionDlg : Form
    {
        public BookOptionDlg()
        {
            InitializeComponent();
            LoadCodes("002", grid_location);
            LoadCodes("004", grid_bookin);
        }

        private void LoadCodes(string codeNumber, DataGridView grid)
        {
            // Clearing first means reloading never duplicates rows. If the database cannot be
            // opened, the grid is simply left empty.
            grid.Rows.Clear();
            if (!SQLDB.DBOpen()) return;

            DbCommand cmd = SQLDB.GetCmd();
            SQLDB.AddParameter("@CODE_NUMBER", 0);
            cmd.Parameters["@CODE_NUMBER"].Value = codeNumber;
            // Rows come in code order, so row i normally holds code i. If stored codes have gaps,
            // such as 0 and 2, saving renumbers them to 0 and 1.
            cmd.CommandText = "SELECT SUB_CODE, SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER=@CODE_NUMBER ORDER BY SUB_CODE";
            DbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                grid.Rows.Add(reader["SUB_CODE"].ToString(), reader["SUB_NAME"].ToString());
            }
            reader.Close();
        }

        private bool CheckValues(DataGridView grid, string title)
        {
            // An empty list is refused, because the screen needs at least one code to choose from.
            if (grid.Rows.Count <= 0)
            {
                MessageBox.Show(title + "은(는) 최소 1개 이상 사용하여야 합니다.");
                return false;
            }
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                object v = grid.Rows[i].Cells[1].Value;
                // A null cell, which can occur in a row just added with AddRow, counts as an empty
                // name.
                string name = v == null ? "" : v.ToString().Trim();
                if (name == "")
                {
                    MessageBox.Show(title + " 이름을 입력해주세요.");
                    return false;
                }
                // Each name is compared with every row above it after trimming, so "A" and "A "
                // count as duplicates. The second of the two is reported.
                for (int j = 0; j < i; j++)
                {
                    if (Convert.ToString(grid.Rows[j].Cells[1].Value).Trim() == name)
                    {
                        MessageBox.Show("같은 " + title + " 이름은 1개만 사용할 수 있습니다.");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 목록을 CODE_SUB 에 쓴다: 있는 코드는 이름을 고치고, 없는 코드는 넣고, 목록보다 큰 코드는 지운다.
        /// </summary>
        private bool SaveCodes(string codeNumber, DataGridView grid)
        {
            if (!SQLDB.DBOpen()) return false;

            DbCommand cmd = SQLDB.GetCmd();
            SQLDB.AddParameter("@CODE_NUMBER", 0);
            SQLDB.AddParameter("@SUB_CODE", 1);
            SQLDB.AddParameter("@SUB_NAME", 0);
            cmd.Parameters["@CODE_NUMBER"].Value = codeNumber;

            try
            {
                // Each row is first counted, then updated if its code exists or inserted if not.
                // For example, with 3 rows and stored codes 0 to 4, codes 0 to 2 are updated and 3
                // and 4 are removed below.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    cmd.Parameters["@SUB_CODE"].Value = i;
                    cmd.Parameters["@SUB_NAME"].Value = grid.Rows[i].Cells[1].Value.ToString().Trim();
                    cmd.CommandText = "SELECT COUNT(*) FROM CODE_SUB WHERE CODE_NUMBER=@CODE_NUMBER AND SUB_CODE=@SUB_CODE";
                    int count = Convert.ToInt32(cmd.ExecuteScalar());
                    if (count > 0)
                        cmd.CommandText = "UPDATE CODE_SUB SET SUB_NAME=@SUB_NAME WHERE CODE_NUMBER=@CODE_NUMBER AND SUB_CODE=@SUB_CODE";
                    else
                        cmd.CommandText = "INSERT INTO CODE_SUB (CODE_NUMBER,SUB_CODE,SUB_NAME) VALUES (@CODE_NUMBER,@SUB_CODE,@SUB_NAME)";
                    cmd.ExecuteNonQuery();
                }

                // The row count is the first code beyond the list, so this deletes every code left
                // over after rows were removed.
                cmd.Parameters["@SUB_CODE"].Value = grid.Rows.Count;
                cmd.CommandText = "DELETE FROM CODE_SUB WHERE CODE_NUMBER=@CODE_NUMBER AND SUB_CODE>=@SUB_CODE";
                cmd.ExecuteNonQuery();
            }
            catch (DbException de)
            {
                MessageBox.Show(de.Message);
                return false;
            }
            return true;
        }

        private void AddRow(DataGridView grid)
        {
            // The code text is the current row count, which matches the index SaveCodes will store
            // for the new row. Editing then starts in the name cell.
            int row = grid.Rows.Add(grid.Rows.Count.ToString(), "");
            grid.CurrentCell = grid.Rows[row].Cells[1];
            grid.BeginEdit(true);
        }

        private void DeleteLastRow(DataGridView grid, string title)
        {
            // This keeps the same one-row minimum that CheckValues enforces, so the last remaining
            // row cannot be deleted.
            if (grid.Rows.Count <= 1)
            {
                MessageBox.Show(title + "은(는) 최소 1개 이상 사용하여야 합니다.");
                return;
            }
            grid.Rows.RemoveAt(grid.Rows.Count - 1);
        }

        private void btn_addLocation_Click(object sender, EventArgs e)
        {
            AddRow(grid_location);
        }

        private void btn_delLocation_Click(object sender, EventArgs e)
        {
            DeleteLastRow(grid_location, "소장위치");
        }

        private void btn_addBookin_Click(object sender, EventArgs e)
        {
            AddRow(grid_bookin);
        }

        private void btn_delBookin_Click(object sender, EventArgs e)
        {
            DeleteLastRow(grid_bookin, "반입구분");
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // EndEdit commits the text still being typed in a cell. Without it, CheckValues and
            // SaveCodes would read the old value.
            grid_location.EndEdit();
            grid_bookin.EndEdit();
            if (!CheckValues(grid_location, "소장위치") || !CheckValues(grid_bookin, "반입구분"))
                return;

            if (!SaveCodes("002", grid_location) || !SaveCodes("004", grid_bookin))
                return;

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
