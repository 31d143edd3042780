namespace DorraNia.Book.Option
{
    partial class BookOptionDlg
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.grid_location = new System.Windows.Forms.DataGridView();
            this.grid_location_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_location_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_bookin = new System.Windows.Forms.DataGridView();
            this.grid_bookin_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_bookin_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_addLocation = new System.Windows.Forms.Button();
            this.btn_delLocation = new System.Windows.Forms.Button();
            this.btn_addBookin = new System.Windows.Forms.Button();
            this.btn_delBookin = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grid_location)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_bookin)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "소장위치";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(228, 12);
            this.label2.Name = "label2";
            this.label2.Text = "반입구분";
            // 
            // grid_location
            // 
            this.grid_location.AllowUserToAddRows = false;
            this.grid_location.AllowUserToDeleteRows = false;
            this.grid_location.BackgroundColor = System.Drawing.Color.White;
            this.grid_location.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_location.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_location_CODE,
            this.grid_location_NAME});
            this.grid_location.Location = new System.Drawing.Point(12, 32);
            this.grid_location.MultiSelect = false;
            this.grid_location.Name = "grid_location";
            this.grid_location.RowHeadersVisible = false;
            this.grid_location.RowTemplate.Height = 23;
            this.grid_location.Size = new System.Drawing.Size(200, 200);
            // 
            // grid_location_CODE
            // 
            this.grid_location_CODE.HeaderText = "코드";
            this.grid_location_CODE.Name = "grid_location_CODE";
            this.grid_location_CODE.ReadOnly = true;
            this.grid_location_CODE.Width = 50;
            // 
            // grid_location_NAME
            // 
            this.grid_location_NAME.HeaderText = "이름";
            this.grid_location_NAME.Name = "grid_location_NAME";
            this.grid_location_NAME.Width = 145;
            // 
            // grid_bookin
            // 
            this.grid_bookin.AllowUserToAddRows = false;
            this.grid_bookin.AllowUserToDeleteRows = false;
            this.grid_bookin.BackgroundColor = System.Drawing.Color.White;
            this.grid_bookin.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_bookin.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_bookin_CODE,
            this.grid_bookin_NAME});
            this.grid_bookin.Location = new System.Drawing.Point(228, 32);
            this.grid_bookin.MultiSelect = false;
            this.grid_bookin.Name = "grid_bookin";
            this.grid_bookin.RowHeadersVisible = false;
            this.grid_bookin.RowTemplate.Height = 23;
            this.grid_bookin.Size = new System.Drawing.Size(200, 200);
            // 
            // grid_bookin_CODE
            // 
            this.grid_bookin_CODE.HeaderText = "코드";
            this.grid_bookin_CODE.Name = "grid_bookin_CODE";
            this.grid_bookin_CODE.ReadOnly = true;
            this.grid_bookin_CODE.Width = 50;
            // 
            // grid_bookin_NAME
            // 
            this.grid_bookin_NAME.HeaderText = "이름";
            this.grid_bookin_NAME.Name = "grid_bookin_NAME";
            this.grid_bookin_NAME.Width = 145;
            // 
            // btn_addLocation
            // 
            this.btn_addLocation.Location = new System.Drawing.Point(74, 238);
            this.btn_addLocation.Name = "btn_addLocation";
            this.btn_addLocation.Size = new System.Drawing.Size(60, 27);
            this.btn_addLocation.Text = "추가";
            this.btn_addLocation.UseVisualStyleBackColor = true;
            this.btn_addLocation.Click += new System.EventHandler(this.btn_addLocation_Click);
            // 
            // btn_delLocation
            // 
            this.btn_delLocation.Location = new System.Drawing.Point(140, 238);
            this.btn_delLocation.Name = "btn_delLocation";
            this.btn_delLocation.Size = new System.Drawing.Size(60, 27);
            this.btn_delLocation.Text = "삭제";
            this.btn_delLocation.UseVisualStyleBackColor = true;
            this.btn_delLocation.Click += new System.EventHandler(this.btn_delLocation_Click);
            // 
            // btn_addBookin
            // 
            this.btn_addBookin.Location = new System.Drawing.Point(290, 238);
            this.btn_addBookin.Name = "btn_addBookin";
            this.btn_addBookin.Size = new System.Drawing.Size(60, 27);
            this.btn_addBookin.Text = "추가";
            this.btn_addBookin.UseVisualStyleBackColor = true;
            this.btn_addBookin.Click += new System.EventHandler(this.btn_addBookin_Click);
            // 
            // btn_delBookin
            // 
            this.btn_delBookin.Location = new System.Drawing.Point(356, 238);
            this.btn_delBookin.Name = "btn_delBookin";
            this.btn_delBookin.Size = new System.Drawing.Size(60, 27);
            this.btn_delBookin.Text = "삭제";
            this.btn_delBookin.UseVisualStyleBackColor = true;
            this.btn_delBookin.Click += new System.EventHandler(this.btn_delBookin_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(260, 282);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 27);
            this.btn_ok.Text = "저장";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Location = new System.Drawing.Point(341, 282);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 27);
            this.btn_cancel.Text = "취소";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // BookOptionDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(440, 321);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_delBookin);
            this.Controls.Add(this.btn_addBookin);
            this.Controls.Add(this.btn_delLocation);
            this.Controls.Add(this.btn_addLocation);
            this.Controls.Add(this.grid_bookin);
            this.Controls.Add(this.grid_location);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BookOptionDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "도서관리설정";
            ((System.ComponentModel.ISupportInitialize)(this.grid_location)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_bookin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView grid_location;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_location_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_location_NAME;
        private System.Windows.Forms.DataGridView grid_bookin;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_bookin_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_bookin_NAME;
        private System.Windows.Forms.Button btn_addLocation;
        private System.Windows.Forms.Button btn_delLocation;
        private System.Windows.Forms.Button btn_addBookin;
        private System.Windows.Forms.Button btn_delBookin;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.Button btn_cancel;
    }
}
