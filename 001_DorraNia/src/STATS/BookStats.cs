/*
 * Counts non-deleted books grouped by one criterion and lists the matching books in detail. The
 * criterion chosen in comboBox1 drives both LoadIndex, which refills comboBox2, and the search
 * button, which calls one Load* method. Each Load* method builds a UNION ALL query whose first row
 * is the overall total, and InsertTotalData turns each row into a count and a percentage of that
 * first row. Clicking a total row opens TotalProgerssDlg and binds its dt to detaillist.
 * SearchBackground_DoWork instead runs a Load*Detail method off the UI thread; that method writes
 * detaillist only through the Invoke-marshalling helpers at the top of the class.
 */
using DorraNia.TOOLS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorraNia.Common;

namespace DorraNia.STATS
{
    public partial class BookStats : Form, BookStatsInterface
    {
        /// <summary>
        /// Class labels in totallist row order: index i is the bucket CATEGORY '{i}00' up to the
        /// next hundred, so CNAME[3] labels '300'..'400'. LoadCategory uses them as the NAME text
        /// of each UNION branch; LoadIndex repeats the same strings by hand.
        /// </summary>
        private string[] CNAME = { 
            "000 : 총류",
            "100 : 철학",
            "200 : 종교",
            "300 : 사회과학",
            "400 : 자연과학",
            "500 : 기술과학",
            "600 : 예술",
            "700 : 언어",
            "800 : 문학",
            "900 : 역사"
        };

        /// <summary>
        /// Sets one detaillist cell. Off the UI thread it re-enters itself through Invoke, which
        /// blocks until the UI thread has stored the value. The row must already exist; the detail
        /// loaders ensure this by calling AddDetailNewRow just before writing that row's cells.
        /// </summary>
        public void InsertDetailList(int row, int col, string value)
        {
            if (detaillist.InvokeRequired)
            {
                InsertDetailListCallback d = new InsertDetailListCallback(InsertDetailList);
                this.Invoke(d, new object[] { row, col, value });
            }
            else
            {
                detaillist.Rows[row].Cells[col].Value = value;
            }
        }

        /// <summary>
        /// Appends an empty row with the same Invoke pattern. Because Invoke is synchronous, the
        /// row is there before the caller's next InsertDetailList for that index.
        /// </summary>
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

        /// <summary>
        /// Empties detaillist's rows on the UI thread; the detail loaders call it after their query
        /// has run, so the old rows stay visible until then.
        /// </summary>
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
        /// Returns the trimmed text of column col in the first selected totallist row. The value is
        /// read on the UI thread, and Invoke's object result is cast back to string. It needs a
        /// selected row whose cell is not null; with no selection, SelectedRows[0] throws.
        /// </summary>
        public string GetListValue(int col)
        {
            if (totallist.InvokeRequired)
            {
                GetListValueCallback d = new GetListValueCallback(GetListValue);
                return (string)this.Invoke(d, new object[] { col });
            }
            else
            {
                return totallist.SelectedRows[0].Cells[col].Value.ToString().Trim();
            }
        }

        /// <summary>
        /// Index of the first selected totallist row, read on the UI thread and unboxed from
        /// Invoke's result. Throws when nothing is selected.
        /// </summary>
        public int GetListRowIndex()
        {
            if (totallist.InvokeRequired)
            {
                GetListRowIndexCallback d = new GetListRowIndexCallback(GetListRowIndex);
                return (int)this.Invoke(d);
            }
            else
            {
                return totallist.SelectedRows[0].Index;
            }
        }

        /// <summary>
        /// Returns the grid control itself. The Invoke only moves this read onto the UI thread;
        /// anything done later with the returned control must still run on that thread.
        /// </summary>
        public DataGridView GetDetailList()
        {
            if (detaillist.InvokeRequired)
            {
                GetDetailListCallback d = new GetDetailListCallback(GetDetailList);
                return (DataGridView)this.Invoke(d);
            }
            else
            {
                return detaillist;
            }
        }

        /// <summary>
        /// Delegate types matching the signatures of the marshalling methods above, so
        /// Control.Invoke can call each method back on the UI thread.
        /// </summary>
        private delegate void InsertDetailListCallback(int row, int col, string value);

        private delegate void AddDetailNewRowCallback();

        private delegate void ClearDetailListCallback();

        private delegate string GetListValueCallback(int col);

        private delegate int GetListRowIndexCallback();

        private delegate DataGridView GetDetailListCallback();

        public BookStats()
        {
            InitializeComponent();

            // Changing SelectedIndex from -1 to 0 raises SelectedIndexChanged, which is wired to
            // comboBox1_SelectedIndexChanged and runs LoadIndex. The explicit call below then runs
            // it a second time.
            this.comboBox1.SelectedIndex = 0; // 도서상태
            this.LoadIndex();

            // 화면 깜빡임 방지
            DoubleBuffered = true;
            // DataGridView.DoubleBuffered is protected, so it is set through reflection on
            // detaillist; the form's own property is set directly on the line above.
            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, detaillist, new object[] { true });
        }

        /// <summary>
        /// Lays the two grids out side by side. Example with the form's 1147x629 size (no border,
        /// so Width equals client width): totallist becomes 401 wide (1147*0.35) and 329 high
        /// ((629-80)*0.6), and each of its 3 columns gets (401-10)/3 = 130.
        /// </summary>
        private void BookStats_SizeChanged(object sender, EventArgs e)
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
            // pre_t_width now holds how far totallist grew or shrank; detaillist is shifted by
            // that amount. From the designer width of 493 that is 401-493 = -92, so detaillist
            // moves from X 539 to 447 and gets width 1147-447-10 = 690 and height 629-104-15 =
            // 510.
            pre_t_width = this.totallist.Width - pre_t_width;

            this.detaillist.Location = new Point(this.detaillist.Location.X + pre_t_width, this.detaillist.Location.Y);
            this.detaillist.Width = this.Width - this.detaillist.Location.X - 10;
            this.detaillist.Height = this.Height - this.detaillist.Location.Y - 15;

            // 버튼 위치 조절
            this.btn_savetotal.Location = new Point(this.totallist.Location.X + this.totallist.Width - this.btn_savetotal.Width, this.btn_savetotal.Location.Y);
            // The save buttons stay aligned with the right edge of their grid; their Y position
            // does not change.
            this.btn_savedetail.Location = new Point(this.detaillist.Location.X + this.detaillist.Width - this.btn_savedetail.Width, this.btn_savedetail.Location.Y);

            // 라벨 위치 조절
            label3.Location = new Point(this.detaillist.Location.X + 10, label3.Location.Y);
        }

        /// <summary>
        /// 콤보 선택 박스 불러오기
        /// </summary>
        private void LoadIndex()
        {
            // Rebuilds comboBox2's list for the criterion in comboBox1. If the database cannot be
            // opened it returns before touching comboBox2, so the old list stays.
            List<string> category = new List<string>();
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            string query = string.Empty;
            // Index 0 reads code group 001 and index 3 reads group 002 from CODE_SUB. Index 1 uses
            // a fixed list of the ten classes. Index 2 reads the distinct EX_CATE values of live
            // books. Every other index, including 4, 5 and 6, reads group 004.
            if (this.comboBox1.SelectedIndex == 0)
            {
                query = "SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' ORDER BY SUB_CODE";
            }
            else if (this.comboBox1.SelectedIndex == 1)
            {
                category.Add("전체");
                category.Add("000 : 총류");
                category.Add("100 : 철학");
                category.Add("200 : 종교");
                category.Add("300 : 사회과학");
                category.Add("400 : 자연과학");
                category.Add("500 : 기술과학");
                category.Add("600 : 예술");
                category.Add("700 : 언어");
                category.Add("800 : 문학");
                category.Add("900 : 역사");
            }
            else if (this.comboBox1.SelectedIndex == 2)
            {
                query = "SELECT DISTINCT(EX_CATE) FROM BOOK WHERE DELETE_YN='N' ORDER BY EX_CATE";
            }
            else if (this.comboBox1.SelectedIndex == 3)
            {
                query = "SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' ORDER BY SUB_CODE";
            }
            else
            {
                query = "SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' ORDER BY SUB_CODE";
            }

            // 전체 항목 추가
            if (this.comboBox1.SelectedIndex != 1)
            {
                category.Add("전체");

                cmd.CommandText = query;
                DbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    category.Add(reader[0].ToString());
                }
                reader.Close();
            }
            
            // Items.Clear throws while a DataSource is set, so the binding is removed first and
            // the new list is bound afterwards.
            this.comboBox2.DataSource = null;
            comboBox2.Items.Clear();
            this.comboBox2.DataSource = category;

            // 첫번째 인덱스 선택
            this.comboBox2.SelectedIndex = 0;
        }

        /// <summary>
        /// 콤보 상자에서 선택했을때 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadIndex();
        }

        /// <summary>
        /// 조회 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_search_Click(object sender, EventArgs e)
        {
            // Dispatches on comboBox1's position. The seven entries in the designer map one to one
            // onto the seven Load* methods, with any index above 5 going to LoadRegDate.
            if (comboBox1.SelectedIndex == 0)
            {
                // 도서상태
                LoadState();
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                // 도서분류
                LoadCategory();
            }
            else if (comboBox1.SelectedIndex == 2)
            {
                // 별치기호
                LoadExCate();
            }
            else if (comboBox1.SelectedIndex == 3)
            {
                // 소장위치
                LoadLocation();
            }

            else if (comboBox1.SelectedIndex == 4)
            {
                // 반입구분
                LoadBookIn();
            }
            else if (comboBox1.SelectedIndex == 5)
            {
                // 출판년도
                LoadPubYear();
            }
            else
            {
                // 등록년도
                LoadRegDate();
            }
        }

        /// <summary>
        /// 상태별 정보 불러오기
        /// </summary>
        private void LoadState()
        {
            // Counts BOOK_LENT rows per state code, not BOOK rows. The column 0 header is changed
            // before the database check, so it changes even when the open fails.
            totallist.Columns[0].HeaderText = "도서상태";
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            string query = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='001' ORDER BY SUB_CODE"; // 도서상태 코드 값 불러오기
            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();
            List<int> kind = new List<int>();

            while (reader.Read())
            {
                // SUB_CODE must be numeric text, or Convert.ToInt32 throws. The parsed integer is
                // written back into the SQL text below.
                kind.Add(Convert.ToInt32(reader[0].ToString()));
            }
            reader.Close();

            // 총 도서수 카운트
            query = "SELECT '전체' as NAME, COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' ";

            // 각 상태별 도서수 카운트
            for (int i = 0; i < kind.Count; i++)
            {
                query += " UNION ALL ";
                // For codes [1, 2] the final query is the total branch followed by two branches.
                // Each branch looks up its SUB_NAME as NAME and counts rows with STATS equal to
                // that code, so the result has 1 + kind.Count rows.
                query += "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=" + kind[i].ToString() + ") AS NAME, " +
                    "COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND STATS=" + kind[i].ToString();
            }
            
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            // InsertTotalData treats the first row as the 100 % base, so the "전체" branch must stay
            // first in the query.
            InsertTotalData(reader);

            reader.Close();
        }

        /// <summary>
        /// 분류별 정보 불러오기
        /// </summary>
        private void LoadCategory()
        {
            // Builds eleven rows: the total, nine hundred-wide class buckets, and a last bucket
            // for the 900s. Each bucket compares CATEGORY as a string against the bounds.
            totallist.Columns[0].HeaderText = "도서분류";
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            string query = "SELECT '전체' as NAME, COUNT(*) FROM BOOK WHERE DELETE_YN='N' ";
            for (int i = 0; i < 9; i++)
            {
                query += "UNION ALL ";
                // For i = 3 the format gives CATEGORY >= '300' AND CATEGORY < '400' under the
                // label CNAME[3]. The comparison is between strings, not numbers.
                query += string.Format(@"SELECT '" + CNAME[i] + @"' AS NAME, COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND CATEGORY >= '{0:G}00' AND CATEGORY < '{1:G}00'", i, i + 1);
            }

            query += "UNION ALL ";
            // The tenth bucket starts at '900'. Its upper bound is the G-formatted text of the
            // double literal, which is also compared as a string.
            query += string.Format(@"SELECT '" + CNAME[9] + @"' AS NAME, COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND CATEGORY >= '{0:G}00' AND CATEGORY < '{1:G}'", 9, 999.99999999999);

            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();

            InsertTotalData(reader);

            reader.Close();
        }
        
        /// <summary>
        /// 별치기호별 정보 불러오기
        /// </summary>
        private void LoadExCate()
        {
            // Counts live books per distinct EX_CATE value. The values go in as parameters and are
            // used both as the row label and as the filter.
            totallist.Columns[0].HeaderText = "별치기호";
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            // Removes any parameters already on the command from GetCmd, so only the @nameN
            // parameters added below are sent with this query.
            cmd.Parameters.Clear();

            string query = "SELECT DISTINCT(EX_CATE) FROM BOOK WHERE DELETE_YN='N'";
            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();
            List<string> kind = new List<string>();

            while (reader.Read())
            {
                // A NULL EX_CATE comes back as DBNull, whose ToString gives an empty string, so
                // that group is labelled and filtered by the empty string.
                kind.Add(reader[0].ToString());
            }
            reader.Close();

            // 총 도서수 카운트
            query = "SELECT '전체' as NAME, COUNT(*) FROM BOOK WHERE DELETE_YN='N' ";

            // 각 별치기호별 도서수 카운트
            for (int i = 0; i < kind.Count; i++)
            {
                query += "UNION ALL ";
                // Branch i selects @name{i} as NAME and filters EX_CATE=@name{i}. With two values
                // this gives @name0 and @name1, each added once.
                query += "SELECT @name" + i + " AS NAME, " +
                    "COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND EX_CATE=@name" + i;
                AddParameter(cmd, "@name" + i, kind[i]);
            }

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            InsertTotalData(reader);

            reader.Close();
            // The parameters are cleared again so that the next query run on this command does not
            // carry them.
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// 위치코드별 정보 불러오기
        /// </summary>
        private void LoadLocation()
        {
            // Same pattern as LoadState, but it counts BOOK rows by LOCATION using code group 002.
            totallist.Columns[0].HeaderText = "소장위치";
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            string query = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='002' ORDER BY SUB_CODE"; // 소장위치 코드 값 불러오기
            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();
            List<int> kind = new List<int>();

            while (reader.Read())
            {
                kind.Add(Convert.ToInt32(reader[0].ToString()));
            }
            reader.Close();

            // 총 도서수 카운트
            query = "SELECT '전체' as NAME, COUNT(*) FROM BOOK WHERE DELETE_YN='N' ";

            // 각 위치별 도서수 카운트
            for (int i = 0; i < kind.Count; i++)
            {
                query += "UNION ALL ";
                // Each branch resolves its label through a CODE_SUB subquery. The trailing space
                // keeps the next "UNION ALL " separated from the number.
                query += "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=" + kind[i].ToString() + ") AS NAME, " +
                    "COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND LOCATION=" + kind[i].ToString() + " ";
            }

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            InsertTotalData(reader);

            reader.Close();
        }

        /// <summary>
        /// 반입구분별 정보 불러오기
        /// </summary>
        private void LoadBookIn()
        {
            // Same pattern as LoadLocation, but it counts BOOK rows by BOOKIN using code group
            // 004.
            totallist.Columns[0].HeaderText = "반입구분";
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            string query = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='004' ORDER BY SUB_CODE"; // 반입구분 코드 값 불러오기
            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();
            List<int> kind = new List<int>();

            while (reader.Read())
            {
                kind.Add(Convert.ToInt32(reader[0].ToString()));
            }
            reader.Close();

            // 총 도서수 카운트
            query = "SELECT '전체' as NAME, COUNT(*) FROM BOOK WHERE DELETE_YN='N' ";

            // 각 반입구분별 도서수 카운트
            for (int i = 0; i < kind.Count; i++)
            {
                query += "UNION ALL ";
                query += "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=" + kind[i].ToString() + ") AS NAME, " +
                    "COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND BOOKIN=" + kind[i].ToString() + " ";
            }

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            InsertTotalData(reader);

            reader.Close();
        }

        /// <summary>
        /// 출판년도별 정보 불러오기
        /// </summary>
        private void LoadPubYear()
        {
            // Groups by PUB_YEAR with every space removed, so values that differ only by spaces
            // fall into one row.
            totallist.Columns[0].HeaderText = "출판년도";
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            cmd.Parameters.Clear();

            // The values come back already space-free through REPLACE, sorted as strings.
            string query = "SELECT DISTINCT(REPLACE(PUB_YEAR,' ','')) FROM BOOK WHERE DELETE_YN='N' ORDER BY REPLACE(PUB_YEAR,' ','')"; // 출판년도 코드 값 불러오기
            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();
            List<string> kind = new List<string>();

            while (reader.Read())
            {
                kind.Add(reader[0].ToString());
            }
            reader.Close();

            // 총 도서수 카운트
            query = "SELECT '전체' as NAME, COUNT(*) FROM BOOK WHERE DELETE_YN='N' ";

            // 각 출판년도별 도서수 카운트
            for (int i = 0; i < kind.Count; i++)
            {
                query += "UNION ALL ";
                // Two parameters per year: @year{i} is the displayed label, and @trimmed{i} is the
                // same text after Trim. It is compared with REPLACE(PUB_YEAR,' ',''), so stored
                // values with inner spaces still match.
                query += "SELECT @year" + i + " AS NAME, " +
                    "COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND REPLACE(PUB_YEAR,' ','')=@trimmed" + i + " ";
                AddParameter(cmd, "@year" + i, kind[i].ToString());
                AddParameter(cmd, "@trimmed" + i, kind[i].ToString().Trim());
            }

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            InsertTotalData(reader);

            reader.Close();
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// 등록년도별 정보 불러오기
        /// </summary>
        private void LoadRegDate()
        {
            // Groups by the first four characters of REG_DATE.
            totallist.Columns[0].HeaderText = "등록년도";
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            string query = "SELECT DISTINCT(SUBSTRING(REG_DATE,1,4)) FROM BOOK WHERE DELETE_YN='N' ORDER BY SUBSTRING(REG_DATE,1,4)"; // 등록년도 값 불러오기
            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();
            List<int> kind = new List<int>();

            while (reader.Read())
            {
                // Those four characters must parse as an integer, or Convert.ToInt32 throws. The
                // year is then written into the SQL text as a quoted literal, for both the label
                // and the filter.
                kind.Add(Convert.ToInt32(reader[0].ToString()));
            }
            reader.Close();

            // 총 도서수 카운트
            query = "SELECT '전체' as NAME, COUNT(*) FROM BOOK WHERE DELETE_YN='N' ";

            // 각 등록년도별 도서수 카운트
            for (int i = 0; i < kind.Count; i++)
            {
                query += "UNION ALL ";
                query += "SELECT '" + kind[i].ToString() + "' AS NAME, " +
                    "COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND SUBSTRING(REG_DATE,1,4)='" + kind[i].ToString().Trim() + "' ";
            }

            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            InsertTotalData(reader);

            reader.Close();
        }

        /// <summary>
        /// 전체 도서보유현황 리스트 불러오기 공통 함수
        /// </summary>
        /// <param name="reader"></param>
        private void InsertTotalData(DbDataReader reader)
        {
            // Rebuilds totallist from a reader of (NAME, COUNT) rows. The third column shows each
            // count as a percentage of the first row's count.
            totallist.Rows.Clear();
            int row = 0;

            while (reader.Read())
            {
                totallist.Rows.Add();
                totallist.Rows[row].Cells[0].Value = reader[0].ToString();
                totallist.Rows[row].Cells[1].Value = reader[1].ToString();
                // f is always row 0's count, the total branch, so the first row shows 100 %. If
                // that total is 0, the ratio is 0/0.0 and the cell shows the text of a NaN double.
                int f = Convert.ToInt32(totallist.Rows[0].Cells[1].Value.ToString());
                double ratio = (Convert.ToInt32(totallist.Rows[row].Cells[1].Value.ToString()) / (double)f) * 100;
                // The percentage is cut, not rounded, to at most two digits after '.'. Example: 3
                // of 7 gives 42.857142857142854, shown as "42.85 %"; 1 of 4 gives 25 with no '.',
                // shown as "25 %".
                string tmp = ratio.ToString();
                string[] split = tmp.Split('.');
                if (split.Length > 1)
                {
                    if (split[1].Length > 2)
                    {
                        split[1] = split[1].Substring(0, 2);
                    }
                    tmp = split[0] + "." + split[1];
                }
                totallist.Rows[row].Cells[2].Value = tmp + " %";
                row++;
            }
        }

        /// <summary>
        /// 전체 리스트 클릭했을 때 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void totallist_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right clicks and clicks that leave no selected row are ignored.
            if (e.Button == MouseButtons.Right || totallist.SelectedRows.Count == 0)
            {
                return;
            }

            // The selected row's count is handed to the dialog together with this form, mode 3 and
            // the criterion index. The dialog is modal, so the lines after it run only once it has
            // closed.
            int total = Convert.ToInt32(totallist.SelectedRows[0].Cells[1].Value.ToString());
            TotalProgerssDlg dlg = new TotalProgerssDlg("조회중..", this, 3, this.comboBox1.SelectedIndex, total);
            dlg.ShowDialog();
            // Empties the previously bound table, if there is one, then binds whatever dlg.dt
            // holds. Bound columns take their values through their DataPropertyName (NO, STATE,
            // BOOKCODE and so on).
            DataTable dt = (DataTable)detaillist.DataSource;
            if (dt != null)
            {
                dt.Clear();
            }
            detaillist.DataSource = dt;
            detaillist.DataSource = dlg.dt;
        }
        
        /// <summary>
        /// 상트별 상세목록 불러오기
        /// </summary>
        /// <param name="CODE"></param>
        private void LoadStateDetail(string CODE)
        {
            // Lists the books whose BOOK_LENT state matches the state name CODE, or every book
            // when CODE is "전체". BOOK and BOOK_LENT are joined on BARCODE, and both rows must be
            // undeleted.
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            cmd.Parameters.Clear();
            string query;
            DbDataReader reader;
            if (CODE != "전체")
            {
                query = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_NAME=@code";
                AddParameter(cmd, "@code", CODE);
                cmd.CommandText = query;
                reader = cmd.ExecuteReader();
                // Assumes the name exists in group 001. With no matching row, Read returns false
                // and reading reader[0] throws.
                reader.Read();
                int kind = Convert.ToInt32(reader[0].ToString());
                reader.Close();
                cmd.Parameters.Clear();

                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                // Appends the volume to the title: a BOOKNAME with BOOKNUM '3' shows as "name. 3",
                // and an empty BOOKNUM leaves the title alone.
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                query += "SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE AND B.STATS=" + kind.ToString();
                query += " ORDER BY B.BARCODE";
            }
            else
            {
                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                query += "SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N'  AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE";
                query += " ORDER BY B.BARCODE";
            }
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            // The grid is cleared only after the query has run, so a failing query leaves the old
            // rows in place.
            this.ClearDetailList();

            int row = 0;

            while (reader.Read())
            {
                this.AddDetailNewRow();
                // Grid column 0 holds a 1-based running number. Reader field k is written to grid
                // column k+1 by position, not by name.
                this.InsertDetailList(row, 0, (row + 1).ToString());
                for (int col = 0; col < reader.FieldCount; col++)
                {
                    this.InsertDetailList(row, col + 1, reader[col].ToString());
                }
                row++;
            }

            reader.Close();
        }

        /// <summary>
        /// 분류별 상세목록 불러오기
        /// </summary>
        /// <param name="CODE"></param>
        private void LoadCategoryDetail(int CODE)
        {
            // CODE is the clicked totallist row index. Row 0 is the total, so it lists every book;
            // row n selects class bucket n-1.
            if (!SQLDB.DBOpen())
            {
                return;
            }

            DbCommand cmd = SQLDB.GetCmd();
            string query;
            int category = 0;
            if (CODE == 0)
            {
                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                query += "SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND A.BARCODE=B.BARCODE AND B.DELETE_YN='N'";
                query += " ORDER BY B.BARCODE";
            }
            else
            {
                // Example: row 4 gives category 3, so CATEGORY >= '300' AND < '400'. Row 10 gives
                // category 9, which takes the else branch with its own upper-bound text.
                category = (CODE - 1);

                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                if (category < 9)
                {
                    query += string.Format(@"SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE AND A.CATEGORY >= '{0:G}00' AND A.CATEGORY < '{1:G}00' ", category, category + 1);
                }
                else
                {
                    query += string.Format(@"SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE AND A.CATEGORY >= '{0:G}00' AND A.CATEGORY < '{1:G}' ", category, 999.9999999999);
                }
                
                query += " ORDER BY B.BARCODE";
            }
            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();

            this.ClearDetailList();

            int row = 0;

            while (reader.Read())
            {
                this.AddDetailNewRow();
                this.InsertDetailList(row, 0, (row + 1).ToString());
                for (int col = 0; col < reader.FieldCount; col++)
                {
                    this.InsertDetailList(row, col + 1, reader[col].ToString());
                }
                row++;
            }

            reader.Close();
        }

        /// <summary>
        /// 별치기호별 상세목록 불러오기
        /// </summary>
        /// <param name="CODE"></param>
        private void LoadExCateDetail(string CODE)
        {
            // Filters BOOK.EX_CATE by the clicked label, passed as @code. The "전체" label lists
            // every joined book instead.
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            cmd.Parameters.Clear();
            string query;
            if (CODE != "전체")
            {
                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                query += "SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE AND A.EX_CATE=@code";
                query += " ORDER BY B.BARCODE";
                // The parameter is added after the query text is built but before ExecuteReader,
                // which is all the command needs. It is cleared at the end of the method.
                AddParameter(cmd, "@code", CODE);
            }
            else
            {
                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                query += "SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE";
                query += " ORDER BY B.BARCODE";
            }
            cmd.CommandText = query;
            DbDataReader reader = cmd.ExecuteReader();

            this.ClearDetailList();

            int row = 0;

            while (reader.Read())
            {
                this.AddDetailNewRow();
                this.InsertDetailList(row, 0, (row + 1).ToString());
                for (int col = 0; col < reader.FieldCount; col++)
                {
                    this.InsertDetailList(row, col + 1, reader[col].ToString());
                }
                row++;
            }

            reader.Close();
            cmd.Parameters.Clear();
        }

        /// <summary>
        /// 위치코드별 상세목록 불러오기
        /// </summary>
        /// <param name="CODE"></param>
        private void LoadLocationDetail(string CODE)
        {
            // Resolves the location name to its group 002 SUB_CODE, then filters BOOK.LOCATION by
            // that number. Like the state lookup, it throws if the name is not in CODE_SUB.
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            cmd.Parameters.Clear();
            string query;
            DbDataReader reader;
            if (CODE != "전체")
            {
                query = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_NAME=@code";
                AddParameter(cmd, "@code", CODE);
                cmd.CommandText = query;
                reader = cmd.ExecuteReader();
                reader.Read();
                int kind = Convert.ToInt32(reader[0].ToString());
                reader.Close();
                cmd.Parameters.Clear();

                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                query += "SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE AND A.LOCATION=" + kind.ToString();
                query += " ORDER BY B.BARCODE";
            }
            else
            {
                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                query += "SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE";
                query += " ORDER BY B.BARCODE";
            }
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            this.ClearDetailList();

            int row = 0;

            while (reader.Read())
            {
                this.AddDetailNewRow();
                this.InsertDetailList(row, 0, (row + 1).ToString());
                for (int col = 0; col < reader.FieldCount; col++)
                {
                    this.InsertDetailList(row, col + 1, reader[col].ToString());
                }
                row++;
            }

            reader.Close();
        }

        /// <summary>
        /// 반입구분별 상세목록 불러오기
        /// </summary>
        /// <param name="CODE"></param>
        private void LoadBookInDetail(string CODE)
        {
            // Same as LoadLocationDetail, but it uses group 004 and BOOK.BOOKIN. The final query
            // has no ORDER BY clause.
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            cmd.Parameters.Clear();
            string query;
            DbDataReader reader;
            if (CODE != "전체")
            {
                query = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_NAME=@code";
                AddParameter(cmd, "@code", CODE);
                cmd.CommandText = query;
                reader = cmd.ExecuteReader();
                reader.Read();
                int kind = Convert.ToInt32(reader[0].ToString());
                reader.Close();
                cmd.Parameters.Clear();

                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                query += "SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE AND A.BOOKIN=" + kind.ToString();
            }
            else
            {
                query = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                query += "(CASE A.BOOKNUM WHEN '' THEN A.BOOKNAME ELSE (A.BOOKNAME + '. ' + A.BOOKNUM) END) AS BOOKNAME, A.AUTHOR, A.PUBLISH, A.CLAIM,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                query += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                query += "SUBSTRING(A.REG_DATE,1,10) FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.BARCODE=B.BARCODE";
            }
            cmd.CommandText = query;
            reader = cmd.ExecuteReader();

            this.ClearDetailList();

            int row = 0;

            while (reader.Read())
            {
                this.AddDetailNewRow();
                this.InsertDetailList(row, 0, (row + 1).ToString());
                for (int col = 0; col < reader.FieldCount; col++)
                {
                    this.InsertDetailList(row, col + 1, reader[col].ToString());
                }
                row++;
            }

            reader.Close();
        }


        /// <summary>
        /// 전체 리스트 파일 저장 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_savetotal_Click(object sender, EventArgs e)
        {
            // Asks for a target path and passes totallist with that path to TotalProgerssDlg in
            // mode 2. Cancelling the file dialog does nothing.
            SaveFileDialog save_dlg = new SaveFileDialog();
            try
            {
                // If setting the Excel filter throws, the user is told and only the CSV filter is
                // offered.
                save_dlg.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
            }
            catch
            {
                MessageBox.Show("Microsoft Excel이 설치되지 않아 CSV파일로 저장됩니다.");
                save_dlg.Filter = "csv 파일 (*.csv)|*.csv";
            }
            
            if (save_dlg.ShowDialog() == DialogResult.OK)
            {
                string path = save_dlg.FileName;
                TotalProgerssDlg dlg = new TotalProgerssDlg("파일저장", totallist, path, 2);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 상세 검색 파일 저장 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_savedetail_Click(object sender, EventArgs e)
        {
            // Same flow as btn_savetotal_Click, but it passes detaillist.
            SaveFileDialog save_dlg = new SaveFileDialog();
            try
            {
                save_dlg.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
            }
            catch
            {
                MessageBox.Show("Microsoft Excel이 설치되지 않아 CSV파일로 저장됩니다.");
                save_dlg.Filter = "csv 파일 (*.csv)|*.csv";
            }

            if (save_dlg.ShowDialog() == DialogResult.OK)
            {
                string path = save_dlg.FileName;
                TotalProgerssDlg dlg = new TotalProgerssDlg("파일저장", detaillist, path, 2);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Quotes a value for CSV when it contains a comma after its first character. IndexOf
        /// returns 0 for a leading comma, so "a,b" becomes "\"a,b\"" but ",b" is returned
        /// unchanged.
        /// </summary>
        private string CheckComma(string data)
        {
            if (data.IndexOf(',') > 0)
            {
                data = "\"" + data + "\"";
            }

            return data;
        }

        /// <summary>
        /// Builds the parameter through DbCommand.CreateParameter, so the type matches whatever
        /// provider SQLDB's command belongs to.
        /// </summary>
        private static void AddParameter(DbCommand cmd, string name, object value)
        {
            DbParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value;
            cmd.Parameters.Add(param);
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        private void BookStats_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void BookStats_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Column 0, the running number, is always compared as an integer, so a non-numeric cell
        /// there makes int.Parse throw. Other columns except 2 keep the grid's default comparison.
        /// </summary>
        private void detaillist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 0)
            {
                int check1 = int.Parse(e.CellValue1.ToString());
                int check2 = int.Parse(e.CellValue2.ToString());
                e.SortResult = check1.CompareTo(check2);
                e.Handled = true;
            }

            if (e.Column.Index == 2)
            {
                // 등록번호인 경우 숫자 계산으로 정렬
                try
                {
                    // Registration numbers compare numerically when both parse, so "9" sorts
                    // before "10". As strings, "10" would come first.
                    int check1 = int.Parse(e.CellValue1.ToString());
                    int check2 = int.Parse(e.CellValue2.ToString());
                    e.SortResult = check1.CompareTo(check2);
                    e.Handled = true;
                }
                catch
                {
                    // If either value fails to parse, that pair falls back to string.CompareTo,
                    // which is culture-sensitive.
                    string check1 = (e.CellValue1.ToString());
                    string check2 = e.CellValue2.ToString();
                    e.SortResult = check1.CompareTo(check2);
                    e.Handled = true;
                }
            }
        }

        private void BookStats_VisibleChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Worker-thread handler. e.Argument must be an object[] whose first element is a boxed int
        /// criterion index.
        /// </summary>
        private void SearchBackground_DoWork(object sender, DoWorkEventArgs e)
        {
            int category = (int)((object[])e.Argument)[0];


            // Cursor changes are pushed to the UI thread through Invoke. Each top-level control
            // gets the wait cursor as well as the form.
            this.Invoke(new Action(() =>
            {
                foreach (Control i in this.Controls)
                {
                    i.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                }

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }));

            switch (category)
            {
                // Indices 0 to 3 map to their own detail loaders; any other value, including 5 and
                // 6, runs LoadBookInDetail. The loaders append rows through the Invoke helpers.
                case 0: LoadStateDetail(totallist.SelectedRows[0].Cells[0].Value.ToString().Trim());
                    break;
                case 1: LoadCategoryDetail(totallist.SelectedRows[0].Index);
                    break;
                case 2: LoadExCateDetail(totallist.SelectedRows[0].Cells[0].Value.ToString().Trim());
                    break;
                case 3: LoadLocationDetail(totallist.SelectedRows[0].Cells[0].Value.ToString().Trim());
                    break;
                default: LoadBookInDetail(totallist.SelectedRows[0].Cells[0].Value.ToString().Trim());
                    break;
            }

            // The default cursor is restored only when the loader returns normally; an exception
            // skips this block.
            this.Invoke(new Action(() =>
            {
                foreach (Control i in this.Controls)
                {
                    i.Cursor = System.Windows.Forms.Cursors.Default;
                }

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }));
        }
    }
}
