namespace DorraNia
{
    partial class OptionDlg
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.group_info = new System.Windows.Forms.GroupBox();
            this.label_type = new System.Windows.Forms.Label();
            this.txt_type = new System.Windows.Forms.TextBox();
            this.group_rfid = new System.Windows.Forms.GroupBox();
            this.chk_enable = new System.Windows.Forms.CheckBox();
            this.label_reader = new System.Windows.Forms.Label();
            this.combo_reader = new System.Windows.Forms.ComboBox();
            this.label_port = new System.Windows.Forms.Label();
            this.num_port = new System.Windows.Forms.NumericUpDown();
            this.label_speed = new System.Windows.Forms.Label();
            this.num_speed = new System.Windows.Forms.NumericUpDown();
            this.chk_rfidauto = new System.Windows.Forms.CheckBox();
            this.group_isbn = new System.Windows.Forms.GroupBox();
            this.radio_isbn_dlg = new System.Windows.Forms.RadioButton();
            this.radio_isbn_direct = new System.Windows.Forms.RadioButton();
            this.group_author = new System.Windows.Forms.GroupBox();
            this.label_authorcode = new System.Windows.Forms.Label();
            this.combo_authorcode = new System.Windows.Forms.ComboBox();
            this.label_author = new System.Windows.Forms.Label();
            this.combo_author = new System.Windows.Forms.ComboBox();
            this.label_book = new System.Windows.Forms.Label();
            this.combo_book = new System.Windows.Forms.ComboBox();
            this.label_moum = new System.Windows.Forms.Label();
            this.combo_moum = new System.Windows.Forms.ComboBox();
            this.label_total = new System.Windows.Forms.Label();
            this.combo_total = new System.Windows.Forms.ComboBox();
            this.chk_publish = new System.Windows.Forms.CheckBox();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancle = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.num_port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed)).BeginInit();
            this.SuspendLayout();
            // 
            // group_info
            // 
            this.group_info.Location = new System.Drawing.Point(12, 8);
            this.group_info.Name = "group_info";
            this.group_info.Size = new System.Drawing.Size(420, 52);
            this.group_info.TabIndex = 0;
            this.group_info.Text = "프로그램";
            this.group_info.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // label_type
            // 
            this.label_type.AutoSize = true;
            this.label_type.Location = new System.Drawing.Point(14, 24);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(80, 12);
            this.label_type.TabIndex = 1;
            this.label_type.Text = "사용 중인 판";
            this.label_type.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // txt_type
            // 
            this.txt_type.Location = new System.Drawing.Point(120, 20);
            this.txt_type.Name = "txt_type";
            this.txt_type.Size = new System.Drawing.Size(200, 21);
            this.txt_type.TabIndex = 2;
            this.txt_type.ReadOnly = true;
            this.txt_type.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // group_rfid
            // 
            this.group_rfid.Location = new System.Drawing.Point(12, 66);
            this.group_rfid.Name = "group_rfid";
            this.group_rfid.Size = new System.Drawing.Size(420, 142);
            this.group_rfid.TabIndex = 3;
            this.group_rfid.Text = "RFID 리더기";
            this.group_rfid.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // chk_enable
            // 
            this.chk_enable.AutoSize = true;
            this.chk_enable.Location = new System.Drawing.Point(14, 24);
            this.chk_enable.Name = "chk_enable";
            this.chk_enable.Size = new System.Drawing.Size(150, 16);
            this.chk_enable.TabIndex = 4;
            this.chk_enable.Text = "RFID 리더기 사용";
            this.chk_enable.UseVisualStyleBackColor = true;
            this.chk_enable.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // label_reader
            // 
            this.label_reader.AutoSize = true;
            this.label_reader.Location = new System.Drawing.Point(14, 52);
            this.label_reader.Name = "label_reader";
            this.label_reader.Size = new System.Drawing.Size(80, 12);
            this.label_reader.TabIndex = 5;
            this.label_reader.Text = "리더기";
            this.label_reader.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // combo_reader
            // 
            this.combo_reader.Location = new System.Drawing.Point(120, 48);
            this.combo_reader.Name = "combo_reader";
            this.combo_reader.Size = new System.Drawing.Size(200, 20);
            this.combo_reader.TabIndex = 6;
            this.combo_reader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_reader.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_reader.Items.AddRange(new object[] { "DRABEZO RFID", "3M RFID", "JALBEVIK-100MR" });
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(14, 80);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(80, 12);
            this.label_port.TabIndex = 7;
            this.label_port.Text = "포트(COM)";
            this.label_port.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // num_port
            // 
            this.num_port.Location = new System.Drawing.Point(120, 76);
            this.num_port.Name = "num_port";
            this.num_port.Size = new System.Drawing.Size(80, 21);
            this.num_port.TabIndex = 8;
            this.num_port.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.num_port.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_port.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // label_speed
            // 
            this.label_speed.AutoSize = true;
            this.label_speed.Location = new System.Drawing.Point(214, 80);
            this.label_speed.Name = "label_speed";
            this.label_speed.Size = new System.Drawing.Size(80, 12);
            this.label_speed.TabIndex = 9;
            this.label_speed.Text = "인식간격(ms)";
            this.label_speed.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // num_speed
            // 
            this.num_speed.Location = new System.Drawing.Point(310, 76);
            this.num_speed.Name = "num_speed";
            this.num_speed.Size = new System.Drawing.Size(80, 21);
            this.num_speed.TabIndex = 10;
            this.num_speed.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.num_speed.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_speed.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // chk_rfidauto
            // 
            this.chk_rfidauto.AutoSize = true;
            this.chk_rfidauto.Location = new System.Drawing.Point(14, 110);
            this.chk_rfidauto.Name = "chk_rfidauto";
            this.chk_rfidauto.Size = new System.Drawing.Size(150, 16);
            this.chk_rfidauto.TabIndex = 11;
            this.chk_rfidauto.Text = "RFID 자동인식 (대출/반납/예약)";
            this.chk_rfidauto.UseVisualStyleBackColor = true;
            this.chk_rfidauto.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // group_isbn
            // 
            this.group_isbn.Location = new System.Drawing.Point(12, 214);
            this.group_isbn.Name = "group_isbn";
            this.group_isbn.Size = new System.Drawing.Size(420, 52);
            this.group_isbn.TabIndex = 12;
            this.group_isbn.Text = "ISBN 검색";
            this.group_isbn.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // radio_isbn_dlg
            // 
            this.radio_isbn_dlg.AutoSize = true;
            this.radio_isbn_dlg.Location = new System.Drawing.Point(14, 24);
            this.radio_isbn_dlg.Name = "radio_isbn_dlg";
            this.radio_isbn_dlg.Size = new System.Drawing.Size(150, 16);
            this.radio_isbn_dlg.TabIndex = 13;
            this.radio_isbn_dlg.Text = "검색창에서 선택";
            this.radio_isbn_dlg.UseVisualStyleBackColor = true;
            this.radio_isbn_dlg.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // radio_isbn_direct
            // 
            this.radio_isbn_direct.AutoSize = true;
            this.radio_isbn_direct.Location = new System.Drawing.Point(200, 24);
            this.radio_isbn_direct.Name = "radio_isbn_direct";
            this.radio_isbn_direct.Size = new System.Drawing.Size(150, 16);
            this.radio_isbn_direct.TabIndex = 14;
            this.radio_isbn_direct.Text = "바로 입력";
            this.radio_isbn_direct.UseVisualStyleBackColor = true;
            this.radio_isbn_direct.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // group_author
            // 
            this.group_author.Location = new System.Drawing.Point(12, 272);
            this.group_author.Name = "group_author";
            this.group_author.Size = new System.Drawing.Size(420, 182);
            this.group_author.TabIndex = 15;
            this.group_author.Text = "저자기호";
            this.group_author.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // label_authorcode
            // 
            this.label_authorcode.AutoSize = true;
            this.label_authorcode.Location = new System.Drawing.Point(14, 26);
            this.label_authorcode.Name = "label_authorcode";
            this.label_authorcode.Size = new System.Drawing.Size(80, 12);
            this.label_authorcode.TabIndex = 16;
            this.label_authorcode.Text = "저자기호표";
            this.label_authorcode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // combo_authorcode
            // 
            this.combo_authorcode.Location = new System.Drawing.Point(120, 22);
            this.combo_authorcode.Name = "combo_authorcode";
            this.combo_authorcode.Size = new System.Drawing.Size(280, 20);
            this.combo_authorcode.TabIndex = 17;
            this.combo_authorcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_authorcode.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_authorcode.Items.AddRange(new object[] { "동양서저자기호표", "리재철 1표", "리재철 2표", "리재철 3표", "리재철 4표", "리재철 5표", "리재철 6표", "리재철 7표", "리재철 8표", "장일세 저자기호표", "Cutter-Sanborn" });
            // 
            // label_author
            // 
            this.label_author.AutoSize = true;
            this.label_author.Location = new System.Drawing.Point(14, 54);
            this.label_author.Name = "label_author";
            this.label_author.Size = new System.Drawing.Size(80, 12);
            this.label_author.TabIndex = 18;
            this.label_author.Text = "저자 첫 글자";
            this.label_author.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // combo_author
            // 
            this.combo_author.Location = new System.Drawing.Point(120, 50);
            this.combo_author.Name = "combo_author";
            this.combo_author.Size = new System.Drawing.Size(280, 20);
            this.combo_author.TabIndex = 19;
            this.combo_author.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_author.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_author.Items.AddRange(new object[] { "첫 글자 그대로", "첫 글자의 자음만" });
            // 
            // label_book
            // 
            this.label_book.AutoSize = true;
            this.label_book.Location = new System.Drawing.Point(14, 82);
            this.label_book.Name = "label_book";
            this.label_book.Size = new System.Drawing.Size(80, 12);
            this.label_book.TabIndex = 20;
            this.label_book.Text = "서명 첫 글자";
            this.label_book.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // combo_book
            // 
            this.combo_book.Location = new System.Drawing.Point(120, 78);
            this.combo_book.Name = "combo_book";
            this.combo_book.Size = new System.Drawing.Size(280, 20);
            this.combo_book.TabIndex = 21;
            this.combo_book.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_book.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_book.Items.AddRange(new object[] { "첫 글자 그대로", "첫 글자의 자음만" });
            // 
            // label_moum
            // 
            this.label_moum.AutoSize = true;
            this.label_moum.Location = new System.Drawing.Point(14, 110);
            this.label_moum.Name = "label_moum";
            this.label_moum.Size = new System.Drawing.Size(80, 12);
            this.label_moum.TabIndex = 22;
            this.label_moum.Text = "모음 기호";
            this.label_moum.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // combo_moum
            // 
            this.combo_moum.Location = new System.Drawing.Point(120, 106);
            this.combo_moum.Name = "combo_moum";
            this.combo_moum.Size = new System.Drawing.Size(280, 20);
            this.combo_moum.TabIndex = 23;
            this.combo_moum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_moum.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_moum.Items.AddRange(new object[] { "한 자리만 사용", "두 자리 모두 사용" });
            // 
            // label_total
            // 
            this.label_total.AutoSize = true;
            this.label_total.Location = new System.Drawing.Point(14, 138);
            this.label_total.Name = "label_total";
            this.label_total.Size = new System.Drawing.Size(80, 12);
            this.label_total.TabIndex = 24;
            this.label_total.Text = "총서명이 있을 때";
            this.label_total.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // combo_total
            // 
            this.combo_total.Location = new System.Drawing.Point(120, 134);
            this.combo_total.Name = "combo_total";
            this.combo_total.Size = new System.Drawing.Size(180, 20);
            this.combo_total.TabIndex = 25;
            this.combo_total.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_total.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.combo_total.Items.AddRange(new object[] { "총서명으로 저자기호", "저자로 저자기호" });
            // 
            // chk_publish
            // 
            this.chk_publish.AutoSize = true;
            this.chk_publish.Location = new System.Drawing.Point(310, 136);
            this.chk_publish.Name = "chk_publish";
            this.chk_publish.Size = new System.Drawing.Size(150, 16);
            this.chk_publish.TabIndex = 26;
            this.chk_publish.Text = "끝 글자 제외";
            this.chk_publish.UseVisualStyleBackColor = true;
            this.chk_publish.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(246, 462);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(90, 32);
            this.btn_ok.TabIndex = 27;
            this.btn_ok.Text = "저장";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.Location = new System.Drawing.Point(342, 462);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(90, 32);
            this.btn_cancle.TabIndex = 28;
            this.btn_cancle.Text = "취소";
            this.btn_cancle.UseVisualStyleBackColor = true;
            this.btn_cancle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
            this.group_info.Controls.Add(this.label_type);
            this.group_info.Controls.Add(this.txt_type);
            this.group_rfid.Controls.Add(this.chk_enable);
            this.group_rfid.Controls.Add(this.label_reader);
            this.group_rfid.Controls.Add(this.combo_reader);
            this.group_rfid.Controls.Add(this.label_port);
            this.group_rfid.Controls.Add(this.num_port);
            this.group_rfid.Controls.Add(this.label_speed);
            this.group_rfid.Controls.Add(this.num_speed);
            this.group_rfid.Controls.Add(this.chk_rfidauto);
            this.group_isbn.Controls.Add(this.radio_isbn_dlg);
            this.group_isbn.Controls.Add(this.radio_isbn_direct);
            this.group_author.Controls.Add(this.label_authorcode);
            this.group_author.Controls.Add(this.combo_authorcode);
            this.group_author.Controls.Add(this.label_author);
            this.group_author.Controls.Add(this.combo_author);
            this.group_author.Controls.Add(this.label_book);
            this.group_author.Controls.Add(this.combo_book);
            this.group_author.Controls.Add(this.label_moum);
            this.group_author.Controls.Add(this.combo_moum);
            this.group_author.Controls.Add(this.label_total);
            this.group_author.Controls.Add(this.combo_total);
            this.group_author.Controls.Add(this.chk_publish);
            // 
            // OptionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancle;
            this.ClientSize = new System.Drawing.Size(444, 504);
            this.Controls.Add(this.group_info);
            this.Controls.Add(this.group_rfid);
            this.Controls.Add(this.group_isbn);
            this.Controls.Add(this.group_author);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "환경설정";
            ((System.ComponentModel.ISupportInitialize)(this.num_port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox group_info;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.TextBox txt_type;
        private System.Windows.Forms.GroupBox group_rfid;
        private System.Windows.Forms.CheckBox chk_enable;
        private System.Windows.Forms.Label label_reader;
        private System.Windows.Forms.ComboBox combo_reader;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.NumericUpDown num_port;
        private System.Windows.Forms.Label label_speed;
        private System.Windows.Forms.NumericUpDown num_speed;
        private System.Windows.Forms.CheckBox chk_rfidauto;
        private System.Windows.Forms.GroupBox group_isbn;
        private System.Windows.Forms.RadioButton radio_isbn_dlg;
        private System.Windows.Forms.RadioButton radio_isbn_direct;
        private System.Windows.Forms.GroupBox group_author;
        private System.Windows.Forms.Label label_authorcode;
        private System.Windows.Forms.ComboBox combo_authorcode;
        private System.Windows.Forms.Label label_author;
        private System.Windows.Forms.ComboBox combo_author;
        private System.Windows.Forms.Label label_book;
        private System.Windows.Forms.ComboBox combo_book;
        private System.Windows.Forms.Label label_moum;
        private System.Windows.Forms.ComboBox combo_moum;
        private System.Windows.Forms.Label label_total;
        private System.Windows.Forms.ComboBox combo_total;
        private System.Windows.Forms.CheckBox chk_publish;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancle;
    }
}
