namespace DorraNia
{
    partial class RFID_Tagging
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
            this.label1 = new System.Windows.Forms.Label();
            this.txt_barcode = new System.Windows.Forms.TextBox();
            this.btn_input = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.txt_UID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_BookNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_search = new System.Windows.Forms.Button();
            this.btn_fileLoad = new System.Windows.Forms.Button();
            this.btn_fileSave = new System.Windows.Forms.Button();
            this.label_NoReader = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_delete = new System.Windows.Forms.Button();
            this.btn_new = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btn_SetSecure = new System.Windows.Forms.Button();
            this.btn_UnSecure = new System.Windows.Forms.Button();
            this.RFID_BackGroud = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.chk_auto = new System.Windows.Forms.CheckBox();
            this.btn_readTag = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(17, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "도서등록번호";
            // 
            // txt_barcode
            // 
            this.txt_barcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_barcode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_barcode.Location = new System.Drawing.Point(111, 11);
            this.txt_barcode.Name = "txt_barcode";
            this.txt_barcode.Size = new System.Drawing.Size(218, 21);
            this.txt_barcode.TabIndex = 1;
            this.txt_barcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_barcode_KeyDown);
            this.txt_barcode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_barcode_KeyUp);
            // 
            // btn_input
            // 
            this.btn_input.Location = new System.Drawing.Point(350, 11);
            this.btn_input.Name = "btn_input";
            this.btn_input.Size = new System.Drawing.Size(81, 21);
            this.btn_input.TabIndex = 2;
            this.btn_input.Text = "입력";
            this.btn_input.UseVisualStyleBackColor = true;
            this.btn_input.Click += new System.EventHandler(this.btn_input_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(23, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(306, 30);
            this.label2.TabIndex = 3;
            this.label2.Text = "등록번호를 입력해주세요";
            this.label2.Visible = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(7, 107);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(989, 413);
            this.listView1.TabIndex = 4;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Enter += new System.EventHandler(this.listView1_Enter);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "순번";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "도서등록번호";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "UID";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 250;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "내용";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "등록일";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 150;
            // 
            // txt_UID
            // 
            this.txt_UID.Location = new System.Drawing.Point(491, 11);
            this.txt_UID.Name = "txt_UID";
            this.txt_UID.ReadOnly = true;
            this.txt_UID.Size = new System.Drawing.Size(160, 21);
            this.txt_UID.TabIndex = 6;
            this.txt_UID.TabStop = false;
            this.txt_UID.Enter += new System.EventHandler(this.txt_UID_Enter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(447, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "UID";
            // 
            // txt_BookNo
            // 
            this.txt_BookNo.Location = new System.Drawing.Point(760, 11);
            this.txt_BookNo.Name = "txt_BookNo";
            this.txt_BookNo.ReadOnly = true;
            this.txt_BookNo.Size = new System.Drawing.Size(225, 21);
            this.txt_BookNo.TabIndex = 8;
            this.txt_BookNo.TabStop = false;
            this.txt_BookNo.Enter += new System.EventHandler(this.txt_BookNo_Enter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(680, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "등록된 번호";
            // 
            // btn_search
            // 
            this.btn_search.Location = new System.Drawing.Point(569, 42);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(124, 21);
            this.btn_search.TabIndex = 9;
            this.btn_search.Text = "태깅내역 조회";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // btn_fileLoad
            // 
            this.btn_fileLoad.Location = new System.Drawing.Point(728, 42);
            this.btn_fileLoad.Name = "btn_fileLoad";
            this.btn_fileLoad.Size = new System.Drawing.Size(124, 21);
            this.btn_fileLoad.TabIndex = 10;
            this.btn_fileLoad.Text = "파일로 입력하기";
            this.btn_fileLoad.UseVisualStyleBackColor = true;
            this.btn_fileLoad.Click += new System.EventHandler(this.btn_fileLoad_Click);
            // 
            // btn_fileSave
            // 
            this.btn_fileSave.Location = new System.Drawing.Point(872, 42);
            this.btn_fileSave.Name = "btn_fileSave";
            this.btn_fileSave.Size = new System.Drawing.Size(124, 21);
            this.btn_fileSave.TabIndex = 11;
            this.btn_fileSave.Text = "파일로 저장하기";
            this.btn_fileSave.UseVisualStyleBackColor = true;
            this.btn_fileSave.Click += new System.EventHandler(this.btn_fileSave_Click);
            // 
            // label_NoReader
            // 
            this.label_NoReader.AutoSize = true;
            this.label_NoReader.BackColor = System.Drawing.Color.White;
            this.label_NoReader.Font = new System.Drawing.Font("굴림", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_NoReader.ForeColor = System.Drawing.Color.Red;
            this.label_NoReader.Location = new System.Drawing.Point(355, 264);
            this.label_NoReader.Name = "label_NoReader";
            this.label_NoReader.Size = new System.Drawing.Size(306, 20);
            this.label_NoReader.TabIndex = 12;
            this.label_NoReader.Text = "리더기가 연결되지 않았습니다.";
            this.label_NoReader.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::DorraNia.Properties.Resources._lock;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(491, 38);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(33, 31);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // btn_delete
            // 
            this.btn_delete.Location = new System.Drawing.Point(350, 42);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(81, 21);
            this.btn_delete.TabIndex = 14;
            this.btn_delete.Text = "지우기";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_new
            // 
            this.btn_new.Location = new System.Drawing.Point(19, 80);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(81, 21);
            this.btn_new.TabIndex = 15;
            this.btn_new.Text = "새작업";
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // btn_SetSecure
            // 
            this.btn_SetSecure.Location = new System.Drawing.Point(569, 80);
            this.btn_SetSecure.Name = "btn_SetSecure";
            this.btn_SetSecure.Size = new System.Drawing.Size(124, 21);
            this.btn_SetSecure.TabIndex = 16;
            this.btn_SetSecure.Text = "보안설정하기";
            this.btn_SetSecure.UseVisualStyleBackColor = true;
            this.btn_SetSecure.Click += new System.EventHandler(this.btn_SetSecure_Click);
            // 
            // btn_UnSecure
            // 
            this.btn_UnSecure.Location = new System.Drawing.Point(728, 80);
            this.btn_UnSecure.Name = "btn_UnSecure";
            this.btn_UnSecure.Size = new System.Drawing.Size(124, 21);
            this.btn_UnSecure.TabIndex = 17;
            this.btn_UnSecure.Text = "보안해제하기";
            this.btn_UnSecure.UseVisualStyleBackColor = true;
            this.btn_UnSecure.Click += new System.EventHandler(this.btn_UnSecure_Click);
            // 
            // RFID_BackGroud
            // 
            this.RFID_BackGroud.WorkerSupportsCancellation = true;
            this.RFID_BackGroud.DoWork += new System.ComponentModel.DoWorkEventHandler(this.RFID_BackGroud_DoWork);
            this.RFID_BackGroud.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.RFID_BackGroud_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Cyan;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(399, 243);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(223, 56);
            this.panel1.TabIndex = 18;
            this.panel1.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(24, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(188, 19);
            this.label5.TabIndex = 0;
            this.label5.Text = "RFID 처리중입니다..";
            // 
            // chk_auto
            // 
            this.chk_auto.AutoSize = true;
            this.chk_auto.Checked = true;
            this.chk_auto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_auto.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_auto.Location = new System.Drawing.Point(118, 83);
            this.chk_auto.Name = "chk_auto";
            this.chk_auto.Size = new System.Drawing.Size(107, 16);
            this.chk_auto.TabIndex = 19;
            this.chk_auto.Text = "태그 자동인식";
            this.chk_auto.UseVisualStyleBackColor = true;
            this.chk_auto.CheckedChanged += new System.EventHandler(this.chk_auto_CheckedChanged);
            // 
            // btn_readTag
            // 
            this.btn_readTag.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_readTag.Location = new System.Drawing.Point(237, 80);
            this.btn_readTag.Name = "btn_readTag";
            this.btn_readTag.Size = new System.Drawing.Size(92, 21);
            this.btn_readTag.TabIndex = 20;
            this.btn_readTag.Text = "태그읽기";
            this.btn_readTag.UseVisualStyleBackColor = true;
            this.btn_readTag.Visible = false;
            this.btn_readTag.Click += new System.EventHandler(this.btn_readTag_Click);
            // 
            // RFID_Tagging
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1004, 523);
            this.ControlBox = false;
            this.Controls.Add(this.btn_readTag);
            this.Controls.Add(this.chk_auto);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btn_UnSecure);
            this.Controls.Add(this.btn_SetSecure);
            this.Controls.Add(this.btn_new);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_NoReader);
            this.Controls.Add(this.btn_fileSave);
            this.Controls.Add(this.btn_fileLoad);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.txt_BookNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txt_UID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_input);
            this.Controls.Add(this.txt_barcode);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RFID_Tagging";
            this.Text = "[RFID 태깅]";
            this.Activated += new System.EventHandler(this.RFID_Tagging_Activated);
            this.Deactivate += new System.EventHandler(this.RFID_Tagging_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RFID_Tagging_FormClosing);
            this.SizeChanged += new System.EventHandler(this.RFID_Tagging_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.RFID_Tagging_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_barcode;
        private System.Windows.Forms.Button btn_input;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.TextBox txt_UID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_BookNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_search;
        private System.Windows.Forms.Button btn_fileLoad;
        private System.Windows.Forms.Button btn_fileSave;
        private System.Windows.Forms.Label label_NoReader;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btn_new;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btn_SetSecure;
        private System.Windows.Forms.Button btn_UnSecure;
        private System.ComponentModel.BackgroundWorker RFID_BackGroud;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chk_auto;
        private System.Windows.Forms.Button btn_readTag;
    }
}
