/*
 * Applies one level or state code to every member checked in the host form, on a worker thread
 * behind a progress dialog. RunBatch counts the checked members, asks for confirmation and starts
 * UserLevelFn for mode 0 or UserStateFn otherwise. The worker walks every user index and, for each
 * checked member, runs the select, change and save on the UI thread via Invoke, unchecking those
 * that save. bRunth is shared between threads: cancel and closing clear it, and the loop stops
 * before the next index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DorraNia.User.Batch
{
	public class BatchProcess : Form
	{
		private IContainer components;

		private Button btn_cancle;

		private ProgressBar progressBar1;

		private FormInterface2 frm;

		private int mode;

		private int code;

		private Thread th;

		private bool bRunth;

		private delegate void SetProgressCallback(int value);
		private void SetProgress(int value)
		{
			if(this.progressBar1.InvokeRequired)
			{
				SetProgressCallback a=new SetProgressCallback(SetProgress);
				this.Invoke(a,new object[] {value});
				return;
			}

			this.progressBar1.Value=value;
		}

		public BatchProcess()
		{
			InitializeComponent();
		}

		public BatchProcess(FormInterface2 _frm,int _mode,int _code)
		{
			InitializeComponent();

			this.frm=_frm;

			mode=_mode;

			code=_code;

			bRunth=false;
		}

		/// <summary>
		/// The bar's Maximum is the checked count, and each processed member adds one. The method
		/// returns true only once the thread has started.
		/// </summary>
		public bool RunBatch()
		{
			if(frm==null) return false;

			int nTotal=frm.GetCheckUserList();

			if(nTotal<=0)
			{
				MessageBox.Show("선택된 회원이 없습니다.");
				return false;
			}

			this.progressBar1.Maximum=nTotal;
			this.progressBar1.Value=0;

			string text="수정하시겠습니까?";

			if(mode==0)
			{
				text=text+"\r\n회원번호는 변동되지 않습니다.";
			}

			if(MessageBox.Show(text,"회원정보 수정",MessageBoxButtons.YesNo)==DialogResult.No)
				return false;

			try
			{
				th=null;

				if(mode==0)
					th=new Thread(new ThreadStart(UserLevelFn));
				else
					th=new Thread(new ThreadStart(UserStateFn));
				
				bRunth=true;
			
				th.Start();
			}
			catch(System.Threading.ThreadStartException e)
			{
				MessageBox.Show(e.Message);

				return false;
			}

			return true;
		}

		private void UserLevelFn()
		{
			int nTotal=frm.GetUserTotalCount();
			int index=0;
			string user_no=string.Empty;
			int succes=0;
			int failed=0;

			// bRunth is checked on every pass, so a cancel takes effect before the next member; a
			// save already under way still finishes.
			while(bRunth==true && index<nTotal)
			{
				if(frm.GetCheckUser(index)==true)
				{
					// Invoke blocks the worker until this delegate ends. The success and failure
					// counters change only inside it, on the UI thread.
					this.Invoke(new Action(()=>{
						frm.SelectUser(index);

						frm.SetUserLevel(code);

						if(frm.SaveUsers(true,true)=="SUCCESS")
						{
							frm.SetUserCheck(index,false);
							
							succes++;
						}
						else
						{
							failed++;
						}

						SetProgress(progressBar1.Value+1);	
					}));
				}

				index++;
			}

			bRunth=false;

			// The summary is shown from the worker thread. The close is then posted to the UI
			// thread with BeginInvoke rather than called directly.
			MessageBox.Show("성공 : "+succes.ToString()+" 명\r\n실패 : "+failed.ToString()+" 명");

			this.BeginInvoke(new Action(()=>{
				this.Close();	
			}));
		}

		/// <summary>
		/// Same loop as UserLevelFn, but each checked member gets SetUserState(code) instead.
		/// </summary>
		private void UserStateFn()
		{
			int nTotal=frm.GetUserTotalCount();
			int index=0;
			string user_no=string.Empty;
			int succes=0;
			int failed=0;

			while(bRunth==true && index<nTotal)
			{
				if(frm.GetCheckUser(index)==true)
				{
					this.Invoke(new Action(()=>{
						frm.SelectUser(index);
						frm.SetUserState(code);
					
						if(frm.SaveUsers(true,true)=="SUCCESS")
						{
							frm.SetUserCheck(index,false);
							
							succes++;
						}
						else
						{
							failed++;
						}

						SetProgress(progressBar1.Value+1);	
					}));
				}

				index++;
			}

			bRunth=false;

			MessageBox.Show("성공 : "+succes.ToString()+" 명\r\n실패 : "+failed.ToString()+" 명");

			this.BeginInvoke(new Action(()=>{
					this.Close();	
			}));
		}

		private void BatchProcess_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.bRunth=false;
			if(th!=null)
			{
				do{}while(th.ThreadState==ThreadState.WaitSleepJoin || th.ThreadState==ThreadState.Aborted);

				th=null;
			}
			
		}

		private void btn_cancle_Click(object sender, EventArgs e)
		{
			bRunth=false;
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
			this.btn_cancle = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// btn_cancle
			// 
			this.btn_cancle.Location = new System.Drawing.Point(105, 53);
			this.btn_cancle.Name = "btn_cancle";
			this.btn_cancle.Size = new System.Drawing.Size(72, 29);
			this.btn_cancle.TabIndex = 3;
			this.btn_cancle.Text = "취소";
			this.btn_cancle.UseVisualStyleBackColor = true;
			this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(13, 16);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(259, 30);
			this.progressBar1.TabIndex = 2;
			// 
			// BatchProcess
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::DorraNia.Properties.Resources.progress_50;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(284, 95);
			this.ControlBox = false;
			this.Controls.Add(this.btn_cancle);
			this.Controls.Add(this.progressBar1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "BatchProcess";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BatchProcess";
			this.TransparencyKey = System.Drawing.Color.White;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BatchProcess_FormClosing);
			this.ResumeLayout(false);

		}
	}
}
