using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace DorraNia.Board
{
    /// <summary>
    /// The board view of the main window. It opens the board's SQL Server connection (DBCONN),
    /// lists the boards of TBL_BOARDLIST and hosts a BoardFrm for the one chosen.
    /// </summary>
    public partial class Board : Form
    {
        SqlConnection conn;
        BoardFrm boardFrm;

        public Board()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the connection once; false (after a message) when the server cannot be reached.
        /// </summary>
        public bool ConnectDB()
        {
            if (conn != null && conn.State == System.Data.ConnectionState.Open)
                return true;

            try
            {
                conn = new SqlConnection(SQLDB.config.AppSettings.Settings["DBCONN"].Value);
                conn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("게시판에 연결할 수 없습니다.\r\n" + ex.Message);
                conn = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the list with the boards of TBL_BOARDLIST; each item keeps the board's seq.
        /// </summary>
        public void InitBoardList()
        {
            list_board.Items.Clear();

            SqlCommand command = new SqlCommand();
            command.Connection = conn;
            command.CommandText = "select seq, board_name from tbl_boardlist order by seq";

            SqlDataReader reader = command.ExecuteReader();
            while (reader.Read())
                list_board.Items.Add(new BoardItem(Convert.ToInt32(reader[0].ToString()), reader[1].ToString()));
            reader.Close();
        }

        /// <summary>
        /// Shows the first board of the list.
        /// </summary>
        public void InitBoard()
        {
            if (list_board.Items.Count > 0)
            {
                if (list_board.SelectedIndex == 0)
                    ShowBoard(((BoardItem)list_board.Items[0]).Seq);
                else
                    list_board.SelectedIndex = 0;
            }
        }

        private void ShowBoard(int seq)
        {
            if (boardFrm != null)
            {
                panel_board.Controls.Remove(boardFrm);
                boardFrm.Dispose();
            }

            boardFrm = new BoardFrm(seq, conn);
            boardFrm.TopLevel = false;
            boardFrm.Dock = DockStyle.Fill;
            panel_board.Controls.Add(boardFrm);
            boardFrm.Show();

            try
            {
                boardFrm.LoadingBoard();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void list_board_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (list_board.SelectedIndex >= 0)
                ShowBoard(((BoardItem)list_board.SelectedItem).Seq);
        }

        private void Board_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (conn != null && conn.State == System.Data.ConnectionState.Open)
                conn.Close();
        }

        class BoardItem
        {
            public int Seq;
            string name;

            public BoardItem(int seq, string name)
            {
                this.Seq = seq;
                this.name = name;
            }

            public override string ToString()
            {
                return name;
            }
        }
    }
}
