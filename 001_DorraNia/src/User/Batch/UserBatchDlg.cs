/*
 * Lets the user pick a member level (mode 0) or a member state (any other mode) from names read
 * from the code_sub table. It closes with DialogResult OK and the chosen index in code, or with
 * Cancel.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.User.Batch
{
	public class UserBatchDlg : Form
	{
		private IContainer components;

		private Button btn_cancle;

		private Button btn_run;

		private Label label1;

		private ComboBox combo_Batch;

		private int mode;

		public int code;
	
		public UserBatchDlg()
		{
			InitializeComponent();
		}

		public UserBatchDlg(int _mode)
		{
			InitializeComponent();

			mode=_mode;

			LoadingCombo();
		}

		/// <summary>
		/// Returns early, leaving the combo empty, if the database won't open. Names arrive ordered
		/// by sub_code, so combo positions follow that order. With no rows, setting SelectedIndex
		/// to 0 throws.
		/// </summary>
		private void LoadingCombo()
		{
			if(!SQLDB.DBOpen())
				return ;

			DbCommand cmd=SQLDB.GetCmd();
			DbDataReader reader;
			string text;
			
			if(mode==0)
			{
				label1.Text="회원등급";
				text="select * from code_sub where code_number='000' order by sub_code";
			}
			else
			{
				label1.Text="회원상태";
				text="select * from code_sub where code_number='003' order by sub_code";
			}

			cmd.CommandText=text;
			
			reader=cmd.ExecuteReader();

			combo_Batch.Items.Clear();

			while(reader.Read())
			{
				combo_Batch.Items.Add((string)reader["SUB_NAME"].ToString());
			}

			reader.Close();

			combo_Batch.SelectedIndex=0;
		}

		private void btn_run_Click(object sender, EventArgs e)
		{
			// code holds the list position, not the sub_code value; picking the third name gives
			// 2.
			code=combo_Batch.SelectedIndex;
			DialogResult=DialogResult.OK;
			Close();
		}

		private void btn_cancle_Click(object sender, EventArgs e)
		{
			this.DialogResult=DialogResult.Cancel;
			this.Close();
		}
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UserBatchDlg));
			this.btn_cancle = new System.Windows.Forms.Button();
			this.btn_run = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.combo_Batch = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// btn_cancle
			// 
			this.btn_cancle.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btn_cancle.Location = new System.Drawing.Point(146, 61);
			this.btn_cancle.Name = "btn_cancle";
			this.btn_cancle.Size = new System.Drawing.Size(85, 27);
			this.btn_cancle.TabIndex = 7;
			this.btn_cancle.Text = "취소";
			this.btn_cancle.UseVisualStyleBackColor = true;
			this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
			// 
			// btn_run
			// 
			this.btn_run.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btn_run.Location = new System.Drawing.Point(26, 61);
			this.btn_run.Name = "btn_run";
			this.btn_run.Size = new System.Drawing.Size(85, 27);
			this.btn_run.TabIndex = 6;
			this.btn_run.Text = "수정";
			this.btn_run.UseVisualStyleBackColor = true;
			this.btn_run.Click += new System.EventHandler(this.btn_run_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 15);
			this.label1.TabIndex = 5;
			this.label1.Text = "Label1";
			// 
			// combo_Batch
			// 
			this.combo_Batch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_Batch.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.combo_Batch.FormattingEnabled = true;
			this.combo_Batch.Location = new System.Drawing.Point(95, 12);
			this.combo_Batch.Name = "combo_Batch";
			this.combo_Batch.Size = new System.Drawing.Size(136, 23);
			this.combo_Batch.TabIndex = 4;
			// 
			// UserBatchDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(248, 101);
			this.ControlBox = false;
			this.Controls.Add(this.btn_cancle);
			this.Controls.Add(this.btn_run);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.combo_Batch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "UserBatchDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "회원일괄 수정";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
