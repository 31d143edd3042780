/*
 * Shows a form for writing a new post or editing an existing one, backed by the tbl_board and
 * tbl_contents tables. The four-argument constructor stores the connection, mode, LIST_SEQ and
 * BOARD_SEQ, and every query uses them. In mode 1 it prefills the fields through ViewContents. On
 * save, btn_save_Click checks the inputs. In mode 0 it then inserts a contents row and a board row
 * under newly computed sequence numbers; in any other mode it updates both rows in place. Nothing
 * here opens or closes conn, so the caller must pass it already open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace DorraNia.Board
{
    public partial class WriteFrm : Form
    {
        /// <summary>
        /// Mode 0 makes save insert a new post and leaves the author editable. Any other value
        /// makes save update the existing post and locks the author.
        /// </summary>
        private int mode;
        /// <summary>
        /// Supplied by the caller and shared by every command in this form.
        /// </summary>
        private SqlConnection conn;
        /// <summary>
        /// Matches list_seq in both tables.
        /// </summary>
        private int LIST_SEQ;
        /// <summary>
        /// Matches tbl_board.seq and tbl_contents.board_seq. Mode 0 ignores it, because save
        /// computes a fresh number.
        /// </summary>
        private int BOARD_SEQ;

        /// <summary>
        /// Leaves conn null and mode 0. Only the four-argument constructor sets up the state the
        /// queries need.
        /// </summary>
        public WriteFrm()
        {
            InitializeComponent();
        }

        public WriteFrm(int _LIST_SEQ, int _BOARD_SEQ, int _mode, SqlConnection _conn)
        {
            // Must run first, because the code below touches the controls it creates.
            InitializeComponent();
            conn = _conn;
            mode = _mode;
            LIST_SEQ = _LIST_SEQ;
            BOARD_SEQ = _BOARD_SEQ;

            if (mode == 0)
            {
                txt_users.ReadOnly = false;
            }
            else
            {
                // When editing, the author shows as flat read-only text; the update statements
                // never write nick_name.
                txt_users.ReadOnly = true;
                txt_users.BorderStyle = BorderStyle.None;
                txt_users.BackColor = Color.White;
            }

            // Only mode 1 loads stored values. Other nonzero modes open with empty fields but
            // still save as an update.
            if (mode == 1)
            {
                ViewContents();
            }
        }

        /// <summary>
        /// Reads one post by joining the board row to its contents row on list and post number.
        /// Columns are read by position 0 to 4 in select-list order, so reordering the select
        /// breaks the field mapping.
        /// </summary>
        private void ViewContents()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.Parameters.Add("@LIST_SEQ", SqlDbType.Int);
            cmd.Parameters["@LIST_SEQ"].Value = LIST_SEQ;
            cmd.Parameters.Add("@BOARD_SEQ", SqlDbType.Int);
            cmd.Parameters["@BOARD_SEQ"].Value = BOARD_SEQ;

            string sql = "select a.title, a.nick_name, a.secret, a.password, b.contents from tbl_board as a, tbl_contents as b ";
            sql = sql + "where b.list_seq=a.list_seq and b.board_seq=a.seq and a.list_seq=@LIST_SEQ and a.seq=@BOARD_SEQ";
            cmd.CommandText = sql;

            SqlDataReader reader = cmd.ExecuteReader();
            // With no matching row, the fields stay empty and the form still opens. The reader is
            // closed either way, so conn is free for the next command.
            if (!reader.Read())
            {
                reader.Close();
                return;
            }
            txt_title.Text = reader[0].ToString();
            txt_users.Text = reader[1].ToString();
            // Only the exact string "Y" marks a post secret and shows the password field; any
            // other value, including NULL, hides it.
            if (reader[2].ToString() == "Y")
            {
                chk_secret.Checked = true;
                label_password.Visible = true;
                txt_password.Visible = true;
            }
            else
            {
                chk_secret.Checked = false;
                label_password.Visible = false;
                txt_password.Visible = false;
            }
            // Loaded even when hidden, so saving an edit resends the stored password unchanged.
            txt_password.Text = reader[3].ToString();
            htmlEditorControl1.InnerHtml = reader[4].ToString();
            reader.Close();
        }

        private void WriteFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Keeps the password label and box visible exactly while the box is checked. Reassigning
        /// the value it already has does not raise CheckedChanged again.
        /// </summary>
        private void chk_secret_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_secret.Checked)
            {
                chk_secret.Checked = true;
                label_password.Visible = true;
                txt_password.Visible = true;
                return;
            }
            chk_secret.Checked = false;
            label_password.Visible = false;
            txt_password.Visible = false;
        }

        /// <summary>
        /// Validates title, author, reserved author names, content and password in that order. The
        /// first failure shows a message and returns before any database work.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (txt_title.Text.Trim() == "")
            {
                MessageBox.Show("제목을 입력해주세요.");
                return;
            }
            if (txt_users.Text.Trim() == "")
            {
                MessageBox.Show("작성자명을 입력해주세요.");
                return;
            }
            // Reserved names are compared after trimming and removing inner spaces, so " a b "
            // becomes "ab". This check and the next one are case-sensitive; the third upper-cases
            // first.
            if (txt_users.Text.Trim().Replace(" ", "") == "lanvilio")
            {
                MessageBox.Show("해당 작성자명은 사용할 수 없습니다.\r\n※ 프로그램 관리업체 아이디");
                return;
            }
            if (txt_users.Text.Trim().Replace(" ", "") == "관리자")
            {
                MessageBox.Show("해당 작성자명은 사용할 수 없습니다.\r\n※ 프로그램 관리업체 아이디");
                return;
            }
            if (txt_users.Text.Trim().ToUpper().Replace(" ", "") == "BRITEBEX")
            {
                MessageBox.Show("해당 작성자명은 사용할 수 없습니다.\r\n※ 프로그램 관리업체 아이디");
                return;
            }
            // Any exception while reading InnerHtml is treated the same as empty content.
            try
            {
                if (htmlEditorControl1.InnerHtml.Trim() == "")
                {
                    MessageBox.Show("내용을 입력해주세요.");
                    return;
                }
            }
            catch
            {
                MessageBox.Show("내용을 입력해주세요.");
                return;
            }
            // A password is required for every post, whether it is secret or not.
            if (txt_password.Text.Trim() == "")
            {
                MessageBox.Show("비밀번호를 입력해주세요.\r\n※ 작성하신 글의 수정, 삭제 시 사용됩니다.");
                return;
            }

            // Stored as "Y" or "N", the same values ViewContents tests.
            string secret;
            if (chk_secret.Checked)
            {
                secret = "Y";
            }
            else
            {
                secret = "N";
            }

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            string sql;

            if (mode == 0)
            {
                // @LIST_SEQ stays on the command for both inserts below.
                cmd.Parameters.Add("@LIST_SEQ", SqlDbType.Int);
                cmd.Parameters["@LIST_SEQ"].Value = LIST_SEQ;
                // The next post number is the highest in this list plus one; for example, a max of
                // 7 gives 8.
                sql = "select max(seq) from tbl_board where list_seq=@LIST_SEQ";
                cmd.CommandText = sql;

                SqlDataReader reader = cmd.ExecuteReader();
                reader.Read();
                int boardSeq;
                // MAX over no rows still returns one NULL row, so HasRows is true. ToString then
                // gives "", Convert.ToInt32 throws, and the catch starts numbering at 1.
                if (reader.HasRows)
                {
                    try
                    {
                        boardSeq = Convert.ToInt32(reader[0].ToString()) + 1;
                    }
                    catch
                    {
                        boardSeq = 1;
                    }
                }
                else
                {
                    boardSeq = 1;
                }
                reader.Close();

                // Content numbers are computed across the whole table, not per list. The same
                // NULL-to-1 fallback applies when the table is empty.
                sql = "select max(seq) from tbl_contents";
                cmd.CommandText = sql;
                reader = cmd.ExecuteReader();
                reader.Read();
                int contentSeq;
                if (reader.HasRows)
                {
                    try
                    {
                        contentSeq = Convert.ToInt32(reader[0].ToString()) + 1;
                    }
                    catch
                    {
                        contentSeq = 1;
                    }
                }
                else
                {
                    contentSeq = 1;
                }
                reader.Close();

                // The contents row is written first and carries the same list and post numbers as
                // the board row that follows.
                cmd.Parameters.Add("@BOARD_SEQ", SqlDbType.Int);
                cmd.Parameters["@BOARD_SEQ"].Value = boardSeq;
                cmd.Parameters.Add("@CONTENT_SEQ", SqlDbType.Int);
                cmd.Parameters["@CONTENT_SEQ"].Value = contentSeq;
                cmd.Parameters.Add("@CONTENTS", SqlDbType.NVarChar);
                cmd.Parameters["@CONTENTS"].Value = htmlEditorControl1.InnerHtml;
                sql = "insert into tbl_contents (seq,list_seq,board_seq,contents) values ";
                sql += "(@CONTENT_SEQ,@LIST_SEQ,@BOARD_SEQ,@CONTENTS)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                // Drops the contents-only parameters and keeps @LIST_SEQ and @BOARD_SEQ for the
                // board insert.
                cmd.Parameters.RemoveAt("@CONTENT_SEQ");
                cmd.Parameters.RemoveAt("@CONTENTS");
                cmd.Parameters.Add("@TITLE", SqlDbType.NVarChar);
                cmd.Parameters.Add("@ID", SqlDbType.NVarChar);
                cmd.Parameters.Add("@NICK_NAME", SqlDbType.NVarChar);
                cmd.Parameters.Add("@NOTICE", SqlDbType.NVarChar);
                cmd.Parameters.Add("@READ_COUNT", SqlDbType.Int);
                cmd.Parameters.Add("@SECRET", SqlDbType.NVarChar);
                cmd.Parameters.Add("@PASSWORD", SqlDbType.NVarChar);
                cmd.Parameters.Add("@REG_DATE", SqlDbType.NVarChar);
                cmd.Parameters["@TITLE"].Value = txt_title.Text;
                // New posts get a fixed ID, notice "N" and a read count of 0. Only title, author,
                // secret and password come from the form.
                cmd.Parameters["@ID"].Value = "admin";
                cmd.Parameters["@NICK_NAME"].Value = txt_users.Text;
                cmd.Parameters["@NOTICE"].Value = "N";
                cmd.Parameters["@READ_COUNT"].Value = 0;
                cmd.Parameters["@SECRET"].Value = secret;
                cmd.Parameters["@PASSWORD"].Value = txt_password.Text;
                // Stored as text in the form "yyyy-MM-dd, HH:mm:ss".
                cmd.Parameters["@REG_DATE"].Value = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
                sql = "insert into tbl_board (LIST_SEQ,SEQ,TITLE,ID,NICK_NAME,NOTICE,READ_COUNT,SECRET,PASSWORD,REG_DATE) values ";
                sql += "(@LIST_SEQ,@BOARD_SEQ,@TITLE,@ID,@NICK_NAME,@NOTICE,@READ_COUNT,@SECRET,@PASSWORD,@REG_DATE)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            else
            {
                // Updates the post chosen at construction. The contents text changes, but
                // nick_name and reg_date stay as they were.
                cmd.Parameters.Add("@LIST_SEQ", SqlDbType.Int);
                cmd.Parameters.Add("@BOARD_SEQ", SqlDbType.Int);
                cmd.Parameters.Add("@CONTENTS", SqlDbType.NVarChar);
                cmd.Parameters["@LIST_SEQ"].Value = LIST_SEQ;
                cmd.Parameters["@BOARD_SEQ"].Value = BOARD_SEQ;
                cmd.Parameters["@CONTENTS"].Value = htmlEditorControl1.InnerHtml;
                sql = "update tbl_contents set contents=@CONTENTS where LIST_SEQ=@LIST_SEQ and BOARD_SEQ=@BOARD_SEQ";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                // Only @CONTENTS is removed; the list and post keys are reused in the board
                // update's where clause.
                cmd.Parameters.RemoveAt("@CONTENTS");
                cmd.Parameters.Add("@TITLE", SqlDbType.NVarChar);
                cmd.Parameters.Add("@NOTICE", SqlDbType.NVarChar);
                cmd.Parameters.Add("@SECRET", SqlDbType.NVarChar);
                cmd.Parameters.Add("@PASSWORD", SqlDbType.NVarChar);
                cmd.Parameters.Add("@MOD_DATE", SqlDbType.NVarChar);
                cmd.Parameters["@TITLE"].Value = txt_title.Text;
                cmd.Parameters["@NOTICE"].Value = "N";
                cmd.Parameters["@SECRET"].Value = secret;
                cmd.Parameters["@PASSWORD"].Value = txt_password.Text;
                cmd.Parameters["@MOD_DATE"].Value = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
                // Notice is forced to "N" on every edit.
                sql = "update tbl_board set title=@TITLE, notice=@NOTICE, secret=@SECRET, password=@PASSWORD, mod_date=@MOD_DATE ";
                sql += "where LIST_SEQ=@LIST_SEQ and SEQ=@BOARD_SEQ";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }

            MessageBox.Show("저장되었습니다.");
            // Setting DialogResult closes a form shown with ShowDialog and hands OK to the caller;
            // the cancel button returns Cancel through its own DialogResult.
            DialogResult = DialogResult.OK;
        }
    }
}
