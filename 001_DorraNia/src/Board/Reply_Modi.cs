/*
 * Shows a borderless dialog for editing one row of TBL_COMMENT. The row is picked by its list,
 * board and comment numbers. The constructor that takes arguments selects the row on the caller's
 * connection, which must already be open, and fills the nickname, password and comment boxes. The
 * parameterless constructor only builds the controls. Confirm writes the three boxes back with an
 * update that uses the same keys and a fresh timestamp. Both buttons carry a DialogResult, so
 * under ShowDialog either click closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DorraNia.Board
{
    public class Reply_Modi : Form
    {
        int LIST_SEQ;
        int BOARD_SEQ;
        int COMMENT_SEQ;
        SqlConnection conn;

        private IContainer components;
        private TextBox txt_reply_password;
        private Label label2;
        private TextBox txt_reply_user;
        private Label label1;
        private TextBox txt_reply;
        private Button btn_write;
        private Button btn_cancle;

        public Reply_Modi()
        {
            InitializeComponent();
        }

        public Reply_Modi(int _LIST_SEQ, int _BOARD_SEQ, string _COMMENT_SEQ, SqlConnection _conn)
        {
            InitializeComponent();
            LIST_SEQ = _LIST_SEQ;
            BOARD_SEQ = _BOARD_SEQ;
            // The comment number arrives as text, so "7" becomes 7; text that is not a number
            // throws FormatException before any query runs.
            COMMENT_SEQ = Convert.ToInt32(_COMMENT_SEQ);
            conn = _conn;

            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.Parameters.Add("@LIST_SEQ", SqlDbType.Int);
            cmd.Parameters.Add("@BOARD_SEQ", SqlDbType.Int);
            cmd.Parameters.Add("@COMMENT_SEQ", SqlDbType.Int);
            cmd.Parameters["@LIST_SEQ"].Value = LIST_SEQ;
            cmd.Parameters["@BOARD_SEQ"].Value = BOARD_SEQ;
            cmd.Parameters["@COMMENT_SEQ"].Value = COMMENT_SEQ;

            string cmdText = "select NICK_NAME, PASSWORD, COMMENT from TBL_COMMENT ";
            cmdText += "where LIST_SEQ=@LIST_SEQ AND BOARD_SEQ=@BOARD_SEQ AND COMMENT_SEQ=@COMMENT_SEQ";
            cmd.CommandText = cmdText;

            SqlDataReader Reader = cmd.ExecuteReader();
            // Read moves to the first matching row; if there is none, HasRows is false and the
            // three boxes stay empty.
            Reader.Read();

            if(Reader.HasRows)
            {
                txt_reply_user.Text = Reader[0].ToString();
                txt_reply_password.Text = Reader[1].ToString();
                txt_reply.Text = Reader[2].ToString();
            }

            Reader.Close();
        }

        private void btn_write_Click(object sender, EventArgs e)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;
            cmd.Parameters.Add("@LIST_SEQ", SqlDbType.Int);
            cmd.Parameters.Add("@BOARD_SEQ", SqlDbType.Int);
            cmd.Parameters.Add("@COMMENT_SEQ", SqlDbType.Int);
            cmd.Parameters.Add("@COMMENT", SqlDbType.NVarChar);
            cmd.Parameters.Add("@PASSWORD", SqlDbType.NVarChar);
            cmd.Parameters.Add("@NICK_NAME", SqlDbType.NVarChar);
            cmd.Parameters.Add("@MOD_DATE", SqlDbType.NVarChar);
            cmd.Parameters["@LIST_SEQ"].Value = LIST_SEQ;
            cmd.Parameters["@BOARD_SEQ"].Value = BOARD_SEQ;
            cmd.Parameters["@COMMENT_SEQ"].Value = COMMENT_SEQ;
            cmd.Parameters["@COMMENT"].Value = txt_reply.Text;
            cmd.Parameters["@PASSWORD"].Value = txt_reply_password.Text;
            cmd.Parameters["@NICK_NAME"].Value = txt_reply_user.Text;
            // The timestamp is stored as NVarChar text in this format, with a comma between the
            // date and the time.
            cmd.Parameters["@MOD_DATE"].Value = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");

            string cmdText = "update TBL_COMMENT set COMMENT=@COMMENT, PASSWORD=@PASSWORD, NICK_NAME=@NICK_NAME, MOD_DATE=@MOD_DATE ";
            cmdText += "where LIST_SEQ=@LIST_SEQ and BOARD_SEQ=@BOARD_SEQ and COMMENT_SEQ=@COMMENT_SEQ";
            cmd.CommandText = cmdText;

            // A SqlException only shows its message, and the button's DialogResult.OK still closes
            // the dialog.
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException err)
            {
                MessageBox.Show(err.Message);
            }
        }

        /// <summary>
        /// Empty: closing comes from the button's DialogResult.Cancel.
        /// </summary>
        private void btn_cancle_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form has no control box and no border, so the two buttons are its only visible way
        /// to close.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_reply_password = new TextBox();
            this.label2 = new Label();
            this.txt_reply_user = new TextBox();
            this.label1 = new Label();
            this.txt_reply = new TextBox();
            this.btn_write = new Button();
            this.btn_cancle = new Button();
            this.SuspendLayout();
            // 
            // txt_reply_password
            // 
            this.txt_reply_password.Location = new Point(414, 12);
            this.txt_reply_password.Name = "txt_reply_password";
            this.txt_reply_password.Size = new Size(100, 23);
            this.txt_reply_password.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("굴림", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new Point(340, 16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 14);
            this.label2.TabIndex = 13;
            this.label2.Text = "비밀번호";
            // 
            // txt_reply_user
            // 
            this.txt_reply_user.Location = new Point(88, 12);
            this.txt_reply_user.Name = "txt_reply_user";
            this.txt_reply_user.Size = new Size(100, 23);
            this.txt_reply_user.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("굴림", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new Point(21, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 14);
            this.label1.TabIndex = 12;
            this.label1.Text = "작성자";
            // 
            // txt_reply
            // 
            this.txt_reply.Location = new Point(17, 40);
            this.txt_reply.Multiline = true;
            this.txt_reply.Name = "txt_reply";
            this.txt_reply.Size = new Size(542, 202);
            this.txt_reply.TabIndex = 11;
            // 
            // btn_write
            // 
            this.btn_write.DialogResult = DialogResult.OK;
            this.btn_write.Location = new Point(85, 252);
            this.btn_write.Name = "btn_write";
            this.btn_write.Size = new Size(112, 40);
            this.btn_write.TabIndex = 14;
            this.btn_write.Text = "확인";
            this.btn_write.UseVisualStyleBackColor = true;
            this.btn_write.Click += new EventHandler(this.btn_write_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.DialogResult = DialogResult.Cancel;
            this.btn_cancle.Location = new Point(343, 252);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new Size(112, 40);
            this.btn_cancle.TabIndex = 15;
            this.btn_cancle.Text = "취소";
            this.btn_cancle.UseVisualStyleBackColor = true;
            this.btn_cancle.Click += new EventHandler(this.btn_cancle_Click);
            // 
            // Reply_Modi
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(571, 307);
            this.ControlBox = false;
            this.Controls.Add(this.btn_cancle);
            this.Controls.Add(this.btn_write);
            this.Controls.Add(this.txt_reply_password);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_reply_user);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_reply);
            this.Font = new Font("굴림", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Reply_Modi";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Reply_Modi";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
