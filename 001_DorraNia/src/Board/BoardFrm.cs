/*
 * Shows one board's posts from SQL Server in a grid: notices on top, then a searchable, paged
 * list, then numbered page links. LoadingBoard does all the work. It reads the board name and
 * write permission, fills the notice rows, counts the matching posts to set TOTALPAGE, fetches the
 * current page's rows, rebuilds the page links and re-lays out the form. The search button, the
 * Enter key and every page link set PAGE and then call LoadingBoard again, so PAGE and TOTALPAGE
 * are the state shared between loads. The form must be built with the constructor that takes a
 * board number and a connection before LoadingBoard runs.
 */
#region 네임 스페이스
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using DRADETEC;
using System.Data.SqlClient;
#endregion

namespace DorraNia.Board
{
    public partial class BoardFrm : Form
    {
        #region 전역 변수 선언
        /// <summary>
        /// Board number; it filters every query on this form as list_seq.
        /// </summary>
        int BOARD_SEQ;
        /// <summary>
        /// Shared connection used by all commands here; each reader is closed before the next
        /// command runs on it, because a SqlConnection serves one open reader at a time unless
        /// multiple active result sets are enabled.
        /// </summary>
        SqlConnection conn;
        /// <summary>
        /// Pixel height given to every grid row; SizeRefresh also uses it to size the grid to its
        /// rows.
        /// </summary>
        int rows_height;
        /// <summary>
        /// Current page, starting at 1; the navigation handlers change it before reloading.
        /// </summary>
        int PAGE;
        /// <summary>
        /// Page count from the latest load; Last_Click and Forw_Click rely on it, so it is only
        /// meaningful after LoadingBoard has run once.
        /// </summary>
        int TOTALPAGE;
        #endregion

        #region 설계자 생성
        /// <summary>
        /// Designer-only constructor: conn stays null and BOARD_SEQ stays 0, so LoadingBoard cannot
        /// work on an instance built this way.
        /// </summary>
        public BoardFrm()
        {
            InitializeComponent();
        }
        #endregion

        #region 일반 생성자
        public BoardFrm(int _seq, SqlConnection _conn)
        {
            InitializeComponent();
            rows_height = 30;
            BOARD_SEQ = _seq;
            conn = _conn;
            PAGE = 1;
            // Selecting index 0 puts the search on the combined title and writer key and the page
            // size at 10, which LoadingBoard reads on every call.
            combo_search.SelectedIndex = 0;
            combo_view.SelectedIndex = 0;
        }
        #endregion 

        #region 게시판 불러오기
        /// <summary>
        /// Rebuilds the whole view from the database. Notice rows go first, and the paged rows are
        /// appended after them, using the same running row counter.
        /// </summary>
        public void LoadingBoard()
        {
            #region 게시판 이름 찍는 부분
            SqlCommand command = new SqlCommand();
            command.Connection = conn;
            string strQuery = "select board_name, auth from tbl_boardlist where seq=" + BOARD_SEQ.ToString();
            command.CommandText = strQuery;
            SqlDataReader reader = command.ExecuteReader();
            reader.Read();
            label1.Text = reader[0].ToString();

            // The auth column holds a comma-separated list, and the write button shows only when
            // some entry is exactly "1". For example "0,1" shows it, while "10" hides it.
            string[] auth_list = reader[1].ToString().Split(',');
            bool auth_ = false;
            for (int i = 0; i < auth_list.Length; i++)
            {
                if (auth_list[i] == "1")
                {
                    auth_ = true;
                    break;
                }
            }
            if (auth_)
            {
                btn_write.Visible = true;
            }
            else
            {
                btn_write.Visible = false;
            }

            // The reader must be closed here before the same command runs the next query.
            reader.Close();
            #endregion

            #region 공지글 찍는 부분
            strQuery = "select seq, title, nick_name, read_count, reg_date ";
            strQuery += "from tbl_board where list_seq=" + BOARD_SEQ.ToString();
            strQuery += " and notice='Y' order by seq desc";
            command.CommandText = strQuery;
            reader = command.ExecuteReader();
            // The running row index is shared by the notice loop and the paged loop below, so
            // paged rows land right after the notices.
            int count = 0;
            BoardGrid.Rows.Clear();
            while (reader.Read())
            {
                BoardGrid.Rows.Add();
                BoardGrid.Rows[count].Height = rows_height;
                // Notice rows get a bold font and a beige background, also used as the selection
                // color, so they look the same when clicked.
                BoardGrid.Rows[count].DefaultCellStyle.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold);
                BoardGrid.Rows[count].DefaultCellStyle.BackColor = Color.Beige;
                BoardGrid.Rows[count].DefaultCellStyle.SelectionBackColor = Color.Beige;
                BoardGrid.Rows[count].Cells[0].Value = reader[0].ToString();
                BoardGrid.Rows[count].Cells[1].Value = "공지";
                BoardGrid.Rows[count].Cells[2].Value = reader[1].ToString();
                BoardGrid.Rows[count].Cells[3].Value = reader[2].ToString();
                BoardGrid.Rows[count].Cells[4].Value = reader[3].ToString();
                BoardGrid.Rows[count].Cells[5].Value = reader[4].ToString();
                count++;
            }
            reader.Close();
            #endregion

            #region 게시글 페이지 넘김 작업
            // Maps the page-size choice to a row count. Indexes 0 to 4 give 10 to 50 (index 2
            // gives 30), index 5 gives 100, and anything else, such as no selection, falls back to
            // 10.
            int view_count = 0;
            if (combo_view.SelectedIndex < 5)
            {
                view_count = (combo_view.SelectedIndex + 1) * 10;
            }
            else if (combo_view.SelectedIndex == 5)
            {
                view_count = 100;
            }
            else
            {
                view_count = 10;
            }

            int STARTNUM = 1;
            int ENDNUM = view_count;
            if (PAGE == 1)
            {
                STARTNUM = 1;
                ENDNUM = view_count;
            }
            else
            {
                // Row-number window for the page. For example, page 3 at 20 per page gives rows 41
                // to 60; page 1 gives the same result as the general formula.
                STARTNUM = (view_count * (PAGE - 1)) + 1;
                ENDNUM = (view_count * PAGE);
            }

            command.Parameters.Add("@LIST_SEQ", SqlDbType.Int);
            command.Parameters["@LIST_SEQ"].Value = BOARD_SEQ;
            command.Parameters.Add("@SEARCH", SqlDbType.NVarChar);
            // The search text is trimmed, stripped of spaces and upper-cased, then wrapped in
            // wildcards. The SQL side does the same to the columns, so "my post" matches a title
            // "MyPost".
            command.Parameters["@SEARCH"].Value = "%" + txt_search.Text.Trim().Replace(" ", "").ToUpper() + "%";

            strQuery = "select count(*) from ";
            strQuery += "(select TITLE, NICK_NAME,UPPER(REPLACE((TITLE+NICK_NAME),' ','')) AS SEARCH_KEY ";
            strQuery += "from tbl_board where list_seq=@LIST_SEQ) as A ";
            // The filter is added only for non-blank search text. Index 0 searches title plus nick
            // name joined together, index 1 only the title, and index 2 only the nick name.
            if (txt_search.Text.Trim() != "")
            {
                if (combo_search.SelectedIndex == 0)
                {
                    strQuery = strQuery + " where SEARCH_KEY like @SEARCH";
                }
                else if (combo_search.SelectedIndex == 1)
                {
                    strQuery = strQuery + " where UPPER(REPLACE((A.TITLE),' ','')) like @SEARCH";
                }
                else if (combo_search.SelectedIndex == 2)
                {
                    strQuery = strQuery + " where UPPER(REPLACE((A.NICK_NAME),' ','')) like @SEARCH";
                }
            }
            command.CommandText = strQuery;
            reader = command.ExecuteReader();
            reader.Read();
            // For example, 25 matching posts at 10 per page give 3 pages, and 20 give 2. At least one page is kept.
            TOTALPAGE = Math.Max(1, (Convert.ToInt32(reader[0].ToString()) + view_count - 1) / view_count);
            reader.Close();

            // The window parameters are added to the same command that already holds @LIST_SEQ and
            // @SEARCH, so all four are sent with the page query.
            command.Parameters.Add("@STARTNUM", SqlDbType.Int);
            command.Parameters.Add("@ENDNUM", SqlDbType.Int);
            command.Parameters["@STARTNUM"].Value = STARTNUM;
            command.Parameters["@ENDNUM"].Value = ENDNUM;


            // Posts are numbered by row_number over seq descending after the search filter is
            // applied, so num counts only matching posts. The outer where clause then keeps the
            // STARTNUM to ENDNUM window.
            strQuery = "select * from (select seq, row_number() over (order by seq desc) as num, title,";
            strQuery += "nick_name, read_count, reg_date,reply  from (select seq, title, nick_name, read_count,reg_date,";
            strQuery += "UPPER(REPLACE((TITLE+NICK_NAME),' ','')) AS SEARCH_KEY ";
            // The correlated subquery counts the comments for each post in this board; it comes
            // back as the seventh column.
            strQuery += ", (select count(*) from TBL_COMMENT where LIST_SEQ=@LIST_SEQ and BOARD_SEQ=SEQ) as REPLY ";
            strQuery += "from tbl_board where list_seq=@LIST_SEQ) as A ";

            if (txt_search.Text.Trim() != "")
            {
                if (combo_search.SelectedIndex == 0)
                {
                    strQuery = strQuery + " where SEARCH_KEY like @SEARCH) as b ";
                }
                else if (combo_search.SelectedIndex == 1)
                {
                    strQuery = strQuery + " where UPPER(REPLACE((A.TITLE),' ','')) like @SEARCH) as b ";
                }
                else if (combo_search.SelectedIndex == 2)
                {
                    strQuery = strQuery + " where UPPER(REPLACE((A.NICK_NAME),' ','')) like @SEARCH) as b ";
                }
            }
            else
            {
                // Without a search, the derived table still needs its closing alias, so only that
                // is appended.
                strQuery += ") as b ";
            }

            strQuery += "where num >= @STARTNUM and num <= @ENDNUM order by seq desc";

            command.CommandText = strQuery;
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                BoardGrid.Rows.Add();
                BoardGrid.Rows[count].Height = rows_height;
                BoardGrid.Rows[count].DefaultCellStyle.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Regular);
                // Columns 0 to 5 of the result (seq, num, title, nick name, read count, date)
                // match the grid columns in order.
                for (int i = 0; i < 6; i++)
                {
                    BoardGrid.Rows[count].Cells[i].Value = reader[i].ToString();
                }
                int reply_count = Convert.ToInt32(reader[6].ToString());
                if (reply_count > 0)
                {
                    // A post with comments shows the count after its title. For example "Hello"
                    // with 3 comments becomes "Hello (3)".
                    BoardGrid.Rows[count].Cells[2].Value = BoardGrid.Rows[count].Cells[2].Value + " (" + reader[6].ToString() + ")";
                }
                
                count++;
            }
            reader.Close();
            #endregion

            // The page links must be rebuilt before SizeRefresh, because SizeRefresh centers
            // page_panel by its auto-sized width.
            PageNavigation(TOTALPAGE, PAGE);    // 페이지 이동 작업

            SizeRefresh();                      // 폼 Size 조정
            BoardGrid.ClearSelection();         // 데이터 그리드뷰 블록 지정 지우기
        }

        #endregion

        #region 폼 크기 변경시
        private void BoardFrm_SizeChanged(object sender, EventArgs e)
        {
            SizeRefresh();
        }
        #endregion

        #region 닷지
        private void BoardGrid_SizeChanged(object sender, EventArgs e)
        {

        }
        #endregion

        #region 글쓰기 버튼 클릭
        private void btn_write_Click(object sender, EventArgs e)
        {
            #region 리스트 시퀀스 구하기
            SqlCommand command = new SqlCommand();
            command.Connection = conn;
            // Only reader.HasRows is checked, not the MAX value, so seq becomes 1 whenever the
            // query returns a row, and that is what goes to WriteFrm.
            string strQuery = "select MAX(seq) from tbl_board where list_seq=" + BOARD_SEQ.ToString();
            command.CommandText = strQuery;
            SqlDataReader reader = command.ExecuteReader();
            reader.Read();
            int seq = 0;
            if (reader.HasRows)
            {
                seq = seq + 1;
            }
            reader.Close();
            #endregion

            #region 글쓰기 창의 새로운 시퀀스 0
            WriteFrm writeFrm = new WriteFrm(BOARD_SEQ, seq, 0, conn);
            if (writeFrm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Clearing the search before reloading lets the list show all posts, including the
                // new one.
                txt_search.Text = "";
                LoadingBoard();
            }
            #endregion
        }
        #endregion

        #region 게시판 셀 클릭
        private void BoardGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return; // 헤드의 경우 패스
            #region 뷰 폼에 시퀀스 넘김
            // Column 0 holds the post's seq, which ViewFrm receives along with the board number.
            ViewFrm viewFrm = new ViewFrm(BOARD_SEQ, Convert.ToInt32(BoardGrid.Rows[e.RowIndex].Cells[0].Value.ToString()), conn);
            // Any result other than Cancel raises the read count and updates only that cell
            // without a reload. Cancel triggers a full reload instead.
            if (viewFrm.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                #region 조회수
                SqlCommand command = new SqlCommand();
                command.Connection = conn;
                string strQuery = "select read_count from tbl_board where list_seq=" + BOARD_SEQ.ToString() + " and seq=" + BoardGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
                command.CommandText = strQuery;
                SqlDataReader reader = command.ExecuteReader();
                reader.Read();
                int read_count = Convert.ToInt32(reader[0].ToString());
                reader.Close();
                // The new count is computed from the value just read, not in SQL, so it is set to
                // read_count + 1 as an absolute value.
                strQuery = "update tbl_board set read_count=" + (read_count + 1).ToString() + " where list_seq=" + BOARD_SEQ.ToString() + " and seq=" + BoardGrid.Rows[e.RowIndex].Cells[0].Value.ToString();
                command.CommandText = strQuery;
                command.ExecuteNonQuery();
                #endregion

                BoardGrid.Rows[e.RowIndex].Cells[4].Value = (read_count + 1).ToString();
            }
            else     // 수정 또는 삭제 시 게시판 다시 불러오기
            {
                LoadingBoard();
            }
            #endregion
        }
        #endregion

        #region 보기 판넬 사이즈 변경 시
        private void view_panel_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the search button 20 px from the panel's right edge. For example, a 900 px
            // panel and a 77 px button put the button at x = 803, and the text box stretches to 20
            // px before it.
            btn_search.Location = new Point(view_panel.Width - 20 - btn_search.Width, btn_search.Location.Y);
            txt_search.Width = btn_search.Location.X - 20 - txt_search.Location.X;
        }
        #endregion

        #region 보기수 콤보박스 선택 변경시
        private void combo_view_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 검색하기 버튼
        private void btn_search_Click(object sender, EventArgs e)
        {
            PAGE = 1;
            LoadingBoard();
        }
        #endregion

        #region 검색 텍스트 박스 엔터
        private void txt_search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                PAGE = 1;
                LoadingBoard();
            }
        }
        #endregion

        #region 폼 사이즈 변경
        /// <summary>
        /// Lays out the form around the grid width. It is called after every load and on every form
        /// resize, so the order of the steps below matters: each position depends on the one set
        /// before it.
        /// </summary>
        private void SizeRefresh()
        {
            int frm_width = this.Width;

            int c = label1.Width;        // 라벨의 폭
            label1.Location = new Point(frm_width / 2 - c / 2, label1.Location.Y);

            if(this.Width <= 980)
            {
                // Up to a 980 px form the grid is 80 px narrower than the form; above that it
                // stays fixed at 900 px and centered.
                BoardGrid.Width = this.Width - 80;
            }
            else
            {
                BoardGrid.Width = 900;
            }
            

            int row_count = BoardGrid.Rows.Count;
            // The grid height covers the header plus every row, so all rows show without scrolling
            // and the controls below move with the row count.
            BoardGrid.Height = BoardGrid.ColumnHeadersHeight + (rows_height * row_count);       // 데이터 그리드뷰 크기조정
            BoardGrid.Location = new Point(this.Width / 2 - BoardGrid.Width / 2, BoardGrid.Location.Y);

            int grid_width = BoardGrid.Width;
            // Column 1 gets a fixed 100 px, and the rest of the width is split into tenths for
            // columns 2 to 5 in a 4:2:2:2 ratio. For example, a 900 px grid gives c_width 80, so
            // the title is 320 and the others are 160 each.
            int c_width = (grid_width - 100) / 10;
            BoardGrid.Columns[1].Width = 100;
            BoardGrid.Columns[2].Width = c_width * 4;
            BoardGrid.Columns[3].Width = c_width * 2;
            BoardGrid.Columns[4].Width = c_width * 2;
            BoardGrid.Columns[5].Width = c_width * 2;

            // The search panel follows the grid's left edge and width, which in turn triggers
            // view_panel_SizeChanged to re-align the search controls.
            view_panel.Location = new Point(BoardGrid.Location.X, view_panel.Location.Y);
            view_panel.Width = BoardGrid.Width;

            int page_width = page_panel.Width / 2;
            // The page links sit 10 px below the grid, centered on the form, and the write button
            // goes 10 px below them, right-aligned with the grid.
            page_panel.Location = new Point(this.Width / 2 - page_width, BoardGrid.Location.Y + BoardGrid.Height + 10);
            btn_write.Location = new Point(BoardGrid.Location.X + BoardGrid.Width - btn_write.Width, page_panel.Location.Y + page_panel.Height + 10);
        }
        #endregion

        #region 페이지 네비게이션
        /// <summary>
        /// Rebuilds the link labels from scratch in a fixed order: first, previous, the page
        /// numbers, next, last. The positions are set by index into page_panel.Controls, so that
        /// order must not change.
        /// </summary>
        private void PageNavigation(int TotalPage, int CurrentPage)
        {
            page_panel.Controls.Clear();    // 기존 컨트롤 지우기

            List<int> pn = new List<int>();
            // Pages are grouped in blocks of ten. For example, current page 13 gives a start page
            // of 11, and page 7 gives 1.
            int startpage = ((CurrentPage - 1) / 10 * 10) + 1;
            int endpage;
            if (startpage + 10 > TotalPage)
            {
                endpage = TotalPage;
            }
            else
            {
                endpage = startpage + 10;
            }

            // << 버튼
            Label FirstPage = new Label();
            FirstPage.Name = "FIRST";
            FirstPage.Text = "<<";
            FirstPage.Font = new Font("고딕", 16f, FontStyle.Bold);
            FirstPage.Cursor = Cursors.Hand;
            FirstPage.AutoSize = true;
            FirstPage.Click += new EventHandler(First_Click);
            page_panel.Controls.Add(FirstPage);

            // < 버튼
            Label PrevPage = new Label();
            PrevPage.Name = "PREV";
            PrevPage.Text = "<";
            PrevPage.Font = new Font("고딕", 16f, FontStyle.Bold);
            PrevPage.Cursor = Cursors.Hand;
            PrevPage.AutoSize = true;
            PrevPage.Click += new EventHandler(Prev_Click);
            page_panel.Controls.Add(PrevPage);
            // Index 1 is the "<" label, placed 40 px right of "<<" at the origin.
            page_panel.Controls[1].Location = new Point(1 * 40, 0);


            // 페이지 네비게이터
            int label_count = 0;
            for(int i=startpage; i<= endpage; i++)
            {
                pn.Add(i);
                Label label = new Label();
                label.Name = i.ToString();
                label.Text = i.ToString();
                label.Cursor = Cursors.Hand;
                label.AutoSize = true;
                label.Click += new EventHandler(Label_Click);
                if(i == CurrentPage)
                {
                    label.Font = new Font("굴림", 14.0f, FontStyle.Bold);
                }
                else
                {
                    label.Font = new Font("굴림", 12f);
                }
                page_panel.Controls.Add(label);
                // The number labels start at index 2 and sit 25 px apart from x = 80, slightly
                // lower (y = 5) than the arrows; the current page uses a larger bold font.
                page_panel.Controls[label_count+2].Location = new Point(label_count * 25 + 80, 5);
                label_count++;
            }

            // Taken before ">" is added, so it equals the index the ">" label will get, and index
            // minus 1 is the last label before it.
            int total_label = page_panel.Controls.Count;

            // > 버튼
            Label ForwPage = new Label();
            ForwPage.Name = "FORW";
            ForwPage.Text = ">";
            ForwPage.Font = new Font("고딕", 16f, FontStyle.Bold);
            ForwPage.Cursor = Cursors.Hand;
            ForwPage.AutoSize = true;
            ForwPage.Click += new EventHandler(Forw_Click);
            page_panel.Controls.Add(ForwPage);
            // ">" is placed 20 px after the right edge of the last page number; ">>" then goes 5
            // px after ">".
            page_panel.Controls[total_label].Location = new Point(page_panel.Controls[total_label - 1].Location.X + page_panel.Controls[total_label - 1].Width + 20, 0);
            total_label++;

            // >> 버튼
            Label LastPage = new Label();
            LastPage.Name = "LASTPAGE";
            LastPage.Text = ">>";
            LastPage.Font = new Font("고딕", 16f, FontStyle.Bold);
            LastPage.Cursor = Cursors.Hand;
            LastPage.AutoSize = true;
            LastPage.Click += new EventHandler(Last_Click);
            page_panel.Controls.Add(LastPage);
            page_panel.Controls[total_label].Location = new Point(page_panel.Controls[total_label-1].Location.X + page_panel.Controls[total_label-1].Width + 5, 0);
            
        }
        #endregion

        #region 라벨 이벤트 - 맨 끝으로 이동 클릭
        private void Last_Click(object sender, EventArgs e)
        {
            PAGE = TOTALPAGE;
            LoadingBoard();
        }
        #endregion

        #region 라벨 이벤트 - > 클릭 - 다음으로 이동 클릭
        private void Forw_Click(object sender, EventArgs e)
        {
            // Stays on the last page when already there, but the board still reloads.
            if(PAGE < TOTALPAGE)
            {
                PAGE++;
            }
            LoadingBoard();
        }
        #endregion

        #region 라벨 이벤트 - < 클릭 - 이전으로 이동
        private void Prev_Click(object sender, EventArgs e)
        {
            // Stays on page 1 when already there; the reload still runs.
            if(PAGE != 1)
            {
                PAGE--;
            }
            LoadingBoard();
        }
        #endregion

        #region 라벨 이벤트 - << 클릭 - 맨 처음으로 이동
        private void First_Click(object sender, EventArgs e)
        {
            PAGE = 1;
            LoadingBoard();
        }
        #endregion

        #region 라벨 이벤트 - 페이지숫자 클릭
        private void Label_Click(object sender, EventArgs e)
        {
            // The page number comes from the clicked label's text, which PageNavigation set to the
            // page number.
            int page = Convert.ToInt32(((Label)sender).Text);
            PAGE = page;
            LoadingBoard();
        }
        #endregion
    }
}
