/*
 * Lists loaned books whose return date falls on or before a chosen day, hands their barcodes back
 * to the form's owner, and exports the grid to an Excel workbook or a CSV file. The constructor
 * fills the day combo from the database and then selects its first item, which triggers the first
 * LoadReturnBook. Saving starts backgroundWorker1 with a mode, a path and the grid, then blocks on
 * a modal SaveProgress dialog. DoWork sends the job to SaveFile or SaveCSVFile, each of which
 * reports one progress step per row, and RunWorkerCompleted closes the dialog. processDlg is
 * shared between the click handler, the worker methods and both worker event handlers.
 */
namespace DorraNia.Lent_Return {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using DorraNia;
    using DorraNia.Common;
    using NEOMS.Common;
    using Excel = Microsoft.Office.Interop.Excel;

    public class ReturnSearch : Form {
        /// <summary>
        /// Barcodes taken from column 1 of every grid row by btn_load_Click; it is only appended
        /// to, so each click adds the whole grid again.
        /// </summary>
        public List<string> bookcode;
        /// <summary>
        /// Created anew for each save; it is closed in RunWorkerCompleted and again in FormClosing
        /// if the form closes first.
        /// </summary>
        private SaveProgress processDlg;
        private IContainer components;
        private DataGridView dataGridView1;
        private Label label1;
        private ComboBox combo_date;
        private Button btn_load;
        private Button btn_save;
        private CheckBox checkBox1;
        private BackgroundWorker backgroundWorker1;
        private DataGridViewTextBoxColumn No;
        private DataGridViewTextBoxColumn Barcode;
        private DataGridViewTextBoxColumn CLAIM;
        private DataGridViewTextBoxColumn Bookname;
        private DataGridViewTextBoxColumn Auhtor;
        private DataGridViewTextBoxColumn UserCode;
        private DataGridViewTextBoxColumn Username;
        private DataGridViewTextBoxColumn Phone;
        private DataGridViewTextBoxColumn Lent;
        private DataGridViewTextBoxColumn Return;
        private DataGridViewTextBoxColumn Date;

        /// <summary>
        /// Setting SelectedIndex to 0 moves the combo off -1, so SelectedIndexChanged fires and the
        /// grid is loaded before the constructor returns.
        /// </summary>
        public ReturnSearch() {
            this.InitializeComponent();
            this.InitCombo();
            this.combo_date.SelectedIndex = 0;
            this.bookcode = new List<string>();
        }

        /// <summary>
        /// Item 0 already exists from InitializeComponent, so appending 1..max keeps each item's
        /// index equal to its number of days ahead, which LoadReturnBook passes to AddDays. For
        /// example, a maximum of 14 gives 15 items, indexes 0 to 14.
        /// </summary>
        private void InitCombo() {
            if (SQLDB.DBOpen()) {
                var dbCommand = SQLDB.GetCmd();
                var dataReader = (System.Data.Common.DbDataReader)null;
                var cmdText = "select max(rental_date) from user_level";
                dbCommand.CommandText = cmdText;
                dataReader = dbCommand.ExecuteReader();
                dataReader.Read();
                if (dataReader.HasRows) {
                    // The largest rental_date is read as a whole number of days and becomes the
                    // count of extra combo items.
                    int Integer = Convert.ToInt32(dataReader[0].ToString());
                    for (int i = 1; i <= Integer; ++i)
                        this.combo_date.Items.Add(i.ToString() + "일 후 반납");
                }
                dataReader.Close();
            }
        }

        /// <summary>
        /// Keeps the save button 220 px from the right edge and stretches the grid to the form,
        /// leaving room for the controls above it.
        /// </summary>
        private void ReturnSearch_SizeChanged_1(object sender, EventArgs e) {
            this.btn_save.Location = new Point(this.Width - 220, this.btn_save.Location.Y);
            this.dataGridView1.Width = this.Width - 30;
            this.dataGridView1.Height = this.Height - 130;
            this.dataGridView1.Location = new Point(10, this.dataGridView1.Location.Y);
        }

        /// <summary>
        /// Column 0 keeps its designer width of 60, and the rest of the width minus 75 is split
        /// evenly over the other columns; a width of 1001 gives (926) / 10 = 92 px each.
        /// </summary>
        private void dataGridView1_SizeChanged(object sender, EventArgs e) {
            int num1 = this.dataGridView1.Width - 75;
            for (int index = 1; index < this.dataGridView1.ColumnCount; ++index)
                this.dataGridView1.Columns[index].Width = num1 / (this.dataGridView1.ColumnCount - 1);
        }

        /// <summary>
        /// Joins book_lent, book and users, and keeps loans with a non-empty return_date on or
        /// before the cutoff. Both sides are yyyy-MM-dd text, so the string comparison orders them
        /// like dates.
        /// </summary>
        private void LoadReturnBook() {
            if (SQLDB.DBOpen()) {
                DbCommand cmd = SQLDB.GetCmd();
                var dataReader = (System.Data.Common.DbDataReader)null;
                int selectedIndex = this.combo_date.SelectedIndex;
                bool isChecked = this.checkBox1.Checked;
                // The cutoff is today plus the combo index in days, so index 3 keeps everything
                // due within the next three days and everything overdue.
                string str1 = DateTime.Now.AddDays((double)selectedIndex).ToString("yyyy-MM-dd");
                var cmdText = "select A.BARCODE, B.CLAIM, B.BOOKNAME, B.AUTHOR, C.USER_CODE, C.USER_NAME, C.PHONE_NUMBER, SUBSTRING(A.LENT_DATE,1,10), A.RETURN_DATE ";
                cmdText += "from book_lent as a, book as b, users as c where a.seq=b.seq and a.users=c.USER_CODE ";
                string str2;
                // When checked, rows with stats 3 are kept; when unchecked, they are filtered out.
                if (isChecked) {
                    str2 = cmdText + "and return_date <= '" + str1 + "' and return_date != '' order by return_date";
                }
                else {
                    str2 = cmdText + "and return_date <= '" + str1 + "' and return_date != '' and a.stats != 3 order by return_date";
                }
                cmd.CommandText = str2;
                dataReader = cmd.ExecuteReader();
                // Clearing first makes each reload replace the grid; since users cannot add rows,
                // index always points at the row just added.
                this.dataGridView1.Rows.Clear();
                int index = 0;
                while (dataReader.Read()) {
                    this.dataGridView1.Rows.Add();
                    this.dataGridView1.Rows[index].Cells[0].Value = (index + 1).ToString();
                    // The nine SELECT fields fill cells 1 to 9 in query order, so the SELECT list
                    // and the designer's column order must stay aligned.
                    for (int i = 0; i < dataReader.FieldCount; i++) {
                        this.dataGridView1.Rows[index].Cells[i + 1].Value = dataReader[i].ToString();
                    }
                    // Cell 9 holds RETURN_DATE and is parsed by fixed positions, so it must start
                    // with a yyyy-MM-dd date of at least ten characters.
                    string str3 = this.dataGridView1.Rows[index].Cells[9].Value.ToString().Trim();
                    var d1 = new DateTime(Convert.ToInt32(str3.Substring(0, 4)), Convert.ToInt32(str3.Substring(5, 2)), Convert.ToInt32(str3.Substring(8, 2)));
                    // Today is taken without its time, so the difference is in whole calendar
                    // days: a return date two days ago gives -2 and shows two days overdue.
                    var d2 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    int num = (d1 - d2).Days;

                    if (num < 0) {
                        this.dataGridView1.Rows[index].Cells[10].Value = (num * -1).ToString() + "일 연체중";
                    }
                    else if (num == 0) {
                        this.dataGridView1.Rows[index].Cells[10].Value = "오늘 반납";
                    }
                    else {
                        this.dataGridView1.Rows[index].Cells[10].Value = num.ToString() + "일 후 반납";
                    }
                    ++index;
                }
                dataReader.Close();
            }
        }

        /// <summary>
        /// Writes the same status texts from cell 9, but against DateTime.Now including the time of
        /// day, and TimeSpan.Days truncates toward zero. At 15:00, today's date gives -0.625 and
        /// counts as today, while yesterday's gives -1.625, which becomes -1, overdue. The overdue
        /// text carries no day count, and a failing row shows a message box and the loop moves on.
        /// </summary>
        private void ReturnDate() {
            for (int index = 0; index < this.dataGridView1.Rows.Count; ++index) {
                try {
                    string str = this.dataGridView1.Rows[index].Cells[9].Value.ToString().Trim();
                    TimeSpan timeSpan = new DateTime(Convert.ToInt32(str.Substring(0, 4)), Convert.ToInt32(str.Substring(5, 2)), Convert.ToInt32(str.Substring(8, 2))) - DateTime.Now;
                    var num = timeSpan.Days;
                    if (num < 0) {
                        this.dataGridView1.Rows[index].Cells[10].Value = "연체중";
                    }
                    else {
                        if (num == 0) {
                            this.dataGridView1.Rows[index].Cells[10].Value = "오늘 반납";
                        }
                        else {
                            this.dataGridView1.Rows[index].Cells[10].Value = num.ToString() + "일 후 반납";
                        }
                    }
                }
                catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Both the checkbox and the combo simply rerun the whole query with the current settings.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            this.LoadReturnBook();
        }

        private void combo_date_SelectedIndexChanged(object sender, EventArgs e) {
            this.LoadReturnBook();
        }

        /// <summary>
        /// When the form is shown with ShowDialog, setting DialogResult to OK closes it after the
        /// barcodes are collected.
        /// </summary>
        private void btn_load_Click(object sender, EventArgs e) {
            for (int index = 0; index < this.dataGridView1.Rows.Count; ++index)
                this.bookcode.Add(this.dataGridView1.Rows[index].Cells[1].Value.ToString());
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A name ending in "csv" selects mode 0; any other chosen name selects the Excel mode 1.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e) {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            if (saveFileDialog.FileName.Substring(saveFileDialog.FileName.Length - 3, 3) == "csv") {
                this.processDlg = new SaveProgress("저장중...");
                // The worker must start before ShowDialog, because ShowDialog does not return
                // until RunWorkerCompleted closes the dialog; it keeps pumping messages so
                // progress updates still arrive.
                this.backgroundWorker1.RunWorkerAsync(new object[] { 0, saveFileDialog.FileName, this.dataGridView1 });
                this.processDlg.ShowDialog();
            }
            else {
                this.processDlg = new SaveProgress("저장중...");
                this.backgroundWorker1.RunWorkerAsync(new object[] { 1, saveFileDialog.FileName, this.dataGridView1 });
                this.processDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on a worker thread; the argument array must keep the order mode, path, grid used by
        /// btn_save_Click.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            var objArray = (object[])e.Argument;
            int mode = Convert.ToInt32(objArray[0]);
            string fileName = objArray[1].ToString();
            var gridView = (DataGridView)objArray[2];
            if (mode == 0)
                this.SaveCSVFile(fileName, gridView);
            else
                this.SaveFile(fileName, gridView);
        }

        /// <summary>
        /// Writes headers to row 1 and grid rows from row 2 through Excel interop, saves in the
        /// workbookNormal format and quits Excel. Errors are shown here, so RunWorkerCompleted gets
        /// no error and still shows its completion message.
        /// </summary>
        private void SaveFile(string FileName, DataGridView dgGrid) {
            int columnCount = dgGrid.Columns.Count;
            int rowCount = dgGrid.Rows.Count;
            this.processDlg.SetProgressValue(0);
            this.processDlg.SetMaxValue(dgGrid.Rows.Count);
            object missing = Type.Missing;
            int num1 = 0;
            foreach (DataGridViewColumn dataGridViewColumn in dgGrid.Columns) {
                if (dataGridViewColumn.Visible) ++num1;
            }
            // strArray1 holds header texts and strArray2 the sheet column letters, both sized by
            // the number of visible columns.
            var strArray1 = new string[num1];
            var strArray2 = new string[num1];
            int num2 = 0;
            for (int index = 0; index < columnCount; ++index) {
                if (dgGrid.Columns[index].Visible) {
                    strArray1[index] = dgGrid.Columns[index].HeaderText;
                    // Column letters come from adding 65 to the index, so index 0 gives 'A' and
                    // index 2 gives 'C'.
                    int num3 = index + 65;
                    strArray2[index] = Convert.ToString((char)num3);
                }
            }
            Excel.Application application = null;
            Excel._Workbook workbook = null;
            Excel.Workbooks workbooks = null;
            Excel._Worksheet worksheet = null;
            try {
                application = new Excel.Application();
                workbooks = application.Workbooks;
                workbook = workbooks.Add(Missing.Value);
                worksheet = (Excel._Worksheet)workbook.Worksheets[1];
                int index1 = 0;
                for (int index2 = 0; index2 < columnCount; ++index2) {
                    if (dgGrid.Columns[index2].Visible) {
                        // Each pass borders the header range from A1 to the current header cell,
                        // so the last pass covers the whole header row.
                        var range1 = application.get_Range(application.Cells[1, 1], application.Cells[1, index1 + 1]);
                        range1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                        var range2 = worksheet.get_Range(strArray2[index1] + "1", Missing.Value);
                        range2.set_Value(Missing.Value, strArray1[index1]);
                        range2.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                        range2.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                        ++index1;
                    }
                }
                for (int index2 = 0; index2 < rowCount; ++index2) {
                    var range1 = application.get_Range(application.Cells[index2 + 2, 1], application.Cells[index2 + 2, 1]);
                    range1.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    var range2 = worksheet.get_Range(strArray2[0] + Convert.ToString(index2 + 2), Missing.Value);
                    range2.set_Value(Missing.Value, (index2 + 1).ToString());
                    range2.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                    range2.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                    index1 = 0;
                    for (int index3 = 0; index3 < columnCount; ++index3) {
                        if (dgGrid.Columns[index3].Visible) {
                            var range3 = application.get_Range(application.Cells[index2 + 2, 1], application.Cells[index2 + 2, index1 + 1]);
                            range3.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                            var range4 = worksheet.get_Range(strArray2[index1] + Convert.ToString(index2 + 2), Missing.Value);
                            // The leading apostrophe makes Excel store the value as text, which
                            // keeps barcodes and phone numbers from being turned into numbers.
                            range4.set_Value(Missing.Value, "'" + dgGrid.Rows[index2].Cells[index3].Value.ToString());
                            range4.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
                            range4.HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
                            ++index1;
                        }
                    }
                    // Reports the number of rows done, which matches the maximum set from the row
                    // count.
                    backgroundWorker1.ReportProgress(index2 + 1);
                }
                application.Visible = false;
                application.UserControl = false;
                workbook.SaveAs(FileName, Excel.XlFileFormat.xlWorkbookNormal, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                workbook.Close(false, missing, missing);
                workbooks.Close();
                application.Quit();
            }
            catch (Exception ex) {
                string errorMessage = "Error";
                errorMessage += ex.Message;
                errorMessage += "Line:";
                errorMessage += ex.Source;
                // DoWork runs off the UI thread, so the message box is raised through Invoke.
                this.Invoke(new Action(() => { MessageBox.Show(errorMessage, "Error"); }));
            }
            finally {
                // Ends each running EXCEL process whose main window title is empty, which includes
                // the hidden instance started here, and then drops the COM references.
                var processesByName = Process.GetProcessesByName("EXCEL");
                for (int index1 = 0; index1 < processesByName.Length; ++index1) {
                    if (processesByName[index1].MainWindowTitle == "")
                        processesByName[index1].Kill();
                }
                worksheet = null;
                workbooks = null;
                workbook = null;
                application = null;
            }
        }

        /// <summary>
        /// Wraps the value in double quotes when a comma appears after its first character, so
        /// "a,b" becomes "\"a,b\"" and stays one CSV field.
        /// </summary>
        private string CheckComma(string data) {
            if (data.IndexOf(',') > 0)
                data = "\"" + data + "\"";
            return data;
        }

        /// <summary>
        /// Builds the whole file as one string, then writes it once with the system default
        /// encoding; FileMode.Create overwrites an existing file.
        /// </summary>
        private void SaveCSVFile(string FileName, DataGridView dgGrid) {
            var streamWriter = new StreamWriter((Stream)new FileStream(FileName, FileMode.Create), Encoding.Default);
            string str = string.Empty;
            int columnCount = dgGrid.Columns.Count;
            this.processDlg.SetProgressValue(0);
            this.processDlg.SetMaxValue(dgGrid.Rows.Count);
            for (int index = 0; index < columnCount; ++index) {
                if (dgGrid.Columns[index].Visible)
                    str = index >= columnCount - 1 ? str + dgGrid.Columns[index].HeaderText + "\r\n" : str + dgGrid.Columns[index].HeaderText + ",";
            }
            for (int index1 = 0; index1 < dgGrid.Rows.Count; ++index1) {
                for (int index2 = 0; index2 < columnCount; ++index2) {
                    if (dgGrid.Columns[index2].Visible)
                        str = index2 >= columnCount - 1 ? str + this.CheckComma(dgGrid.Rows[index1].Cells[index2].Value.ToString()) + "\r\n" : str + this.CheckComma(dgGrid.Rows[index1].Cells[index2].Value.ToString()) + ",";
                }
                // Reports the count of finished rows, not a percentage, to match SetMaxValue.
                this.backgroundWorker1.ReportProgress(index1 + 1);
            }
            streamWriter.Write(str);
            streamWriter.Flush();
            streamWriter.Close();
        }

        /// <summary>
        /// ProgressPercentage carries the row count from ReportProgress; this handler runs on the
        /// UI thread.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            this.processDlg.SetProgressValue(e.ProgressPercentage);
        }

        /// <summary>
        /// Closing the dialog lets ShowDialog in btn_save_Click return; the message shows the
        /// worker's error text or the success text.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (this.processDlg != null)
                this.processDlg.Close();
            this.Invoke(new Action(() => { MessageBox.Show(e.Error != null ? e.Error.Message : "파일저장 완료"); }));
        }

        /// <summary>
        /// Closes any progress dialog still open when the form closes.
        /// </summary>
        private void ReturnSearch_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.processDlg == null)
                return;
            this.processDlg.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order added here sets the cell indexes used throughout: 0 is the sequence
        /// number, 1 the barcode, 9 the return date and 10 the status text. The combo's single item
        /// added here becomes index 0, the "today" choice.
        /// </summary>
        private void InitializeComponent() {
            var gridViewCellStyle = new DataGridViewCellStyle();
            var dataGridViewCellStyle = new DataGridViewCellStyle();
            var gridViewCellStyle2 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.label1 = new Label();
            this.combo_date = new ComboBox();
            this.btn_load = new Button();
            this.btn_save = new Button();
            this.checkBox1 = new CheckBox();
            this.backgroundWorker1 = new BackgroundWorker();
            this.No = new DataGridViewTextBoxColumn();
            this.Barcode = new DataGridViewTextBoxColumn();
            this.CLAIM = new DataGridViewTextBoxColumn();
            this.Bookname = new DataGridViewTextBoxColumn();
            this.Auhtor = new DataGridViewTextBoxColumn();
            this.UserCode = new DataGridViewTextBoxColumn();
            this.Username = new DataGridViewTextBoxColumn();
            this.Phone = new DataGridViewTextBoxColumn();
            this.Lent = new DataGridViewTextBoxColumn();
            this.Return = new DataGridViewTextBoxColumn();
            this.Date = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            gridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle.BackColor = SystemColors.Control;
            gridViewCellStyle.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            gridViewCellStyle.ForeColor = SystemColors.WindowText;
            gridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = gridViewCellStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(
                (DataGridViewColumn)this.No,
                (DataGridViewColumn)this.Barcode,
                (DataGridViewColumn)this.CLAIM,
                (DataGridViewColumn)this.Bookname,
                (DataGridViewColumn)this.Auhtor,
                (DataGridViewColumn)this.UserCode,
                (DataGridViewColumn)this.Username,
                (DataGridViewColumn)this.Phone,
                (DataGridViewColumn)this.Lent,
                (DataGridViewColumn)this.Return,
                (DataGridViewColumn)this.Date);
            this.dataGridView1.Location = new Point(4, 87);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1001, 450);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.SizeChanged += new EventHandler(this.dataGridView1_SizeChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "반납기한";
            this.combo_date.DropDownStyle = ComboBoxStyle.DropDownList;
            this.combo_date.FormattingEnabled = true;
            this.combo_date.Items.AddRange(new object[] { "오늘 반납" });
            this.combo_date.Location = new Point(89, 13);
            this.combo_date.Name = "combo_date";
            this.combo_date.Size = new Size(152, 21);
            this.combo_date.TabIndex = 2;
            this.combo_date.SelectedIndexChanged += new EventHandler(this.combo_date_SelectedIndexChanged);
            this.btn_load.Location = new Point(12, 52);
            this.btn_load.Name = "btn_load";
            this.btn_load.Size = new Size(187, 29);
            this.btn_load.TabIndex = 3;
            this.btn_load.Text = "반납 화면으로 불러오기";
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.Click += new EventHandler(this.btn_load_Click);
            this.btn_save.Location = new Point(809, 52);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(187, 29);
            this.btn_save.TabIndex = 4;
            this.btn_save.Text = "파일로 저장하기";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(270, 14);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(158, 18);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "연체중인 도서 보기";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.No.DefaultCellStyle = (DataGridViewCellStyle)dataGridViewCellStyle;
            this.No.HeaderText = "순번";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.Width = 60;
            this.Barcode.HeaderText = "등록번호";
            this.Barcode.Name = "Barcode";
            this.Barcode.ReadOnly = true;
            this.CLAIM.HeaderText = "청구기호";
            this.CLAIM.Name = "CLAIM";
            this.CLAIM.ReadOnly = true;
            this.Bookname.HeaderText = "서명";
            this.Bookname.Name = "Bookname";
            this.Bookname.ReadOnly = true;
            this.Auhtor.HeaderText = "저자";
            this.Auhtor.Name = "Auhtor";
            this.Auhtor.ReadOnly = true;
            this.UserCode.HeaderText = "회원번호";
            this.UserCode.Name = "UserCode";
            this.UserCode.ReadOnly = true;
            this.Username.HeaderText = "회원명";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Phone.HeaderText = "연락처";
            this.Phone.Name = "Phone";
            this.Phone.ReadOnly = true;
            this.Lent.HeaderText = "대출일";
            this.Lent.Name = "Lent";
            this.Lent.ReadOnly = true;
            this.Return.HeaderText = "반납일";
            this.Return.Name = "Return";
            this.Return.ReadOnly = true;
            gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Date.DefaultCellStyle = (DataGridViewCellStyle)gridViewCellStyle2;
            this.Date.HeaderText = "반납기한";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1008, 542);
            this.Controls.Add((Control)this.checkBox1);
            this.Controls.Add((Control)this.btn_save);
            this.Controls.Add((Control)this.btn_load);
            this.Controls.Add((Control)this.combo_date);
            this.Controls.Add((Control)this.label1);
            this.Controls.Add((Control)this.dataGridView1);
            this.Font = new Font("굴림", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.MinimumSize = new Size(500, 200);
            this.Name = "ReturnSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "반납예정도서 조회";
            this.FormClosing += new FormClosingEventHandler(this.ReturnSearch_FormClosing);
            this.SizeChanged += new EventHandler(this.ReturnSearch_SizeChanged_1);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
