namespace DorraNia.TopMenu
{
    partial class UserMenu
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btn_user = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_card = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_state = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_level = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_search = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_code = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_useropt = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.btn_option = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_user,
            this.toolStripSeparator1,
            this.btn_card,
            this.toolStripSeparator2,
            this.btn_state,
            this.toolStripSeparator3,
            this.btn_level,
            this.toolStripSeparator4,
            this.btn_search,
            this.toolStripSeparator5,
            this.btn_code,
            this.toolStripSeparator6,
            this.btn_delete,
            this.toolStripSeparator7,
            this.btn_useropt,
            this.toolStripSeparator8,
            this.btn_option});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(824, 55);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_user
            // 
            this.btn_user.AutoToolTip = false;
            this.btn_user.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_user.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_user.Name = "btn_user";
            this.btn_user.Size = new System.Drawing.Size(64, 54);
            this.btn_user.Text = "회원관리";
            this.btn_user.Click += new System.EventHandler(this.btn_user_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_card
            // 
            this.btn_card.AutoToolTip = false;
            this.btn_card.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_card.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_card.Name = "btn_card";
            this.btn_card.Size = new System.Drawing.Size(76, 54);
            this.btn_card.Text = "회원증출력";
            this.btn_card.Click += new System.EventHandler(this.btn_card_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_state
            // 
            this.btn_state.AutoToolTip = false;
            this.btn_state.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_state.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_state.Name = "btn_state";
            this.btn_state.Size = new System.Drawing.Size(112, 54);
            this.btn_state.Text = "회원상태일괄수정";
            this.btn_state.Click += new System.EventHandler(this.btn_state_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_level
            // 
            this.btn_level.AutoToolTip = false;
            this.btn_level.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_level.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_level.Name = "btn_level";
            this.btn_level.Size = new System.Drawing.Size(112, 54);
            this.btn_level.Text = "회원등급일괄수정";
            this.btn_level.Click += new System.EventHandler(this.btn_level_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_search
            // 
            this.btn_search.AutoToolTip = false;
            this.btn_search.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_search.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(64, 54);
            this.btn_search.Text = "회원검색";
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_code
            // 
            this.btn_code.AutoToolTip = false;
            this.btn_code.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_code.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_code.Name = "btn_code";
            this.btn_code.Size = new System.Drawing.Size(88, 54);
            this.btn_code.Text = "회원번호설정";
            this.btn_code.Click += new System.EventHandler(this.btn_code_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_delete
            // 
            this.btn_delete.AutoToolTip = false;
            this.btn_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_delete.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(88, 54);
            this.btn_delete.Text = "삭제회원관리";
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_useropt
            // 
            this.btn_useropt.AutoToolTip = false;
            this.btn_useropt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_useropt.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_useropt.Name = "btn_useropt";
            this.btn_useropt.Size = new System.Drawing.Size(88, 54);
            this.btn_useropt.Text = "회원관리설정";
            this.btn_useropt.Click += new System.EventHandler(this.btn_useropt_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 55);
            // 
            // btn_option
            // 
            this.btn_option.AutoToolTip = false;
            this.btn_option.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_option.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.btn_option.Name = "btn_option";
            this.btn_option.Size = new System.Drawing.Size(64, 54);
            this.btn_option.Text = "환경설정";
            this.btn_option.Click += new System.EventHandler(this.btn_option_Click);
            // 
            // UserMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(824, 55);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UserMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "UserMenu";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btn_user;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btn_card;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btn_state;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btn_level;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btn_search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btn_code;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton btn_delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton btn_useropt;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton btn_option;
    }
}
