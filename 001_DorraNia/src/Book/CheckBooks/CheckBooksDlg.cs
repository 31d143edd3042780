/*
 * Compares a text file of registration numbers against the non-deleted books in the database and
 * lists in a grid the books the file did not mention. File entries with no matching book can be
 * written back out as a text file. The grid can be saved as CSV on the UI thread, or as an Excel
 * file on a separate thread while a message dialog stays centred over the form. The Invoke-based
 * accessors let code running on other threads add and fill grid rows and read the file path and
 * checkbox. The progress dialog receives this form, and the main form is reached through
 * FormInterface.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

using DorraNia.Main;
using DorraNia.Common;

namespace DorraNia.Book.CheckBooks
{
	public class CheckBooksDlg : System.Windows.Forms.Form, CheckBookInterface
	{
		/// <summary>
		/// Shown while SaveExcelFn runs on its own thread, and closed by SaveExcelFn when the save
		/// ends; CheckBooksDlg_LocationChanged keeps it centred.
		/// </summary>
		private MessageDlg msgDlg = new MessageDlg("저장중..");
		/// <summary>
		/// Holds the thread running SaveExcelFn; SaveFile creates a fresh one for each Excel save.
		/// </summary>
		private Thread th;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button btn_fileopen;
		private System.Windows.Forms.DataGridView booklist;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
		/// <summary>
		/// Set by btn_saveFile_Click and read by SaveFile and SaveExcelFn; its last three
		/// characters choose CSV or Excel.
		/// </summary>
		private String FileName;
		private System.Windows.Forms.Button btn_saveFile;
		private System.Windows.Forms.Button btn_close;
		private System.Windows.Forms.Button btn_runcheck;
		private System.Windows.Forms.Button btn_bookload;
		private System.Windows.Forms.CheckBox checkBox1;
        private System.ComponentModel.BackgroundWorker CheckBookWorker;

		private delegate void AddBookListRowCallback();
        /// <summary>
        /// Off the UI thread it re-calls itself through Invoke, which blocks until the UI thread
        /// has appended one empty row.
        /// </summary>
        public void AddBookList()
        {
            if (this.booklist.InvokeRequired)
            {
                AddBookListRowCallback d = new AddBookListRowCallback(AddBookList);
                this.Invoke(d);
            }
            else
            {
                this.booklist.Rows.Add();
            }
        }

		private delegate void InsertBookListCallback(int row, int col, String data);
		/// <summary>
		/// Same Invoke pattern as AddBookList; row and col must already exist, so a new row needs
		/// AddBookList first.
		/// </summary>
		public void InsertBookList(int row, int col, String data)
		{
            if (this.booklist.InvokeRequired)
            {
                InsertBookListCallback d = new InsertBookListCallback(InsertBookList);
                this.Invoke(d, new object[] { row, col, data });
            }
            else
            {
                this.booklist.Rows[row].Cells[col].Value = data;
            }
		}

		private delegate int GetBookListCountCallback(string index);
		/// <summary>
		/// Passing "ROW" returns the row count, and any other string returns the column count,
		/// which is 6 with the designer columns. The boxed int from Invoke is unboxed for callers
		/// on other threads.
		/// </summary>
		public int GetBookListCount(string index)
		{
            if (this.booklist.InvokeRequired)
            {
                GetBookListCountCallback d = new GetBookListCountCallback(GetBookListCount);
                return (int)this.Invoke(d, new object[] { index });
            }
            else
            {
                if (index == "ROW")
                {
                    return this.booklist.Rows.Count;
                }
                else
                {
                    return this.booklist.Columns.Count;
                }
            }
		}

		private delegate void ClearBookListCallback();
		public void ClearBookList()
		{
            if (this.booklist.InvokeRequired)
            {
                ClearBookListCallback d = new ClearBookListCallback(ClearBookList);
                this.Invoke(d);
            }
            else
            {
                this.booklist.Rows.Clear();
            }
		}

		private delegate string GetFileNameCallback();
		/// <summary>
		/// Returns the path with surrounding whitespace removed, marshalled to the UI thread when
		/// needed.
		/// </summary>
		public string GetFilename()
		{
            if (this.textBox1.InvokeRequired)
            {
                GetFileNameCallback d = new GetFileNameCallback(GetFilename);
                return (string)this.Invoke(d);
            }
            else
            {
                return this.textBox1.Text.Trim();
            }
		}

		private delegate bool GetCheckedCallback();
		public Boolean GetChecked()
		{
            if (this.checkBox1.InvokeRequired)
            {
                GetCheckedCallback d = new GetCheckedCallback(GetChecked);
                return (bool)this.Invoke(d);
            }
            else
            {
                return this.checkBox1.Checked;
            }
		}


		public CheckBooksDlg()
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
		}

		FormInterface frm;
		/// <summary>
		/// DoubleBuffered is a protected property of DataGridView, so it is set through reflection
		/// to cut flicker while many rows are added.
		/// </summary>
		public CheckBooksDlg(FormInterface _frm)
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
			frm = _frm;

			typeof(DataGridView).InvokeMember("DoubleBuffered", 
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, 
                null, booklist, new object[] { true } );
		}

		private void btn_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The text box is read-only, so this dialog is the only way to set the path read by
		/// RunCheckBook and GetFilename.
		/// </summary>
		private void btn_fileopen_Click(object sender, System.EventArgs e)
		{
			FileDialog fileDlg = new OpenFileDialog();
			fileDlg.Filter = "텍스트파일 (*.txt)|*.txt";
			if(fileDlg.ShowDialog() == DialogResult.OK) {
				textBox1.Text = fileDlg.FileName;
			}
		}

		private void btn_runcheck_Click(object sender, System.EventArgs e)
		{
			// An empty path stops here, before the progress dialog opens.
			if(textBox1.Text.Trim() == "") {
				MessageBox.Show("불러올 파일이 없습니다.");
				return;
			}

			// The dialog gets this form and mode 0; on OK its barcode string holds the unmatched
			// numbers, each ending in CR LF.
			TotalProgerssDlg dlg = new TotalProgerssDlg("장서점검", this, 0);
			if(dlg.ShowDialog() == DialogResult.OK) {
				String Barcode = dlg.barcode;
				String[] arr_barcode = Barcode.Split(new char[] { '\r' });

				MessageBox.Show("장서점검이 완료되었습니다.");
				if(Barcode.Trim() != "") {
					// Splitting on '\r' leaves one trailing piece, hence Length - 1. For example,
					// "A\r\nB\r\n" splits into "A", "\nB" and "\n", giving 3 - 1 = 2.
					String msg = String.Format("파일에는 존재하지만 데이터에서 조회되지 않은\r\n등록번호가 {0:G} 건 있습니다.\r\n파일로 저장해서 확인 하시겠습니까?", (arr_barcode.Length - 1).ToString());
					if(MessageBox.Show(
						new Form() { TopMost = true },
						msg, "장서점검", MessageBoxButtons.YesNo) == DialogResult.Yes) {

						String FilePath = String.Empty;
						FileDialog file = new SaveFileDialog();
						file.Filter = "TXT 파일 (*.txt)|*.txt";
						if(file.ShowDialog() == DialogResult.OK) {
							FilePath = file.FileName;
						} else {
							return;
						}

						// Encoding.Default matches the encoding RunCheckBook uses to read the
						// barcode file.
						StreamWriter sw = new StreamWriter(new FileStream(FilePath, FileMode.Create), Encoding.Default);
						sw.Write(Barcode);
						sw.Flush();
						sw.Close();

						MessageBox.Show(new Form() { TopMost = true },"저장되었습니다.");
						return;
					}
				}
			} else {
				MessageBox.Show("장서점검이 취소되었습니다.");
			}
		}

		/// <summary>
		/// An empty grid returns at once. Creating an Excel Application only tests whether Excel
		/// interop works; if it throws, the filter is narrowed to CSV. Saving is then handed to the
		/// progress dialog in mode 2.
		/// </summary>
		private void btn_saveFile_Click(object sender, System.EventArgs e)
		{
			if(booklist.Rows.Count <= 0) {
				return;
			}

			FileDialog file = new SaveFileDialog();
			try {
				Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
				file.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
			} catch {
				MessageBox.Show("Microsoft Excel이 설치되지 않아 CSV파일로 저장됩니다.");
				file.Filter = "csv 파일 (*.csv)|*.csv";
			}
			if(file.ShowDialog() == DialogResult.OK) {
				FileName = file.FileName;

				TotalProgerssDlg dlg = new TotalProgerssDlg("파일저장", booklist, FileName, 2);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// A value with a comma after its first character is quoted, so Kim, J becomes "Kim, J".
		/// </summary>
		private String CheckComma(String data)
		{
			if(data.IndexOf(",") > 0) {
				data = "\"" + data + "\"";
			}

			return data;
		}

		/// <summary>
		/// The comparison on the last three characters is case-sensitive, so a name ending in "CSV"
		/// takes the Excel branch. FileName must have at least three characters.
		/// </summary>
		private void SaveFile()
		{
			if(FileName.Substring(FileName.Length - 3, 3) == "csv") {
				String data = String.Empty;
				// The header line is the column HeaderText values joined by commas, and each grid
				// row follows as one line; a null cell becomes an empty field.
				for(int i = 0; i < booklist.Columns.Count; i++) {
					if(i < booklist.Columns.Count - 1) {
						data += booklist.Columns[i].HeaderText.ToString() + ",";
					} else {
						data += booklist.Columns[i].HeaderText.ToString() + "\r\n";
					}
				}

				foreach(DataGridViewRow dgvr in booklist.Rows) {
					for(int i = 0; i < booklist.Columns.Count; i++) {
						if(dgvr.Cells[i].Value == null)
						{
							if(i < booklist.Columns.Count - 1) {
								data += ",";
							} else {
								data += "\r\n";
							}
						} else {
							if(i < booklist.Columns.Count - 1) {
								data += CheckComma(dgvr.Cells[i].Value.ToString()) + ",";
							} else {
								data += CheckComma(dgvr.Cells[i].Value.ToString()) + "\r\n";
							}
						}
					}
				}

				StreamWriter sw = new StreamWriter(new FileStream(FileName, FileMode.Create), Encoding.Default);
				sw.Write(data);
				sw.Flush();
				sw.Close();

				MessageBox.Show("파일 저장이 완료되었습니다.");
			} else {
				// Centres msgDlg over the form and shows it before starting the thread, so
				// SaveFile returns while the Excel save is still running.
				try {
					th = null;
					th = new Thread(new ThreadStart(SaveExcelFn));
					msgDlg.TopMost = true;
					int x = this.Location.X + this.Width / 2 - msgDlg.Width / 2;
					int y = this.Location.Y + this.Height / 2 - msgDlg.Height / 2;
					msgDlg.Location = new Point(x, y);
					msgDlg.Show();
					th.Start();
				} catch( System.Threading.ThreadStartException exc ) {
					MessageBox.Show(exc.Message);
				}
			}
		}

		/// <summary>
		/// Runs on th. The grid is copied into a one-table DataSet whose column names are the
		/// header texts with parentheses and percent signs removed, and that DataSet is passed to
		/// ExcelFIle.SaveExcel.
		/// </summary>
		private void SaveExcelFn()
		{
			int i = 0;

			DataSet ds = new DataSet();
			ds.Tables.Add();

			foreach(DataGridViewColumn dgvc in booklist.Columns) {
				ds.Tables[0].Columns.Add(dgvc.HeaderText.Replace("(","").Replace(")","").Replace("%",""));
			}

			foreach(DataGridViewRow dgvr in booklist.Rows) {
				// Appends an empty row that i indexes, since the table started empty; each cell is
				// then set by position.
				ds.Tables[0].Rows.Add(new Object[] { });
				for(int j = 0; j < dgvr.Cells.Count; j++) {
					ds.Tables[0].Rows[i].SetField(j, dgvr.Cells[j].Value.ToString());
				}
				i++;
			}
			Common.ExcelFIle.SaveExcel(FileName, ds, true, false);
			msgDlg.Close();
			MessageBox.Show("엑셀파일로 저장하였습니다.");
		}

		/// <summary>
		/// Recentres msgDlg whenever the form moves, using the same formula as SaveFile.
		/// </summary>
		private void CheckBooksDlg_LocationChanged(object sender, System.EventArgs e)
		{
			if(msgDlg != null) {
				int x = this.Location.X + this.Width / 2 - msgDlg.Width / 2;
				int y = this.Location.Y + this.Height / 2 - msgDlg.Height / 2;
				msgDlg.Location = new Point(x, y);
			}
		}

		public void MainFrmListAdd()
		{
			frm.BookListAdd();
		}

		public void MainFrmListInsertData(int col, String Data)
		{
			frm.BookListInsertData(col, Data);
		}

		/// <summary>
		/// Answering No leaves everything as it is. Otherwise the main form is reset through
		/// InitData before the dialog runs in mode 1 with this form, frm and the grid.
		/// </summary>
		private void btn_bookload_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show("불러오기를 실행하면 화면이 초기화됩니다.\r\n(저장되지 않은 도서는 지워집니다.)\r\n불러오시겠습니까?","불러오기", MessageBoxButtons.YesNo) == DialogResult.No) {
				return;
			}
			frm.InitData();
			TotalProgerssDlg dlg = new TotalProgerssDlg("불러오기", this, frm, booklist, 1);
			dlg.ShowDialog();
		}

		/// <summary>
		/// Reads the trimmed, non-blank lines of the selected file; an empty file or a failed
		/// database open ends the check.
		/// </summary>
		public void RunCheckBook()
		{
			StreamReader sr = new StreamReader(textBox1.Text, Encoding.Default);
			List<String> arr_barcode = new List<String>();
			string line = "";
			while((line = sr.ReadLine()) != null) {
				if(line.Trim() != "") {
					arr_barcode.Add(line.Trim());
				}
			}
			sr.Close();

			if(arr_barcode.Count <= 0) {
				MessageBox.Show("파일에 내용이 없습니다.");
				return;
			}

			Boolean ExScrapbooks = checkBox1.Checked;
			if(!SQLDB.DBOpen()) {
				return;
			}

			DbCommand cmd = SQLDB.GetCmd();
			cmd.CommandType = CommandType.Text;
			String stre = "SELECT COUNT(*) FROM BOOK WHERE DELETE_YN='N'";
			cmd.CommandText = stre;
			// The COUNT result is read and discarded.
			DbDataReader dr = cmd.ExecuteReader();
			dr.Read();
			dr.Close();
			// Joins BOOK to BOOK_LENT on SEQ for non-deleted books and looks up the status name in
			// CODE_SUB code '001'. Results are ordered by barcode.
			stre = "SELECT A.BARCODE, (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS BOOKLOCATION, A.BOOKNAME, A.AUTHOR, A.CLAIM, B.STATS ";
			stre += "FROM BOOK AS A, BOOK_LENT AS B WHERE A.SEQ=B.SEQ AND A.DELETE_YN='N' ";
			stre += " ORDER BY a.BARCODE";
			cmd.CommandText = stre;
			dr = cmd.ExecuteReader();
			booklist.Rows.Clear();
			int j = 0;
			while(dr.Read()) {
				// Matching is trimmed and case-insensitive. Each match removes that file entry, so
				// a number listed twice in the file is used up by only one book, and whatever
				// remains was never found.
				int k = arr_barcode.FindIndex(delegate(String data) { return data.Trim().ToUpper() == dr[0].ToString().ToUpper().Trim(); } );
				if(k < 0) {
					int stats = Convert.ToInt32(dr["STATS"].ToString());
					// When the checkbox is ticked, an unmatched book gets a row only if its status
					// is CHECKROOM, EXTRA or LOSS; other unmatched books are skipped.
					if(ExScrapbooks) {
						if(stats == (int)BookStats.BOOKSTATS_CHECKROOM 
							|| stats == (int)BookStats.BOOKSTATS_EXTRA
							|| stats == (int)BookStats.BOOKSTATS_LOSS) {
							booklist.Rows.Add();
							booklist.Rows[j].Cells[0].Value = (j + 1).ToString();
						}
					} else {
						booklist.Rows.Add();
						booklist.Rows[j].Cells[0].Value = (j + 1).ToString();
					}

					// Grid column l takes reader field l - 1, so columns 1 to 5 receive BARCODE,
					// BOOKLOCATION, BOOKNAME, AUTHOR and CLAIM. STATS, field 5, is not shown.
					for(int l = 1; l < booklist.Columns.Count; l++) {
						if(ExScrapbooks) {
							if(stats == (int)BookStats.BOOKSTATS_CHECKROOM
								|| stats == (int)BookStats.BOOKSTATS_EXTRA
								|| stats == (int)BookStats.BOOKSTATS_LOSS) {
								booklist.Rows[j].Cells[l].Value = dr[l - 1].ToString();
							}
						} else {
							booklist.Rows[j].Cells[l].Value = dr[l - 1].ToString();
						}
					}

					// With the checkbox cleared, every unmatched book is listed, and those with
					// the three statuses are tinted Bisque.
					if(!ExScrapbooks) {
						if(stats == (int)BookStats.BOOKSTATS_CHECKROOM
							|| stats == (int)BookStats.BOOKSTATS_EXTRA
							|| stats == (int)BookStats.BOOKSTATS_LOSS) {
							booklist.Rows[j].DefaultCellStyle.BackColor = Color.Bisque;
						}
					}
					// j becomes the index of the next row, so column 0 numbers rows from 1; after
					// three rows the next one shows "4".
					j = booklist.Rows.Count;
				} else {
					arr_barcode.RemoveAt(k);
				}
			}
			dr.Close();

			MessageBox.Show("장서점검 완료");
			// The leftover file entries are joined with CR LF and offered for saving as text.
			if(arr_barcode.Count > 0) {
				String Barcode = String.Empty;
				for(int i = 0; i < arr_barcode.Count; i++) {
					Barcode = Barcode + arr_barcode[i] + "\r\n";
				}

				String msg = String.Format("파일에는 존재하지만 데이터에서 조회되지 않은\r\n등록번호가 {0:G} 건 있습니다.\r\n파일로 저장해서 확인 하시겠습니까?", arr_barcode.Count.ToString());
				if(MessageBox.Show(msg, "장서점검", MessageBoxButtons.YesNo) == DialogResult.Yes) {
					String FilePath = String.Empty;
					FileDialog file = new SaveFileDialog();
					file.Filter = "TXT 파일 (*.txt)|*.txt";
					if(file.ShowDialog() == DialogResult.OK) {
						FilePath = file.FileName;
					} else {
						return;
					}

					StreamWriter sw = new StreamWriter(new FileStream(FilePath, FileMode.Create), Encoding.Default);
					sw.Write(Barcode);
					sw.Flush();
					sw.Close();

					MessageBox.Show("저장되었습니다.");
				}
			}
		}

        private void CheckBookWorker_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void CheckBookWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        private void CheckBookWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

		/// <summary>
		/// Disposes the designer components container before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column order set here matters, because RunCheckBook, SaveFile and SaveExcelFn
		/// address cells by position. checkBox1 starts ticked, so filtering by status is on by
		/// default.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.btn_fileopen = new System.Windows.Forms.Button();
			this.booklist = new System.Windows.Forms.DataGridView();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btn_saveFile = new System.Windows.Forms.Button();
			this.btn_close = new System.Windows.Forms.Button();
			this.btn_runcheck = new System.Windows.Forms.Button();
			this.btn_bookload = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.CheckBookWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.booklist)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label1.Location = new System.Drawing.Point(12, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(109, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "등록번호 파일";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(132, 15);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(341, 24);
			this.textBox1.TabIndex = 1;
			// 
			// btn_fileopen
			// 
			this.btn_fileopen.Location = new System.Drawing.Point(492, 15);
			this.btn_fileopen.Name = "btn_fileopen";
			this.btn_fileopen.Size = new System.Drawing.Size(104, 25);
			this.btn_fileopen.TabIndex = 2;
			this.btn_fileopen.Text = "파일찾기";
			this.btn_fileopen.UseVisualStyleBackColor = true;
			this.btn_fileopen.Click += new System.EventHandler(this.btn_fileopen_Click);
			// 
			// booklist
			// 
			this.booklist.AllowUserToAddRows = false;
			this.booklist.AllowUserToDeleteRows = false;
			this.booklist.AllowUserToResizeRows = false;
			this.booklist.BackgroundColor = System.Drawing.Color.White;
			headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = System.Drawing.SystemColors.Control;
			headerStyle.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.booklist.ColumnHeadersDefaultCellStyle = headerStyle;
			this.booklist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.booklist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.Column2,
				this.Column3,
				this.Column1,
				this.Column5,
				this.Column6,
				this.Column11});
			this.booklist.Location = new System.Drawing.Point(15, 126);
			this.booklist.Name = "booklist";
			this.booklist.ReadOnly = true;
			this.booklist.RowHeadersVisible = false;
			this.booklist.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.booklist.RowTemplate.Height = 23;
			this.booklist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.booklist.Size = new System.Drawing.Size(694, 254);
			this.booklist.TabIndex = 5;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "순번";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.Width = 70;
			// 
			// Column3
			// 
			this.Column3.HeaderText = "등록번호";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			// 
			// Column1
			// 
			this.Column1.HeaderText = "도서상태";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			// 
			// Column5
			// 
			this.Column5.HeaderText = "서명";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			this.Column5.Width = 150;
			// 
			// Column6
			// 
			this.Column6.HeaderText = "저자";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			// 
			// Column11
			// 
			this.Column11.HeaderText = "청구기호";
			this.Column11.Name = "Column11";
			this.Column11.ReadOnly = true;
			this.Column11.Width = 150;
			// 
			// btn_saveFile
			// 
			this.btn_saveFile.Location = new System.Drawing.Point(601, 89);
			this.btn_saveFile.Name = "btn_saveFile";
			this.btn_saveFile.Size = new System.Drawing.Size(104, 25);
			this.btn_saveFile.TabIndex = 4;
			this.btn_saveFile.Text = "파일로 저장";
			this.btn_saveFile.UseVisualStyleBackColor = true;
			this.btn_saveFile.Click += new System.EventHandler(this.btn_saveFile_Click);
			// 
			// btn_close
			// 
			this.btn_close.Location = new System.Drawing.Point(601, 392);
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(104, 25);
			this.btn_close.TabIndex = 6;
			this.btn_close.Text = "닫기";
			this.btn_close.UseVisualStyleBackColor = true;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// btn_runcheck
			// 
			this.btn_runcheck.Location = new System.Drawing.Point(17, 89);
			this.btn_runcheck.Name = "btn_runcheck";
			this.btn_runcheck.Size = new System.Drawing.Size(135, 25);
			this.btn_runcheck.TabIndex = 3;
			this.btn_runcheck.Text = "장서점검 시작";
			this.btn_runcheck.UseVisualStyleBackColor = true;
			this.btn_runcheck.Click += new System.EventHandler(this.btn_runcheck_Click);
			// 
			// btn_bookload
			// 
			this.btn_bookload.Location = new System.Drawing.Point(457, 89);
			this.btn_bookload.Name = "btn_bookload";
			this.btn_bookload.Size = new System.Drawing.Size(104, 25);
			this.btn_bookload.TabIndex = 8;
			this.btn_bookload.Text = "불러오기";
			this.btn_bookload.UseVisualStyleBackColor = true;
			this.btn_bookload.Click += new System.EventHandler(this.btn_bookload_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Checked = true;
			this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox1.Location = new System.Drawing.Point(18, 56);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(318, 19);
			this.checkBox1.TabIndex = 9;
			this.checkBox1.Text = "대출,분실,파손,기증,폐기 도서 제외하기";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// CheckBookWorker
			// 
			this.CheckBookWorker.WorkerReportsProgress = true;
			this.CheckBookWorker.WorkerSupportsCancellation = true;
			this.CheckBookWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.CheckBookWorker_DoWork);
			this.CheckBookWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.CheckBookWorker_ProgressChanged);
			this.CheckBookWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.CheckBookWorker_RunWorkerCompleted);
			// 
			// CheckBooksDlg
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(709, 418);
			this.ControlBox = false;
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.btn_bookload);
			this.Controls.Add(this.btn_runcheck);
			this.Controls.Add(this.btn_close);
			this.Controls.Add(this.btn_saveFile);
			this.Controls.Add(this.booklist);
			this.Controls.Add(this.btn_fileopen);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckBooksDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "장서점검";
			this.LocationChanged += new System.EventHandler(this.CheckBooksDlg_LocationChanged);
			((System.ComponentModel.ISupportInitialize)(this.booklist)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
