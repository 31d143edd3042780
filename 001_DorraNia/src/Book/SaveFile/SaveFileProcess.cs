/*
 * Saves the checked books of the list held by frm, either as one MARC file (mode 0) or as a CSV or
 * Excel file (any other mode). RunThread runs on the UI thread: it asks for options and a path,
 * sizes the progress bar and starts saveWorker, whose DoWork runs the chosen save routine on a
 * background thread. The routines walk the list row by row while bRunth is true, add 1 to the
 * progress bar for each saved row through SetProgress, and write the file at the end. Pressing
 * cancel or closing the form clears bRunth, which stops the loop at its next row, and the rows
 * gathered so far are still written. When DoWork ends, RunWorkerCompleted shows any error and
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace DorraNia.Book.SaveFile
{
    public partial class SaveFileProcess : Form
    {
        /// <summary>
        /// Holds twenty column titles. Column 0 is the running number, columns 1 to 18 take
        /// CDATANAME in order, and column 19 takes the list value at column 17 of each row.
        /// </summary>
        private string[] CHEADER = { "번호", "등록번호", "서명", "저자", "서명권차", "총서명", "저자기호", "별치기호", "분류기호", 
                                     "청구권차", "복본기호", "ISBN", "딸림자료", "출판사", "출판년도", "발행지", "페이지", "크기", "가격", "등록일"};

        /// <summary>
        /// Holds eighteen field names passed to frm.GetBookInfo. Header column j+1 holds field j,
        /// so the two arrays must stay aligned.
        /// </summary>
        private  string[] CDATANAME = { "BARCODE", "BOOKNAME", "AUTHOR", "BOOKNAMENUM", "TOTALNAME",
                                      "AUTHORCODE", "EX_CATE", "CATEGORY", "BOOKNUM", "COPY", "ISBN", "ATTACH", "PUBLISH", "YEAR", "LOCATION", "PAGE", "SIZE", "PRICE" };

        

        private FormInterface frm;
        /// <summary>
        /// 0 saves MARC, and any other value saves CSV or Excel.
        /// </summary>
        private int mode;
        /// <summary>
        /// Set from CRLFDlg in MARC mode. When true, a CR LF pair follows records.
        /// </summary>
        private bool CRLF;
        /// <summary>
        /// Keeps the save loops running. It is set just before the worker starts and cleared by
        /// cancel, by FormClosing, and when the MARC or CSV loop finishes.
        /// </summary>
        private bool bRunth = false;
        /// <summary>
        /// Chosen in RunThread before the worker starts. Its last three characters choose CSV over
        /// Excel.
        /// </summary>
        private string filePath = string.Empty;
        private int chkList;
        private delegate void SetProgressCallback(int values);
        private delegate void ThisFormCloseCallback();

        private DataGridView dgrid;

        private BackgroundWorker saveWorker;
        public SaveFileProcess()
        {
            InitializeComponent();
        }

        public SaveFileProcess(FormInterface _frm, int _mode)
        {
            InitializeComponent();
            frm = _frm;
            mode = _mode;

            // Only this constructor creates the worker and wires its handlers.
            saveWorker = new BackgroundWorker();
            saveWorker.DoWork += SaveWorker_DoWork;
            saveWorker.ProgressChanged += SaveWorker_ProgressChanged;
            saveWorker.RunWorkerCompleted += SaveWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Runs after DoWork returns or throws, and e.Error holds any thrown exception. Closing
        /// raises FormClosing, which clears bRunth.
        /// </summary>
        private void SaveWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) MessageBox.Show(e.Error.Message);
            this.Close();
        }

        private void SaveWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            
        }

        private void SaveWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the object array from RunThread. Element 0 selects MARC, and any
            // other value selects the CSV/Excel routine.
            int paramValue = (int)((object[])e.Argument)[0];
            if (paramValue == 0)
            {
                SaveMarcFileThFn();
            }
            else
            {
                SaveExcelFileThFn();
            }
        }
        
        public SaveFileProcess(FormInterface _frm, int _mode, DataGridView _dgrid)
        {
            InitializeComponent();
            frm = _frm;
            mode = _mode;
            dgrid = _dgrid;
            chkList = frm.GetBookListCount();
        }

        /// <summary>
        /// Invoke blocks the worker until the UI thread has applied the step. The running total
        /// must stay within progressBar1.Maximum, which RunThread sets to the checked count,
        /// because ProgressBar.Value throws when set above Maximum.
        /// </summary>
        private void SetProgress(int values)
        {
            if (this.progressBar1.InvokeRequired)
            {
                SetProgressCallback d = new SetProgressCallback(SetProgress);
                this.Invoke(d, new object[] { values });
            }
            else
            {
                progressBar1.Value = progressBar1.Value + values;
            }
        }

        /// <summary>
        /// Parses a base-16 string into one character; for example, "0x0A" yields the character
        /// with code 10.
        /// </summary>
        private char ConvertToHex(string code)
        {
            return Convert.ToChar(Convert.ToUInt32(code, 16));
        }

        private void ThisFormClose()
        {
            if (this.InvokeRequired)
            {
                ThisFormCloseCallback d = new ThisFormCloseCallback(ThisFormClose);
                this.Invoke(d);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// The worker stops at its next row check and still writes the rows gathered so far.
        /// </summary>
        private void btn_cancle_Click(object sender, EventArgs e)
        {
            bRunth = false;
            this.Close();
        }


        /// <summary>
        /// Returns true once the worker has started, not when the file is saved. It returns false
        /// if the CRLF dialog or the save dialog is cancelled, or if no book is checked.
        /// </summary>
        public bool RunThread()
        {
            int ChkNum;
            if (mode == 0)
            {
                CRLFDlg Cdlg = new CRLFDlg();
                Cdlg.ShowDialog();
                if (Cdlg.DialogResult == DialogResult.OK) CRLF = Cdlg.bCRLF;
                else return false;
            }

            ChkNum = frm.CheckBookList();
            if (ChkNum <= 0)
            {
                MessageBox.Show("선택된 도서가 없습니다.");
                return false;
            }

            // Allows one step per checked book, and each saved row adds 1.
            progressBar1.Maximum = ChkNum;
            progressBar1.Minimum = 0;

            FileDialog SaveDlg = new SaveFileDialog();

            if (mode == 0)
                SaveDlg.Filter = "마크 파일 (*.mrc,*.mac)|*.mrc;*.mac";
            else
            {
                try
                {
                    SaveDlg.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
                }
                catch
                {
                    MessageBox.Show("Microsoft Excel이 설치되지 않아 CSV파일로 저장됩니다.");
                    SaveDlg.Filter = "csv 파일 (*.csv)|*.csv";
                }
            }

            // FileName includes the extension the user chose or typed, which SaveExcelFileThFn
            // later reads.
            if (SaveDlg.ShowDialog() == DialogResult.OK) filePath = SaveDlg.FileName;
            else return false;

            try
            {
                bRunth = true;
                if (mode == 0) saveWorker.RunWorkerAsync(new object[] { 0 });
                else saveWorker.RunWorkerAsync(new object[] { 1 });
                
            }
            catch (ThreadStartException e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Joins the stored record (list column 19) of each checked row into one string. Each row
        /// is unchecked as it is added, so a later save skips it.
        /// </summary>
        private void SaveMarcFileThFn()
        {
            int btotal, i;
            int cnt = 0;
            string Data = string.Empty;
            btotal = frm.BookListTotalCount();

            i = 0;
            
            while (bRunth && i < btotal)
            {
                if (frm.GetCheckBookList(i))
                {
                    Data += frm.GetBooklistValue(i, 19);
                    // Adds character 0x1D only when the record does not already end with it, so no
                    // record ends with two.
                    if (Data[Data.Length - 1] != ConvertToHex("0x1D").ToString()[0])
                        Data += ConvertToHex("0x1D").ToString();
                    // The test uses the list index, not the count of checked rows. With btotal 5
                    // and rows 1 and 3 checked, both records get CR LF because neither index is 4.
                    if (CRLF && i != btotal - 1)
                        Data = Data + ConvertToHex("0x0D").ToString() + ConvertToHex("0x0A").ToString();

                    frm.BookListCheck(i, false);
                    SetProgress(1);
                    cnt++;
                }
                i++;
            }
            bRunth = false;

            // FileMode.Create replaces any existing file at filePath.
            StreamWriter sw = new StreamWriter(new FileStream(filePath, FileMode.Create), Encoding.Default);
            sw.Write(Data);
            sw.Flush();
            sw.Close();
            // The message box is shown through Invoke so that it runs on the UI thread.
            this.Invoke((Action)(() =>
            {
                MessageBox.Show("총 " + cnt.ToString() + "개 마크 저장");
            }));
        }

        /// <summary>
        /// Quotes a value that holds a comma after its first character; for example, a,b is written
        /// wrapped in double quotes.
        /// </summary>
        private string CheckComma(string data)
        {
            if (data.IndexOf(",") > 0) data = "\"" + data + "\"";
            return data;
        }

        private void SaveExcelFileThFn()
        {
            int btotal, i;
            int cnt;
            string str;
            int ExcelInit;
            string Data = string.Empty;

            btotal = frm.BookListTotalCount();

            i = 0;
            cnt = 0;
            // The check is case-sensitive on the last three characters: "list.csv" goes to CSV,
            // while "list.CSV" and "list.xlsx" go to SaveExcel.
            if (filePath.Substring(filePath.Length - 3, 3) == "csv")
                ExcelInit = 0;
            else
                ExcelInit = 1;

            // Builds the header line from CHEADER. Only the CSV branch writes it.
            for (int j = 0; j < CHEADER.Length; j++)
            {
                if (j < CHEADER.Length - 1)
                    Data = Data + CHEADER[j] + ",";
                else
                    Data = Data + CHEADER[j] + "\r\n";
            }

            if (ExcelInit == 0)
            {
                while (bRunth && i < btotal)
                {
                    if (frm.GetCheckBookList(i))
                    {
                        // GetBookInfo takes only a field name, so the row and its MARC are
                        // selected before any field is read.
                        frm.BookListSelect(i);
                        frm.SelectMarc(i);

                        // Each line holds the running number, the 18 fields, then list column 17.
                        // That gives 20 values, matching the header.
                        Data = Data + (cnt + 1).ToString() + ",";
                        for (int j = 0; j < CDATANAME.Length; j++)
                        {
                            str = string.Empty;
                            str = frm.GetBookInfo(CDATANAME[j]);
                            str = str.Trim();
                            // Trims the value and drops one leading comma, which CheckComma would
                            // not quote because it looks only for a comma after index 0.
                            if (str != "" && str.Substring(0, 1) == ",") str = str.Remove(0, 1);
                            Data = Data + CheckComma(str) + ",";
                        }
                        Data = Data + CheckComma(frm.GetBooklistValue(i, 17)) + "\r\n";
                        frm.BookListCheck(i, false);
                        SetProgress(1);
                        cnt++;
                    }
                    i++;
                }
                bRunth = false;

                StreamWriter sw = new StreamWriter(new FileStream(filePath, FileMode.Create), Encoding.Default);
                sw.Write(Data);
                sw.Flush();
                sw.Close();
                this.Invoke((Action)(() =>
                {
                    MessageBox.Show("총 " + cnt.ToString() + "개 도서 저장");
                }));
            }
            else
            {
                SaveExcel();
            }
        }

        private string CheckExcelValue(string data)
        {
            if (data.Trim() == "") data = " ";
            return data;
        }

        /// <summary>
        /// Fills a one-table DataSet with one column per CHEADER entry, then hands it to
        /// ExcelFIle.SaveExcel.
        /// </summary>
        private void SaveExcel()
        {
             
            int btotal, i, cnt;
            
            btotal = frm.GetBookListCount();

            i = 0;
            cnt = 0;

            var ds1 = new System.Data.DataSet();
            ds1.Tables.Add();
            for (int j = 0; j < CHEADER.Length; j++)
            {
                ds1.Tables[0].Columns.Add(CHEADER[j]);
            }
            while (bRunth && i < btotal)
            {
                if (frm.GetCheckBookList(i))
                {
                    frm.BookListSelect(i);
                    frm.SelectMarc(i);
                    // cnt counts the rows added so far, so Rows[cnt] is always the row just added.
                    ds1.Tables[0].Rows.Add();
                    for (int j = 0; j < CHEADER.Length; j++)
                    {
                        if (j == 0)
                        {
                            ds1.Tables[0].Rows[cnt].SetField<string>(j, (cnt+1).ToString());
                        }
                        else if (j == 19)
                        {
                            // When the list value is null, the cell stays unset.
                            if (frm.GetBooklistValue(i, 17) != null)
                                ds1.Tables[0].Rows[cnt].SetField<string>(j, frm.GetBooklistValue(i, 17));
                        }
                        else
                        {
                            ds1.Tables[0].Rows[cnt].SetField<string>(j, frm.GetBookInfo(CDATANAME[j - 1]));
                        }
                    }
                    cnt++;
                    SetProgress(1);
                }
                i++;
            }
            global::DorraNia.Common.ExcelFIle.SaveExcel(filePath, ds1, true, false);

            this.Invoke((Action)(() =>
            {
                MessageBox.Show("엑셀파일로 저장하였습니다.");
            }));

        }

        /// <summary>
        /// Clearing bRunth stops a running save loop at its next row check.
        /// </summary>
        private void SaveFileProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            bRunth = false;
        }
    }
}
