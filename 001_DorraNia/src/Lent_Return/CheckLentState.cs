/*
 * Reads the RFID tags currently on a reader, looks up the book behind each tag, and lists each one
 * with its lending status and anti-theft (EAS) security state. Grid buttons set or clear that
 * security. The READER setting picks the reader backend: 0 uses Drabezo_RFID, 1 uses RFID, and any
 * other value routes calls through the interface_Main host passed to the second constructor. The
 * check button fills the grid. The per-row and all-rows security actions then act on the UID kept
 * in column 1 of each row and redraw the lock image in column 4 from the reader's reply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Configuration;
using NEOLib;
using DorraNia.Common;
using DorraNia.Setting.Library;
using System.Data.SqlClient;
using System.Data.Common;

namespace DorraNia.Lent_Return
{
    public class CheckLentState : Form
    {
        /// <summary>
        /// Backend selector read from the READER setting. Every reader call compares it with 0 and
        /// 1, and all other values send the call to frm.
        /// </summary>
        private int iReader = 0;
        private int iSpeed = 200;
        private string Port = "1";

        /// <summary>
        /// Host for the third reader backend. Only the second constructor sets it, so that backend
        /// requires that constructor.
        /// </summary>
        private interface_Main frm = null;

        private System.ComponentModel.IContainer components = null;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_AllSecure;
        private System.Windows.Forms.Button btn_AllUnSecure;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btn_CheckSecure;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewImageColumn Column7;
        private System.Windows.Forms.DataGridViewButtonColumn Column5;
        private System.Windows.Forms.DataGridViewButtonColumn Column6;

        public CheckLentState()
        {
            InitializeComponent();

            // The READER, SPEED and PORT keys must all be in the executable's appSettings, and
            // READER and SPEED must parse as integers, or construction throws.
            Configuration myConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            iReader = Convert.ToInt32(myConfiguration.AppSettings.Settings["READER"].Value);
            iSpeed = Convert.ToInt32(myConfiguration.AppSettings.Settings["SPEED"].Value);
            Port = myConfiguration.AppSettings.Settings["PORT"].Value.ToString();
        }
        public CheckLentState(interface_Main _frm)
        {
            InitializeComponent();

            Configuration myConfiguration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            iReader = Convert.ToInt32(myConfiguration.AppSettings.Settings["READER"].Value);
            iSpeed = Convert.ToInt32(myConfiguration.AppSettings.Settings["SPEED"].Value);
            Port = myConfiguration.AppSettings.Settings["PORT"].Value.ToString();

            frm = _frm;
        }

        public void ConnectNEORFID()
        {            
        }

        private delegate void SetVisibleLabelCallback(Boolean visible);

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }
        
        private void CheckLentState_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        
        private void CheckLentState_Shown(object sender, EventArgs e)
        {
        }

        #region Control Event
        private void btn_CheckSecure_Click(object sender, EventArgs e)
        {
            // If the database cannot be opened, nothing is read from the reader and the grid keeps
            // its previous rows.
            if (!SQLDB.DBOpen())    return;

            DbCommand cmd = SQLDB.GetCmd();
            DbDataReader reader;

            String strQuery = String.Empty;

            // The parameter is created once on the shared command, and only its value changes for
            // each tag and each retry below.
            SQLDB.AddParameter("@BARCODE", 0);

            // Exact lookup: joins BOOK to BOOK_LENT by barcode, skips deleted books, and maps the
            // BOOK_LENT status code to its name through CODE_SUB group '001'. A book with no
            // BOOK_LENT row is not found by this query.
            strQuery = "SELECT A.BOOKNAME, A.BOOKNUM, (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER = '001' AND SUB_CODE=B.STATS) AS BOOKSTATE ";
            strQuery += "FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND A.BARCODE=@BARCODE";
            
            dataGridView1.Rows.Clear();

            string sRev = string.Empty;

            // The parsing below expects a count, then one 'UID,barcode' entry per tag, each ending
            // in '|'. For example, '2|U1,AB12|U2,AB13|' yields two entries.
            if (iReader == 0)
            {
                sRev = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1)
            {
                sRev = RFID.ReadBookNo();
            }
            else
            {
                sRev = frm.RFID_GetBookData();
            }

            // These three reply values are treated as reader failures, and the grid is left empty.
            if (sRev == "-1" || sRev == "-2" || sRev == "-3")
            {
                dataGridView1.Rows.Clear();
                return;
            }

            int index = sRev.IndexOf("|", 0);

            // The text before the first '|' is the tag count. A reply with no '|' makes Substring
            // throw.
            int iCount = Convert.ToInt32(sRev.Substring(0, index));
            int nextindex;

            for (int i = 0; i < iCount; i++)
            {
                // Each entry runs from just after the previous '|' to the next one. The last entry
                // therefore also needs a trailing '|', or IndexOf returns -1 and Substring throws.
                nextindex = sRev.IndexOf("|", index + 1);
                string[] sArr = sRev.Substring(index + 1, nextindex - index - 1).Split(',');

                string sSecure = string.Empty;

                // The security state is read for each tag by its UID, and only the reply 'S' is
                // later shown as locked. The host backend is queried without the UID.
                if (iReader == 0)
                {
                    sSecure = Drabezo_RFID.ReadSecurity(sArr[0]);
                }
                else if (iReader == 1)
                {
                    sSecure = RFID.ReadSecurity(sArr[0], "EAS");
                }
                else
                {
                    sSecure = this.frm.RFID_GetEAS();
                }

                // Barcodes are compared trimmed and upper-cased. If the fallback below finds a
                // zero-padded form, this variable is replaced and that form is shown.
                string Barcode = sArr[1].Trim().ToUpper();

                // CommandText is set again for each tag because the fallback search leaves the
                // command holding a different query.
                cmd.Parameters["@BARCODE"].Value = Barcode;
                cmd.CommandText = strQuery;

                reader = cmd.ExecuteReader();
                reader.Read();

                bool isExist = false;
                string strBookName = string.Empty;
                string strBookStat = string.Empty;

                // Fallback when the exact barcode is not found. It splits the barcode into a
                // prefix of CheckBookCode.CheckCode length and a numeric rest, and collects the
                // distinct barcode lengths stored for that prefix. It then retries with the number
                // zero-padded to each remaining width, shortest first. Example: 'EM12' with prefix
                // length 2 gives prefix 'EM' and number 12. Stored lengths 7 and 8 give widths 5
                // and 6, so 'EM00012' and then 'EM000012' are tried.
                if (!reader.HasRows) {
                    // The exact-match reader must be closed before the command runs again on the
                    // same connection.
                    reader.Close();

                    int CODE_LEN = CheckBookCode.CheckCode(Barcode);

                    List<int> CheckLength = new List<int>();

                    string CheckString = string.Empty;

                    CheckString = Barcode.Substring(0, CODE_LEN);

                    long UpNumber = 0;

                    try
                    {
                        // Convert.ToInt64 drops leading zeros, which the padding below restores. A
                        // non-numeric rest throws, and the catch reports the book as not found.
                        UpNumber = Convert.ToInt64(Barcode.Substring(CODE_LEN, Barcode.Length - CODE_LEN));
                        
                        if (CODE_LEN > 0) {
                            // The parameter now holds a LIKE pattern. The exact-match query is
                            // put back in strQuery as soon as this one is set.
                            cmd.Parameters["@BARCODE"].Value = CheckString.ToUpper() + "%";
                            // Finds the distinct lengths of stored barcodes that start with the
                            // prefix. SQLDB.mode chooses LEN or LENGTH to suit the SQL dialect.
                            if (SQLDB.mode == 0) strQuery = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK WHERE BARCODE LIKE @BARCODE ORDER BY CODE_LEN";
                            else strQuery = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK WHERE BARCODE LIKE @BARCODE ORDER BY CODE_LEN";
                        }
                        else {
                            // With an empty prefix, the length of every stored barcode is a
                            // candidate width.
                            if (SQLDB.mode == 0) strQuery = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ORDER BY CODE_LEN";
                            else strQuery = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ORDER BY CODE_LEN";
                        }

                        cmd.CommandText = strQuery;
                        strQuery = "SELECT A.BOOKNAME, A.BOOKNUM, (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER = '001' AND SUB_CODE=B.STATS) AS BOOKSTATE ";
                        strQuery += "FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND A.BARCODE=@BARCODE";
                        reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // The stored barcode length minus the prefix length is the digit width
                            // to try.
                            CheckLength.Add(Convert.ToInt32(reader[0].ToString()) - CheckString.Length);
                        }
                        reader.Close();

                        // No stored barcode has this prefix, so the book stays unresolved.
                        if (CheckLength.Count <= 0)
                        {
                            isExist = false;
                        }
                        else
                        {
                            for (int len = 0; len < CheckLength.Count; len++)
                            {
                                int Num_Len = UpNumber.ToString().Length;
                                string TempString = string.Empty;

                                // A width narrower than the number leaves TempString empty, so
                                // only the bare prefix is queried for that width.
                                if (CheckLength[len] >= Num_Len)
                                {
                                    for (int k = 0; k < CheckLength[len] - Num_Len; k++)
                                    {
                                        TempString += "0";
                                    }
                                    TempString += UpNumber.ToString();
                                }

                                cmd.Parameters["@BARCODE"].Value = CheckString + TempString;
                                
                                strQuery = "SELECT A.BOOKNAME, A.BOOKNUM, (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER = '001' AND SUB_CODE=B.STATS) AS BOOKSTATE ";
                                strQuery += "FROM BOOK AS A, BOOK_LENT AS B WHERE A.DELETE_YN='N' AND B.BARCODE=A.BARCODE AND A.BARCODE=@BARCODE";

                                cmd.CommandText = strQuery;

                                reader = cmd.ExecuteReader();
                                reader.Read();

                                // On the first hit the loop stops with this reader still open. It
                                // is closed after the row is filled.
                                if (reader.HasRows)
                                {
                                    isExist = true;
                                    Barcode = CheckString + TempString;
                                    strBookName = reader[0].ToString().Trim();

                                    if (reader[1].ToString().Trim() != string.Empty)
                                    {
                                        strBookName = strBookName + ". " + reader[1].ToString().Trim();
                                    }
                                    strBookStat = reader[2].ToString();

                                    break;
                                }
                                reader.Close();
                            }
                        }
                    }
                    catch
                    {
                        // Any exception in the fallback, whether from parsing or from a query,
                        // leaves the tag marked as not found.
                        isExist = false;
                    }
                }
                else
                {
                    isExist = true;
                    strBookName = reader[0].ToString();

                    if (reader[1].ToString().Trim() != string.Empty)
                    {
                        strBookName = strBookName + ". " + reader[1].ToString().Trim();
                    }

                    strBookStat = reader[2].ToString();
                }

                // The row count is taken before adding, so it is the new row's index.
                // AllowUserToAddRows is false, so no placeholder row shifts it.
                int rowCount = dataGridView1.Rows.Count;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[rowCount].Height = 50;

                dataGridView1.Rows[rowCount].Cells[0].Value = Barcode;
                dataGridView1.Rows[rowCount].Cells[1].Value = sArr[0];

                if (isExist == true) {
                    dataGridView1.Rows[rowCount].Cells[2].Value = strBookName;
                    dataGridView1.Rows[rowCount].Cells[3].Value = strBookStat;                    
                }
                else {
                    // Unresolved tags still get a row, with fixed placeholder text in the title
                    // and status cells, so their security can still be managed.
                    dataGridView1.Rows[rowCount].Cells[2].Value = "확인불가";
                    dataGridView1.Rows[rowCount].Cells[3].Value = "확인불가";                    
                }

                // Closes the reader left open by the exact match or by the fallback's break, so
                // the next tag's query can run.
                if (reader.IsClosed == false) reader.Close();

                if (sSecure == "S")
                {
                    dataGridView1.Rows[rowCount].Cells[4].Value = DorraNia.Properties.Resources._lock;
                }
                else
                {
                    dataGridView1.Rows[rowCount].Cells[4].Value = DorraNia.Properties.Resources.unlock;
                }

                dataGridView1.Rows[rowCount].Cells[5].Value = "설정";
                dataGridView1.Rows[rowCount].Cells[6].Value = "해제";

                // The next entry starts after the '|' that closed this one.
                index = nextindex;
            }
        }

        /// <summary>
        /// Sets security on every listed tag in order, with one reader call per row. A lock is
        /// shown only for rows whose reply is 'OK'; any other reply shows the unlocked image,
        /// whatever the tag's actual state.
        /// </summary>
        private void btn_AllSecure_Click(object sender, EventArgs e)
        {
            for (int i=0; i < dataGridView1.Rows.Count;i++ )
            {
                // Column7's NullValue is null, so a null cell shows no image rather than the
                // default error image.
                dataGridView1.Rows[i].Cells[4].Value = null;

                string sRev = string.Empty;
                string sUIDcmp = dataGridView1.Rows[i].Cells[1].Value.ToString().Trim();

                if (iReader == 0)
                {
                    sRev = Drabezo_RFID.SetSecured(sUIDcmp);
                }
                else if (iReader == 1)
                {
                    sRev = RFID.SetSecured(sUIDcmp, "EAS");
                }
                else
                {
                    sRev = frm.RFID_SetEAS(sUIDcmp);
                }
            
                dataGridView1.Rows[i].Cells[4].Value = null;
                
                if (sRev == "OK")
                {
                    dataGridView1.Rows[i].Cells[4].Value = DorraNia.Properties.Resources._lock;
                }
                else {
                    dataGridView1.Rows[i].Cells[4].Value = DorraNia.Properties.Resources.unlock;
                }
            }
        }

        /// <summary>
        /// Mirror of the set-all action: an 'OK' reply shows the unlocked image, and any other
        /// reply shows the locked one.
        /// </summary>
        private void btn_AllUnSecure_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++) {
                dataGridView1.Rows[i].Cells[4].Value = null;

                string sRev = string.Empty;
                string sUIDcmp = dataGridView1.Rows[i].Cells[1].Value.ToString().Trim();

                if (iReader == 0)
                {
                    sRev = Drabezo_RFID.SetUnsecured(sUIDcmp);
                }
                else if (iReader == 1)
                {
                    sRev = RFID.SetUnsecured(sUIDcmp, "EAS");
                }
                else
                {
                    sRev = frm.RFID_ResetEAS(sUIDcmp);
                }

                dataGridView1.Rows[i].Cells[4].Value = null;

                if (sRev == "OK")
                {
                    dataGridView1.Rows[i].Cells[4].Value = DorraNia.Properties.Resources.unlock;
                }
                else
                {
                    dataGridView1.Rows[i].Cells[4].Value = DorraNia.Properties.Resources._lock;
                }
            }
        }
        /// <summary>
        /// Column 5 is the per-row set button and column 6 the clear button. RowIndex -1 is the
        /// header row and is ignored.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {            
            if (e.RowIndex >= 0 && e.ColumnIndex == 5)
            {
                dataGridView1.Rows[e.RowIndex].Cells[4].Value = null;

                string sRev = string.Empty;
                string sUIDcmp = "";

                sUIDcmp = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();

                if (iReader == 0)
                {
                    sRev = Drabezo_RFID.SetSecured(sUIDcmp);
                }
                else if (iReader == 1)
                {
                    sRev = RFID.SetSecured(sUIDcmp, "EAS");
                }
                else
                {
                    sRev = frm.RFID_SetEAS(sUIDcmp);
                }
                
                dataGridView1.Rows[e.RowIndex].Cells[4].Value = null;

                if (sRev == "OK")
                {
                    dataGridView1.Rows[e.RowIndex].Cells[4].Value = DorraNia.Properties.Resources._lock;
                }
                else {
                    dataGridView1.Rows[e.RowIndex].Cells[4].Value = DorraNia.Properties.Resources.unlock;
                }
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == 6)
            {
                dataGridView1.Rows[e.RowIndex].Cells[4].Value = null;

                String sRev = string.Empty;
                string sUIDcmp = string.Empty;

                sUIDcmp = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();

                if (iReader == 0)
                {
                    // For the first two backends the UID is read again from the cell. It is the
                    // same trimmed value held in sUIDcmp.
                    sRev = Drabezo_RFID.SetUnsecured(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim());
                }
                else if (iReader == 1)
                {
                    sRev = RFID.SetUnsecured(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim(), "EAS");
                }                    
                else
                {
                    sRev = this.frm.RFID_ResetEAS(sUIDcmp);
                }
                
                dataGridView1.Rows[e.RowIndex].Cells[4].Value = null;

                if (sRev == "OK")
                {
                    dataGridView1.Rows[e.RowIndex].Cells[4].Value = DorraNia.Properties.Resources.unlock;
                }
                else {
                    dataGridView1.Rows[e.RowIndex].Cells[4].Value = DorraNia.Properties.Resources._lock;
                }                    
            }
        }
        #endregion        

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_AllSecure = new System.Windows.Forms.Button();
            this.btn_AllUnSecure = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewImageColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btn_CheckSecure = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(15, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(379, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "리더기에 도서를 올린 후 [체크] 버튼을 눌러주세요";
            // 
            // btn_AllSecure
            // 
            this.btn_AllSecure.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_AllSecure.Location = new System.Drawing.Point(464, 60);
            this.btn_AllSecure.Name = "btn_AllSecure";
            this.btn_AllSecure.Size = new System.Drawing.Size(133, 32);
            this.btn_AllSecure.TabIndex = 1;
            this.btn_AllSecure.Text = "전체 보안설정";
            this.btn_AllSecure.UseVisualStyleBackColor = true;
            this.btn_AllSecure.Click += new System.EventHandler(this.btn_AllSecure_Click);
            // 
            // btn_AllUnSecure
            // 
            this.btn_AllUnSecure.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_AllUnSecure.Location = new System.Drawing.Point(638, 60);
            this.btn_AllUnSecure.Name = "btn_AllUnSecure";
            this.btn_AllUnSecure.Size = new System.Drawing.Size(133, 32);
            this.btn_AllUnSecure.TabIndex = 2;
            this.btn_AllUnSecure.Text = "전체 보안해제";
            this.btn_AllUnSecure.UseVisualStyleBackColor = true;
            this.btn_AllUnSecure.Click += new System.EventHandler(this.btn_AllUnSecure_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column7,
            this.Column5,
            this.Column6});
            this.dataGridView1.Location = new System.Drawing.Point(10, 120);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(761, 288);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "등록번호";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 130;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "UID";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "서명";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "도서상태";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "보안상태";
            this.Column7.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.Column7.DefaultCellStyle.NullValue = null;
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "보안설정";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "보안해제";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // btn_CheckSecure
            // 
            this.btn_CheckSecure.Font = new System.Drawing.Font("굴림", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_CheckSecure.Location = new System.Drawing.Point(18, 60);
            this.btn_CheckSecure.Name = "btn_CheckSecure";
            this.btn_CheckSecure.Size = new System.Drawing.Size(133, 32);
            this.btn_CheckSecure.TabIndex = 4;
            this.btn_CheckSecure.Text = "보안체크";
            this.btn_CheckSecure.UseVisualStyleBackColor = true;
            this.btn_CheckSecure.Click += new System.EventHandler(this.btn_CheckSecure_Click);
            // 
            // CheckLentState
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(783, 423);
            this.Controls.Add(this.btn_CheckSecure);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btn_AllUnSecure);
            this.Controls.Add(this.btn_AllSecure);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckLentState";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "대출반납 확인";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CheckLentState_FormClosing);
            this.Shown += new System.EventHandler(this.CheckLentState_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
