namespace DorraNia.STATS
{
    partial class UserLentStats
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.historylist = new System.Windows.Forms.DataGridView();
            this.btn_close = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_code = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.label_level = new System.Windows.Forms.Label();
            this.label_state = new System.Windows.Forms.Label();
            this.label_regdate = new System.Windows.Forms.Label();
            this.label_now = new System.Windows.Forms.Label();
            this.label_lent = new System.Windows.Forms.Label();
            this.label_return = new System.Windows.Forms.Label();
            this.label_reserve = new System.Windows.Forms.Label();
            this.label_delay = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.historylist)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(15, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 18);
            this.label1.Text = "회원번호";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label1);
            // 
            // label_code
            // 
            this.label_code.Location = new System.Drawing.Point(90, 22);
            this.label_code.Name = "label_code";
            this.label_code.Size = new System.Drawing.Size(230, 18);
            this.label_code.Text = "";
            this.label_code.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label_code);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(345, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 18);
            this.label2.Text = "회원명";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label2);
            // 
            // label_name
            // 
            this.label_name.Location = new System.Drawing.Point(420, 22);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(230, 18);
            this.label_name.Text = "";
            this.label_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label_name);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(15, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 18);
            this.label3.Text = "회원등급";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label3);
            // 
            // label_level
            // 
            this.label_level.Location = new System.Drawing.Point(90, 48);
            this.label_level.Name = "label_level";
            this.label_level.Size = new System.Drawing.Size(230, 18);
            this.label_level.Text = "";
            this.label_level.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label_level);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(345, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 18);
            this.label4.Text = "회원상태";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label4);
            // 
            // label_state
            // 
            this.label_state.Location = new System.Drawing.Point(420, 48);
            this.label_state.Name = "label_state";
            this.label_state.Size = new System.Drawing.Size(230, 18);
            this.label_state.Text = "";
            this.label_state.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label_state);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(15, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 18);
            this.label5.Text = "등록일";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label5);
            // 
            // label_regdate
            // 
            this.label_regdate.Location = new System.Drawing.Point(90, 74);
            this.label_regdate.Name = "label_regdate";
            this.label_regdate.Size = new System.Drawing.Size(230, 18);
            this.label_regdate.Text = "";
            this.label_regdate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label_regdate);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.Location = new System.Drawing.Point(345, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 18);
            this.label6.Text = "현재대출";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label6);
            // 
            // label_now
            // 
            this.label_now.Location = new System.Drawing.Point(420, 74);
            this.label_now.Name = "label_now";
            this.label_now.Size = new System.Drawing.Size(230, 18);
            this.label_now.Text = "";
            this.label_now.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.label_now);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label7.Location = new System.Drawing.Point(15, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 18);
            this.label7.Text = "대출";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.label7);
            // 
            // label_lent
            // 
            this.label_lent.Location = new System.Drawing.Point(65, 22);
            this.label_lent.Name = "label_lent";
            this.label_lent.Size = new System.Drawing.Size(100, 18);
            this.label_lent.Text = "0 건";
            this.label_lent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.label_lent);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.Location = new System.Drawing.Point(180, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 18);
            this.label8.Text = "반납";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.label8);
            // 
            // label_return
            // 
            this.label_return.Location = new System.Drawing.Point(230, 22);
            this.label_return.Name = "label_return";
            this.label_return.Size = new System.Drawing.Size(100, 18);
            this.label_return.Text = "0 건";
            this.label_return.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.label_return);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label9.Location = new System.Drawing.Point(345, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 18);
            this.label9.Text = "예약";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.label9);
            // 
            // label_reserve
            // 
            this.label_reserve.Location = new System.Drawing.Point(395, 22);
            this.label_reserve.Name = "label_reserve";
            this.label_reserve.Size = new System.Drawing.Size(100, 18);
            this.label_reserve.Text = "0 건";
            this.label_reserve.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.label_reserve);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label10.Location = new System.Drawing.Point(510, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 18);
            this.label10.Text = "연체";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.label10);
            // 
            // label_delay
            // 
            this.label_delay.Location = new System.Drawing.Point(560, 22);
            this.label_delay.Name = "label_delay";
            this.label_delay.Size = new System.Drawing.Size(100, 18);
            this.label_delay.Text = "0 건";
            this.label_delay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox2.Controls.Add(this.label_delay);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(680, 105);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "회원정보";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(12, 118);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(680, 52);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "이용현황";
            // 
            // historylist
            // 
            this.historylist.AllowUserToAddRows = false;
            this.historylist.AllowUserToDeleteRows = false;
            this.historylist.BackgroundColor = System.Drawing.Color.White;
            this.historylist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.historylist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5});
            this.historylist.Location = new System.Drawing.Point(12, 178);
            this.historylist.Name = "historylist";
            this.historylist.ReadOnly = true;
            this.historylist.RowHeadersVisible = false;
            this.historylist.RowTemplate.Height = 23;
            this.historylist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.historylist.Size = new System.Drawing.Size(680, 330);
            this.historylist.TabIndex = 2;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "순번";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "일자";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 160;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "구분";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 60;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "등록번호";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 110;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "서명";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 290;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(597, 516);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(95, 30);
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = "닫기";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // UserLentStats
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 556);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.historylist);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserLentStats";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "회원 이용내역";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.historylist)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView historylist;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_code;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_level;
        private System.Windows.Forms.Label label_state;
        private System.Windows.Forms.Label label_regdate;
        private System.Windows.Forms.Label label_now;
        private System.Windows.Forms.Label label_lent;
        private System.Windows.Forms.Label label_return;
        private System.Windows.Forms.Label label_reserve;
        private System.Windows.Forms.Label label_delay;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
    }
}
