namespace DorraNia.Common
{
    partial class TotalProgerssDlg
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
            this.label_title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_progress = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btn_cancle = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SaveFileWorker = new System.ComponentModel.BackgroundWorker();
            this.LoadCheckBook = new System.ComponentModel.BackgroundWorker();
            this.BookStatsWorker = new System.ComponentModel.BackgroundWorker();
            this.UserStatsWorker = new System.ComponentModel.BackgroundWorker();
            this.BookSearchWorker = new System.ComponentModel.BackgroundWorker();
            this.UserInputWorker = new System.ComponentModel.BackgroundWorker();
            this.BookloadWorker = new System.ComponentModel.BackgroundWorker();
            this.isbnWorker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // label_title
            // 
            this.label_title.AutoSize = true;
            this.label_title.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_title.Location = new System.Drawing.Point(16, 16);
            this.label_title.Name = "label_title";
            this.label_title.Size = new System.Drawing.Size(55, 16);
            this.label_title.TabIndex = 0;
            this.label_title.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(16, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "진행현황 : ";
            // 
            // label_progress
            // 
            this.label_progress.AutoSize = true;
            this.label_progress.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label_progress.Location = new System.Drawing.Point(109, 51);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(51, 16);
            this.label_progress.TabIndex = 2;
            this.label_progress.Text = "0  / 0";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(23, 87);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(503, 43);
            this.progressBar1.TabIndex = 3;
            // 
            // btn_cancle
            // 
            this.btn_cancle.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_cancle.Location = new System.Drawing.Point(214, 142);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(118, 41);
            this.btn_cancle.TabIndex = 4;
            this.btn_cancle.Text = "취  소";
            this.btn_cancle.UseVisualStyleBackColor = true;
            this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // SaveFileWorker
            // 
            this.SaveFileWorker.WorkerReportsProgress = true;
            this.SaveFileWorker.WorkerSupportsCancellation = true;
            this.SaveFileWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.SaveFileWorker_DoWork);
            this.SaveFileWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.SaveFileWorker_RunWorkerCompleted);
            // 
            // LoadCheckBook
            // 
            this.LoadCheckBook.WorkerReportsProgress = true;
            this.LoadCheckBook.WorkerSupportsCancellation = true;
            this.LoadCheckBook.DoWork += new System.ComponentModel.DoWorkEventHandler(this.LoadCheckBook_DoWork);
            this.LoadCheckBook.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.LoadCheckBook_RunWorkerCompleted);
            // 
            // BookStatsWorker
            // 
            this.BookStatsWorker.WorkerReportsProgress = true;
            this.BookStatsWorker.WorkerSupportsCancellation = true;
            this.BookStatsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BookStatsWorker_DoWork);
            this.BookStatsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BookStatsWorker_RunWorkerCompleted);
            // 
            // UserStatsWorker
            // 
            this.UserStatsWorker.WorkerReportsProgress = true;
            this.UserStatsWorker.WorkerSupportsCancellation = true;
            this.UserStatsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UserStatsWorker_DoWork);
            this.UserStatsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UserStatsWorker_RunWorkerCompleted);
            // 
            // BookSearchWorker
            // 
            this.BookSearchWorker.WorkerReportsProgress = true;
            this.BookSearchWorker.WorkerSupportsCancellation = true;
            this.BookSearchWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BookSearchWorker_DoWork);
            this.BookSearchWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BookSearchWorker_RunWorkerCompleted);
            // 
            // UserInputWorker
            // 
            this.UserInputWorker.WorkerReportsProgress = true;
            this.UserInputWorker.WorkerSupportsCancellation = true;
            this.UserInputWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.UserInputWorker_DoWork);
            this.UserInputWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.UserInputWorker_RunWorkerCompleted);
            // 
            // BookloadWorker
            // 
            this.BookloadWorker.WorkerReportsProgress = true;
            this.BookloadWorker.WorkerSupportsCancellation = true;
            this.BookloadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BookloadWorker_DoWork);
            this.BookloadWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BookloadWorker_ProgressChanged);
            this.BookloadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BookloadWorker_RunWorkerCompleted);
            // 
            // isbnWorker
            // 
            this.isbnWorker.WorkerReportsProgress = true;
            this.isbnWorker.WorkerSupportsCancellation = true;
            this.isbnWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.isbnWorker_DoWork);
            this.isbnWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.isbnWorker_ProgressChanged);
            this.isbnWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.isbnWorker_RunWorkerCompleted);
            // 
            // TotalProgerssDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::DorraNia.Properties.Resources.progress_50;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(551, 197);
            this.ControlBox = false;
            this.Controls.Add(this.btn_cancle);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TotalProgerssDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TotalProgerssDlg";
            this.Load += new System.EventHandler(this.TotalProgerssDlg_Load);
            this.Shown += new System.EventHandler(this.TotalProgerssDlg_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_progress;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btn_cancle;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker SaveFileWorker;
        private System.ComponentModel.BackgroundWorker LoadCheckBook;
        private System.ComponentModel.BackgroundWorker BookStatsWorker;
        private System.ComponentModel.BackgroundWorker UserStatsWorker;
        private System.ComponentModel.BackgroundWorker BookSearchWorker;
        private System.ComponentModel.BackgroundWorker UserInputWorker;
        private System.ComponentModel.BackgroundWorker BookloadWorker;
        private System.ComponentModel.BackgroundWorker isbnWorker;
    }
}
