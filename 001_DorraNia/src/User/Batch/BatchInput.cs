/*
 * Imports members in bulk. The user picks a spreadsheet or CSV file, each record is pushed field
 * by field into the host form through FormInterface2 and saved, and only records that fail to save
 * are listed in the grid, with the reason in column 6. Rows rejected as an in-use or deleted
 * member number can then be retried with their own buttons. These save through the host's overlap
 * or deleted-user routine and drop the rows that succeed. AddUserList, InsertUserListValue,
 * GetUserListRowCount and SetUserInfo marshal onto the UI thread, so they can be called from
 * another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using DorraNia.Common;

namespace DorraNia.User.Batch
{
	public class BatchInput : Form, UserBatchInputInterface
	{
		private IContainer components;

		private Button btn_sample;

		private Button btn_open;

		private DataGridView userlist;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		private DataGridViewTextBoxColumn Column5;

		private DataGridViewTextBoxColumn Column6;

		private DataGridViewTextBoxColumn Column7;

		private Button btn_Overlap;

		private Button btn_Delete;

		private FormInterface2 frm;

		/// <summary>
		/// Field keys passed to frm.SetUserInfo, in the same order as grid columns 0 to 5 and the
		/// CSV fields: parsed field jj goes to key CDATANAME[jj].
		/// </summary>
		private string[] CDATANAME = new String[] {"CODE", "NAME", "PHONE", "ADDRESS", "EMAIL", "LEVEL"};

		private delegate void AddUserListCallback();
		/// <summary>
		/// Off the UI thread, this method re-calls itself through Invoke, which blocks until the
		/// row has been added on the UI thread.
		/// </summary>
		public void AddUserList()
		{
			if(this.userlist.InvokeRequired)
			{
				AddUserListCallback a=new AddUserListCallback(AddUserList);
				this.Invoke(a);
				return;
			}

			this.userlist.Rows.Add();
		}

		private delegate void InsertUserListValueCallback(int row,int col,string value);
		public void InsertUserListValue(int row,int col,string value)
		{
			if(this.userlist.InvokeRequired)
			{
				InsertUserListValueCallback a=new InsertUserListValueCallback(InsertUserListValue);
				this.Invoke(a,new object[] {row,col,value});

				return;
			}

			this.userlist.Rows[row].Cells[col].Value=value;
		}

		private delegate int GetUserListRowCountCallbcak();
		public int GetUserListRowCount()
		{
			if(this.userlist.InvokeRequired)
			{
				GetUserListRowCountCallbcak a=new GetUserListRowCountCallbcak(GetUserListRowCount);
				return (int)this.Invoke(a);
			}

			// Returns Rows.Count minus one, so a grid holding 4 rows gives 3.
			return this.userlist.Rows.Count-1;
		}
	
		public BatchInput()
		{
			InitializeComponent();
		}

		public BatchInput(FormInterface2 _frm)
		{
			InitializeComponent();

			frm=_frm;
		}

		private void btn_sample_Click(object sender, EventArgs e)
		{
			// Opens the sample workbook under the startup folder with whatever program the shell
			// associates with it.
			Process.Start( Application.StartupPath+"/Sample/Users.xls");
		}

		private void btn_open_Click(object sender, EventArgs e)
		{
			FileDialog fd=new OpenFileDialog();
			
			fd.Filter="엑셀 파일 (*.xls,*.xlsx,*.csv)|*.xls;*.xlsx;*.csv";

			if(fd.ShowDialog()==DialogResult.OK)
			{
				// Earlier results are cleared before the modal progress dialog runs the import,
				// given this form, mode 6 and the chosen path.
				userlist.Rows.Clear();

				TotalProgerssDlg fm=new TotalProgerssDlg("회원입력..",this,6,fd.FileName);

				fm.ShowDialog();
			}

			// This runs even when the dialog was cancelled. Each retry button is shown only if
			// some row carries its matching reason in column 6.
			if(userlist.Rows.Count>0)
			{
				foreach(DataGridViewRow row in userlist.Rows)
				{
					if(row.Cells[6].Value!=null && row.Cells[6].Value.ToString().Trim()=="사용중인 회원번호")
					{
						btn_Overlap.Visible=true;
						break;
					}
				}

				foreach(DataGridViewRow row in userlist.Rows)
				{
					if(row.Cells[6].Value!=null && row.Cells[6].Value.ToString().Trim()=="삭제된 회원번호")
					{
						btn_Delete.Visible=true;
						break;
					}
				}
			}
		}

		public void SetUserInfo(string name,string text)
		{
			this.Invoke(new Action(()=>{
						frm.SetUserInfo(name,text);				
					}));
		}	
		
		/// <summary>
		/// Reads the whole file in the system default encoding, then saves each record through the
		/// host one at a time. Only records whose save result is not SUCCESS are added to the grid.
		/// </summary>
		private void LoadCsvFile(string FileName)
		{
			StreamReader sr=new StreamReader(FileName,Encoding.Default);

			List<string> list=new List<string>();
			string line="";
			while((line=sr.ReadLine())!=null)
			{
				list.Add(line);
			}

			sr.Close();

			userlist.Rows.Clear();

			// Starts at 1 to skip the header line; empty lines are skipped too.
			for(int ii=1;ii<list.Count;ii++)
			{
				if(list[ii].Length==0)
					continue;

				string[] strarr=SplitData(list[ii]);

				for(int jj=0;jj<6;jj++)
				{
					frm.SetUserInfo(CDATANAME[jj],strarr[jj]);
				}

				// Every record is saved with STATE 0 and an empty IMAGE.
				frm.SetUserInfo("STATE","0");
				frm.SetUserInfo("IMAGE","");
				
				string ret=frm.SaveUsers(true,false);

				// The failure code picks the reason text. CODE and CODE_ERROR share one text, and
				// any code not listed leaves column 6 empty.
				if(ret!="SUCCESS")
				{
					userlist.Rows.Add();
					
					for(int jj=0;jj<6;jj++)
					{
						userlist.Rows[userlist.Rows.Count-1].Cells[jj].Value=(string)strarr[jj];
					}
					
					if(ret=="CODE")
						userlist.Rows[userlist.Rows.Count-1].Cells[6].Value="회원번호 오류";
					else
					if(ret=="NAME")
						userlist.Rows[userlist.Rows.Count-1].Cells[6].Value="회원명 오류";
					else
					if(ret=="CODE_ERROR")
						userlist.Rows[userlist.Rows.Count-1].Cells[6].Value="회원번호 오류";
					else
					if(ret=="LEVEL")
						userlist.Rows[userlist.Rows.Count-1].Cells[6].Value="회원등급 오류";
					else
					if(ret=="DELETE_CODE")
						userlist.Rows[userlist.Rows.Count-1].Cells[6].Value="삭제된 회원번호";
					else
					if(ret=="OVERLAP")
						userlist.Rows[userlist.Rows.Count-1].Cells[6].Value="사용중인 회원번호";
				}
			}
		}

		/// <summary>
		/// Splits a line into six fields. Five are cut at commas, and the sixth is the remainder
		/// minus its leading comma. For example, "A1,Kim,010,Seoul,a@b,1" yields A1, Kim, 010,
		/// Seoul, a@b and 1. If no comma follows position 1, that field stays null and the data is
		/// not consumed.
		/// </summary>
		private string[] SplitData(string data)
		{
			string[] ret=new string[6];

			for(int ii=0;ii<ret.Length;ii++)
			{
				if(ii<5)
				{
					int start=data.IndexOf(",",1);
					if(start>0)
					{
						// A field that begins ,\" is read up to the next \", so commas inside the
						// quotes survive. For example, ,\"Seoul, Korea\",a@b,1 gives Seoul, Korea
						// and leaves ,a@b,1.
						if(data.Substring(0,2)!=",\"")
						{
							if(data.Substring(0,1)==",")
							{
								ret[ii]=data.Substring(1,start-1);
								data=data.Remove(0,start);
							}
							else
							{
								ret[ii]=data.Substring(0,start);
								data=data.Remove(0,start);
							}
						}
						else
						{
							int end=data.IndexOf("\",");

							if(end>0)
							{
								ret[ii]=data.Substring(2,end-2);
								data=data.Remove(0,end+1);
							}
							else
								data=data.Remove(0,2);
						}
					}
				}
				else
					ret[ii]=data.Remove(0,1);
			}

			return ret;
		}

		public string SaveUsers(bool bBatch,bool bOverlap)
		{
			return frm.SaveUsers(bBatch,bOverlap);
		}
		/// <summary>
		/// After confirmation, each row marked as a deleted number is re-sent through
		/// SaveDeleteUser. Only CODE through EMAIL are set, trimmed and upper-cased, with an empty
		/// IMAGE; LEVEL is not set here.
		/// </summary>
		private void btn_Delete_Click(object sender, EventArgs e)
		{
			if(MessageBox.Show("삭제된 회원번호를 일괄입력 하시겠습니까?\r\n※ 삭제된 회원번호를 재사용할 경우,\r\n해당 번호로 사용된 대출/반납 기록은 삭제됩니다.","일괄입력",MessageBoxButtons.YesNo)==DialogResult.No)
				return ;

			List<int> list=new List<int>();

			foreach(DataGridViewRow dv in userlist.Rows)
			{
				if(dv.Cells[6].Value!=null && dv.Cells[6].Value.ToString().Trim()=="삭제된 회원번호")
				{
					for(int ii=0;ii<5;ii++)
					{
						frm.SetUserInfo(CDATANAME[ii],dv.Cells[ii].Value.ToString().Trim().ToUpper());
					}

					frm.SetUserInfo("IMAGE","");

					if(frm.SaveDeleteUser(true)=="SUCCESS")
					{
						list.Add(dv.Index);
					}
				}
			}

			if(list.Count>0)
			{
				// Rows are removed from the highest index down so earlier removals don't shift
				// indexes still pending; indexes 2 and 5 are removed as 5, then 2.
				for(int ii=list.Count-1;ii>=0;ii--)
					userlist.Rows.RemoveAt(list[ii]);
			}

			// The button is hidden, then shown again only if a deleted-number row is still listed.
			btn_Delete.Visible=false;

			if(userlist.Rows.Count>0)
			{
				foreach(DataGridViewRow row in userlist.Rows)
				{
					if(row.Cells[6].Value!=null && row.Cells[6].Value.ToString().Trim()=="삭제된 회원번호")
					{
						btn_Delete.Visible=true;
						break;
					}
				}
			}

			MessageBox.Show("완료되었습니다.");
		}

		/// <summary>
		/// Follows the same flow as the deleted-number retry, but for rows marked as an in-use
		/// number, saved through SaveOverlapUser.
		/// </summary>
		private void btn_Overlap_Click(object sender, EventArgs e)
		{
			if(MessageBox.Show("중복된 회원번호를 일괄입력 하시겠습니까?","일괄입력",MessageBoxButtons.YesNo)==DialogResult.No)
				return ;

			List<int> list=new List<int>();

			foreach(DataGridViewRow dv in userlist.Rows)
			{
				if(dv.Cells[6].Value!=null && dv.Cells[6].Value.ToString().Trim()=="사용중인 회원번호")
				{
					for(int ii=0;ii<5;ii++)
					{
						frm.SetUserInfo(CDATANAME[ii],dv.Cells[ii].Value.ToString().Trim().ToUpper());
					}

					frm.SetUserInfo("IMAGE","");

					if(frm.SaveOverlapUser(true)=="SUCCESS")
					{
						list.Add(dv.Index);
					}
				}
			}

			if(list.Count>0)
			{
				for(int ii=list.Count-1;ii>=0;ii--)
					userlist.Rows.RemoveAt(list[ii]);
			}

			btn_Overlap.Visible=false;

			if(userlist.Rows.Count>0)
			{
				foreach(DataGridViewRow row in userlist.Rows)
				{
					if(row.Cells[6].Value!=null && row.Cells[6].Value.ToString().Trim()=="사용중인 회원번호")
					{
						btn_Overlap.Visible=true;
						break;
					}
				}
			}

			MessageBox.Show("완료되었습니다.");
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
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BatchInput));
			this.btn_sample = new Button();
			this.btn_open = new Button();
			this.userlist = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.Column5 = new DataGridViewTextBoxColumn();
			this.Column6 = new DataGridViewTextBoxColumn();
			this.Column7 = new DataGridViewTextBoxColumn();
			this.btn_Overlap = new Button();
			this.btn_Delete = new Button();
			((ISupportInitialize)(this.userlist)).BeginInit();
			this.SuspendLayout();
			this.btn_sample.Location = new Point(443, 12);
			this.btn_sample.Name = "btn_sample";
			this.btn_sample.Size = new Size(117, 34);
			this.btn_sample.TabIndex = 0;
			this.btn_sample.Text = "샘플파일보기";
			this.btn_sample.UseVisualStyleBackColor = true;
			this.btn_sample.Click += new EventHandler(this.btn_sample_Click);
			this.btn_open.Location = new Point(581, 12);
			this.btn_open.Name = "btn_open";
			this.btn_open.Size = new Size(117, 34);
			this.btn_open.TabIndex = 1;
			this.btn_open.Text = "파일불러오기";
			this.btn_open.UseVisualStyleBackColor = true;
			this.btn_open.Click += new EventHandler(this.btn_open_Click);
			this.userlist.AllowUserToAddRows = false;
			this.userlist.AllowUserToDeleteRows = false;
			this.userlist.AllowUserToResizeRows = false;
			this.userlist.BackgroundColor = Color.White;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("굴림", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(129)));
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.userlist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.userlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.userlist.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
			this.userlist.Location = new Point(12, 72);
			this.userlist.Name = "userlist";
			this.userlist.ReadOnly = true;
			this.userlist.RowHeadersVisible = false;
			this.userlist.RowTemplate.Height = 23;
			this.userlist.Size = new Size(685, 334);
			this.userlist.TabIndex = 2;
			// 
			// Column1
			// 
			this.Column1.HeaderText = "회원번호";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "회원명";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			// 
			// Column3
			// 
			this.Column3.HeaderText = "전화번호";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			// 
			// Column4
			// 
			this.Column4.HeaderText = "주소";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			// 
			// Column5
			// 
			this.Column5.HeaderText = "이메일";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			// 
			// Column6
			// 
			this.Column6.HeaderText = "회원등급";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			// 
			// Column7
			// 
			this.Column7.HeaderText = "실패사유";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			this.Column7.Width = 150;
			// 
			// btn_Overlap
			// 
			this.btn_Overlap.Location = new Point(303, 12);
			this.btn_Overlap.Name = "btn_Overlap";
			this.btn_Overlap.Size = new Size(117, 34);
			this.btn_Overlap.TabIndex = 3;
			this.btn_Overlap.Text = "중복된 번호 입력";
			this.btn_Overlap.UseVisualStyleBackColor = true;
			this.btn_Overlap.Visible = false;
			this.btn_Overlap.Click += new EventHandler(this.btn_Overlap_Click);
			// 
			// btn_Delete
			// 
			this.btn_Delete.Location = new Point(165, 12);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new Size(117, 34);
			this.btn_Delete.TabIndex = 4;
			this.btn_Delete.Text = "삭제된 번호 입력";
			this.btn_Delete.UseVisualStyleBackColor = true;
			this.btn_Delete.Visible = false;
			this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
			// 
			// BatchInput
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(710, 417);
			this.Controls.Add(this.btn_Delete);
			this.Controls.Add(this.btn_Overlap);
			this.Controls.Add(this.userlist);
			this.Controls.Add(this.btn_open);
			this.Controls.Add(this.btn_sample);
			this.Font = new Font("굴림", 9F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(129)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.Name = "BatchInput";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "회원일괄입력";
			((ISupportInitialize)(this.userlist)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
