/*
 * Dialog that hosts a UserOption in a panel and closes only after a save succeeds or the user
 * cancels. The hosted control is built without an OptionInterface, so no edits are reported
 * elsewhere.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorraNia.User.Option
{
	/// <summary>
	/// 회원등급 설정 대화상자
	/// </summary>
	public class UserOptionDlg : System.Windows.Forms.Form
	{
		#region Members

		private UserOption option;

		#endregion

#region Controls

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btn_Save;
		private System.Windows.Forms.Button btn_Cancle;

		// Required designer variable
		private System.ComponentModel.IContainer components = null;

#endregion

        #region Initialize

		public UserOptionDlg()
		{
			InitializeComponent();

            option = new UserOption();
			panel1.Controls.Add(option);
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing && components != null ){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserOptionDlg));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btn_Save = new System.Windows.Forms.Button();
			this.btn_Cancle = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(454, 284);
			this.panel1.TabIndex = 0;
			// 
			// btn_Save
			// 
			this.btn_Save.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btn_Save.Location = new System.Drawing.Point(61, 289);
			this.btn_Save.Name = "btn_Save";
			this.btn_Save.Size = new System.Drawing.Size(127, 35);
			this.btn_Save.TabIndex = 1;
			this.btn_Save.Text = "저장";
			this.btn_Save.UseVisualStyleBackColor = true;
			this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btn_Cancle
			// 
			this.btn_Cancle.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.btn_Cancle.Location = new System.Drawing.Point(264, 289);
			this.btn_Cancle.Name = "btn_Cancle";
			this.btn_Cancle.Size = new System.Drawing.Size(127, 35);
			this.btn_Cancle.TabIndex = 2;
			this.btn_Cancle.Text = "취소";
			this.btn_Cancle.UseVisualStyleBackColor = true;
			this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
			// 
			// UserOptionDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(456, 333);
			this.ControlBox = false;
			this.Controls.Add(this.btn_Cancle);
			this.Controls.Add(this.btn_Save);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "UserOptionDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "회원등급 설정";
			this.ResumeLayout(false);
		}

        #endregion

#region Events

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// Passing false makes SaveUserLevel save the config file itself; on failure the dialog
			// stays open with the user's edits intact.
			if ( option.SaveUserLevel(false) ){
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void btn_Cancle_Click(object sender, System.EventArgs e)
		{
			// Nothing has been written to the database or the config at this point, so closing
			// discards the grid edits.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion
		
		
	}
}
