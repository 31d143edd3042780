/*
 * Shows a borderless, topmost popup that confirms a lending transaction and then closes itself.
 * The constructor picks a layout by `mode` and appends the passed values to the caption prefixes
 * that InitializeComponent gives each label. Once the form is shown, a 500 ms timer closes it with
 * DialogResult.OK.
 */
namespace DorraNia.Lent_Return
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class LentMsg : Form
    {
        private IContainer components = null;
        private Label label_bookcode;
        private Label label_return;
        private Label label_lent;
        private Label label_usercode;
        private Label label_user;
        private Label label_msg;
        private Panel panel1;
        private Timer timer1;

        public LentMsg()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Mode 0 shows every field, including both dates. Mode 1 and any other value, negatives
        /// too, take the shorter layout with its own background color.
        /// </summary>
        public LentMsg(int mode, string _UserName, string _UserCode, string _BookCode, string _LDate, string _RDate)
        {
            this.InitializeComponent();
            if (mode == 0)
            {
                this.label_msg.Text = "대출되었습니다.";
                // Appending keeps the caption prefix set in InitializeComponent; a null argument
                // appends nothing.
                this.label_user.Text = this.label_user.Text + _UserName;
                this.label_usercode.Text = this.label_usercode.Text + _UserCode;
                this.label_bookcode.Text = this.label_bookcode.Text + _BookCode;
                this.label_lent.Text = this.label_lent.Text + _LDate;
                this.label_return.Text = this.label_return.Text + _RDate;
            }
            else
            {
                // At 138 px high, the form and panel no longer reach label_lent (y 114) or
                // label_return (y 138), and those labels are also hidden.
                this.Height = 0x8a;
                // The panel starts at y 9, so with height 118 it ends at 127, leaving an 11 px
                // band of form background below it.
                this.panel1.Height = this.Height - 20;
                this.label_lent.Visible = false;
                this.label_return.Visible = false;
                if (mode == 1)
                {
                    this.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
                    this.label_msg.Text = "반납되었습니다.";
                    this.label_user.Text = this.label_user.Text + _UserName;
                    this.label_usercode.Text = this.label_usercode.Text + _UserCode;
                    this.label_bookcode.Text = this.label_bookcode.Text + _BookCode;
                }
                else
                {
                    this.BackColor = Color.FromArgb(0xc0, 0xc0, 0);
                    this.label_msg.Text = "예약되었습니다.";
                    this.label_user.Text = this.label_user.Text + _UserName;
                    this.label_usercode.Text = this.label_usercode.Text + _UserCode;
                    this.label_bookcode.Text = this.label_bookcode.Text + _BookCode;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.label_bookcode = new Label();
            this.label_return = new Label();
            this.label_lent = new Label();
            this.label_usercode = new Label();
            this.label_user = new Label();
            this.label_msg = new Label();
            this.timer1 = new Timer(this.components);
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.label_bookcode);
            this.panel1.Controls.Add(this.label_return);
            this.panel1.Controls.Add(this.label_lent);
            this.panel1.Controls.Add(this.label_usercode);
            this.panel1.Controls.Add(this.label_user);
            this.panel1.Controls.Add(this.label_msg);
            this.panel1.Location = new Point(8, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x120, 0xb6);
            this.panel1.TabIndex = 0;
            this.label_bookcode.Font = new Font("굴림", 11f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.label_bookcode.Location = new Point(11, 90);
            this.label_bookcode.Name = "label_bookcode";
            this.label_bookcode.Size = new Size(0x106, 0x18);
            this.label_bookcode.TabIndex = 5;
            this.label_bookcode.Text = "등록번호 : ";
            this.label_bookcode.TextAlign = ContentAlignment.MiddleLeft;
            this.label_return.Font = new Font("굴림", 11f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.label_return.Location = new Point(11, 0x8a);
            this.label_return.Name = "label_return";
            this.label_return.Size = new Size(0x106, 0x18);
            this.label_return.TabIndex = 4;
            this.label_return.Text = "반납일 : ";
            this.label_return.TextAlign = ContentAlignment.MiddleLeft;
            this.label_lent.Font = new Font("굴림", 11f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.label_lent.Location = new Point(11, 0x72);
            this.label_lent.Name = "label_lent";
            this.label_lent.Size = new Size(0x106, 0x18);
            this.label_lent.TabIndex = 3;
            this.label_lent.Text = "대출일 : ";
            this.label_lent.TextAlign = ContentAlignment.MiddleLeft;
            this.label_usercode.Font = new Font("굴림", 11f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.label_usercode.Location = new Point(11, 0x42);
            this.label_usercode.Name = "label_usercode";
            this.label_usercode.Size = new Size(0x106, 0x18);
            this.label_usercode.TabIndex = 2;
            this.label_usercode.Text = "회원번호 : ";
            this.label_usercode.TextAlign = ContentAlignment.MiddleLeft;
            this.label_user.Font = new Font("굴림", 11f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.label_user.Location = new Point(11, 0x2a);
            this.label_user.Name = "label_user";
            this.label_user.Size = new Size(0x106, 0x18);
            this.label_user.TabIndex = 1;
            this.label_user.Text = "이용자 : ";
            this.label_user.TextAlign = ContentAlignment.MiddleLeft;
            this.label_msg.Font = new Font("굴림", 15f, FontStyle.Bold, GraphicsUnit.Point, 0x81);
            this.label_msg.Location = new Point(11, 8);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new Size(0x106, 30);
            this.label_msg.TabIndex = 0;
            this.label_msg.Text = "label1";
            this.label_msg.TextAlign = ContentAlignment.MiddleCenter;
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0xbc, 0xcc, 0xe3);
            base.ClientSize = new Size(0x132, 0xca);
            base.ControlBox = false;
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "LentMsg";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.TopMost = true;
            base.Shown += new EventHandler(this.LentMsg_Shown);
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The countdown starts only once the form is actually visible, not when it is constructed.
        /// </summary>
        private void LentMsg_Shown(object sender, EventArgs e)
        {
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // A ShowDialog caller receives OK when the form closes on the first tick.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }
    }
}
