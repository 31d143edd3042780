namespace DorraNia
{
    partial class SQLToSQLite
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.progress_detail = new System.Windows.Forms.ProgressBar();
            this.progress_total = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.PubYearLocal = new System.ComponentModel.BackgroundWorker();
            this.PubYearNet = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(26, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "데이터베이스 업데이트 중입니다.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.progress_detail);
            this.panel1.Controls.Add(this.progress_total);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(19, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(429, 151);
            this.panel1.TabIndex = 1;
            // 
            // progress_detail
            // 
            this.progress_detail.Location = new System.Drawing.Point(17, 102);
            this.progress_detail.Name = "progress_detail";
            this.progress_detail.Size = new System.Drawing.Size(392, 40);
            this.progress_detail.TabIndex = 3;
            // 
            // progress_total
            // 
            this.progress_total.Location = new System.Drawing.Point(17, 46);
            this.progress_total.Name = "progress_total";
            this.progress_total.Size = new System.Drawing.Size(392, 40);
            this.progress_total.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(18, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "진행률";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(16, 233);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(407, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "※ 업데이트 중 프로그램을 강제로 종료하면 자료가 ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(38, 256);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(162, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "손상될 수 있습니다.";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // PubYearLocal
            // 
            this.PubYearLocal.WorkerReportsProgress = true;
            this.PubYearLocal.WorkerSupportsCancellation = true;
            this.PubYearLocal.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PubYearLocal_DoWork);
            this.PubYearLocal.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PubYearLocal_ProgressChanged);
            this.PubYearLocal.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PubYearLocal_RunWorkerCompleted);
            // 
            // PubYearNet
            // 
            this.PubYearNet.WorkerReportsProgress = true;
            this.PubYearNet.WorkerSupportsCancellation = true;
            this.PubYearNet.DoWork += new System.ComponentModel.DoWorkEventHandler(this.PubYearNet_DoWork);
            this.PubYearNet.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.PubYearNet_ProgressChanged);
            this.PubYearNet.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.PubYearNet_RunWorkerCompleted);
            // 
            // SQLToSQLite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 292);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SQLToSQLite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQLToSQLite";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SQLToSQLite_FormClosing);
            this.Shown += new System.EventHandler(this.SQLToSQLite_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ProgressBar progress_detail;
        private System.Windows.Forms.ProgressBar progress_total;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker PubYearLocal;
        private System.ComponentModel.BackgroundWorker PubYearNet;
    }
}
