/*
 * Shows one board post and its comments in the embedded browser, and lets the user add a comment,
 * edit or delete the post, and edit or delete single comments after a password check. The
 * constructor picks the edit button's visibility from the board's auth list, hooks the browser's
 * load event and calls ViewContents, which rebuilds the whole page from tbl_contents, tbl_board
 * and TBL_COMMENT. Clicks on the buttons generated inside that page come back through
 * Body_MouseDown to ReplyModify. Every query runs on the one connection handed in by the caller,
 * and each change ends by calling ViewContents again.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;

namespace DorraNia.Board
{
    public partial class ViewFrm : Form
    {
        /// <summary>
        /// Owned by the caller: nothing here opens, closes or disposes it, so it must already be
        /// open when the three-argument constructor runs.
        /// </summary>
        SqlConnection conn;             //conn은 데이터베이스 정보

        /// <summary>
        /// LIST_SEQ and BOARD_SEQ together identify the post; every post and comment query filters
        /// on both.
        /// </summary>
        private int LIST_SEQ;
        private int BOARD_SEQ;

        /// <summary>
        /// Only sets up the controls; with no connection or keys, no content is loaded.
        /// </summary>
        public ViewFrm()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Runs queries immediately, so the connection must be open and rows for these keys must
        /// exist.
        /// </summary>
        public ViewFrm(int _LIST_SEQ, int _BOARD_SEQ, SqlConnection _conn)
        {
            InitializeComponent();

            conn = _conn;
            LIST_SEQ = _LIST_SEQ;
            BOARD_SEQ = _BOARD_SEQ;

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;

            // auth holds comma-separated values; the edit button is shown only when one item
            // equals exactly "1", so "0,1,3" shows it while "10,2" or "0, 1" do not.
            String query = "select auth from tbl_boardlist where seq=" + LIST_SEQ.ToString();
            cmd.CommandText = query;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            string[] str = rd[0].ToString().Split(',');
            bool result = false;
            for(int i = 0 ; i < str.Length;++i)
            {
                if(str[i] == "1")
                {
                    result = true;
                    break;
                }
            }
            
            if(result == true)
            {
                btn_modi.Visible = true;
            }
            else
            {
                btn_modi.Visible = false;
            }

            // The reader must be closed here because ViewContents opens new readers on the same
            // connection.
            rd.Close();

            // Hooked before ViewContents assigns DocumentText, so the first page load also gets
            // the body mouse handler.
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebBrowser1_DocumentCompleted);

            ViewContents();

        }

        /// <summary>
        /// Each DocumentText assignment loads a new document with a new body, so the handler is
        /// attached again after every load.
        /// </summary>
        private void WebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // HTML 문서의 Body 영역에서 MouseDown 이벤트가 발생했을 때 이벤트 핸들러 등록
            webBrowser1.Document.Body.MouseDown += new HtmlElementEventHandler(Body_MouseDown);
        }

        /// <summary>
        /// Handles only left presses on input elements whose type is "submit" in any letter case;
        /// the button's value picks the action and its id carries the COMMENT_SEQ that ViewContents
        /// wrote into it.
        /// </summary>
        private void Body_MouseDown(object sender, HtmlElementEventArgs e)
        {
            MouseButtons press = e.MouseButtonsPressed;
            if (press == MouseButtons.Left)
            {
                // 마우스 커서 위치에 있는 HTML 요소를 검사하여 버튼 요소 여부 판단
                HtmlElement element = webBrowser1.Document.GetElementFromPoint(e.ClientMousePosition);
                if ((element != null) && ("submit".Equals(element.GetAttribute("type"), StringComparison.OrdinalIgnoreCase)))
                {
                    // Both buttons of one comment share the same id, so only the value text tells
                    // edit (mode 0) from delete (mode 1).
                    if (element.GetAttribute("value").ToString() == "수정")
                    {
                        ReplyModify(0 , element.GetAttribute("id").ToString());
                    }
                    else if (element.GetAttribute("value").ToString() == "삭제")
                    {
                        ReplyModify(1 , element.GetAttribute("id").ToString());
                    }
                }
            }
        }

        // 댓글 수정 처리
        private void ReplyModify( int mode , string COMMENT_SEQ )
        {
            // Reads the comment's stored password and compares it with the dialog's text by exact
            // string equality. Mode 0 opens Reply_Modi and refreshes only when it returns OK; mode
            // 1 hands over to Delete_Reply, which refreshes itself.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
             
            String query = "select PASSWORD from TBL_COMMENT where list_seq=" + LIST_SEQ.ToString() + " and board_seq=" + BOARD_SEQ.ToString() + " and COMMENT_SEQ=@COMMENT_SEQ";
            // COMMENT_SEQ arrives as the button id string; AddWithValue sends it as a string and
            // the server converts it for the comparison.
            cmd.Parameters.AddWithValue("@COMMENT_SEQ", COMMENT_SEQ);
            cmd.CommandText = query;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            string pw_str = rd[0].ToString();
            rd.Close();

            BoardPassword _dlg = new BoardPassword();

            // Cancelling the password dialog ends here without any message.
            if (_dlg.ShowDialog() == DialogResult.OK)
            {
                if (pw_str == _dlg.PassWord)
                {
                    if (mode == 0)   // 수정
                    {
                        Reply_Modi _Dlg = new Reply_Modi(LIST_SEQ, BOARD_SEQ, COMMENT_SEQ, conn);
                        if (_Dlg.ShowDialog() == DialogResult.OK)
                        {
                            ViewContents();
                        }
                    }
                    else if (mode == 1) // 삭제
                    {
                        Delete_Reply(COMMENT_SEQ);
                    }
                }
                else
                {
                    MessageBox.Show("비밀번호가 일치하지 않습니다.");
                }
            }
        }

        // 댓글 삭제 처리
        private void Delete_Reply(string COMMENT_SEQ)
        {
            // Performs no password check of its own; ReplyModify calls it only after the password
            // matched.
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;

            String query = "delete from TBL_COMMENT where list_seq=" + LIST_SEQ.ToString() + " and board_seq=" + BOARD_SEQ.ToString() + " and COMMENT_SEQ=@COMMENT_SEQ";
            cmd.Parameters.AddWithValue("@COMMENT_SEQ", COMMENT_SEQ);
            cmd.CommandText = query;
            // The page is rebuilt only after a successful delete; on a SqlException the message is
            // shown and the page stays as it was.
            try
            {
                cmd.ExecuteNonQuery();
                this.ViewContents();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and returns OK to the caller.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds the complete HTML for the browser: a style block, the stored post body, then the
        /// comment table if any comments exist. It also fills the title, author and date labels.
        /// </summary>
        private void ViewContents()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;

            // Body 추가
            String query = "select contents from tbl_contents where list_seq=" + LIST_SEQ.ToString() + " and board_seq=" + BOARD_SEQ.ToString();
            String str = String.Empty;
            cmd.CommandText = query;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            str = "<style>table#reply {border: 1px solid #eee;border-collapse: collapse;padding:10px;}</style>";
            // The stored body is inserted without encoding so that its HTML renders as markup.
            str += rd[0].ToString();
            rd.Close();

            // 제목, 댓글 처리
            query = "select title, nick_name, reg_date from tbl_board where list_seq=" + LIST_SEQ.ToString() + " and seq=" + BOARD_SEQ.ToString();
            cmd.CommandText = query;
            rd = cmd.ExecuteReader();
            rd.Read();
            this.title.Text = "제  목 : " + rd[0].ToString();
            this.users.Text = "작성자 : " + rd[1].ToString();
            this.date.Text = "작성일 : " + rd[2].ToString();
            rd.Close();

            // Counted first so the outer comment wrapper and its heading appear only when at least
            // one comment exists.
            query = "select count(*) from TBL_COMMENT where list_seq=" + LIST_SEQ.ToString() + " and board_seq=" + BOARD_SEQ.ToString();
            cmd.CommandText = query;
            rd = cmd.ExecuteReader();
            rd.Read();
            int rec = Convert.ToInt32(rd[0].ToString());
            rd.Close();

            if (rec > 0)
            {
                str += "</br></br></br></br>";

                str += "<table id=\"reply\" width=100% backcolor=#ffffff><tr><td></br>관련댓글</br>";

                // Ordered by COMMENT_SEQ, so comments appear in their numbering order.
                query = "select COMMENT_SEQ, NICK_NAME, COMMENT, REG_DATE, PASSWORD from TBL_COMMENT where list_seq=" + LIST_SEQ.ToString() + " and board_seq=" + BOARD_SEQ.ToString() + " order by COMMENT_SEQ";
                cmd.CommandText = query;
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    str += "</br>";
                    // Nickname, date and comment text are HTML-encoded; in the text, each "\r"
                    // becomes "</br>" after encoding, so "a\r\nb" renders as "a", a break, then
                    // "b".
                    str = str + "<table id=\"reply\" width=100%><tr><td align=left width=50%><b>" + WebUtility.HtmlEncode(rd[1].ToString()) + "</b></td>";
                    str = str + "<td align=right width=*><b>" + WebUtility.HtmlEncode(rd[3].ToString()) + "&nbsp</b></td></tr>";
                    str += "<tr><td colspan=2>&nbsp</td></tr>";
                    // The id attribute is what Body_MouseDown reads back as COMMENT_SEQ.
                    str = str + "<tr><td colspan=2 align=right><input type=\"submit\" value=\"수정\" id=\"" + rd[0].ToString() + "\">&nbsp;&nbsp;<input type=\"submit\" value=\"삭제\" id=\""+ rd[0].ToString() +"\"></td></tr>";
                    str += "<tr height=10px><td colspan=2></td></tr>";
                    str = str + "<tr><td colspan=2>" + WebUtility.HtmlEncode(rd[2].ToString()).Replace("\r", "</br>") +"</td></tr></table>";
                }
                str += "</td></tr></table>";
                rd.Close();
            }

            // Assigning DocumentText starts a new load, which raises DocumentCompleted again.
            webBrowser1.DocumentText = str;
        }

        private void ViewFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Checks the post's password from tbl_board, then opens WriteFrm with the same keys and 1
        /// as its third argument, refreshing only when it returns OK.
        /// </summary>
        private void btn_modi_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;

            String query = "select password from tbl_board where list_seq=" + LIST_SEQ.ToString() + " and seq=" + BOARD_SEQ.ToString();
            cmd.CommandText = query;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            string pw_str = rd[0].ToString();
            rd.Close();

            BoardPassword _dlg = new BoardPassword();
            
            if(_dlg.ShowDialog() == DialogResult.OK)
            {
                if(pw_str == _dlg.PassWord)
                {
                    WriteFrm _Dlg = new WriteFrm(LIST_SEQ, BOARD_SEQ, 1, conn);
                    if (_Dlg.ShowDialog() == DialogResult.OK)
                    {
                        ViewContents();
                    }
                }
                else
                {
                    MessageBox.Show("비밀번호가 일치하지 않습니다.");
                }
            }
            
            
        }

        private void btn_reply_Click(object sender, EventArgs e)
        {
            // Checked in order nickname, password, content; whitespace-only input is rejected, but
            // the stored values are the untrimmed text.
            if (txt_reply_user.Text.Trim() == "")
            {
                MessageBox.Show("댓글 작성자명을 입력해주세요.");
                return;
            }

            if (txt_reply_password.Text.Trim() == "")
            {
                MessageBox.Show("댓글 비밀번호를 입력해주세요.\r\n※ 댓글 수정 및 삭제시 사용됩니다.");
                return;
            }

            if (txt_reply.Text.Trim() == "")
            {
                MessageBox.Show("댓글 내용을 입력해주세요.");
                return;
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            
            cmd.Parameters.Add("@LIST_SEQ", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@BOARD_SEQ", System.Data.SqlDbType.Int);
            cmd.Parameters["@LIST_SEQ"].Value = LIST_SEQ;
            cmd.Parameters["@BOARD_SEQ"].Value = BOARD_SEQ;

            // The new COMMENT_SEQ is the highest number in this post plus one: a maximum of 4
            // gives 5.
            String query = "select MAX(COMMENT_SEQ) from tbl_comment where LIST_SEQ=@LIST_SEQ and BOARD_SEQ=@BOARD_SEQ";
            cmd.CommandText = query;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            cmd.Parameters.Add("@COMMENT_SEQ", System.Data.SqlDbType.Int);
            // With no comments, MAX returns one NULL row, so HasRows is true, rd[0].ToString() is
            // "" and Convert.ToInt32 throws FormatException; the catch then sets 1.
            if (rd.HasRows)
            {
                try
                {
                    cmd.Parameters["@COMMENT_SEQ"].Value = Convert.ToInt32(rd[0].ToString()) + 1;
                }
                catch
                {
                    cmd.Parameters["@COMMENT_SEQ"].Value = 1;
                }
            }
            else
            {
                cmd.Parameters["@COMMENT_SEQ"].Value = 1;
            }
            // The same command object is reused, so @LIST_SEQ, @BOARD_SEQ and @COMMENT_SEQ carry
            // over into the insert.
            rd.Close();
            
            query = "insert into TBL_COMMENT (LIST_SEQ,BOARD_SEQ,COMMENT_SEQ,COMMENT,SECRET,ID,NICK_NAME,PASSWORD,DEPTH,REG_DATE) values ";
            // SECRET is fixed at 'N', ID at an empty string and DEPTH at 0.
            query += "(@LIST_SEQ,@BOARD_SEQ,@COMMENT_SEQ,@COMMENT,'N','',@NICKNAME,@PASSWORD,0,@REG_DATE)";

            cmd.Parameters.Add("@COMMENT", System.Data.SqlDbType.NVarChar);
            cmd.Parameters["@COMMENT"].Value = this.txt_reply.Text;
            cmd.Parameters.Add("@NICKNAME", System.Data.SqlDbType.NVarChar);
            cmd.Parameters["@NICKNAME"].Value = this.txt_reply_user.Text;
            cmd.Parameters.Add("@PASSWORD", System.Data.SqlDbType.NVarChar);
            cmd.Parameters["@PASSWORD"].Value = this.txt_reply_password.Text;
            cmd.Parameters.Add("@REG_DATE", System.Data.SqlDbType.NVarChar);
            // The date is stored as text in local time, in the form "yyyy-MM-dd, HH:mm:ss".
            cmd.Parameters["@REG_DATE"].Value = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");

            cmd.CommandText = query;
            
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
                // Returning here keeps the typed inputs so the user can retry; only a successful
                // insert clears them and refreshes the page.
                return;
            }

            this.txt_reply.Text="";
            this.txt_reply_user.Text="";
            this.txt_reply_password.Text="";

            this.ViewContents();
        }

        /// <summary>
        /// Uses the same password check as the edit button before deleting the tbl_board row for
        /// this post.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;

            String query = "select password from tbl_board where list_seq=" + LIST_SEQ.ToString() + " and seq=" + BOARD_SEQ.ToString();
            cmd.CommandText = query;
            SqlDataReader rd = cmd.ExecuteReader();
            rd.Read();
            string pw_str = rd[0].ToString();
            rd.Close();

            BoardPassword _dlg = new BoardPassword();
            if (_dlg.ShowDialog() == DialogResult.OK)
            {
                if (pw_str == _dlg.PassWord)
                {
                    query = "delete from tbl_board where list_seq=" + LIST_SEQ.ToString() + " and seq=" + BOARD_SEQ.ToString();
                    cmd.CommandText = query;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                    MessageBox.Show("삭제되었습니다.");
                    // Cancel closes the modal form and tells the caller the post was deleted,
                    // unlike the OK returned by the close button.
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    MessageBox.Show("비밀번호가 일치하지 않습니다.");
                }
            }
        }
    }
}
