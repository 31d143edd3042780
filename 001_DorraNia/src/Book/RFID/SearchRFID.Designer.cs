namespace DorraNia.Book.RFID
{
    partial class SearchRFID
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchRFID));
            this.combo_index = new System.Windows.Forms.ComboBox();
            this.txt_sBarcode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_eBarcode = new System.Windows.Forms.TextBox();
            this.btn_load = new System.Windows.Forms.Button();
            this.btn_cancle = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // combo_index
            // 
            this.combo_index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index.FormattingEnabled = true;
            this.combo_index.Items.AddRange(new object[] {
            "등록번호 검색",
            "등록일 검색"});
            this.combo_index.Location = new System.Drawing.Point(25, 20);
            this.combo_index.Name = "combo_index";
            this.combo_index.Size = new System.Drawing.Size(164, 23);
            this.combo_index.TabIndex = 0;
            this.combo_index.SelectedIndexChanged += new System.EventHandler(this.combo_index_SelectedIndexChanged);
            // 
            // txt_sBarcode
            // 
            this.txt_sBarcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_sBarcode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_sBarcode.Location = new System.Drawing.Point(213, 19);
            this.txt_sBarcode.Name = "txt_sBarcode";
            this.txt_sBarcode.Size = new System.Drawing.Size(146, 24);
            this.txt_sBarcode.TabIndex = 1;
            this.txt_sBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_sBarcode_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(373, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "~";
            // 
            // txt_eBarcode
            // 
            this.txt_eBarcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_eBarcode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txt_eBarcode.Location = new System.Drawing.Point(407, 19);
            this.txt_eBarcode.Name = "txt_eBarcode";
            this.txt_eBarcode.Size = new System.Drawing.Size(146, 24);
            this.txt_eBarcode.TabIndex = 3;
            this.txt_eBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_eBarcode_KeyPress);
            // 
            // btn_load
            // 
            this.btn_load.Location = new System.Drawing.Point(100, 71);
            this.btn_load.Name = "btn_load";
            this.btn_load.Size = new System.Drawing.Size(146, 40);
            this.btn_load.TabIndex = 4;
            this.btn_load.Text = "불러오기";
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.Click += new System.EventHandler(this.btn_load_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.Location = new System.Drawing.Point(334, 71);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(146, 40);
            this.btn_cancle.TabIndex = 5;
            this.btn_cancle.Text = "취소";
            this.btn_cancle.UseVisualStyleBackColor = true;
            this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(215, 50);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(146, 24);
            this.dateTimePicker1.TabIndex = 6;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(407, 50);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(146, 24);
            this.dateTimePicker2.TabIndex = 7;
            // 
            // SearchRFID
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(574, 132);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btn_cancle);
            this.Controls.Add(this.btn_load);
            this.Controls.Add(this.txt_eBarcode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_sBarcode);
            this.Controls.Add(this.combo_index);
            this.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "SearchRFID";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "태깅내역 조회";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchRFID_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox combo_index;
        private System.Windows.Forms.TextBox txt_sBarcode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_eBarcode;
        private System.Windows.Forms.Button btn_load;
        private System.Windows.Forms.Button btn_cancle;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
    }
}
