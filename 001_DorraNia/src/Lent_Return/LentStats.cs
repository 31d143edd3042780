/*
 * Shows one of three grids, chosen by radio buttons, in the lower panel of a split container:
 * loans, reservations, and loans of accompanying materials. A shared search bar, an export button
 * and a print button act on whichever grid is shown. The three sub-forms are added to Panel2 in a
 * fixed order, and selectedStats holds the index of the visible one, so search, save and print
 * each cast Panel2.Controls[selectedStats] back to its own type. Export passes the grid and file
 * name to a BackgroundWorker while a modal progress dialog waits. Printing lays the grid's visible
 * columns out on pages, keeping row position and column geometry in fields from one PrintPage call
 * to the next.
 */
using DorraNia.Common;
using DorraNia.Lent_Return.Stats;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DorraNia.Lent_Return
{
	public class LentStats : Form
	{
		/// <summary>
		/// Index of the shown sub-form: 0 = LentFrm, 1 = ReservationFrm, 2 = AttachFrm. It matches
		/// the order in which the constructor adds them to Panel2.
		/// </summary>
		private int selectedStats;

		/// <summary>
		/// Modal dialog shown while an export runs; RunWorkerCompleted closes it.
		/// </summary>
		private SaveProgress processDlg;

		/// <summary>
		/// Left edge and width of each visible printed column. Both are filled on the first page
		/// and reused for the header and cells of every later page.
		/// </summary>
		private ArrayList arrColumnLefts = new ArrayList();

		private ArrayList arrColumnWidths = new ArrayList();

		/// <summary>
		/// Height of the row being printed, which is the grid row height plus 30.
		/// </summary>
		private int iCellHeight;

		private int iTotalWidth;

		/// <summary>
		/// Next grid row to print. It persists between PrintPage calls so each page continues where
		/// the last one stopped.
		/// </summary>
		private int iRow;

		private bool bFirstPage;

		/// <summary>
		/// Set when the next row drawn must be preceded by a header strip, which happens at the
		/// start of every page.
		/// </summary>
		private bool bNewPage;

		private int iHeaderHeight;

		private StringFormat strFormat;

		private StringFormat strFormat2;

		/// <summary>
		/// Replaced in BeginPrint by the grid of the shown sub-form.
		/// </summary>
		private DataGridView printGrid = new DataGridView();

		private IContainer components;

		private SplitContainer splitContainer1;

		private RadioButton radio_attach;

		private RadioButton radio_reserve;

		private RadioButton radio_lent;

		private ComboBox combo_index2;

		private ComboBox combo_index;

		private TextBox txt_keyword;

		private Button btn_search;

		private Button btn_save;

		private Button btn_print;

		private BackgroundWorker backgroundWorker1;

		private PrintDocument printDocument1;

		private ComboBox combo_sort;

		private Label label1;

		public LentStats()
		{
			this.InitializeComponent();
			// Moving from no selection to 0 fires combo_index_SelectedIndexChanged, which fills
			// combo_index2 and selects its first item. This has to happen before the sub-forms are
			// built from combo_index2.SelectedIndex.
			this.combo_index.SelectedIndex = 0;
			LentFrm lentFrm = new LentFrm(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, this.txt_keyword.Text);
			lentFrm.TopLevel = false;
			lentFrm.Dock = DockStyle.Fill;
			this.splitContainer1.Panel2.Controls.Add(lentFrm);
			ReservationFrm reservationFrm = new ReservationFrm(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, this.txt_keyword.Text);
			reservationFrm.TopLevel = false;
			reservationFrm.Dock = DockStyle.Fill;
			this.splitContainer1.Panel2.Controls.Add(reservationFrm);
			AttachFrm attachFrm = new AttachFrm(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, this.txt_keyword.Text, 0);
			attachFrm.TopLevel = false;
			attachFrm.Dock = DockStyle.Fill;
			this.splitContainer1.Panel2.Controls.Add(attachFrm);
			// If the database can't be opened, SwitchRadio is never called, so no sub-form is
			// shown or searched.
			if (!SQLDB.DBOpen())
			{
				return;
			}
			DbCommand command = SQLDB.GetCmd();
			command.CommandText = "SELECT LENTSTAT_SORT FROM LENT_OPTION";
			DbDataReader dbDataReader = command.ExecuteReader();
			dbDataReader.Read();
			// The stored sort value must be a valid combo_sort index (0 to 2). Assigning it fires
			// combo_sort_SelectedIndexChanged, which writes the same value back.
			int num = Convert.ToInt32(dbDataReader[0].ToString());
			dbDataReader.Close();
			this.combo_sort.SelectedIndex = num;
			this.SwitchRadio();
		}

		/// <summary>
		/// Shared by all three radio buttons. It hides every sub-form, shows the one matching the
		/// checked button, and reloads it with an empty keyword. The sort controls are shown only
		/// for the loan grid. The search runs with the current combo values; only afterwards are
		/// the search fields reset.
		/// </summary>
		private void SwitchRadio()
		{
			if (this.radio_lent.Checked)
			{
				foreach (Control control in this.splitContainer1.Panel2.Controls)
				{
					control.Hide();
				}
				this.splitContainer1.Panel2.Controls[0].Show();
				this.selectedStats = 0;
				((LentFrm)this.splitContainer1.Panel2.Controls[0]).SearchData(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, "");
				this.combo_sort.Visible = true;
				this.label1.Visible = true;
			}
			else if (this.radio_reserve.Checked)
			{
				foreach (Control control2 in this.splitContainer1.Panel2.Controls)
				{
					control2.Hide();
				}
				this.splitContainer1.Panel2.Controls[1].Show();
				this.selectedStats = 1;
				((ReservationFrm)this.splitContainer1.Panel2.Controls[1]).SearchData(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, "");
				this.combo_sort.Visible = false;
				this.label1.Visible = false;
			}
			else if (this.radio_attach.Checked)
			{
				foreach (Control control3 in this.splitContainer1.Panel2.Controls)
				{
					control3.Hide();
				}
				this.splitContainer1.Panel2.Controls[2].Show();
				this.selectedStats = 2;
				((AttachFrm)this.splitContainer1.Panel2.Controls[2]).SearchData(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, "");
				this.combo_sort.Visible = false;
				this.label1.Visible = false;
			}
			this.combo_index.SelectedIndex = 0;
			this.txt_keyword.Text = "";
		}

		private void radio_lent_Click(object sender, EventArgs e)
		{
			this.SwitchRadio();
		}

		private void combo_index_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Fills the field list from the search type: index 0 (book search) offers two book
			// fields, any other value offers four member fields. Selecting item 0 keeps
			// combo_index2.SelectedIndex valid for SearchData.
			this.combo_index2.Items.Clear();
			if (this.combo_index.SelectedIndex == 0)
			{
				this.combo_index2.Items.Add("등록번호");
				this.combo_index2.Items.Add("도서명");
			}
			else
			{
				this.combo_index2.Items.Add("회원번호");
				this.combo_index2.Items.Add("회원명");
				this.combo_index2.Items.Add("연락처");
				this.combo_index2.Items.Add("주소");
			}
			this.combo_index2.SelectedIndex = 0;
		}

		private void btn_search_Click(object sender, EventArgs e)
		{
			Control control = this.splitContainer1.Panel2.Controls[this.selectedStats];
			if (this.selectedStats == 0)
			{
				((LentFrm)control).SearchData(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, this.txt_keyword.Text.Replace("'", "''"));
				return;
			}
			if (this.selectedStats == 1)
			{
				((ReservationFrm)control).SearchData(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, this.txt_keyword.Text.Replace("'", "''"));
				return;
			}
			if (this.selectedStats == 2)
			{
				((AttachFrm)control).SearchData(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, this.txt_keyword.Text.Replace("'", "''"));
			}
		}

		private void txt_keyword_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
			{
				// Enter runs the same search as the button; the handler ignores its arguments, so
				// null is passed.
				this.btn_search_Click(null, null);
			}
		}

		private void btn_print_Click(object sender, EventArgs e)
		{
			new CoolPrintPreviewDialog
			{
				Document = this.printDocument1
			}.ShowDialog();
		}

		private void btn_save_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			try
			{
				saveFileDialog.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
			}
			catch
			{
				MessageBox.Show("Microsoft Excel이 설치되지 않아 CSV파일로 저장됩니다.");
				saveFileDialog.Filter = "csv 파일 (*.csv)|*.csv";
			}
			Control control = this.splitContainer1.Panel2.Controls[this.selectedStats];
			DataGridView dataGridView;
			if (this.selectedStats == 0)
			{
				dataGridView = ((LentFrm)control).GetDataGrid();
			}
			else if (this.selectedStats == 1)
			{
				dataGridView = ((ReservationFrm)control).GetDataGrid();
			}
			else if (this.selectedStats == 2)
			{
				dataGridView = ((AttachFrm)control).GetDataGrid();
				// For the accompanying-materials grid, the last column (the return buttons) is hidden
				// so the export leaves it out. This view builds its AttachFrm in mode 0, where that
				// column is already hidden, so the screen does not change.
				dataGridView.Columns[dataGridView.Columns.Count - 1].Visible = false;
			}
			else
			{
				dataGridView = ((LentFrm)control).GetDataGrid();
			}
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The last three characters of the chosen name pick the writer. For example,
				// "stats.csv" gives "csv" and mode 0 (CSV); any other ending gives mode 1 (Excel).
				// The comparison is case-sensitive.
				if (saveFileDialog.FileName.Substring(saveFileDialog.FileName.Length - 3, 3) == "csv")
				{
					this.processDlg = new SaveProgress("저장중...");
					// The worker is started before ShowDialog, because ShowDialog blocks until
					// RunWorkerCompleted closes the dialog.
					this.backgroundWorker1.RunWorkerAsync(new object[]
					{
						0,
						dataGridView,
						saveFileDialog.FileName
					});
					this.processDlg.ShowDialog();
					return;
				}
				this.processDlg = new SaveProgress("저장중...");
				this.backgroundWorker1.RunWorkerAsync(new object[]
				{
					1,
					dataGridView,
					saveFileDialog.FileName
				});
				this.processDlg.ShowDialog();
			}
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Argument layout: [0] format flag (0 = CSV, 1 = Excel), [1] grid, [2] file path.
			object[] array = (object[])e.Argument;
			if ((int)array[0] == 0)
			{
				SaveCSVFile.SaveDataGrid((DataGridView)array[1], (string)array[2], true);
				return;
			}
			SaveExcelFile.SaveDataGrid((DataGridView)array[1], (string)array[2], true);
		}

		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.processDlg.SetProgressValue(e.ProgressPercentage);
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (this.processDlg != null)
			{
				this.processDlg.Close();
			}
			// Shows the worker's exception message if it failed, otherwise a completion message.
			base.Invoke(new Action(delegate
			{
				MessageBox.Show(e.Error != null ? e.Error.Message : "파일저장 완료");
			}));
		}

		/// <summary>
		/// Runs before the first page of each print or preview. It picks the grid and resets all
		/// paging state, so every run starts at row 0 with a fresh column layout. iTotalWidth is
		/// the sum of the on-screen widths of the visible columns.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
		{
			try
			{
				Control control = this.splitContainer1.Panel2.Controls[this.selectedStats];
				if (this.selectedStats == 0)
				{
					this.printGrid = ((LentFrm)control).GetDataGrid();
				}
				else if (this.selectedStats == 1)
				{
					this.printGrid = ((ReservationFrm)control).GetDataGrid();
				}
				else if (this.selectedStats == 2)
				{
					this.printGrid = ((AttachFrm)control).GetDataGrid();
					// Same last-column hiding as in the export path, applied to the grid being
					// printed.
					this.printGrid.Columns[this.printGrid.Columns.Count - 1].Visible = false;
				}
				else
				{
					this.printGrid = ((LentFrm)control).GetDataGrid();
				}
				this.strFormat = new StringFormat();
				this.strFormat.Alignment = StringAlignment.Center;
				this.strFormat.LineAlignment = StringAlignment.Center;
				this.strFormat.Trimming = StringTrimming.EllipsisCharacter;
				this.strFormat2 = new StringFormat();
				this.strFormat2.Alignment = StringAlignment.Center;
				this.strFormat2.LineAlignment = StringAlignment.Near;
				this.strFormat2.Trimming = StringTrimming.None;
				this.arrColumnLefts.Clear();
				this.arrColumnWidths.Clear();
				this.iCellHeight = 0;
				this.iRow = 0;
				this.bFirstPage = true;
				this.bNewPage = true;
				this.iTotalWidth = 0;
				foreach (DataGridViewColumn dataGridViewColumn in this.printGrid.Columns)
				{
					if (dataGridViewColumn.Visible)
					{
						this.iTotalWidth += dataGridViewColumn.Width;
					}
				}
				this.printDocument1.DefaultPageSettings.Landscape = true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			Font font = new Font("굴림", 9f, FontStyle.Regular);
			StringFormat format = new StringFormat
			{
				Alignment = StringAlignment.Far
			};
			try
			{
				int num = e.MarginBounds.Left;
				int num2 = e.MarginBounds.Top;
				bool flag = false;
				int num3 = 0;
				if (this.bFirstPage)
				{
					foreach (DataGridViewColumn dataGridViewColumn in this.printGrid.Columns)
					{
						if (dataGridViewColumn.Visible)
						{
							// The two iTotalWidth factors cancel, so the column width is scaled to
							// the printable width. For example, a column 100 wide in a 500-wide
							// grid, printed on a 1000-wide margin, gives floor(100 × 1000/500) =
							// 200.
							double num4 = (double)dataGridViewColumn.Width / (double)this.iTotalWidth * (double)this.iTotalWidth;
							num3 = (int)Math.Floor(num4 * ((double)e.MarginBounds.Width / (double)this.iTotalWidth));
							// Each visible column overwrites this value, so the header height
							// comes from the last visible column's text plus 11.
							// (Mono leaves a column's inherited font null; the grid's cell font is what .NET inherits.)
							this.iHeaderHeight = (int)e.Graphics.MeasureString(dataGridViewColumn.HeaderText, dataGridViewColumn.InheritedStyle.Font ?? this.printGrid.DefaultCellStyle.Font, num3).Height + 11;
							this.arrColumnLefts.Add(num);
							this.arrColumnWidths.Add(num3);
							num += num3;
						}
					}
				}
				while (this.iRow <= this.printGrid.Rows.Count - 1)
				{
					DataGridViewRow dataGridViewRow = this.printGrid.Rows[this.iRow];
					this.iCellHeight = dataGridViewRow.Height + 30;
					int num5 = 0;
					// When the row would reach the bottom margin, the page stops without advancing
					// iRow. The same row then opens the next page under a new header.
					if (num2 + this.iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
					{
						this.bNewPage = true;
						this.bFirstPage = false;
						flag = true;
						break;
					}
					if (this.bNewPage)
					{
						// Every page starts drawing at the top margin, and the header strip goes
						// first.
						num2 = e.MarginBounds.Top;
						foreach (DataGridViewColumn dataGridViewColumn2 in this.printGrid.Columns)
						{
							if (dataGridViewColumn2.Visible)
							{
								e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)this.arrColumnLefts[num5], num2, (int)this.arrColumnWidths[num5], this.iHeaderHeight));
								e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)this.arrColumnLefts[num5], num2, (int)this.arrColumnWidths[num5], this.iHeaderHeight));
								e.Graphics.DrawString(dataGridViewColumn2.HeaderText, font, new SolidBrush(dataGridViewColumn2.InheritedStyle.ForeColor), new RectangleF((float)((int)this.arrColumnLefts[num5]), (float)num2, (float)((int)this.arrColumnWidths[num5]), (float)this.iHeaderHeight), this.strFormat);
								num5++;
							}
						}
						this.bNewPage = false;
						num2 += this.iHeaderHeight;
					}
					num5 = 0;
					// Cells are matched to arrColumnLefts by counting only visible cells, which
					// mirrors how the widths were collected.
					foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
					{
						if (dataGridViewCell.Visible)
						{
							if (dataGridViewCell.Value != null)
							{
								e.Graphics.DrawString(dataGridViewCell.Value.ToString(), font, new SolidBrush(dataGridViewCell.InheritedStyle.ForeColor), new RectangleF((float)((int)this.arrColumnLefts[num5]), (float)num2, (float)((int)this.arrColumnWidths[num5]), (float)this.iCellHeight), this.strFormat);
							}
							e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)this.arrColumnLefts[num5], num2, (int)this.arrColumnWidths[num5], this.iCellHeight));
							num5++;
						}
					}
					this.iRow++;
					num2 += this.iCellHeight;
				}
				// More pages are requested only when a row didn't fit. Once every row has been
				// drawn, the document ends.
				if (flag)
				{
					e.HasMorePages = true;
				}
				else
				{
					e.HasMorePages = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Saves the chosen sort index. The UPDATE has no WHERE clause, so it sets every row of
		/// LENT_OPTION; the constructor reads back the first row only.
		/// </summary>
		private void combo_sort_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!SQLDB.DBOpen())
			{
				return;
			}
			DbCommand command = SQLDB.GetCmd();
			command.CommandText = "UPDATE LENT_OPTION SET LENTSTAT_SORT='" + this.combo_sort.SelectedIndex.ToString() + "'";
			command.ExecuteNonQuery();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All three radio buttons share radio_lent_Click, and SwitchRadio decides from their
		/// Checked states. The item order in combo_index and combo_sort defines the indexes used by
		/// the search code and stored in LENT_OPTION.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitContainer1 = new SplitContainer();
			this.btn_save = new Button();
			this.btn_print = new Button();
			this.btn_search = new Button();
			this.txt_keyword = new TextBox();
			this.combo_index2 = new ComboBox();
			this.combo_index = new ComboBox();
			this.radio_attach = new RadioButton();
			this.radio_reserve = new RadioButton();
			this.radio_lent = new RadioButton();
			this.backgroundWorker1 = new BackgroundWorker();
			this.printDocument1 = new PrintDocument();
			this.label1 = new Label();
			this.combo_sort = new ComboBox();
			((ISupportInitialize)this.splitContainer1).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			base.SuspendLayout();
			this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.FixedPanel = FixedPanel.Panel1;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.combo_sort);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel1.Controls.Add(this.btn_save);
			this.splitContainer1.Panel1.Controls.Add(this.btn_print);
			this.splitContainer1.Panel1.Controls.Add(this.btn_search);
			this.splitContainer1.Panel1.Controls.Add(this.txt_keyword);
			this.splitContainer1.Panel1.Controls.Add(this.combo_index2);
			this.splitContainer1.Panel1.Controls.Add(this.combo_index);
			this.splitContainer1.Panel1.Controls.Add(this.radio_attach);
			this.splitContainer1.Panel1.Controls.Add(this.radio_reserve);
			this.splitContainer1.Panel1.Controls.Add(this.radio_lent);
			this.splitContainer1.Size = new Size(906, 558);
			this.splitContainer1.SplitterDistance = 92;
			this.splitContainer1.TabIndex = 0;
			this.btn_save.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.btn_save.Location = new Point(803, 48);
			this.btn_save.Name = "btn_save";
			this.btn_save.Size = new Size(90, 32);
			this.btn_save.TabIndex = 8;
			this.btn_save.Text = "엑셀저장";
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new EventHandler(this.btn_save_Click);
			this.btn_print.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.btn_print.Location = new Point(803, 7);
			this.btn_print.Name = "btn_print";
			this.btn_print.Size = new Size(90, 32);
			this.btn_print.TabIndex = 7;
			this.btn_print.Text = "인쇄";
			this.btn_print.UseVisualStyleBackColor = true;
			this.btn_print.Click += new EventHandler(this.btn_print_Click);
			this.btn_search.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.btn_search.Location = new Point(618, 9);
			this.btn_search.Name = "btn_search";
			this.btn_search.Size = new Size(73, 32);
			this.btn_search.TabIndex = 6;
			this.btn_search.Text = "조회";
			this.btn_search.UseVisualStyleBackColor = true;
			this.btn_search.Click += new EventHandler(this.btn_search_Click);
			this.txt_keyword.Location = new Point(429, 14);
			this.txt_keyword.Name = "txt_keyword";
			this.txt_keyword.Size = new Size(175, 23);
			this.txt_keyword.TabIndex = 5;
			this.txt_keyword.KeyDown += new KeyEventHandler(this.txt_keyword_KeyDown);
			this.combo_index2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combo_index2.FormattingEnabled = true;
			this.combo_index2.Location = new Point(300, 15);
			this.combo_index2.Name = "combo_index2";
			this.combo_index2.Size = new Size(114, 21);
			this.combo_index2.TabIndex = 4;
			this.combo_index.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combo_index.FormattingEnabled = true;
			this.combo_index.Items.AddRange(new object[]
			{
				"도서검색",
				"회원검색"
			});
			this.combo_index.Location = new Point(194, 15);
			this.combo_index.Name = "combo_index";
			this.combo_index.Size = new Size(95, 21);
			this.combo_index.TabIndex = 3;
			this.combo_index.SelectedIndexChanged += new EventHandler(this.combo_index_SelectedIndexChanged);
			this.radio_attach.AutoSize = true;
			this.radio_attach.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.radio_attach.Location = new Point(13, 62);
			this.radio_attach.Name = "radio_attach";
			this.radio_attach.Size = new Size(151, 18);
			this.radio_attach.TabIndex = 2;
			this.radio_attach.Text = "딸림자료 대출현황";
			this.radio_attach.UseVisualStyleBackColor = true;
			this.radio_attach.Click += new EventHandler(this.radio_lent_Click);
			this.radio_reserve.AutoSize = true;
			this.radio_reserve.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.radio_reserve.Location = new Point(13, 38);
			this.radio_reserve.Name = "radio_reserve";
			this.radio_reserve.Size = new Size(85, 18);
			this.radio_reserve.TabIndex = 1;
			this.radio_reserve.Text = "예약현황";
			this.radio_reserve.UseVisualStyleBackColor = true;
			this.radio_reserve.Click += new EventHandler(this.radio_lent_Click);
			this.radio_lent.AutoSize = true;
			this.radio_lent.Checked = true;
			this.radio_lent.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.radio_lent.Location = new Point(13, 14);
			this.radio_lent.Name = "radio_lent";
			this.radio_lent.Size = new Size(85, 18);
			this.radio_lent.TabIndex = 0;
			this.radio_lent.TabStop = true;
			this.radio_lent.Text = "대출현황";
			this.radio_lent.UseVisualStyleBackColor = true;
			this.radio_lent.Click += new EventHandler(this.radio_lent_Click);
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			this.printDocument1.BeginPrint += new PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.PrintPage += new PrintPageEventHandler(this.printDocument1_PrintPage);
			this.label1.AutoSize = true;
			this.label1.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, 129);
			this.label1.Location = new Point(194, 59);
			this.label1.Name = "label1";
			this.label1.Size = new Size(67, 14);
			this.label1.TabIndex = 9;
			this.label1.Text = "정렬기준";
			this.combo_sort.DropDownStyle = ComboBoxStyle.DropDownList;
			this.combo_sort.FormattingEnabled = true;
			this.combo_sort.Items.AddRange(new object[]
			{
				"반납예정일",
				"대출일",
				"이용자"
			});
			this.combo_sort.Location = new Point(287, 55);
			this.combo_sort.Name = "combo_sort";
			this.combo_sort.Size = new Size(142, 21);
			this.combo_sort.TabIndex = 10;
			this.combo_sort.SelectedIndexChanged += new EventHandler(this.combo_sort_SelectedIndexChanged);
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(906, 558);
			base.Controls.Add(this.splitContainer1);
			this.Font = new Font("굴림", 10f, FontStyle.Regular, GraphicsUnit.Point, 129);
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "LentStats";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "이용현황";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			((ISupportInitialize)this.splitContainer1).EndInit();
			this.splitContainer1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
