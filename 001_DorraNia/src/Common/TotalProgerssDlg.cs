/*
 * Runs one long job at a time behind a progress dialog: comparing a scanned barcode file with the
 * BOOK table, saving a grid to CSV or Excel, loading book rows into a book-list form, filling
 * statistics and search tables, importing users from CSV or Excel, and copying checked search
 * results. The mode number given to a constructor picks which of nine BackgroundWorkers the Shown
 * handler starts. Each DoWork handler sizes the progress bar, reads rows from SQLDB readers, files
 * or grids, and writes them into a form interface or the shared dt table, sending bar updates to
 * the UI thread through Invoke. The bRun flag is the single stop signal: Shown sets it, the cancel
 * button clears it, every loop polls it, and each RunWorkerCompleted handler clears it and closes
 * the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;



namespace DorraNia.Common
{
    public partial class TotalProgerssDlg : Form
    {

        /// <summary>
        /// Jet 4.0 OLE DB connection format for .xls files: {0} is the file path, {1} the HDR value
        /// and {2} the IMEX value. SaveExcel fills them with "YES" and "0", so the first sheet row
        /// holds the column names.
        /// </summary>
        private const string ConnectStrFrm_Excel97_2003 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"{0}\";Mode=ReadWrite|Share Deny None;Extended Properties='Excel 8.0; HDR={1}; IMEX={2}';Persist Security Info=False";
        /// <summary>
        /// Same three placeholders as the format above, for the ACE 12.0 provider and the Excel
        /// 12.0 file format.
        /// </summary>
        private const string ConnectStrFrm_Excel = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=\"{0}\";Mode=ReadWrite|Share Deny None;Extended Properties='Excel 12.0; HDR={1}; IMEX={2}';Persist Security Info=False";

        /// <summary>
        /// Barcode-check form. In mode 0 it supplies the file name and the lent-book checkbox, and
        /// it receives the rows of books the file did not contain.
        /// </summary>
        DorraNia.Book.CheckBooks.CheckBookInterface frm;
        /// <summary>
        /// Book statistics form. BookStatsWorker reads the selected list value or row index from it
        /// to choose the detail query.
        /// </summary>
        DorraNia.STATS.BookStatsInterface statsFrm;
        /// <summary>
        /// User statistics form. UserStatsWorker reads the selected list value from it.
        /// </summary>
        DorraNia.STATS.UserStatsInterface userStatsFrm;
        /// <summary>
        /// Book search form. It supplies the radio buttons, combo boxes, dates and checked rows
        /// that the search and book-load workers read.
        /// </summary>
        BookSearchInterface bookFrm;
        /// <summary>
        /// Batch user-input form. It receives each parsed user, saves it and collects the rows that
        /// failed to save.
        /// </summary>
        DorraNia.User.Batch.UserBatchInputInterface userFrm;
        /// <summary>
        /// Book-management list that LoadCheckBook, BookloadWorker and isbnWorker fill. The list is
        /// hidden while rows are added and shown again at the end.
        /// </summary>
        FormInterface bookmanageFrm;
        /// <summary>
        /// Source of checked barcodes for isbnWorker. It is consulted before claimFrm when both are
        /// set.
        /// </summary>
        DorraNia.Book.CheckOverlap.CheckISBNInterface isbnFrm;
        /// <summary>
        /// Second possible source of checked barcodes for isbnWorker, used only when isbnFrm is
        /// null.
        /// </summary>
        DorraNia.Book.CheckOverlap.ChkClaimInterface claimFrm;

        /// <summary>
        /// Shared run flag. The Shown handler sets it before any worker starts, and the cancel
        /// button clears it. Loops stop at their next check, and the completed handlers reset it
        /// before closing the dialog.
        /// </summary>
        bool bRun = false;
        /// <summary>
        /// Worker selector: 0 barcode check, 1 load grid rows into the book list, 2 save grid to
        /// file, 3 book statistics, 4 user statistics, 5 book search, 6 user import, 7 copy checked
        /// books, 8 checked-barcode load. Any other value starts no worker.
        /// </summary>
        int mode = 0;
        /// <summary>
        /// File written by SaveFileWorker or read by UserInputWorker. Its last three characters
        /// decide between the CSV path and the Excel path.
        /// </summary>
        string FileName = "";
        /// <summary>
        /// Grid read by SaveFileWorker for every cell, and by LoadCheckBook for the barcodes in its
        /// second column.
        /// </summary>
        DataGridView dgv;

        /// <summary>
        /// Progress-bar maximum. It is passed in for statistics, replaced by the count query in
        /// book search, and set from the file row count in user import.
        /// </summary>
        int MaxCount = 0;
        /// <summary>
        /// Statistic category that the statistics workers use to pick a detail loader, for example
        /// 0 for book state or user level.
        /// </summary>
        int index = 0;

        /// <summary>
        /// Search category text compared against fixed names in SearchDBNormal to choose the WHERE
        /// clause.
        /// </summary>
        string searchIndex;
        /// <summary>
        /// First search value. It is the text to match, the lower publication-year bound, or the
        /// lower barcode bound, depending on the search.
        /// </summary>
        string keyword;
        /// <summary>
        /// Second search value, used only as the upper bound of a publication-year or barcode
        /// range.
        /// </summary>
        string keyword2;

        /// <summary>
        /// Codes from the scanned file that matched no book, each followed by "\r\n". It is filled
        /// by the mode 0 worker only when the run was not cancelled.
        /// </summary>
        public string barcode = string.Empty;
        /// <summary>
        /// When true, BookloadWorker overwrites a book-list row whose barcode is already listed.
        /// When false, such rows are skipped.
        /// </summary>
        bool bOverlap = false;

        /// <summary>
        /// Result table filled by the statistics and search workers. Columns are added at the start
        /// of each of those runs, so one dialog instance supports a single run: DataTable rejects a
        /// repeated column name.
        /// </summary>
        public System.Data.DataTable dt = new System.Data.DataTable();

        /// <summary>
        /// Designer-style constructor. It sets no title, no mode and no source form.
        /// </summary>
        public TotalProgerssDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets only the title. Every other field keeps its default value.
        /// </summary>
        public TotalProgerssDlg(string _title)
        {
            InitializeComponent();
            this.label_title.Text = _title;
        }

        /// <summary>
        /// Barcode-check setup. It stores the check form and clears barcode so the unmatched-code
        /// list starts empty.
        /// </summary>
        public TotalProgerssDlg(string _title, DorraNia.Book.CheckBooks.CheckBookInterface _frm, int _mode)
        {
            InitializeComponent();
            label_title.Text = _title;
            frm = _frm;
            mode = _mode;
            barcode = string.Empty;
        }

        /// <summary>
        /// Setup for work that reads a grid and a file path, such as SaveFileWorker.
        /// </summary>
        public TotalProgerssDlg(string _title, DataGridView _dgv, string _FileName, int _mode)
        {
            InitializeComponent();
            label_title.Text = _title;
            mode = _mode;
            FileName = _FileName;
            dgv = _dgv;
        }

        /// <summary>
        /// Setup for loading the grid's barcodes into the book-management list through
        /// LoadCheckBook.
        /// </summary>
        public TotalProgerssDlg(string _title, DorraNia.Book.CheckBooks.CheckBookInterface _frm, FormInterface _bookFrm,
            DataGridView _dgv, int _mode)
        {
            InitializeComponent();
            label_title.Text = _title;
            mode = _mode;
            dgv = _dgv;
            frm = _frm;
            bookmanageFrm = _bookFrm;
        }

        /// <summary>
        /// Book statistics setup. _index picks the detail query and _max becomes the progress-bar
        /// maximum.
        /// </summary>
        public TotalProgerssDlg(string _title, DorraNia.STATS.BookStatsInterface _frm, int _mode, int _index, int _max)
        {
            InitializeComponent();
            label_title.Text = _title;
            statsFrm = _frm;
            mode = _mode;
            MaxCount = _max;
            index = _index;
        }

        /// <summary>
        /// User statistics setup. _index picks level, state or registration-year detail, and _max
        /// sizes the progress bar.
        /// </summary>
        public TotalProgerssDlg(string _title, DorraNia.STATS.UserStatsInterface _frm, int _mode, int _index, int _max)
        {
            InitializeComponent();
            label_title.Text = _title;
            userStatsFrm = _frm;
            mode = _mode;
            MaxCount = _max;
            index = _index;
        }

        /// <summary>
        /// Book search setup. _search is the category text, and _key1/_key2 are the value or range
        /// bounds read by SearchDBNormal and SearchDBBarcode.
        /// </summary>
        public TotalProgerssDlg(string _title, BookSearchInterface _frm, int _mode, string _search, int _index, 
            string _key1, string _key2)
        {
            InitializeComponent();
            label_title.Text = _title;
            bookFrm = _frm;
            mode = _mode;
            searchIndex = _search;
            index = _index;
            keyword = _key1;
            keyword2 = _key2;
        }

        /// <summary>
        /// User import setup. _filename is read as CSV or Excel depending on its extension.
        /// </summary>
        public TotalProgerssDlg(string _title, DorraNia.User.Batch.UserBatchInputInterface _frm, int _mode, string _filename)
        {
            InitializeComponent();
            label_title.Text = _title;
            mode = _mode;
            userFrm = _frm;
            FileName = _filename;
        }

        /// <summary>
        /// Setup for copying checked search rows into the book-management list. _bOverlap decides
        /// whether already-listed barcodes are overwritten.
        /// </summary>
        public TotalProgerssDlg(string _title, BookSearchInterface _frm, FormInterface _frm2, int _mode, bool _bOverlap)
        {
            InitializeComponent();
            label_title.Text = _title;
            bookFrm = _frm;
            bookmanageFrm = _frm2;
            mode = _mode;
            bOverlap = _bOverlap;
        }

        /// <summary>
        /// Setup for loading the barcodes checked in the ISBN duplicate form into the
        /// book-management list.
        /// </summary>
        public TotalProgerssDlg(string _title, DorraNia.Book.CheckOverlap.CheckISBNInterface _frm, FormInterface _frm2, int _mode)
        {
            InitializeComponent();
            label_title.Text = _title;
            bookmanageFrm = _frm2;
            mode = _mode;
            isbnFrm = _frm;
        }

        /// <summary>
        /// Setup for loading the barcodes checked in the claim duplicate form. It leaves isbnFrm
        /// null, so isbnWorker reads from claimFrm.
        /// </summary>
        public TotalProgerssDlg(string _title, DorraNia.Book.CheckOverlap.ChkClaimInterface _frm, FormInterface _frm2, int _mode)
        {
            InitializeComponent();
            label_title.Text = _title;
            bookmanageFrm = _frm2;
            mode = _mode;
            claimFrm = _frm;
        }

        /// <summary>
        /// Wraps a CSV field in double quotes so an embedded comma does not split it. IndexOf &gt;
        /// 0 means a comma in the first position does not trigger quoting. For example, "Kim, A"
        /// becomes "\"Kim, A\"", while ",x" is left as it is.
        /// </summary>
        private string CheckComma(string data)
        {
            if (data.IndexOf(",") > 0)
                data = "\"" + data + "\"";

            return data;
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling each quote, so O'Neil becomes
        /// O''Neil. Null becomes an empty string, so callers can concatenate the result directly.
        /// </summary>
        private string EscapeQuote(string data)
        {
            if (data == null)
                return string.Empty;

            return data.Replace("'", "''");
        }

        /// <summary>
        /// The worker starts only once the dialog is shown, so the window handle exists for the
        /// Invoke calls that update the bar from the worker thread.
        /// </summary>
        private void TotalProgerssDlg_Shown(object sender, EventArgs e)
        {
            // This is set before the worker starts, so a loop that checks bRun on its first row
            // does not stop at once.
            bRun = true;
            if (mode == 0)
                backgroundWorker1.RunWorkerAsync();
            if (mode == 2)
            {
                SaveFileWorker.RunWorkerAsync();
            }
            if (mode == 1)
                LoadCheckBook.RunWorkerAsync();
            if (mode == 3)
                BookStatsWorker.RunWorkerAsync();
            if (mode == 4)
                UserStatsWorker.RunWorkerAsync();
            if (mode == 5)
                BookSearchWorker.RunWorkerAsync();
            if (mode == 6)
                UserInputWorker.RunWorkerAsync();
            if (mode == 7)
                BookloadWorker.RunWorkerAsync();
            if (mode == 8)
                isbnWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Compares a file of scanned barcodes with every undeleted book. Books whose barcode is
        /// missing from the file go into the check form's list. File codes that matched no book are
        /// joined into the barcode field.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!SQLDB.DBOpen())
                return;

            // Encoding.Default reads the file in the system's default code page. Lines are
            // trimmed, and blank lines are dropped.
            StreamReader oFr = new StreamReader(frm.GetFilename(), Encoding.Default);
            List<string> tmp = new List<string>();
            string code;

            while ((code = oFr.ReadLine()) != null)
            {
                if (code.Trim() != "") tmp.Add(code.Trim());
            }
            oFr.Close();

            // An empty file ends the work here with bRun still true, so the completed handler
            // closes the dialog with DialogResult.OK.
            if (tmp.Count <= 0)
            {
                // A new TopMost form is the owner so the message box from the worker thread
                // appears above the dialog.
                MessageBox.Show(new Form { TopMost = true }, "파일에 내용이 없습니다.");
                return;
            }

            // Duplicate lines are collapsed so that each code removes at most one matched entry
            // below. For example, "A1","A1" becomes a single "A1".
            tmp = tmp.Distinct().ToList();

            //Check 대출도서
            bool bLent = frm.GetChecked();
            DbCommand SQLDBcmd = SQLDB.GetCmd();

            // The progress maximum counts every undeleted BOOK row, because the listing loop below
            // advances the bar once per returned row.
            string Selectsql = "SELECT COUNT(*) FROM BOOK WHERE DELETE_YN='N'";
            SQLDBcmd.CommandText = Selectsql;

            DbDataReader reader = SQLDBcmd.ExecuteReader();
            reader.Read();
            int Max = Convert.ToInt32(reader[0].ToString());
            reader.Close();

            // Control properties are changed only on the UI thread, so this and every later bar
            // update goes through Invoke.
            this.Invoke((Action)(() =>
            {
                progressBar1.Value = 0;
                progressBar1.Maximum = Max;
                label_progress.Text = " 0 / " + Max.ToString();
            }));

            // Column order matters: reader[i - 1] fills list column i. So list column 1 gets
            // BARCODE, 2 the group-001 name of STATS, 3 BOOKNAME, 4 AUTHOR, 5 CLAIM and 6 the raw
            // STATS. Column 0 holds the running row number.
            Selectsql = "SELECT A.BARCODE, (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS BOOKLOCATION, A.BOOKNAME, A.AUTHOR, A.CLAIM, B.STATS ";
            Selectsql += "FROM BOOK AS A, BOOK_LENT AS B WHERE A.SEQ=B.SEQ AND A.DELETE_YN='N' ";
            Selectsql += " ORDER BY a.BARCODE";
            SQLDBcmd.CommandText = Selectsql;

            reader = SQLDBcmd.ExecuteReader();

            // The check list is emptied before the first row so the result holds only this run's
            // books.
            frm.ClearBookList();
            int index = 0;
            while (reader.Read())
            {
                // Matching ignores case and surrounding spaces, so " a1 " in the file matches "A1"
                // in BOOK. FindIndex scans the remaining file codes for each database row.
                int nCount = tmp.FindIndex(data => data.Trim().ToUpper() == reader[0].ToString().ToUpper().Trim());
                if (nCount < 0)
                {
                    // With the lent checkbox on, only books whose STATS equals BOOK_GBN DEFAULT,
                    // RETURN or RETURN_REQ are added. Books in any other state are kept out of the
                    // missing list. With the checkbox off, every unmatched book is added.
                    if (bLent)
                    {
                        if (Convert.ToInt32(reader["STATS"].ToString()) == (int)BOOK_GBN.DEFAULT
                            || Convert.ToInt32(reader["STATS"].ToString()) == (int)BOOK_GBN.RETURN
                            || Convert.ToInt32(reader["STATS"].ToString()) == (int)BOOK_GBN.RETURN_REQ)
                        {

                            frm.AddBookList();
                            frm.InsertBookList(index, 0, (index + 1).ToString());
                        }
                    }
                    else
                    {
                        frm.AddBookList();
                        frm.InsertBookList(index, 0, (index + 1).ToString());
                    }

                    // The loop bound comes from the list's own column count, so the list decides
                    // how many of the query's columns it shows.
                    for (int i = 1; i < frm.GetBookListCount("COL"); i++)
                    {
                        if (bLent)
                        {
                            if (Convert.ToInt32(reader["STATS"].ToString()) == (int)BOOK_GBN.DEFAULT
                                || Convert.ToInt32(reader["STATS"].ToString()) == (int)BOOK_GBN.RETURN
                                || Convert.ToInt32(reader["STATS"].ToString()) == (int)BOOK_GBN.RETURN_REQ)
                            {
                                frm.InsertBookList(index, i, reader[i - 1].ToString());
                            }
                        }
                        else
                        {
                            frm.InsertBookList(index, i, reader[i - 1].ToString());
                        }
                    }

                    // The list's row count becomes the next insert position, so the following book
                    // goes into the next new row.
                    index = frm.GetBookListCount("ROW");
                }
                else
                {
                    // Removing the matched code leaves in tmp only the codes that no book has
                    // matched.
                    tmp.RemoveAt(nCount);
                }

                // The bar advances once per database row, matched or not, so it ends at Max when
                // the reader reaches its end.
                this.Invoke((Action)(() =>
                {
                    progressBar1.Value++;
                    label_progress.Text = progressBar1.Value.ToString() + " / " + Max.ToString();
                }));

                if (!bRun)
                {
                    break;
                }
            }

            reader.Close();

            // Codes are gathered only after a full pass. For example, with file A1,B2,Z9 and books
            // A1,B2,C3, C3 goes into the list and barcode becomes "Z9\r\n".
            if (bRun)
            {
                if (tmp.Count > 0)
                {
                    for (int i = 0; i < tmp.Count; i++)
                    {
                        barcode += tmp[i] + "\r\n";
                    }
                }
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// The result depends on the run flag: a pass that reached its end returns OK, and a pass
        /// stopped by the cancel button returns Cancel.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            

            if (bRun)
            {
                bRun = false;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        /// <summary>
        /// Cancelling only clears the flag. The worker stops at its next bRun check, and its
        /// completed handler then closes the dialog.
        /// </summary>
        private void btn_cancle_Click(object sender, EventArgs e)
        {
            bRun = false;
        }

        /// <summary>
        /// Transparent label backgrounds show their parent's background. Each label is therefore
        /// reparented to the form so it draws over the form itself.
        /// </summary>
        private void TotalProgerssDlg_Load(object sender, EventArgs e)
        {
            label1.BackColor = Color.Transparent;
            label_title.BackColor = Color.Transparent;
            label_progress.BackColor = Color.Transparent;

            label1.Parent = this;
            label_title.Parent = this;
            label_progress.Parent = this;

            progressBar1.Value = 0;
        }

        /// <summary>
        /// Saves every grid row to FileName. A ".csv" name is built as text in memory and written
        /// in one go. Any other name goes through a DataSet into SaveExcel.
        /// </summary>
        private void SaveFileWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // One progress step per grid row. In the Excel path these steps are taken inside
            // SaveExcel, once per inserted row.
            int Max = dgv.Rows.Count;

            //ProgressBar 설정
            this.Invoke((Action)(() =>
            {
                progressBar1.Maximum = Max;
                progressBar1.Value = 0;

                label_progress.Text = "0 / " + Max;
            }));

            //파일 확장자(.csv ,.xls ,xlsx)
            if (FileName.Substring(FileName.Length - 3, 3) == "csv")
            {
                // The header line joins the column HeaderText values with commas and ends with
                // "\r\n". Header cells are not passed through CheckComma.
                string sResult = string.Empty;
                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    if (i < dgv.Columns.Count - 1)
                        sResult = sResult + dgv.Columns[i].HeaderText.ToString() + ",";
                    else
                        sResult = sResult + dgv.Columns[i].HeaderText.ToString() + "\r\n";
                }

                // A null cell becomes an empty field, so every line keeps one field per column.
                // Other values go through CheckComma.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    for (int i = 0; i < dgv.Columns.Count; i++)
                    {
                        if (row.Cells[i].Value == null)
                        {
                            if (i < dgv.Columns.Count - 1)
                                sResult += ",";
                            else
                                sResult += "\r\n";
                        }
                        else
                        {
                            // The last column ends the line with "\r\n" instead of a comma.
                            if (i < dgv.Columns.Count - 1)
                                sResult = sResult + CheckComma(row.Cells[i].Value.ToString()) + ",";
                            else
                                sResult = sResult + CheckComma(row.Cells[i].Value.ToString()) + "\r\n";
                        }
                    }

                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + Max.ToString();
                    }));

                    // The check comes after each row, so a cancel stops between rows and no file
                    // is written.
                    if (!bRun)
                        break;
                }

                if (bRun)
                {
                    // FileMode.Create replaces any existing file, and the text uses the same
                    // default code page that the import code reads.
                    StreamWriter writer = new StreamWriter(new FileStream(FileName, FileMode.Create), Encoding.Default);

                    writer.Write(sResult);
                    writer.Flush();
                    writer.Close();
                }
            }
            else
            {
                // In the Excel path the header text becomes a Jet column name, so "(", ")" and "%"
                // are removed first. For example, "Rate(%)" becomes "Rate".
                int rownum = 0;
                DataSet dataSet = new DataSet();
                dataSet.Tables.Add();
                foreach (DataGridViewColumn column in dgv.Columns)
                    dataSet.Tables[0].Columns.Add(column.HeaderText.Replace("(", "").Replace(")", "").Replace("%", ""));

                foreach (DataGridViewRow row in dgv.Rows)
                {
                    dataSet.Tables[0].Rows.Add();
                    for (int cellcount = 0; cellcount < row.Cells.Count; cellcount++)
                    {
                        // Convert.ToString turns a null cell into an empty string, so every field
                        // is written as text.
                        dataSet.Tables[0].Rows[rownum].SetField(cellcount, Convert.ToString(row.Cells[cellcount].Value));
                    }
                    rownum++;


                }
                // ExistDel true deletes any existing file first, so the sheet is always created
                // fresh.
                SaveExcel(FileName, dataSet, true, false);
            }

            // For the Excel path a cancel still leaves in the file the rows that were inserted
            // before the stop.
            if (bRun)
            {
                MessageBox.Show(new Form { TopMost = true }, "파일 저장이 완료되었습니다.");
            }
            else
            {
                MessageBox.Show(new Form { TopMost = true }, "파일 저장이 중단되었습니다.");
            }
        }

        /// <summary>
        /// Writes each DataTable of DS as a sheet through Jet OLE DB: one CREATE TABLE, then one
        /// INSERT per row. It returns true on success, and also when the file already exists and
        /// ExistDel is false, in which case nothing is written. It returns false after any
        /// exception, once the message and the failing command text have been shown.
        /// </summary>
        public bool SaveExcel(string FileName, DataSet DS, bool ExistDel, bool OldExcel)
        {
            bool bResult = true;

            if (System.IO.File.Exists(FileName))
            {
                if (ExistDel)
                {
                    System.IO.File.Delete(FileName);
                }
                else
                {
                    return bResult;
                }
            }

            string tempFileName = FileName;

            OleDbConnection Conn = null;
            OleDbCommand Cmd = null;

            try
            {
                // HDR=YES makes the first sheet row the column names, which the CREATE TABLE below
                // supplies.
                Conn = new OleDbConnection(string.Format(ConnectStrFrm_Excel97_2003, tempFileName, "YES", "0"));
                Conn.Open();

                foreach (System.Data.DataTable Table in DS.Tables)
                {
                    // A table added with DataSet.Tables.Add() and no name is called "Table1", so
                    // the sheet is created under that name.
                    string TableName = Table.TableName;

                    #region 시트생성
                    StringBuilder CreateSQL = new StringBuilder();
                    StringBuilder InsertSQL = new StringBuilder();

                    // CreateSQL and InsertSQL grow together, so the INSERT column list stays in
                    // the same order as the created columns.
                    foreach (System.Data.DataColumn Column in Table.Columns)
                    {
                        if (CreateSQL.Length > 0)
                        {
                            CreateSQL.Append(",");
                            InsertSQL.Append(",");
                        }
                        // Each column is created as MEMO so long text fits. Spaces are removed and
                        // single quotes doubled in the same way in both lists, so the names match.
                        CreateSQL.Append("[" + Column.ColumnName.Replace("'", "''").Replace(" ", "") + "] MEMO");
                        InsertSQL.Append(Column.ColumnName.Replace("'", "''").Replace(" ", ""));
                    }

                    // CREATE TABLE on an Excel connection adds a sheet. The INSERT statements then
                    // address it as [name$].
                    Cmd = new OleDbCommand("CREATE TABLE " + TableName + "(" + CreateSQL.ToString() + ")", Conn);
                    Cmd.ExecuteNonQuery();
                    #endregion

                    #region 각 행을 시트에 추가
                    foreach (System.Data.DataRow Row in Table.Rows)
                    {
                        StringBuilder rowSql = new StringBuilder();
                        foreach (System.Data.DataColumn Column in Table.Columns)
                        {
                            if (rowSql.Length > 0)
                            {
                                rowSql.Append(",");
                            }
                            // Every value is written as a quoted text literal with its single
                            // quotes doubled, so numbers also land in the sheet as text.
                            rowSql.Append("'" + Row[Column.ColumnName].ToString().Replace("'", "''") + "'");
                        }

                        // The INSERT lists its columns explicitly, so row values line up with the
                        // created columns.
                        string sql = "INSERT INTO [" + TableName + "$] (" + InsertSQL.ToString() + ") VALUES (" + rowSql.ToString() + ")";
                        Cmd = new OleDbCommand(sql, Conn);
                        Cmd.ExecuteNonQuery();

                        // The bar is advanced from here because the Excel branch of SaveFileWorker
                        // does not advance it per row.
                        this.Invoke((Action)(() =>
                        {
                            progressBar1.Value++;
                            label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();

                            if (progressBar1.Value == 524)
                            {
                                DebugMessage debug = new DebugMessage(Cmd.CommandText);
                            }
                        }));

                        // A cancel stops only the current table's remaining rows. The rows already
                        // inserted stay in the file.
                        if (!bRun) break;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The exception message is shown on the UI thread through Invoke, because this
                // code runs on the worker thread.
                this.Invoke((Action)(() =>
                {
                    MessageBox.Show(new Form { TopMost = true }, ex.Message);
                }));

                // Cmd still holds the last statement tried, which is shown for diagnosis. Cmd is
                // null only if the failure came before the first statement was built.
                if (Cmd != null)
                {
                    DebugMessage debug = new DebugMessage(Cmd.CommandText);
                    debug.ShowDialog();
                }

                bResult = false;
            }
            finally
            {
                // The connection is closed whether the save succeeded or failed, so the file is
                // not left held open.
                if (Conn != null)
                {
                    Conn.Close();
                }

                try
                {
                    if (System.IO.File.Exists(tempFileName))
                    {
                        System.IO.File.Move(tempFileName, FileName);
                    }
                }
                catch { }
            }

            return bResult;
        }

        /// <summary>
        /// Both file formats finish here. The flag is reset and the dialog closes after the
        /// completion message has been shown.
        /// </summary>
        private void SaveFileWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bRun = false;
            Close();
        }

        /// <summary>
        /// 조회된 도서를 도서정리 리스트로 불러옴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadCheckBook_DoWork(object sender, DoWorkEventArgs e)
        {
            // Loads the books whose barcodes sit in grid column 1 into the book-management list.
            // The grid row count is captured first as the progress maximum.
            int Max = dgv.Rows.Count;

            //ProgressBar 설정
            this.Invoke((Action)(() =>
            {
                progressBar1.Maximum = Max;
                progressBar1.Value = 0;

                label_progress.Text = "0 / " + Max;
            }));

            // If the database cannot be opened, the work ends with the bar at 0 and the completed
            // handler closes the dialog.
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();
            SQLDBcmd.CommandType = CommandType.Text;

            #region 데이터테이블 생성
            InitBookDT();
            #endregion

            DbDataReader reader;
            // This local barcode hides the public field, so the IN list built here never reaches
            // callers.
            string barcode = string.Empty;

            //10,000건 이상일 경우 반복문으로 실행
            int nLoop = 1;
            // Barcodes are queried in batches of 10,000 per IN list. For example, 25,000 rows give
            // 25000 / 10000 = 2, plus 1 for the remainder, so 3 batches covering 0–9999,
            // 10000–19999 and 20000–24999. Max here changes only the batch size; the bar maximum
            // was already set from the full row count.
            if (dgv.Rows.Count > 10000)
            {
                nLoop = dgv.Rows.Count / 10000;
                if (dgv.Rows.Count % 10000 != 0)
                {
                    nLoop++;
                }
                Max = 10000;
            }

            // The list is hidden while rows are added and shown again after the last batch, and
            // InitData runs once before the first batch.
            bookmanageFrm.ChangeBookListVisible(false);
            bookmanageFrm.InitData();
            for (int j = 1; j <= nLoop; j++)
            {
                barcode = string.Empty;

                barcode += "(";
                // Each batch builds ('A1','B2',...) from its slice of the grid, with every code
                // escaped for the quoted literal.
                for (int i = (j - 1) * Max; i < j * Max && i < dgv.Rows.Count; i++)
                {
                    barcode = barcode + "'" + EscapeQuote(dgv.Rows[i].Cells[1].Value.ToString()) + "',";

                    if (i > dgv.Rows.Count || !bRun)
                        break;
                }
                // Dropping the last character removes the trailing comma, so "('A1','B2'," becomes
                // "('A1','B2')".
                barcode = barcode.Remove(barcode.Length - 1, 1);
                barcode += ")";

                // BOOK is inner-joined to MARC and BOOK_LENT, so a barcode whose book lacks either
                // row is not returned. The code_sub subqueries turn the state, location and intake
                // codes into display names.
                string sql = "select a.*, (select sub_name from code_sub where code_number='001' and sub_code=c.stats) as BOOKSTATE,";
                sql += "(select sub_name from code_sub where code_number='002' and sub_code=a.LOCATION) as BOOKLOCATION, ";
                sql += "(select sub_name from code_sub where code_number='004' and sub_code=a.BOOKIN) as INBOOK,";
                sql += "c.STATS, b.MARC_DATA, a.SEQ, a.PUB_YEAR ";
                sql += " from BOOK as A, MARC as b, BOOK_LENT as c where a.SEQ=b.SEQ and c.SEQ=a.SEQ and a.DELETE_YN='N' and a.BARCODE IN " + barcode + " ORDER BY A.BARCODE";
                SQLDBcmd.CommandText = sql;

                reader = SQLDBcmd.ExecuteReader();

                int idx = 0;

                // The run flag is checked before each row is read, so a cancel stops within the
                // current batch.
                while (reader.Read() && bRun)
                {
                    string bookname = string.Empty;

                    // A non-empty BOOKNUM is appended to the title after ". ". For example,
                    // "Title" with BOOKNUM "2" becomes "Title. 2".
                    bookname = reader["BOOKNAME"].ToString();
                    if (reader["BOOKNUM"].ToString().Trim() != string.Empty)
                    {
                        bookname = bookname + ". " + reader["BOOKNUM"].ToString().Trim();
                    }
                    
                    // BookListAdd opens a row, and the following BookListInsertData calls, which
                    // take no row number, fill it one column at a time.
                    bookmanageFrm.BookListAdd();
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKCODE, reader["BARCODE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.RFID, reader["RFID"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.STATE, reader["BOOKSTATE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKNAME, bookname);
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.AUTHOR, reader["AUTHOR"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.PUBLISHER, reader["PUBLISH"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.PUBYEAR, reader["PUB_YEAR"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.CATEGORY, reader["CATEGORY"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.AUTHOR_CODE, reader["AUTHOR_CODE"].ToString());
                    // The list's BOOKNUM column is filled from the CLAIMNUM field, not from the
                    // BOOKNUM field that was appended to the title.
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKNUM, reader["CLAIMNUM"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.COPYNUM, reader["COPYNUM"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.EXCATE, reader["EX_CATE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.ISBN, reader["ISBN"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.LOCATION, reader["BOOKLOCATION"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKIN, reader["INBOOK"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.REGDATE, reader["REG_DATE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.MODDATE, reader["MOD_DATE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.MARC, reader["MARC_DATA"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.SEQ, reader["SEQ"].ToString());

                    // The bar advances per book found. Barcodes with no matching book never
                    // advance it, so it can stop short of the grid row count.
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));

                    idx++;
                    if (!bRun)
                    {
                        break;
                    }
                }

                reader.Close();
            }

            // The list is shown again even after a cancel, holding the rows added so far.
            bookmanageFrm.ChangeBookListVisible(true);
        }

        /// <summary>
        /// Shared close path. The flag is reset so no later check sees a running job, then the
        /// dialog closes.
        /// </summary>
        private void LoadCheckBook_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bRun = false;
            Close();
        }

        /// <summary>
        /// 도서통계 상세조회
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BookStatsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The maximum is the row count the caller passed in, not a count from the database.
            this.Invoke((Action)(() =>
            {
                progressBar1.Maximum = MaxCount;
                progressBar1.Value = 0;

                label_progress.Text = "0 / " + MaxCount;
            }));

            // Eleven columns, in the order the detail loaders pass values to dt.Rows.Add.
            dt.Columns.Add("NO", typeof(string));
            dt.Columns.Add("STATE", typeof(string));
            dt.Columns.Add("BOOKCODE", typeof(string));
            dt.Columns.Add("BOOKNAME", typeof(string));
            dt.Columns.Add("AUTHOR", typeof(string));
            dt.Columns.Add("PUBLISHER", typeof(string));
            dt.Columns.Add("PUB_YEAR", typeof(string));
            dt.Columns.Add("CLAIM", typeof(string));
            dt.Columns.Add("LOCATION", typeof(string));
            dt.Columns.Add("BOOKIN", typeof(string));
            dt.Columns.Add("REGDATE", typeof(string));

            // Category mapping: 0 book state, 1 classification row index, 2 separate-shelving
            // mark, 3 location, 4 intake type, 5 publication year, and any other value
            // registration year. Only category 1 passes a row index; the others pass the selected
            // text.
            if (index == 0)
            {
                LoadStateDetail(statsFrm.GetListValue(0));
            }
            else if (index == 1)
            {
                LoadCategoryDetail(statsFrm.GetListRowIndex());
            }
            else if (index == 2)
            {
                LoadExCateDetail(statsFrm.GetListValue(0));
            }
            else if (index == 3)
            {
                LoadLocationDetail(statsFrm.GetListValue(0));
            }
            else if (index == 4)
            {
                LoadBookInDetail(statsFrm.GetListValue(0));
            }
            else if (index == 5)
            {
                LoadBookPubYearDetail(statsFrm.GetListValue(0));
            }
            else
            {
                LoadBookRegDateDetail(statsFrm.GetListValue(0));
            }
        }

        /// <summary>
        /// Closes the dialog after the detail rows are in dt.
        /// </summary>
        private void BookStatsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bRun = false;
            Close();
        }

        /// <summary>
        /// 도서통계 상태조회
        /// </summary>
        private void LoadStateDetail(string CODE)
        {
            // Fills dt with books in one state, or with every book when the value is "전체". The
            // state name is first turned into its group-001 code.
            if (!SQLDB.DBOpen())
                return;

            DbCommand command = SQLDB.GetCmd();

            string searchSql;

            if (CODE != "전체")
            {
                // SQLDB.mode 0 gets an N-prefixed (national character) literal for the name. Other
                // modes use a plain quoted literal.
                if (SQLDB.mode == 0)
                    searchSql = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_NAME=N'" + EscapeQuote(CODE) + "'";
                else
                    searchSql = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_NAME='" + EscapeQuote(CODE) + "'";

                command.CommandText = searchSql;
                DbDataReader r1 = command.ExecuteReader();
                // The name must exist in CODE_SUB group 001. With no matching row the reader has
                // no current row, and reading r1[0] throws.
                r1.Read();

                int num = Convert.ToInt32(r1[0].ToString());
                r1.Close();

                // Query column order is fixed: 0 state name, 1 BARCODE, 2 BOOKNAME, 3 AUTHOR, 4
                // PUBLISH, 5 PUB_YEAR, 6 CLAIM, 7 location name, 8 intake name, 9 first ten
                // characters of REG_DATE, 10 BOOKNUM. The read loop uses these positions.
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ AND B.STATS=" + num;
                searchSql += " ORDER BY B.BARCODE";
            }
            else
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N'  AND B.DELETE_YN='N' AND A.SEQ=B.SEQ";
                searchSql += " ORDER BY B.BARCODE";
            }

            command.CommandText = searchSql;
            DbDataReader reader = command.ExecuteReader();
            int nCount = 0;
            // Only this loader clears dt before adding rows. The others append to whatever dt
            // already holds.
            dt.Rows.Clear();
            while (reader.Read())
            {
                string bookname = reader[2].ToString();
                if (reader[10].ToString().Trim() != "")
                {
                    bookname = bookname + ". " + reader[10].ToString();
                }

                // Column 10 is appended to the title rather than stored, so the eleven query
                // values fill the eleven dt columns with NO prepended.
                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), bookname,
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString());
                nCount++;

                // ProgressBar rejects a Value above Maximum. If more rows come back than the _max
                // supplied, the increment throws and is swallowed here while the rows keep
                // loading.
                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun) break;
            }
            reader.Close();
        }

        /// <summary>
        /// 도서통계 도서분류기호 조회
        /// </summary>
        /// <param name="CODE">도서분류기호 코드</param>
        private void LoadCategoryDetail(int CODE)
        {
            // CODE is the row index in the statistics list, not a code. Row 0 means all books, and
            // row n filters CATEGORY by the digit n - 1.
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 검색쿼리 생성
            string searchSql;
            int count = 0;

            if (CODE == 0)
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND A.SEQ=B.SEQ AND B.DELETE_YN='N'";
                searchSql += " ORDER BY B.BARCODE";
            }
            else
            {
                // For example, row 3 gives count 2, so only books whose CATEGORY starts with '2'
                // are returned.
                count = CODE - 1;

                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B  WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ ";
                // Only the first character of CATEGORY is compared, as text.
                searchSql += "AND SUBSTRING(A.CATEGORY,1,1) = '" + string.Format("{0:G}", count) + "' ";
                searchSql += " ORDER BY B.BARCODE";
            }
            #endregion

            SQLDBcmd.CommandText = searchSql;
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            int nCount = 0;

            while (reader.Read())
            {
                string bookname = reader[2].ToString();
                if (reader[10].ToString().Trim() != "")
                {
                    bookname = bookname + ". " + reader[10].ToString();
                }

                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), bookname,
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString());
                nCount++;

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun)
                {
                    break;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// 도서통계 별치기호 상세조회
        /// </summary>
        /// <param name="CODE">별치기호 코드</param>
        private void LoadExCateDetail(string CODE)
        {
            // The separate-shelving mark is compared directly with the EX_CATE column, with no
            // CODE_SUB lookup, except when the value is "전체".
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 검색쿼리 생성
            string searchSql;

            if (CODE != "전체")
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                // The same mode split as in LoadStateDetail: mode 0 uses an N-prefixed literal.
                if (SQLDB.mode == 0)
                    searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ AND A.EX_CATE=N'" + EscapeQuote(CODE) + "'";
                else
                    searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ AND A.EX_CATE='" + EscapeQuote(CODE) + "'";

                searchSql += " ORDER BY B.BARCODE";
            }
            else
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ";
                searchSql += " ORDER BY B.BARCODE";
            }
            #endregion

            SQLDBcmd.CommandText = searchSql;
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            int nCount = 0;

            while (reader.Read())
            {
                string bookname = reader[2].ToString();
                if (reader[10].ToString().Trim() != "")
                {
                    bookname = bookname + ". " + reader[10].ToString();
                }

                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), bookname,
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString());
                nCount++;

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun)
                {
                    break;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// 도서통계 도서위치 상세조회
        /// </summary>
        /// <param name="CODE">도서위치 코드</param>
        private void LoadLocationDetail(string CODE)
        {
            // The location name is turned into its group-002 code, and the books are filtered on
            // A.LOCATION.
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 검색쿼리 생성
            string searchSql;

            if (CODE != "전체")
            {
                // This lookup always uses a plain quoted literal. An unknown name makes r1[0]
                // throw, as in LoadStateDetail.
                searchSql = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_NAME='" + EscapeQuote(CODE) + "'";
                SQLDBcmd.CommandText = searchSql;
                DbDataReader r1 = SQLDBcmd.ExecuteReader();

                r1.Read();

                int num = Convert.ToInt32(r1[0].ToString());
                r1.Close();

                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                // The code is embedded as a number, matching the numeric comparison with
                // A.LOCATION.
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ AND A.LOCATION=" + num;
                searchSql += " ORDER BY B.BARCODE";
            }
            else
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ";
                searchSql += " ORDER BY B.BARCODE";
            }
            #endregion

            SQLDBcmd.CommandText = searchSql;
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            int nCount = 0;

            while (reader.Read())
            {
                string bookname = reader[2].ToString();
                if (reader[10].ToString().Trim() != "")
                {
                    bookname = bookname + ". " + reader[10].ToString();
                }

                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), bookname,
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString());
                nCount++;

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun)
                {
                    break;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// 도서통계 도서반입구분 상세조회
        /// </summary>
        /// <param name="CODE">도서반입구분 코드</param>
        private void LoadBookInDetail(string CODE)
        {
            // The intake name is turned into its group-004 code, and the books are filtered on
            // A.BOOKIN.
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 검색쿼리 생성
            string searchSql;

            if (CODE != "전체")
            {
                // Same lookup pattern as LoadLocationDetail. The name must exist in group 004.
                searchSql = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_NAME='" + EscapeQuote(CODE) + "'";
                SQLDBcmd.CommandText = searchSql;
                DbDataReader r1 = SQLDBcmd.ExecuteReader();

                r1.Read();

                int num = Convert.ToInt32(r1[0].ToString());
                r1.Close();

                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ AND A.BOOKIN=" + num;
                searchSql += " ORDER BY B.BARCODE";
            }
            else
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ";
                searchSql += " ORDER BY B.BARCODE";
            }
            #endregion

            SQLDBcmd.CommandText = searchSql;
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            int nCount = 0;

            #region 자료 반복문
            while (reader.Read())
            {
                string bookname = reader[2].ToString();
                if (reader[10].ToString().Trim() != "")
                {
                    bookname = bookname + ". " + reader[10].ToString();
                }

                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), bookname,
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString());
                nCount++;

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun)
                {
                    break;
                }
            }
            #endregion

            reader.Close();
        }

        /// <summary>
        /// 도서통계 출판년도 상세조회
        /// </summary>
        /// <param name="CODE">출판년도</param>
        private void LoadBookPubYearDetail(string CODE)
        {
            // The publication-year value is compared as text with PUB_YEAR after the spaces are
            // removed from the column.
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 검색쿼리 생성
            string searchSql;

            if (CODE != "전체")
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                // Both sides lose surrounding spaces, and REPLACE also drops inner spaces in the
                // column, so a stored value with stray spaces still matches the trimmed input.
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ AND REPLACE(A.PUB_YEAR,' ','')='" + EscapeQuote(CODE.Trim()) + "'";
                searchSql += " ORDER BY B.BARCODE";
            }
            else
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ";
                searchSql += " ORDER BY B.BARCODE";
            }
            #endregion

            SQLDBcmd.CommandText = searchSql;
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            int nCount = 0;

            while (reader.Read())
            {
                string bookname = reader[2].ToString();
                if (reader[10].ToString().Trim() != "")
                {
                    bookname = bookname + ". " + reader[10].ToString();
                }

                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), bookname,
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString());
                nCount++;

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun)
                {
                    break;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// 도서통계 등록일 상세조회
        /// </summary>
        /// <param name="CODE">등록년도</param>
        private void LoadBookRegDateDetail(string CODE)
        {
            // Filters by registration year: the first four characters of REG_DATE must equal the
            // trimmed value.
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 검색쿼리 생성
            string searchSql;

            if (CODE != "전체")
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                // A text prefix comparison, so this works only while REG_DATE starts with a
                // four-character year.
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ AND SUBSTRING(REG_DATE,1,4)='" + EscapeQuote(CODE.Trim()) + "'";
                searchSql += " ORDER BY B.BARCODE";
            }
            else
            {
                searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='001' AND SUB_CODE=B.STATS) AS STATE, A.BARCODE, ";
                searchSql += "A.BOOKNAME, A.AUTHOR, A.PUBLISH, A.PUB_YEAR, A.CLAIM,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_CODE=A.LOCATION) AS BOOKLOCATION,";
                searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='004' AND SUB_CODE=A.BOOKIN) AS INBOOK,";
                searchSql += "SUBSTRING(A.REG_DATE,1,10), A.BOOKNUM FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.DELETE_YN='N' AND A.SEQ=B.SEQ";
                searchSql += " ORDER BY B.BARCODE";
            }
            #endregion

            SQLDBcmd.CommandText = searchSql;
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            int nCount = 0;

            #region 자료 반복문
            while (reader.Read())
            {
                string bookname = reader[2].ToString();
                if (reader[10].ToString().Trim() != "")
                {
                    bookname = bookname + ". " + reader[10].ToString();
                }

                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), bookname,
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString());
                nCount++;

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun)
                {
                    break;
                }
            }
            #endregion

            reader.Close();
        }

        /// <summary>
        /// 회원통계 상세조회
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserStatsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sets up the user-statistics table, then fills it with one of the three user detail
            // loaders.
            int Max = MaxCount;

            //ProgressBar 설정
            this.Invoke((Action)(() =>
            {
                progressBar1.Maximum = Max;
                progressBar1.Value = 0;

                label_progress.Text = "0 / " + Max;
            }));

            #region DataTable 생성
            // Twelve columns, in the order the user detail loaders pass values to dt.Rows.Add.
            dt.Columns.Add("NO", typeof(string));
            dt.Columns.Add("LEVEL", typeof(string));
            dt.Columns.Add("STATE", typeof(string));
            dt.Columns.Add("USERCODE", typeof(string));
            dt.Columns.Add("USERNAME", typeof(string));
            dt.Columns.Add("PHONE", typeof(string));
            dt.Columns.Add("ADDRESS", typeof(string));
            dt.Columns.Add("EMAIL", typeof(string));
            dt.Columns.Add("LENT", typeof(string));
            dt.Columns.Add("DELAY", typeof(string));
            dt.Columns.Add("LENT_STOP", typeof(string));
            dt.Columns.Add("REGDATE", typeof(string));
            #endregion

            // Category 0 is user level, 1 is user state, and any other value is registration year.
            if (index == 0)
            {
                LoadUserLevelDetail(userStatsFrm.GetListValue(0));
            }
            else if (index == 1)
            {
                LoadUserStateDetail(userStatsFrm.GetListValue(0));
            }
            else
            {
                LoadUserDate(userStatsFrm.GetListValue(0));
            }
        }

        /// <summary>
        /// 회원통계 회원등급 상세조회
        /// </summary>
        /// <param name="data">회원등급 값</param>
        private void LoadUserLevelDetail(string data)
        {
            // Fills dt with users at one level, or every undeleted user for "전체". The level name
            // is first resolved to its group-000 code.
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 검색쿼리 생성
            string searchSql = string.Empty;
            // The filter is put in front of the ORDER BY clause. For example, level code 2 gives "
            // AND A.USER_LEVEL=2 ORDER BY A.USER_CODE".
            string Orderby = " ORDER BY A.USER_CODE";

            if (data != "전체")
            {
                if (SQLDB.mode == 0)
                    searchSql = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_NAME=N'" + EscapeQuote(data.Trim()) + "'";
                else
                    searchSql = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_NAME='" + EscapeQuote(data.Trim()) + "'";
                SQLDBcmd.CommandText = searchSql;
                DbDataReader r1 = SQLDBcmd.ExecuteReader();

                // HasRows reports whether the query returned any row at all, so an unknown level
                // name is caught before r1[0] is read.
                r1.Read();

                // On an unknown name a message is shown and the method returns, leaving dt with
                // columns but no rows.
                if (!r1.HasRows)
                {
                    MessageBox.Show("회원등급이 잘못 설정되었습니다.");
                    r1.Close();
                    return;
                }
                else
                {
                    Orderby = " AND A.USER_LEVEL=" + r1[0].ToString() + Orderby;
                }

                r1.Close();
            }

            // Column order: level name, state name (group 003), code, name, phone, address, email,
            // the count of RENTAL_HISTORY rows with BOOK_STATE 1, the count with BOOK_STATE 3, and
            // the first ten characters of DISABLE_DATE and REG_DATE.
            searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL),";
            searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER = '003' AND SUB_CODE = A.USER_STATE),";
            searchSql += "A.USER_CODE,A.USER_NAME, A.PHONE_NUMBER, A.ADDRESS, A.EMAIL,";
            searchSql += "(SELECT COUNT(*) FROM RENTAL_HISTORY WHERE USER_CODE = A.USER_CODE AND BOOK_STATE = 1),";
            searchSql += "(SELECT COUNT(*) FROM RENTAL_HISTORY WHERE USER_CODE = A.USER_CODE AND BOOK_STATE = 3),";
            searchSql += "SUBSTRING(A.DISABLE_DATE, 1, 10), SUBSTRING(A.REG_DATE, 1, 10) ";
            searchSql += "FROM USERS AS A ";
            searchSql += "WHERE DELETE_YN = 'N'";
            searchSql += Orderby; ;
            #endregion

            SQLDBcmd.CommandText = searchSql;
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            int nCount = 0;

            while (reader.Read())
            {
                // The eleven query values fill LEVEL through REGDATE, with the row number in NO.
                // The two counts land in LENT and DELAY, and DISABLE_DATE lands in LENT_STOP.
                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), reader[2].ToString(),
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString(), reader[10].ToString());
                
                nCount++;

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun)
                {
                    break;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// 회원통계 회원상태 상세조회
        /// </summary>
        /// <param name="data">회원상태 값</param>
        private void LoadUserStateDetail(string data)
        {
            // The same flow as LoadUserLevelDetail, but the name is resolved in group 003 and the
            // users are filtered on USER_STATE.
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 검색쿼리 생성
            string searchSql = string.Empty;
            string Orderby = " ORDER BY A.USER_CODE";
            
            if (data != "전체")
            {
                if (SQLDB.mode == 0)
                    searchSql = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_NAME=N'" + EscapeQuote(data.Trim()) + "'";
                else
                    searchSql = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_NAME='" + EscapeQuote(data.Trim()) + "'";
                SQLDBcmd.CommandText = searchSql;
                DbDataReader r1 = SQLDBcmd.ExecuteReader();

                r1.Read();

                // An unknown state name shows a message and returns before the list query runs.
                if(!r1.HasRows)
                {
                    MessageBox.Show("회원상태가 잘못 설정되었습니다.");
                    r1.Close();
                    return;
                }
                else
                {
                    // For example, state code 1 gives " AND A.USER_STATE=1 ORDER BY A.USER_CODE".
                    Orderby = " AND A.USER_STATE=" + r1[0].ToString() + Orderby;
                }

                r1.Close();
            }

            searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL),";
            searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER = '003' AND SUB_CODE = A.USER_STATE),";
            searchSql += "A.USER_CODE,A.USER_NAME, A.PHONE_NUMBER, A.ADDRESS, A.EMAIL,";
            searchSql += "(SELECT COUNT(*) FROM RENTAL_HISTORY WHERE USER_CODE = A.USER_CODE AND BOOK_STATE = 1),";
            searchSql += "(SELECT COUNT(*) FROM RENTAL_HISTORY WHERE USER_CODE = A.USER_CODE AND BOOK_STATE = 3),";
            searchSql += "SUBSTRING(A.DISABLE_DATE, 1, 10), SUBSTRING(A.REG_DATE, 1, 10) ";
            searchSql += "FROM USERS AS A ";
            searchSql += "WHERE DELETE_YN = 'N'";
            searchSql += Orderby;
            #endregion

            SQLDBcmd.CommandText = searchSql;
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            int nCount = 0;

            while (reader.Read())
            {
                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), reader[2].ToString(),
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString(), reader[10].ToString());

                nCount++;

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun)
                {
                    break;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// 회원통계 회원등록 상세조회
        /// </summary>
        /// <param name="data">회원등록일</param>
        private void LoadUserDate(string data)
        {
            // Lists users registered in one year, or every undeleted user for "전체". No code lookup
            // is needed.
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 검색쿼리 생성
            string searchSql = string.Empty;
            string Orderby = " ORDER BY A.USER_CODE";

            searchSql = "SELECT (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL),";
            searchSql += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER = '003' AND SUB_CODE = A.USER_STATE),";
            searchSql += "A.USER_CODE,A.USER_NAME, A.PHONE_NUMBER, A.ADDRESS, A.EMAIL,";
            searchSql += "(SELECT COUNT(*) FROM RENTAL_HISTORY WHERE USER_CODE = A.USER_CODE AND BOOK_STATE = 1),";
            searchSql += "(SELECT COUNT(*) FROM RENTAL_HISTORY WHERE USER_CODE = A.USER_CODE AND BOOK_STATE = 3),";
            searchSql += "SUBSTRING(A.DISABLE_DATE, 1, 10), SUBSTRING(A.REG_DATE, 1, 10) ";
            searchSql += "FROM USERS AS A ";
            searchSql += "WHERE DELETE_YN = 'N'";
            // The year filter goes before the ORDER BY that is appended below.
            if (data != "전체")
            {
                // Matches the first four characters of REG_DATE as text, in the same way as the
                // book registration-year loader.
                searchSql += " AND SUBSTRING(REG_DATE,1,4) = '" + EscapeQuote(data) + "'";
            }
            searchSql += Orderby; ;
            #endregion

            SQLDBcmd.CommandText = searchSql;
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            int nCount = 0;

            while (reader.Read())
            {
                dt.Rows.Add((nCount + 1).ToString(), reader[0].ToString(), reader[1].ToString(), reader[2].ToString(),
                    reader[3].ToString(), reader[4].ToString(), reader[5].ToString(), reader[6].ToString(),
                    reader[7].ToString(), reader[8].ToString(), reader[9].ToString(), reader[10].ToString());

                nCount++;

                try
                {
                    this.Invoke((Action)(() =>
                    {
                        progressBar1.Value++;
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));
                }
                catch { }

                if (!bRun)
                {
                    break;
                }
            }
            reader.Close();
        }

        /// <summary>
        /// Closes the dialog after the user rows are in dt.
        /// </summary>
        private void UserStatsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bRun = false;
            Close();
        }

        /// <summary>
        /// Builds the 22-column search table, then runs the normal or the barcode-range search
        /// depending on which radio button the search form reports.
        /// </summary>
        private void BookSearchWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke((Action)(() =>
            {
                progressBar1.Value = 0;
            }));
            #region DataTable 등록
            // CHK is typed bool so a checkbox column can bind to it. Every search row starts with
            // it set to false.
            dt.Columns.Add("CHK", typeof(bool));
            dt.Columns.Add("NO", typeof(string));
            dt.Columns.Add("BOOKCODE", typeof(string));
            dt.Columns.Add("UID", typeof(string));
            dt.Columns.Add("STATE", typeof(string));
            dt.Columns.Add("BOOKNAME", typeof(string));
            dt.Columns.Add("AUTHOR", typeof(string));
            dt.Columns.Add("SET_NAME", typeof(string));
            dt.Columns.Add("PUBLISHER", typeof(string));
            dt.Columns.Add("PUB_YEAR", typeof(string));
            dt.Columns.Add("CATEGORY", typeof(string));
            dt.Columns.Add("AUTHOR_CODE", typeof(string));
            dt.Columns.Add("BOOKNUM", typeof(string));
            dt.Columns.Add("COPYNUM", typeof(string));
            dt.Columns.Add("EX_CATE", typeof(string));
            dt.Columns.Add("ISBN", typeof(string));
            dt.Columns.Add("LOCATION", typeof(string));
            dt.Columns.Add("BOOKIN", typeof(string));
            dt.Columns.Add("REGDATE", typeof(string));
            dt.Columns.Add("MODDATE", typeof(string));
            dt.Columns.Add("MARC", typeof(string));
            dt.Columns.Add("SEQ", typeof(string));
            #endregion

            // Each search reports its own count as the bar maximum, so only the starting value is
            // set here.
            if (bookFrm.GetRadioNormal())
                SearchDBNormal();

            if (bookFrm.GetRadioBarcode())
                SearchDBBarcode();
        }

        /// <summary>
        /// Builds one WHERE fragment, searchSql, from the chosen category. It runs that fragment
        /// first under a count query to size the bar, then under the full column query, and hands
        /// the reader to SearchBook. Both queries left-join BOOK_LENT, so books with no BOOK_LENT
        /// row still appear, with an empty state.
        /// </summary>
        private void SearchDBNormal()
        {
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 데이터 갯수 파악 쿼리 작성
            // The count and data queries share the same FROM/WHERE text, so the bar maximum
            // matches the number of rows the data query returns.
            string searchCount = "select count(*) ";
            searchCount += " from BOOK as A left join BOOK_LENT as c on c.seq=a.seq where a.DELETE_YN='N'";
            string searchSql = "";

            //검색조건
            if (bookFrm.GetComboIndex() < 7)
            {
                #region 도서명, 저자, MARC자료, 출판사 검색
                // For combo indexes below 7 the keyword is a text search over one column chosen by
                // searchIndex. An empty keyword adds no filter.
                if (keyword.Trim() != "")
                {
                    // Spaces are removed from the keyword and from the column through REPLACE. So
                    // "Harry Potter" becomes the pattern "%HarryPotter%" and matches a title
                    // stored either with or without the space.
                    string bookname = keyword.Replace("'", "''").Replace(" ", "").Trim();
                    // The "전체" choice searches the whole MARC record of the book instead of one
                    // BOOK column.
                    if (searchIndex == "전체")
                    {
                        if (SQLDB.mode == 0)
                            searchSql = " and REPLACE((select marc_data from marc where seq=a.seq),' ','') like N'%" + bookname + "%'" + searchSql;
                        else
                            searchSql = " and REPLACE((select marc_data from marc where seq=a.seq),' ','') like '%" + bookname + "%'" + searchSql;
                    }
                    else if (searchIndex == "서명")
                    {
                        if (SQLDB.mode == 0)
                            searchSql = " and REPLACE(a.BOOKNAME,' ','') like N'%" + bookname + "%'" + searchSql;
                        else
                            searchSql = " and REPLACE(a.BOOKNAME,' ','') like '%" + bookname + "%'" + searchSql;
                    }
                    else if (searchIndex == "등록번호")
                    {
                        // Barcode search has two forms. Pure digits that parse as an int become a
                        // contains search. Anything else is split into a leading non-digit prefix
                        // and the rest, joined by one wildcard.
                        int counter;
                        // 숫자로만 구성 또는 문자열로 구성된 경우 단순검색을 수행함. 
                        // 숫자로만 입력하는 경우를 제외하고 문자열을 기준으로 함.
                        if (int.TryParse(bookname, out counter))
                        {
                            bookname = keyword.Replace("'", "''").Trim();
                            if (SQLDB.mode == 0)
                                searchSql = " and REPLACE(UPPER(a.BARCODE),' ','') like N'%" + bookname.ToUpper() + "%'" + searchSql;
                            else
                                searchSql = " and REPLACE(UPPER(a.BARCODE),' ','') like '%" + bookname.ToUpper() + "%'" + searchSql;
                        }
                        else
                        {
                            // This branch takes the keyword with inner spaces kept and only single
                            // quotes doubled.
                            bookname = keyword.Replace("'", "''").Trim();
                            string temp = bookname.ToUpper();
                            int pre_cnt = 0;
                            // pre_cnt counts the characters before the first digit. For "EM123",
                            // 'E' and 'M' give pre_cnt 2, so the pattern is "EM%123": it must
                            // start with EM and end with 123, so it matches "EM000123". All
                            // letters, such as "ABC", gives "ABC%". A digit string too long for
                            // int, such as "12345678901", gives pre_cnt 0 and the ends-with
                            // pattern "%12345678901".
                            for (int i = 0; i < temp.Length; i++)
                            {
                                if (temp[i] >= '0' && temp[i] <= '9')
                                    break;
                                else
                                    pre_cnt = i + 1;
                            }

                            // Both parts come from the uppercased text, which matches the
                            // UPPER(a.BARCODE) comparison.
                            string misail1 = temp.Substring(0, pre_cnt);
                            string misail2 = temp.Substring(pre_cnt, temp.Length - pre_cnt);
                            if (SQLDB.mode == 0)
                                searchSql = " and REPLACE(UPPER(a.BARCODE),' ','') like N'" + misail1 + "%" + misail2 + "'" + searchSql;
                            else
                                searchSql = " and REPLACE(UPPER(a.BARCODE),' ','') like '" + misail1 + "%" + misail2 + "'" + searchSql;
                        }
                    }
                    else if (searchIndex == "총서명")
                    {
                        if (SQLDB.mode == 0)
                            searchSql = " and REPLACE(a.TOTAL_NAME,' ','') like N'%" + bookname.Replace(" ", "") + "%'" + searchSql;
                        else
                            searchSql = " and REPLACE(a.TOTAL_NAME,' ','') like '%" + bookname.Replace(" ", "") + "%'" + searchSql;
                    }
                    else if (searchIndex == "저자")
                    {
                        if (SQLDB.mode == 0)
                            searchSql = " and REPLACE(a.AUTHOR,' ','') like N'%" + bookname.Replace(" ", "") + "%'" + searchSql;
                        else
                            searchSql = " and REPLACE(a.AUTHOR,' ','') like '%" + bookname.Replace(" ", "") + "%'" + searchSql;
                    }
                    else if (searchIndex == "저자기호")
                    {
                        if (SQLDB.mode == 0)
                            searchSql = " and REPLACE(a.AUTHOR_CODE,' ','') like N'%" + bookname.Replace(" ", "") + "%'" + searchSql;
                        else
                            searchSql = " and REPLACE(a.AUTHOR_CODE,' ','') like '%" + bookname.Replace(" ", "") + "%'" + searchSql;
                    }
                    else if (searchIndex == "ISBN")
                    {
                        if (SQLDB.mode == 0)
                            searchSql = " and REPLACE(a.ISBN,' ','') like N'%" + bookname.Replace(" ", "") + "%'" + searchSql;
                        else
                            searchSql = " and REPLACE(a.ISBN,' ','') like '%" + bookname.Replace(" ", "") + "%'" + searchSql;
                    }
                    else if (searchIndex == "출판사")
                    {
                        if (SQLDB.mode == 0)
                            searchSql = " and REPLACE(a.PUBLISH,' ','') like N'%" + bookname.Replace(" ", "") + "%'" + searchSql;
                        else
                            searchSql = " and REPLACE(a.PUBLISH,' ','') like '%" + bookname.Replace(" ", "") + "%'" + searchSql;
                    }
                }
                #endregion
            }
            else if (searchIndex == "별치기호")
            {

                // The separate-shelving mark is taken from the combo text, uppercased, with spaces
                // removed and quotes doubled, and compared for equality with the uppercased,
                // space-free column.
                string bookname = bookFrm.GetComboText().Trim().Replace(" ", "").ToUpper().Replace("'", "''");
                // Combo item 0 adds no filter, so all books match.
                if (bookFrm.GetExComboIndex() != 0)
                {
                    if (SQLDB.mode == 0)
                        searchSql = " and REPLACE(UPPER(a.EX_CATE),' ','') = N'" + bookname + "'" + searchSql;
                    else
                        searchSql = " and REPLACE(UPPER(a.EX_CATE),' ','') = '" + bookname + "'" + searchSql;
                }
            }
            else if (searchIndex == "분류기호")
            {
                if (keyword.Trim() != "")
                {
                    // Classification is a contains search with spaces removed, as in the text
                    // categories above.
                    string bookname = keyword.Replace("'", "''").Replace(" ", "").Trim();
                    if (SQLDB.mode == 0)
                        searchSql = " and REPLACE(a.CATEGORY,' ','') like N'%" + bookname.Replace(" ", "") + "%'" + searchSql;
                    else
                        searchSql = " and REPLACE(a.CATEGORY,' ','') like '%" + bookname.Replace(" ", "") + "%'" + searchSql;
                }
            }
            else if (searchIndex == "등록일")
            {
                // The date range uses parameters. Only CommandText changes between the count and
                // data queries, so both use the same two values.
                SQLDB.AddParameter("@KEYWORD", 0);
                SQLDB.AddParameter("@END_DATE", 0);

                SQLDBcmd.Parameters["@KEYWORD"].Value = bookFrm.GetStartDate();
                SQLDBcmd.Parameters["@END_DATE"].Value = bookFrm.GetEndDate();

                // The comparison covers the first ten characters of REG_DATE and includes both end
                // points.
                searchSql = " and SUBSTRING(a.REG_DATE,1,10) >= @KEYWORD and SUBSTRING(a.REG_DATE,1,10) <= @END_DATE" + searchSql;
            }
            else if (searchIndex == "도서상태")
            {
                // Combo item 0 adds no filter. Item n (n ≥ 1) maps to STATS value n - 1.
                if (bookFrm.GetExComboIndex() != 0)
                {
                    SQLDB.AddParameter("@KEYWORD", 0);

                    // This relies on the combo items being listed in the same order as the state
                    // codes.
                    SQLDBcmd.Parameters["@KEYWORD"].Value = bookFrm.GetExComboIndex() - 1;
                    searchSql = " and c.STATS = @KEYWORD" + searchSql;
                }
            }
            else if (searchIndex == "소장위치")
            {
                if (bookFrm.GetExComboIndex() != 0)
                {
                    SQLDB.AddParameter("@KEYWORD", 0);

                    // The selected location text is looked up in GetListString, and the value at
                    // the same position in GetListInt becomes the LOCATION code. The text must be
                    // present in that list, or the lookup index is -1.
                    int a = bookFrm.GetListString().IndexOf(bookFrm.GetComboText().Trim());
                    SQLDBcmd.Parameters["@KEYWORD"].Value = bookFrm.GetListInt()[a];
                    searchSql = " and a.LOCATION = @KEYWORD" + searchSql;
                }
            }
            else if (searchIndex == "반입구분")
            {
                if (bookFrm.GetExComboIndex() != 0)
                {
                    SQLDB.AddParameter("@KEYWORD", 0);

                    // Intake type uses the same mapping as book state: combo item n is code n - 1.
                    SQLDBcmd.Parameters["@KEYWORD"].Value = bookFrm.GetExComboIndex() - 1;
                    searchSql = " and a.BOOKIN = @KEYWORD" + searchSql;
                }
            }
            else if (searchIndex == "출판년도")
            {
                // Either bound may be empty. Any bound given also excludes books whose PUB_YEAR is
                // empty.
                if (keyword.Trim() != "" || keyword2.Trim() != "")
                {
                    if (keyword.Trim() != "")
                    {
                        searchSql = searchSql + " AND A.PUB_YEAR >= '" + EscapeQuote(keyword) + "'";
                    }

                    if (keyword2.Trim() != "")
                    {
                        searchSql = searchSql + " AND A.PUB_YEAR <= '" + EscapeQuote(keyword2) + "'";
                    }

                    // PUB_YEAR is compared as text, so the bounds order values like numbers only
                    // when both have the same number of characters.
                    searchSql = searchSql + " AND A.PUB_YEAR != ''";
                }
            }
            // This count query runs first and sets MaxCount, which sizes the progress bar.
            SQLDBcmd.CommandText = searchCount + searchSql;
            
            //search 갯수 검색
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            reader.Read();

            // MaxCount now holds the search's row count instead of any value passed in.
            MaxCount = Convert.ToInt32(reader[0].ToString());
            this.Invoke((Action)(() =>
            {
                progressBar1.Maximum = MaxCount;
                label_progress.Text = "0 / " + MaxCount.ToString();
            }));

            reader.Close();
            #endregion

            #region 데이터 검색 쿼리 작성
            // The data query names every column SearchBook reads by name, including BOOKNUM, RFID,
            // TOTAL_NAME and CLAIMNUM.
            searchCount = "select a.barcode,a.bookname,a.booknum,a.rfid,a.author,a.total_name,a.publish,a.pub_year,a.category,a.author_code,a.claimnum,a.copynum,a.ex_cate,a.isbn,a.reg_date,a.mod_date, ";
            searchCount += "(select sub_name from code_sub where code_number='001' and sub_code=c.stats) as BOOKSTATE,";
            searchCount += "(select sub_name from code_sub where code_number='002' and sub_code=a.LOCATION) as BOOKLOCATION, ";
            searchCount += "(select sub_name from code_sub where code_number='004' and sub_code=a.BOOKIN) as INBOOK,";
            searchCount += "c.STATS, (select marc_data from marc where seq=a.seq) as marc_data, a.SEQ";
            searchCount += " from BOOK as A left join BOOK_LENT as c on c.seq=a.seq where a.DELETE_YN='N'";

            // The ORDER BY is added only to the data query, after the shared WHERE fragment.
            SQLDBcmd.CommandText = searchCount + searchSql + " ORDER BY A.BARCODE";
            #endregion

            DbDataReader readerMarc = SQLDBcmd.ExecuteReader();

            // SearchBook reads this reader to the end, or until a cancel, and closes it. The Close
            // below runs on an already closed reader.
            SearchBook(SQLDB.conn, readerMarc);

            readerMarc.Close();
        }

        /// <summary>
        /// Barcode range search. Both bounds are uppercased and compared as text with the
        /// uppercased, space-free barcode, and either bound may be left empty.
        /// </summary>
        private void SearchDBBarcode()
        {
            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            #region 데이터 갯수 파악 쿼리 작성
            // The count query reads BOOK alone, while the data query below also inner-joins MARC
            // and BOOK_LENT.
            string searchCount = "select count(*)";
            searchCount += " from BOOK as A where a.DELETE_YN='N'";
            string searchSql = "";

            if (keyword.Trim() != "")
            {
                // The comparison is text, not numeric. For example, bounds "A100" and "A200"
                // include "A150" and also "A1000".
                searchSql = " and REPLACE(UPPER(a.BARCODE),' ','') >= '" + EscapeQuote(keyword.Trim().ToUpper()) + "'" + searchSql;
            }

            if (keyword2.Trim() != "")
            {
                // Both conditions are put in front of searchSql, so their order in the final WHERE
                // has no effect.
                searchSql = " and REPLACE(UPPER(a.BARCODE),' ','') <= '" + EscapeQuote(keyword2.Trim().ToUpper()) + "'" + searchSql;
            }

            SQLDBcmd.CommandText = searchCount + searchSql;

            //search 갯수 검색
            DbDataReader reader = SQLDBcmd.ExecuteReader();
            reader.Read();

            MaxCount = Convert.ToInt32(reader[0].ToString());
            this.Invoke((Action)(() =>
            {
                progressBar1.Maximum = MaxCount;
                label_progress.Text = "0 / " + MaxCount.ToString();
            }));

            reader.Close();
            #endregion

            #region 데이터 검색 쿼리 작성
            // a.* supplies the BOOK columns that SearchBook reads by name, such as BOOKNAME,
            // BOOKNUM, RFID and TOTAL_NAME.
            searchCount = "select a.*, (select sub_name from code_sub where code_number='001' and sub_code=c.stats) as BOOKSTATE,";
            searchCount += "(select sub_name from code_sub where code_number='002' and sub_code=a.LOCATION) as BOOKLOCATION, ";
            searchCount += "(select sub_name from code_sub where code_number='004' and sub_code=a.BOOKIN) as INBOOK,";
            searchCount += "c.STATS, b.MARC_DATA, a.SEQ";
            searchCount += " from BOOK as A, MARC as b, BOOK_LENT as c where a.SEQ=b.SEQ and c.SEQ=a.SEQ and a.DELETE_YN='N'";
            
            // The ORDER BY is added only after the count query has run, so the count text never
            // contains it.
            searchSql += " ORDER BY a.BARCODE";

            SQLDBcmd.CommandText = searchCount + searchSql;
            #endregion

            DbDataReader readerMarc = SQLDBcmd.ExecuteReader();

            SearchBook(SQLDB.conn, readerMarc);

            readerMarc.Close();
        }

        /// <summary>
        /// Copies each reader row into dt, with CHK false and a running NO. When the reader is
        /// empty it closes the reader and the connection and clears bRun, so the completed handler
        /// closes the dialog without touching the search form's button.
        /// </summary>
        private void SearchBook(DbConnection conn, DbDataReader reader)
        {
            // HasRows is checked before the first Read, so the empty-result path never enters the
            // loop.
            if (!reader.HasRows)
            {
                reader.Close();
                conn.Close();

                bRun = false;

                return;
            }

            int nCount = 0;
            // Rows are read only while bRun is set, so a cancel keeps the rows added so far.
            while (reader.Read() && bRun)
            {
                string strBookName = string.Empty;

                // A non-empty BOOKNUM is appended to the title after ". ", in the same form the
                // book list uses.
                strBookName = reader["BOOKNAME"].ToString();
                if (reader["BOOKNUM"].ToString().Trim() != string.Empty)
                {
                    strBookName = strBookName + ". " + reader["BOOKNUM"].ToString().Trim();
                }

                try
                {
                    // Values are passed in the order of the 22 dt columns. The list's BOOKNUM
                    // column gets CLAIMNUM, and MARC gets MARC_DATA.
                    dt.Rows.Add(false, (nCount + 1).ToString(), reader["BARCODE"].ToString(), reader["RFID"].ToString(),
                        reader["BOOKSTATE"].ToString(), strBookName, reader["AUTHOR"].ToString(),
                        reader["TOTAL_NAME"].ToString(), reader["PUBLISH"].ToString(), reader["PUB_YEAR"].ToString(),
                        reader["CATEGORY"].ToString(), reader["AUTHOR_CODE"].ToString(), reader["CLAIMNUM"].ToString(),
                        reader["COPYNUM"].ToString(), reader["EX_CATE"].ToString(), reader["ISBN"].ToString(),
                        reader["BOOKLOCATION"].ToString(), reader["INBOOK"].ToString(), reader["REG_DATE"].ToString(),
                        reader["MOD_DATE"].ToString(), reader["MARC_DATA"].ToString(), reader["SEQ"].ToString());
                }
                catch (Exception e)
                {
                    // A row that cannot be added ends the whole read after its message is shown.
                    MessageBox.Show(e.Message);
                    break;
                }

                nCount++;
                this.Invoke((Action)(() =>
                {
                    progressBar1.Value++;
                    label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                }));
            }
            reader.Close();

            // The search form's button text is changed once reading stops, whether it reached the
            // end or was cancelled.
            bookFrm.ChageButtonText("닫기");
        }

        /// <summary>
        /// Closes the dialog. The rows collected so far stay in dt.
        /// </summary>
        private void BookSearchWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bRun = false;
            Close();
        }

        /// <summary>
        /// Picks the reader by the file's last three characters. Anything other than "csv" is
        /// opened through Excel.
        /// </summary>
        private void UserInputWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //파일 확장자(.csv ,.xls ,xlsx)
            if (FileName.Substring(FileName.Length - 3, 3) == "csv")
            {
                LoadCsvFile(FileName);
            }
            else
            {
                LoadExcelFile(FileName);
            }

            // The message reflects whether the import ran to the end or was cancelled.
            if(bRun)
            {
                MessageBox.Show(new Form { TopMost = true }, "완료되었습니다.");
            }
            else
            {
                MessageBox.Show(new Form { TopMost = true }, "작업이 중단되었습니다.");
            }
        }

        /// <summary>
        /// Imports users from a CSV file whose first line is a header. Each later line is split
        /// into six fields, handed to userFrm and saved. Lines whose save result is not "SUCCESS"
        /// are listed with a reason.
        /// </summary>
        private void LoadCsvFile(string FileName)
        {
            // Keys for SetUserInfo, in the column order the file must follow: code, name, phone,
            // address, email, level.
            string[] famd = new string[] { "CODE", "NAME", "PHONE", "ADDRESS", "EMAIL", "LEVEL" };
            StreamReader oFr = new StreamReader(FileName, Encoding.Default);

            List<string> tmp = new List<string>();
            string code;

            while ((code = oFr.ReadLine()) != null)
            {
                tmp.Add(code);
            }
            oFr.Close();

            // The header line is not counted, so a file with one header line and 10 user lines
            // gives a maximum of 10.
            MaxCount = tmp.Count - 1;

            this.Invoke((Action)(() =>
            {
                progressBar1.Value = 0;
                progressBar1.Maximum = MaxCount;
                label_progress.Text = "0 / " + MaxCount.ToString();
            }));

            // Starting at 1 skips the header line.
            for (int i = 1; i < tmp.Count; i++)
            {
                // SplitData handles quoted fields that contain commas.
                string[] arCode = SplitData(tmp[i]);

                for (int j = 0; j < 6; j++)
                {
                    userFrm.SetUserInfo(famd[j], arCode[j]);
                }

                // Every imported user is saved with STATE "0" and an empty IMAGE.
                userFrm.SetUserInfo("STATE", "0");
                userFrm.SetUserInfo("IMAGE", "");

                string Result = "";

                // SaveUsers runs on the UI thread through Invoke, and its result is captured in
                // Result for the checks below.
                this.Invoke((Action)(() =>
                {
                    Result = userFrm.SaveUsers(true, false);
                }));

                // A failed save is added to the error list with its six fields, followed by a
                // reason in column 6.
                if (Result != "SUCCESS")
                {
                    userFrm.AddUserList();

                    for (int j = 0; j < 6; j++)
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), j, arCode[j]);
                    }

                    // The known result codes are CODE, NAME, CODE_ERROR, LEVEL, DELETE_CODE and
                    // OVERLAP. Any other non-success result lists the row with column 6 left
                    // empty.
                    if (Result == "CODE")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "회원번호 오류");
                    }
                    else if (Result == "NAME")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "회원명 오류");
                    }
                    else if (Result == "CODE_ERROR")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "회원번호 오류");
                    }
                    else if (Result == "LEVEL")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "회원등급 오류");
                    }
                    else if (Result == "DELETE_CODE")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "삭제된 회원번호");
                    }
                    else if (Result == "OVERLAP")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "사용중인 회원번호");
                    }
                }

                // The bar advances for every line, whether the save succeeded or failed.
                this.Invoke((Action)(() =>
                {
                    progressBar1.Value++;
                    label_progress.Text = progressBar1.Value.ToString() + " / " + MaxCount.ToString();
                }));

                if (!bRun)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 엑셀(.xls/.xlsx) 회원파일: 첫 시트의 첫 행은 제목, 2행부터 회원번호, 회원명, 전화번호, 주소,
        /// 이메일, 회원등급 순서의 6열 (CSV 파일과 같은 순서). 저장과 오류 목록은 LoadCsvFile과 같다.
        /// </summary>
        private void LoadExcelFile(string FileName)
        {
            // Same key order as LoadCsvFile, so both file types map columns to the same user
            // fields.
            string[] famd = new string[] { "CODE", "NAME", "PHONE", "ADDRESS", "EMAIL", "LEVEL" };
            List<string[]> tmp = new List<string[]>();

            // The whole sheet is read through Excel interop before any save, so Excel is closed
            // again before the database work starts.
            Excel.Application excelApp = new Excel.Application();
            try
            {
                Excel.Workbook wb = excelApp.Workbooks.Open(FileName);
                Excel.Worksheet ws = (Excel.Worksheet)wb.Worksheets[1];
                // UsedRange gives the number of rows to scan, and the scan starts at row 2 to skip
                // the header.
                int rows = ws.UsedRange.Rows.Count;

                // A row whose six cells are all empty is skipped, so blank rows inside the used
                // range are not saved.
                for (int r = 2; r <= rows; r++)
                {
                    string[] arCode = new string[6];
                    bool bEmpty = true;
                    for (int c = 0; c < 6; c++)
                    {
                        // Cells are addressed from 1, hence c + 1. Range.Text returns the cell's
                        // displayed text, so formatted numbers arrive as shown on the sheet.
                        arCode[c] = ((Excel.Range)ws.Cells[r, c + 1]).Text.Trim();
                        if (arCode[c] != "")
                            bEmpty = false;
                    }
                    if (!bEmpty)
                        tmp.Add(arCode);
                }
                // The workbook is closed without saving, leaving the source file unchanged.
                wb.Close(false);
            }
            finally
            {
                // Quit runs even if opening or reading fails, so the Excel process is asked to
                // exit in every case.
                excelApp.Quit();
            }

            // Unlike the CSV path, the maximum counts only the non-empty rows read.
            MaxCount = tmp.Count;

            this.Invoke((Action)(() =>
            {
                progressBar1.Value = 0;
                progressBar1.Maximum = MaxCount;
                label_progress.Text = "0 / " + MaxCount.ToString();
            }));

            // Each row is saved and, on failure, listed in the same way as in LoadCsvFile.
            foreach (string[] arCode in tmp)
            {
                for (int j = 0; j < 6; j++)
                {
                    userFrm.SetUserInfo(famd[j], arCode[j]);
                }

                userFrm.SetUserInfo("STATE", "0");
                userFrm.SetUserInfo("IMAGE", "");

                string Result = "";

                // The save runs on the UI thread through Invoke, as in the CSV import.
                this.Invoke((Action)(() =>
                {
                    Result = userFrm.SaveUsers(true, false);
                }));

                if (Result != "SUCCESS")
                {
                    userFrm.AddUserList();

                    for (int j = 0; j < 6; j++)
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), j, arCode[j]);
                    }

                    // CODE and CODE_ERROR share one message here. The other codes match the CSV
                    // path.
                    if (Result == "CODE" || Result == "CODE_ERROR")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "회원번호 오류");
                    }
                    else if (Result == "NAME")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "회원명 오류");
                    }
                    else if (Result == "LEVEL")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "회원등급 오류");
                    }
                    else if (Result == "DELETE_CODE")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "삭제된 회원번호");
                    }
                    else if (Result == "OVERLAP")
                    {
                        userFrm.InsertUserListValue(userFrm.GetUserListRowCount(), 6, "사용중인 회원번호");
                    }
                }

                this.Invoke((Action)(() =>
                {
                    progressBar1.Value++;
                    label_progress.Text = progressBar1.Value.ToString() + " / " + MaxCount.ToString();
                }));

                if (!bRun)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Splits one CSV line into six fields. The first five are cut at commas, with a field that
        /// starts with a quote running to the next closing quote followed by a comma. For
        /// `A1,Kim,P,"S, T",E,2` the result is A1, Kim, P, "S, T" without its quotes, E and 2.
        /// </summary>
        private string[] SplitData(string data)
        {
            string[] arr = new string[6];

            for (int i = 0; i < arr.Length; i++)
            {
                if (i < 5)
                {
                    // The search starts at position 1 because, after the first field, the
                    // remaining text keeps its leading comma. The next comma is then the end of
                    // the current field.
                    int n = data.IndexOf(",", 1);

                    if (n > 0)
                    {
                        // A remainder starting with `,"` holds a quoted field. Otherwise the field
                        // runs from after the leading comma, or from position 0 for the first
                        // field, up to n.
                        if (data.Substring(0, 2) != ",\"")
                        {
                            if (data.Substring(0, 1) == ",")
                            {
                                arr[i] = data.Substring(1, n - 1);
                                data = data.Remove(0, n);
                            }
                            else
                            {
                                arr[i] = data.Substring(0, n);
                                data = data.Remove(0, n);
                            }
                        }
                        else
                        {
                            // The field ends at the first `",`. For `,"S, T",E,2` that is position
                            // 6, so the field is characters 2–5, "S, T".
                            int intMail2 = data.IndexOf("\",");

                            if (intMail2 > 0)
                            {
                                // Removing intMail2 + 1 characters keeps the comma after the
                                // closing quote as the next remainder's leading comma.
                                arr[i] = data.Substring(2, intMail2 - 2);
                                data = data.Remove(0, intMail2 + 1);
                            }
                            else
                            {
                                data = data.Remove(0, 2);
                            }
                        }
                    }
                }
                else
                {
                    // The sixth field is whatever is left after its leading comma. With fewer
                    // fields, such as "A,B", entries 1 to 4 stay null and "B" lands in the sixth
                    // entry.
                    arr[i] = data.Remove(0, 1);
                }
            }

            return arr;
        }

        /// <summary>
        /// Closes the dialog after the completion message.
        /// </summary>
        private void UserInputWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bRun = false;
            Close();
        }

        /// <summary>
        /// Copies the rows checked in the search form into the book-management list. Barcodes not
        /// yet listed are added as new rows. Listed ones are overwritten only when bOverlap is
        /// true.
        /// </summary>
        private void BookloadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The checked row indexes come from the search form and set the progress maximum
            // below.
            List<int> chkList = bookFrm.GetChkList();

            bookmanageFrm.ChangeBookListVisible(false);
            // The barcode list is read once before the loop, so rows added during this run are not
            // matched against later checked rows.
            List<string> barcodelist = bookmanageFrm.GetBookcodeList();
            long bookcount = bookmanageFrm.GetBookListCount();

            DataTable dt = InitBookDT();

            // InvokeRequired is true on the worker thread, so the bar is reset and sized to the
            // number of checked rows.
            if (this.InvokeRequired)
            {
                this.Invoke((Action)(() =>
                {
                    progressBar1.Value = 0;
                    progressBar1.Maximum = chkList.Count;
                }));
            }

            if (dt == null)
            {
                InitBookDT();
            }

            int count = -1;
            if (chkList == null)
            {
                bookmanageFrm.ChangeBookListVisible(true);
                return;
            }
            bRun = true;
            for (int i = 0; i < chkList.Count; i++)
            {
                // With an empty list, count stays -1 and every checked row is added as new.
                if (barcodelist.Count > 0)
                {
                    count = barcodelist.IndexOf(bookFrm.GetBooklistData(chkList[i], (int)USING_INDEX.BOOKCODE));
                }

                // Row values come in a fixed order: 0 barcode, 1 RFID, 2 state, 3 title, and so on
                // up to 17 MARC and 18 SEQ. The insert calls below rely on that order.
                List<string> datalist = bookFrm.GetBookListRow(chkList[i]);
                // A negative index means the barcode is not listed yet, so a new row is added on
                // the UI thread.
                if (count < 0)
                {
                    this.Invoke((Action)(() =>
                    {
                        bookmanageFrm.BookListAdd();

                        bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKCODE, datalist[0]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.RFID, datalist[1]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.STATE, datalist[2]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKNAME, datalist[3]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.AUTHOR, datalist[4]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.PUBLISHER, datalist[5]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.PUBYEAR, datalist[6]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.CATEGORY, datalist[7]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.AUTHOR_CODE, datalist[8]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKNUM, datalist[9]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.COPYNUM, datalist[10]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.EXCATE, datalist[11]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.ISBN, datalist[12]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.LOCATION, datalist[13]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKIN, datalist[14]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.REGDATE, datalist[15]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.MODDATE, datalist[16]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.MARC, datalist[17]);
                        bookmanageFrm.BookListInsertData((int)USING_INDEX.SEQ, datalist[18]);
                    }));
                }
                else
                {
                    // The overwrite path writes columns 0 to 17 into the existing row. The SEQ
                    // column of that row is left unchanged.
                    if(bOverlap)
                    {
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.BOOKCODE, datalist[0]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.RFID, datalist[1]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.STATE, datalist[2]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.BOOKNAME, datalist[3]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.AUTHOR, datalist[4]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.PUBLISHER, datalist[5]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.PUBYEAR, datalist[6]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.CATEGORY, datalist[7]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.AUTHOR_CODE, datalist[8]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.BOOKNUM, datalist[9]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.COPYNUM, datalist[10]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.EXCATE, datalist[11]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.ISBN, datalist[12]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.LOCATION, datalist[13]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.BOOKIN, datalist[14]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.REGDATE, datalist[15]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.MODDATE, datalist[16]);
                        bookmanageFrm.BookListInsertDataSelect((int)count, (int)USING_INDEX.MARC, datalist[17]);
                    }
                }

                // ReportProgress needs WorkerReportsProgress enabled on this worker. Each checked
                // row advances the bar by one through BookloadWorker_ProgressChanged.
                BookloadWorker.ReportProgress(1);

                if (!bRun)
                {
                    break;
                }
            }

            // The list is shown again and the flag cleared, after a full run or a cancel.
            bookmanageFrm.ChangeBookListVisible(true);
            bRun = false;
        }

        /// <summary>
        /// Adds the reported step, always 1 here, to the bar and refreshes the "value / maximum"
        /// label.
        /// </summary>
        private void BookloadWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.Invoke((Action)(() =>
            {
                // ProgressChanged runs on the thread that called RunWorkerAsync, which is the UI
                // thread here, so this Invoke executes on that same thread.
                progressBar1.Value += e.ProgressPercentage;
                label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
            }));
        }

        /// <summary>
        /// Closes the dialog after the checked rows are copied.
        /// </summary>
        private void BookloadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bRun = false;
            Close();
        }

        /// <summary>
        /// Returns a new, empty 20-column book table on each call. It does not touch the dt field,
        /// and it has no PUB_YEAR or SET_NAME column, unlike the search table.
        /// </summary>
        private DataTable InitBookDT()
        {
            return new DataTable
            {
                Columns = {
                { "CHK", typeof(bool) },
                { "NO", typeof(string) },
                { "BOOKCODE", typeof(string) },
                { "UID", typeof(string) },
                { "STATE", typeof(string) },
                { "BOOKNAME", typeof(string) },
                { "AUTHOR", typeof(string) },
                { "PUBLISHER", typeof(string) },
                { "CATEGORY", typeof(string) },
                { "AUTHOR_CODE", typeof(string) },
                { "BOOKNUM", typeof(string) },
                { "COPYNUM", typeof(string) },
                { "EX_CATE", typeof(string) },
                { "ISBN", typeof(string) },
                { "LOCATION", typeof(string) },
                { "BOOKIN", typeof(string) },
                { "REGDATE", typeof(string) },
                { "MODDATE", typeof(string) },
                { "MARC", typeof(string) },
                { "SEQ", typeof(string)} }
            };
        }

        /// <summary>
        /// Loads the books behind the barcodes checked in the ISBN or claim duplicate form into the
        /// book-management list. Barcodes are queried in batches of up to 10,000, and results are
        /// ordered by ISBN so books sharing an ISBN sit next to each other.
        /// </summary>
        private void isbnWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> chkList = new List<string>();

            // If neither form is set, chkList stays empty.
            if (isbnFrm != null)
                chkList = isbnFrm.GetCheckBarcode();
            else if (claimFrm != null)
                chkList = claimFrm.GetCheckBarcode();

            // The maximum is the number of checked barcodes. The bar advances only for barcodes
            // that return a book.
            this.Invoke((Action)(() => {
                progressBar1.Maximum = chkList.Count;
            }));

            #region DataTable 등록
            DataTable dt = InitBookDT();
            #endregion

            if (!SQLDB.DBOpen())
                return;

            DbCommand SQLDBcmd = SQLDB.GetCmd();

            DbDataReader reader;

            string barcode = string.Empty;

            //조회 건수를 10,000건으로 고정
            int nCnt = chkList.Count;

            // Same batching as LoadCheckBook. For example, 10,001 barcodes give 1 batch plus 1 for
            // the remainder, so a batch of 10,000 and a batch of 1.
            int nLoop = 1;
            if (chkList.Count > 10000)
            {
                nLoop = chkList.Count / 10000;
                if (chkList.Count % 10000 != 0)
                {
                    nLoop++;
                }
                nCnt = 10000;
            }

            // The list is hidden and reset once, before the first batch, so results from all
            // batches accumulate in one list.
            bookmanageFrm.ChangeBookListVisible(false);
            bookmanageFrm.InitData();

            for (int i = 1; i <= nLoop; i++)
            {
                barcode = string.Empty;

                barcode += "(";
                // The bound j < chkList.Count ends the last, shorter batch at the final barcode.
                for (int j = (i - 1) * nCnt; j < i * nCnt && j < chkList.Count; j++)
                {
                    barcode = barcode + "'" + EscapeQuote(chkList[j]) + "',";
                    if (j > chkList.Count || !bRun)
                        break;
                }

                // The trailing comma is removed before the closing bracket, as in LoadCheckBook.
                barcode = barcode.Remove(barcode.Length - 1, 1);

                barcode += ")";

                string sql = "select a.*, (select sub_name from code_sub where code_number='001' and sub_code=c.stats) as BOOKSTATE,";
                sql += "(select sub_name from code_sub where code_number='002' and sub_code=a.LOCATION) as BOOKLOCATION,";
                sql += "(select sub_name from code_sub where code_number='004' and sub_code=a.BOOKIN) as INBOOK,";
                sql += "c.STATS, b.MARC_DATA ,a.SEQ, a.PUB_YEAR ";
                sql += "from BOOK as A, MARC as b, BOOK_LENT as c ";
                // The inner joins with MARC and BOOK_LENT leave out any barcode whose book lacks
                // either row.
                sql += "where a.SEQ=b.SEQ and c.SEQ=a.SEQ and a.DELETE_YN='N' and a.BARCODE IN " + barcode + " ORDER BY a.ISBN";

                SQLDBcmd.CommandText = sql;

                reader = SQLDBcmd.ExecuteReader();

                int idx = 1;
                while (reader.Read())
                {
                    string jaryomok = string.Empty;
                    jaryomok = reader["BOOKNAME"].ToString();
                    if (reader["BOOKNUM"].ToString().Trim() != string.Empty)
                    {
                        jaryomok = jaryomok + ". " + reader["BOOKNUM"].ToString().Trim();
                    }

                    // BookListAdd opens the row that the following insert calls fill. The list's
                    // BOOKNUM column takes CLAIMNUM, and the title carries BOOKNUM.
                    bookmanageFrm.BookListAdd();

                    bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKCODE, reader["BARCODE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.RFID, reader["RFID"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.STATE, reader["BOOKSTATE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKNAME, jaryomok);
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.AUTHOR, reader["AUTHOR"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.PUBLISHER, reader["PUBLISH"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.PUBYEAR, reader["PUB_YEAR"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.CATEGORY, reader["CATEGORY"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.AUTHOR_CODE, reader["AUTHOR_CODE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKNUM, reader["CLAIMNUM"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.COPYNUM, reader["COPYNUM"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.EXCATE, reader["EX_CATE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.ISBN, reader["ISBN"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.LOCATION, reader["BOOKLOCATION"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.BOOKIN, reader["INBOOK"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.REGDATE, reader["REG_DATE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.MODDATE, reader["MOD_DATE"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.MARC, reader["MARC_DATA"].ToString());
                    bookmanageFrm.BookListInsertData((int)USING_INDEX.SEQ, reader["SEQ"].ToString());
                    
                    idx++;

                    // The bar moves through isbnWorker_ProgressChanged, while the label is
                    // refreshed here through Invoke.
                    isbnWorker.ReportProgress(1);

                    this.Invoke((Action)(() =>
                    {
                        label_progress.Text = progressBar1.Value.ToString() + " / " + progressBar1.Maximum.ToString();
                    }));

                    if (!bRun)
                    {
                        break;
                    }
                }
                reader.Close();
                // A cancel inside a batch also stops the outer loop, so no further batch is
                // queried.
                if (!bRun)
                {
                    break;
                }
            }

            // The list is shown again with every row added so far.
            bookmanageFrm.ChangeBookListVisible(true);
        }
        /// <summary>
        /// Runs on the thread that called RunWorkerAsync, here the UI thread from the Shown
        /// handler, so the bar is updated without Invoke.
        /// </summary>
        private void isbnWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value += e.ProgressPercentage;
        }

        /// <summary>
        /// Closes the dialog after the checked barcodes are loaded or the run is cancelled.
        /// </summary>
        private void isbnWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bRun = false;
            Close();
        }
    }
}
