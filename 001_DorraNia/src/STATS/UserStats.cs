/*
 * Counts users whose DELETE_YN is 'N', grouped by level code, state code or the first four
 * characters of REG_DATE, and shows the counts in the summary grid. btn_search_Click picks the
 * grouping from comboBox1 and calls LoadCode or LoadRegDate. Each of these runs one query for the
 * distinct keys, then a UNION ALL query with one parameter per key, and passes the reader to
 * InsertTotalData. Clicking a summary row opens TotalProgerssDlg in mode 4 and then binds its dt
 * to the detail grid. The four public grid methods re-invoke themselves on the UI thread when
 * called from another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DorraNia.Common;

namespace DorraNia.STATS
{
    /// <summary>
    /// 이용자현황: 회원등급, 회원상태, 등록년도별 회원수와 상세목록 (TotalProgerssDlg mode 4)
    /// </summary>
    public partial class UserStats : Form, UserStatsInterface
    {
        /// <summary>
        /// Writes one cell of an existing detail row. Off the UI thread it calls itself again
        /// through Invoke, so the grid is only touched on the thread that created it.
        /// </summary>
        public void InsertDetailList(int row, int col, string value)
        {
            if (detaillist.InvokeRequired)
            {
                InsertDetailListCallback d = new InsertDetailListCallback(InsertDetailList);
                // Invoke blocks until the UI thread has run the call, so the caller continues only
                // after the cell is set.
                this.Invoke(d, new object[] { row, col, value });
            }
            else
            {
                detaillist.Rows[row].Cells[col].Value = value;
            }
        }

        public void AddDetailNewRow()
        {
            if (detaillist.InvokeRequired)
            {
                AddDetailNewRowCallback d = new AddDetailNewRowCallback(AddDetailNewRow);
                this.Invoke(d);
            }
            else
            {
                detaillist.Rows.Add();
            }
        }

        public void ClearDetailList()
        {
            if (detaillist.InvokeRequired)
            {
                ClearDetailListCallback d = new ClearDetailListCallback(ClearDetailList);
                this.Invoke(d);
            }
            else
            {
                detaillist.Rows.Clear();
            }
        }

        /// <summary>
        /// Returns the trimmed text of column col in the first selected summary row. It throws if
        /// no row is selected or the cell value is null.
        /// </summary>
        public string GetListValue(int col)
        {
            if (totallist.InvokeRequired)
            {
                GetListValueCallback d = new GetListValueCallback(GetListValue);
                // Invoke returns the delegate's result as object, so the cast recovers the string.
                return (string)this.Invoke(d, new object[] { col });
            }
            else
            {
                return totallist.SelectedRows[0].Cells[col].Value.ToString().Trim();
            }
        }

        /// <summary>
        /// These delegates match the signatures of the public methods above so Invoke can call them
        /// back.
        /// </summary>
        private delegate void InsertDetailListCallback(int row, int col, string value);

        private delegate void AddDetailNewRowCallback();

        private delegate void ClearDetailListCallback();

        private delegate string GetListValueCallback(int col);

        public UserStats()
        {
            InitializeComponent();

            this.comboBox1.SelectedIndex = 0; // 회원등급

            // 화면 깜빡임 방지
            DoubleBuffered = true;
            // DataGridView.DoubleBuffered is not public, so it is set by reflection, and only on
            // detaillist.
            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, detaillist, new object[] { true });
        }

        /// <summary>
        /// The summary grid takes 35% of the form width and 60% of (height − 80). At width 1000
        /// with three columns it becomes 350 wide, and each column gets (350 − 10) / 3 = 113.
        /// </summary>
        private void UserStats_SizeChanged(object sender, EventArgs e)
        {
            // 테이블 크기 조절
            int pre_t_width = this.totallist.Width;
            this.totallist.Width = (int)(this.Width * 0.35);
            this.totallist.Height = (int)((this.Height - 80) * 0.6);
            int cnt = this.totallist.Columns.Count;
            int width = this.totallist.Width - 10;
            foreach (DataGridViewColumn column in this.totallist.Columns)
            {
                column.Width = width / cnt;
            }
            // pre_t_width now holds how much the summary grid grew. The detail grid moves right by
            // that amount, then stretches to 10 px from the form's right edge.
            pre_t_width = this.totallist.Width - pre_t_width;

            this.detaillist.Location = new Point(this.detaillist.Location.X + pre_t_width, this.detaillist.Location.Y);
            this.detaillist.Width = this.Width - this.detaillist.Location.X - 10;
            this.detaillist.Height = this.Height - this.detaillist.Location.Y - 15;

            // 버튼 위치 조절
            this.btn_savetotal.Location = new Point(this.totallist.Location.X + this.totallist.Width - this.btn_savetotal.Width, this.btn_savetotal.Location.Y);
            this.btn_savedetail.Location = new Point(this.detaillist.Location.X + this.detaillist.Width - this.btn_savedetail.Width, this.btn_savedetail.Location.Y);

            // 라벨 위치 조절
            label3.Location = new Point(this.detaillist.Location.X + 10, label3.Location.Y);
        }

        /// <summary>
        /// 조회 버튼 이벤트
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            // Index 0 and 1 group by a CODE_SUB list; any other index groups by registration year.
            if (comboBox1.SelectedIndex == 0)
            {
                // 회원등급
                totallist.Columns[0].HeaderText = "회원등급";
                LoadCode("000", "USER_LEVEL");
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                // 회원상태
                totallist.Columns[0].HeaderText = "회원상태";
                LoadCode("003", "USER_STATE");
            }
            else
            {
                // 등록년도
                totallist.Columns[0].HeaderText = "등록년도";
                LoadRegDate();
            }
        }

        /// <summary>
        /// 코드(CODE_SUB)별 회원수 불러오기: 회원등급('000', USER_LEVEL), 회원상태('003', USER_STATE)
        /// </summary>
        private void LoadCode(string codeNumber, string column)
        {
            // If the database cannot be opened, the summary grid keeps its previous rows.
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            cmd.Parameters.Clear();

            cmd.CommandText = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER=@num ORDER BY SUB_CODE";
            AddParameter(cmd, "@num", codeNumber);
            DbDataReader reader = cmd.ExecuteReader();
            List<int> kind = new List<int>();
            while (reader.Read())
            {
                // SUB_CODE is converted to int, so a non-numeric code throws here.
                kind.Add(Convert.ToInt32(reader[0].ToString()));
            }
            reader.Close();

            // 전체 회원수 카운트
            string query = "SELECT '전체' AS NAME, COUNT(*) FROM USERS WHERE DELETE_YN='N' ";

            // 각 코드별 회원수 카운트
            for (int i = 0; i < kind.Count; i++)
            {
                query += " UNION ALL ";
                // The column name is inserted as text because a parameter cannot name a column.
                // The subquery turns each code back into its SUB_NAME. For codes 1 and 2 this
                // gives three SELECTs with parameters @num, @code0 and @code1, and the rows come
                // out as 전체, then name of 1, then name of 2.
                query += "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER=@num AND SUB_CODE=@code" + i + ") AS NAME, " +
                    "COUNT(*) FROM USERS WHERE DELETE_YN='N' AND " + column + "=@code" + i;
                AddParameter(cmd, "@code" + i, kind[i]);
            }

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            InsertTotalData(reader);

            reader.Close();
            // The parameters are cleared before and after use, so no @num or @codeN is left on the
            // command from GetCmd.
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// 등록년도별 회원수 불러오기
        /// </summary>
        private void LoadRegDate()
        {
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            cmd.Parameters.Clear();

            // Years are the first four characters of REG_DATE, compared as text, so each distinct
            // prefix becomes one group.
            cmd.CommandText = "SELECT DISTINCT(SUBSTRING(REG_DATE,1,4)) FROM USERS WHERE DELETE_YN='N' ORDER BY SUBSTRING(REG_DATE,1,4)";
            DbDataReader reader = cmd.ExecuteReader();
            List<string> kind = new List<string>();
            while (reader.Read())
            {
                kind.Add(reader[0].ToString().Trim());
            }
            reader.Close();

            string query = "SELECT '전체' AS NAME, COUNT(*) FROM USERS WHERE DELETE_YN='N' ";
            for (int i = 0; i < kind.Count; i++)
            {
                query += " UNION ALL ";
                // The same @year value is both the displayed NAME and the filter, so the label
                // always matches the counted group.
                query += "SELECT @year" + i + " AS NAME, COUNT(*) FROM USERS WHERE DELETE_YN='N' AND SUBSTRING(REG_DATE,1,4)=@year" + i;
                AddParameter(cmd, "@year" + i, kind[i]);
            }

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            InsertTotalData(reader);

            reader.Close();
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// 전체 이용자현황 리스트 불러오기 공통 함수 (첫 행 '전체'에 대한 비율)
        /// </summary>
        private void InsertTotalData(DbDataReader reader)
        {
            // Row 0 is always the 전체 total from the query, so each row's percentage is taken
            // against it and row 0 shows 100 %. For a total of 3 and a group of 1, 33.333 becomes
            // Floor(3333.3) / 100 = 33.33 %. A zero total gives 0 instead of dividing by zero.
            totallist.Rows.Clear();
            int row = 0;

            while (reader.Read())
            {
                totallist.Rows.Add();
                totallist.Rows[row].Cells[0].Value = reader[0].ToString();
                totallist.Rows[row].Cells[1].Value = reader[1].ToString();
                int f = Convert.ToInt32(totallist.Rows[0].Cells[1].Value.ToString());
                double ratio = f == 0 ? 0 : (Convert.ToInt32(totallist.Rows[row].Cells[1].Value.ToString()) / (double)f) * 100;
                totallist.Rows[row].Cells[2].Value = (Math.Floor(ratio * 100) / 100).ToString() + " %";
                row++;
            }
        }

        /// <summary>
        /// 전체 리스트 클릭했을 때 이벤트: 선택한 항목의 회원 상세목록
        /// </summary>
        private void totallist_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right clicks and clicks with no selected row do nothing.
            if (e.Button == MouseButtons.Right || totallist.SelectedRows.Count == 0)
            {
                return;
            }

            // The row's count is passed with the grouping index and mode 4. ShowDialog returns
            // only after the dialog closes, so dlg.dt is read afterward.
            int total = Convert.ToInt32(totallist.SelectedRows[0].Cells[1].Value.ToString());
            TotalProgerssDlg dlg = new TotalProgerssDlg("조회중..", this, 4, this.comboBox1.SelectedIndex, total);
            dlg.ShowDialog();
            // The old DataTable is emptied before the grid is bound to the new one.
            DataTable dt = (DataTable)detaillist.DataSource;
            if (dt != null)
            {
                dt.Clear();
            }
            detaillist.DataSource = dt;
            detaillist.DataSource = dlg.dt;
        }

        /// <summary>
        /// 전체 리스트 파일 저장 이벤트
        /// </summary>
        private void btn_savetotal_Click(object sender, EventArgs e)
        {
            SaveList(totallist);
        }

        /// <summary>
        /// 상세 목록 파일 저장 이벤트
        /// </summary>
        private void btn_savedetail_Click(object sender, EventArgs e)
        {
            SaveList(detaillist);
        }

        private void SaveList(DataGridView grid)
        {
            SaveFileDialog save_dlg = new SaveFileDialog();
            try
            {
                // If assigning the two-entry filter throws, the user is told and only the CSV
                // entry is offered.
                save_dlg.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
            }
            catch
            {
                MessageBox.Show("Microsoft Excel이 설치되지 않아 CSV파일로 저장됩니다.");
                save_dlg.Filter = "csv 파일 (*.csv)|*.csv";
            }

            if (save_dlg.ShowDialog() == DialogResult.OK)
            {
                // Writing the file is left to TotalProgerssDlg in mode 2, with the grid and the
                // chosen path.
                TotalProgerssDlg dlg = new TotalProgerssDlg("파일저장", grid, save_dlg.FileName, 2);
                dlg.ShowDialog();
            }
        }

        private static void AddParameter(DbCommand cmd, string name, object value)
        {
            DbParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Columns 0, 8 and 9 are compared as integers. If either value fails to parse, a string
        /// comparison is used instead. All other columns keep the default sort because Handled
        /// stays false.
        /// </summary>
        private void detaillist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // 순번, 대출/연체 횟수는 숫자로 정렬
            if (e.Column.Index == 0 || e.Column.Index == 8 || e.Column.Index == 9)
            {
                try
                {
                    e.SortResult = int.Parse(e.CellValue1.ToString()).CompareTo(int.Parse(e.CellValue2.ToString()));
                }
                catch
                {
                    e.SortResult = string.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
                }
                e.Handled = true;
            }
        }
    }
}
