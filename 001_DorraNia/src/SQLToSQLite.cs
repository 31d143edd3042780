/*
 * Copies data into a local SQLite database and fills the BOOK table's PUB_YEAR column from MARC
 * records, while a BackgroundWorker does the work and two bars show progress. The constructor's
 * mode picks the job. ToLite opens SQL Server and SQLite and runs backgroundWorker1, which empties
 * and refills each SQLite table that also exists on SQL Server through InsertData, then writes
 * publication years. PubYearForLocal and PubYearForNet work through SQLDB's connection instead,
 * the latter through a temporary table on SQL Server. Each worker starts only after the form is
 * shown, and its completion sets DialogResult to OK or Abort. GetPubYear and MarcDataLen pull the
 * 260 $c text out of a MARC string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace DorraNia
{
    public partial class SQLToSQLite : Form
    {
        /// <summary>
        /// Names of SQLite tables and views gathered by backgroundWorker1_DoWork; the constructors
        /// clear it, and its count sets progress_total's range.
        /// </summary>
        List<string> tables = new List<string>();
        /// <summary>
        /// SQL Server source connection; opened for ToLite and by the parameterless constructor,
        /// and closed in FormClosing.
        /// </summary>
        SqlConnection sqlconn;
        /// <summary>
        /// SQLite target connection; stays null in PubYearForNet mode, which is why FormClosing
        /// checks for null.
        /// </summary>
        SQLiteConnection liteconn;

        /// <summary>
        /// Holds one of the UpdateMode constants; SQLToSQLite_Shown uses it to pick which worker to
        /// start.
        /// </summary>
        int mode;
        
        /// <summary>
        /// Opens both connections without setting mode, so mode keeps its default 0, which equals
        /// UpdateMode.ToLite.
        /// </summary>
        public SQLToSQLite()
        {
            InitializeComponent();

            sqlconn = new SqlConnection("Data Source=(localdb)\\v11.0;Integrated Security=SSPI;persist security info=False;Trusted_Connection=Yes;Database=DRABEZO");

            liteconn = new SQLiteConnection("Data Source=C:\\DRABEZO\\Data\\DRABEZO.db");

            // Open failures are swallowed and the constructor returns early, leaving the form
            // already built by InitializeComponent.
            try
            {
                sqlconn.Open();
            }
            catch
            {
                return;
            }

            try
            {
                liteconn.Open();
            }
            catch
            {
                // The SQL Server connection is closed again so a SQLite failure leaves no
                // connection open.
                sqlconn.Close();
                return;
            }            
            tables.Clear();
            
            progress_total.Value = 0;
            progress_detail.Value = 0;
        }

        /// <summary>
        /// Which connections open depends on the mode: ToLite opens SQL Server and SQLite,
        /// PubYearForLocal opens only SQLite, and PubYearForNet opens neither because its worker
        /// uses SQLDB.conn.
        /// </summary>
        public SQLToSQLite(int _mode)
        {
            InitializeComponent();


            sqlconn = new SqlConnection("Data Source=(localdb)\\v11.0;Integrated Security=SSPI;persist security info=False;Trusted_Connection=Yes;Database=DRABEZO");


            if (_mode != UpdateMode.PubYearForNet)
            {
                if (_mode == UpdateMode.ToLite)
                {
                    try
                    {
                        sqlconn.Open();
                    }
                    catch
                    {
                        return;
                    }
                }

                liteconn = new SQLiteConnection("Data Source=C:\\DRABEZO\\Data\\DRABEZO.db");

                try
                {
                    liteconn.Open();
                }
                catch
                {
                    // Only ToLite opened sqlconn, so only that mode closes it here.
                    if (_mode == UpdateMode.ToLite)
                    {
                        sqlconn.Close();
                    }
                    return;
                }
            }

            mode = _mode;
            tables.Clear();

            progress_total.Value = 0;
            progress_detail.Value = 0;
        }

        /// <summary>
        /// Closes whatever is still open when the form closes; the null checks matter because
        /// PubYearForNet never creates liteconn.
        /// </summary>
        void SQLToSQLite_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(sqlconn != null && sqlconn.State == System.Data.ConnectionState.Open)
            {
                sqlconn.Close();
            }

            if(liteconn != null && liteconn.State == System.Data.ConnectionState.Open)
            {
                liteconn.Close();
            }

        }
        /// <summary>
        /// Runs on a worker thread for ToLite. It lists every SQLite table and view, copies each
        /// one from SQL Server with InsertData, then reads SQL Server's MARC table and writes each
        /// record's publication year into SQLite BOOK. Every control update goes through Invoke
        /// because the controls belong to the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Names come from sqlite_master, skipping internal sqlite_ objects, and from
            // sqlite_temp_master, sorted by the first column.
            SQLiteCommand cmd = new SQLiteCommand
            {
                Connection = liteconn,
                CommandText = "SELECT name FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite_%' UNION ALL SELECT name FROM sqlite_temp_master WHERE type IN ('table', 'view') ORDER BY 1;"
            };

            SQLiteDataReader sqliteReader = cmd.ExecuteReader();
            while (sqliteReader.Read())
            {
                tables.Add(sqliteReader[0].ToString());
            }
            sqliteReader.Close();

            this.Invoke(new Action(delegate ()
            {
                // One step per table plus one for the publication-year pass below; e.g. 5 tables
                // give a maximum of 6.
                progress_total.Maximum = tables.Count + 1;
            }));

            for (int i = 0; i < tables.Count; i++)
            {
                InsertData(tables[i]);
                // Errors from updating the bar are ignored so the copy continues.
                try
                {
                    this.Invoke(new Action(delegate ()
                    {
                        progress_total.Value++;
                    }));
                }
                catch { }
            }

            // Second phase: publication years are read from SQL Server's MARC rows but written to
            // SQLite.
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.Connection = sqlconn;

            SQLiteCommand sqlitecmd = new SQLiteCommand();
            SQLiteTransaction SQLitTran = liteconn.BeginTransaction();

            sqlcmd.CommandText = "SELECT count(*) FROM MARC";
            SqlDataReader sqlReader = sqlcmd.ExecuteReader();
            sqlReader.Read();
            
            // Invoke runs synchronously, so the reader is still open when the delegate reads the
            // count; closing it has to stay after this call.
            this.Invoke(new Action(delegate ()
            {
                progress_detail.Value = 0;
                progress_detail.Maximum = Convert.ToInt32(sqlReader[0].ToString());
            }));
            sqlReader.Close();

            sqlitecmd.Connection = liteconn;
            sqlitecmd.Transaction = SQLitTran;

            sqlcmd.CommandText = "SELECT * FROM MARC";
            sqlReader = sqlcmd.ExecuteReader();

            int cnt = 0;
            while (sqlReader.Read())
            {
                // Column 0 is used as the key matched against BOOK.SEQ and column 1 as the raw
                // MARC text.
                string seq = sqlReader[0].ToString();
                string marcData = sqlReader[1].ToString();

                // Returns an empty string when the record cannot be parsed or has no 260 $c, so
                // such books get an empty PUB_YEAR.
                string pubYear = GetPubYear(marcData);

                sqlitecmd.CommandText = string.Format("UPDATE BOOK SET PUB_YEAR=@pubYear WHERE SEQ={0:G}", seq);
                sqlitecmd.Parameters.Clear();
                sqlitecmd.Parameters.AddWithValue("@pubYear", pubYear);
                sqlitecmd.ExecuteNonQuery();

                try
                {
                    this.Invoke(new Action(delegate ()
                    {
                        progress_detail.Value++;
                    }));
                }
                catch { }

                cnt++;

                // Commits every 1000 updates and starts a new transaction; with 2500 rows, commits
                // follow rows 1000 and 2000, and the final Commit below writes the last 500.
                if (cnt % 1000 == 0)
                {
                    SQLitTran.Commit();
                    SQLitTran = liteconn.BeginTransaction();
                }
            }

            SQLitTran.Commit();
            sqlReader.Close();

            try
            {
                this.Invoke(new Action(delegate ()
                {
                    progress_total.Value++;
                }));
            }
            catch { }

            // The SQLite connection is closed here, before the worker completes.
            liteconn.Close();
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error and gives Abort; otherwise the
            // result is OK. Setting DialogResult closes the form when it is shown modally.
            DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Abort;
        }


        /// <summary>
        /// Replaces the contents of one SQLite table with the rows of the same-named SQL Server
        /// table. Each row becomes an INSERT whose values are all quoted text, and inserts are
        /// committed in batches of 1000. Tables that SQL Server does not have are left unchanged.
        /// </summary>
        void InsertData(string TableName)
        {
            SqlCommand sqlcmd = new SqlCommand();
            sqlcmd.Connection = sqlconn;

            SQLiteCommand sqlitecmd = new SQLiteCommand();

            string cmd = String.Format("SELECT * FROM SYSOBJECTS WHERE NAME='{0:G}'", TableName);
            sqlcmd.CommandText = cmd;
            // ExecuteScalar gives null when SYSOBJECTS has no object of that name; the caller
            // still advances progress_total for the skipped table.
            if (sqlcmd.ExecuteScalar() == null) return;
            SQLiteTransaction SQLiteTran = liteconn.BeginTransaction();

            sqlcmd.CommandText = string.Format("SELECT COUNT(*) FROM {0:G}", TableName);
            SqlDataReader sqlReader = sqlcmd.ExecuteReader();

            sqlReader.Read();
            
            this.Invoke(new Action(delegate ()
            {
                progress_detail.Value = 0;
                progress_detail.Maximum = Convert.ToInt32(sqlReader[0].ToString());
            }));
            sqlReader.Close();
        
            sqlcmd.CommandText = string.Format("SELECT * FROM {0:G}", TableName);
            sqlReader = sqlcmd.ExecuteReader();

            string fields = string.Empty;
            string values = string.Empty;

            // Column names come from the SQL Server result, so the SQLite table needs columns with
            // the same names; e.g. columns A, B and C give "A,B,C".
            for (int i = 0; i < sqlReader.FieldCount; i++)
            {
                fields += sqlReader.GetName(i);
                if (i < sqlReader.FieldCount - 1)
                    fields += ",";
            }

            int cnt = 0;

            sqlitecmd.Connection = liteconn;
            sqlitecmd.Transaction = SQLiteTran;
            // Every existing row is deleted before inserting, so the table ends up matching the
            // source instead of gaining duplicates.
            sqlitecmd.CommandText = string.Format("DELETE FROM {0:G}", TableName);

            SQLiteTran.Commit();
            SQLiteTran = liteconn.BeginTransaction();
            
            sqlitecmd.ExecuteNonQuery();
        
            while (sqlReader.Read())
            {
                // Reassigned on each row because the batch commit below swaps in a new
                // transaction.
                sqlitecmd.Transaction = SQLiteTran;
                // Every value is written as a quoted literal with embedded quotes doubled, e.g.
                // O'Neil becomes 'O''Neil'. For RENTAL_HISTORY the first column is replaced by the
                // row counter plus one, so rows are renumbered 1, 2, 3 in read order.
                for (int i = 0; i < sqlReader.FieldCount; i++)
                {
                    // RENT_HISTORY_CODE - AUTOINCREMENT

                    if (TableName == "RENTAL_HISTORY" && i == 0)
                        values += string.Format("'{0:G}'", (cnt + 1).ToString());
                    else
                        values += string.Format("'{0:G}'", sqlReader[i].ToString().Replace("'", "''"));
 
                    if (i < sqlReader.FieldCount - 1)
                        values += ",";
                }

                sqlitecmd.CommandText = string.Format("INSERT INTO {0:G} ({1:G}) VALUES ({2:G})", TableName, fields, values);
                sqlitecmd.ExecuteNonQuery();

                // Cleared so the next row's value list starts empty.
                values = "";

                try
                {
                    this.Invoke(new Action(delegate ()
                    {
                        progress_detail.Value++;
                    }));
                }
                catch { }

                cnt++;

                // Same 1000-row batching as the MARC pass; the Commit after the loop writes the
                // remainder.
                if (cnt % 1000 == 0)
                {
                    SQLiteTran.Commit();
                    SQLiteTran = liteconn.BeginTransaction();
                }
            }

            SQLiteTran.Commit();
            
            sqlReader.Close();
        }

        /// <summary>
        /// Work starts only once the form is visible, so the progress bars are on screen while it
        /// runs; a mode outside the three constants starts no worker.
        /// </summary>
        private void SQLToSQLite_Shown(object sender, EventArgs e)
        {
            if(mode == UpdateMode.ToLite)
                backgroundWorker1.RunWorkerAsync();
            else if(mode == UpdateMode.PubYearForLocal)
                PubYearLocal.RunWorkerAsync();
            else if(mode == UpdateMode.PubYearForNet)
                PubYearNet.RunWorkerAsync();
        }

        /// <summary>
        /// Parses a MARC record string and returns the trimmed text of subfield c of the last 260
        /// field, or an empty string. The leader gives the base address where the data starts. The
        /// text between position 24 and the base is read as 12-character directory entries. Each
        /// entry's length and start are byte offsets into the data re-encoded with the
        /// ks_c_5601-1987 code page.
        /// </summary>
        string GetPubYear(string strMarc)
        {
            Encoding euc = Encoding.GetEncoding("ks_c_5601-1987");

            int strLen, base_adno;
            string strContent;
            // Characters 12-16 hold the base address. The directory starts at position 24 with
            // length base minus 25, which leaves out the character just before the base; e.g. base
            // 49 gives characters 24-47, two entries. Removing the first base characters leaves
            // only the field data. Any bad number or short string ends parsing with an empty
            // result.
            try
            {
                // 총길이(5)
                strLen = Convert.ToInt32(strMarc.Substring(0, 5)) -1;

                // 내용(시작분류기호(5) 데이타길이(4) 시작위치(7)
                base_adno = Convert.ToInt32(strMarc.Substring(12, 5));

                // 내용
                strContent = strMarc.Substring(24, (base_adno - 25));

                // 데이터
                strMarc = strMarc.Remove(0, base_adno);
            }
            catch
            {
                return "";
            }

            // EUC-KR 로 정보 다시 저장함.
            byte[] tempBuf = euc.GetBytes(strMarc);

            // Leading whitespace would otherwise shift the 12-character entry boundaries.
            strContent = strContent.Trim(); // 앞뒤 공백문자 제거

            // 발행연도 추출(260 발행사항 또는 300 일반사항)
            // 일단 300은 제외하고 구현함

            string pubYear = "";

            // 내용분석
            while (strContent.Length != 0)
            {
                // 태그 얻는 부분
                try
                {
                    // An entry that is not all digits throws here and is skipped by the catch. An
                    // entry reads as tag (3), length (4), start (5): e.g. 260003500120 is tag 260,
                    // 35 bytes long, starting at byte 120.
                    Int64 t = Convert.ToInt64(strContent.Substring(0, 12));

                    // 발행사항일 경우에만 작동함.
                    if (strContent.Substring(0, 3) == "260")
                    {
                        // 현재 위치와 문자열 길이
                        int index;
                        int dataLen;
                        string tempStr = "";

                        // 초기 변수(현재위치, 데이타길이)
                        int cur_adno = Convert.ToInt32(strContent.Substring(7, 5));
                        int pr_length = Convert.ToInt32(strContent.Substring(3, 4));

                        // DB에서 가져온 내용 euc로 인코딩
                        tempStr = euc.GetString(tempBuf, cur_adno, pr_length);

                        // DB 문제 남아있는 구분자 삭제하기. DB에서 임의 처리를 했더니 발생함.
                        tempStr = tempStr.Replace(ConvertToHex("0x1e").ToString(), "");
                        // The terminators 0x1e and 0x1d are stripped so they do not end up in the
                        // year text.
                        tempStr = tempStr.Replace(ConvertToHex("0x1d").ToString(), "");

                        // 260은 $c 발행자부분 추출
                        // 260$c - 발행자, 발행일자부분

                        MarcDataLen(tempStr, "c", out index, out dataLen);

                        // A later 260 entry overwrites an earlier one. Without a $c, MarcDataLen
                        // returns index 1 and length 0, which gives an empty string, or an
                        // exception that skips the entry when the field text is empty.
                        pubYear = tempStr.Substring(index, dataLen).Trim();
                    }

                    // Advancing 12 characters moves to the next entry; a final fragment shorter
                    // than 12 is dropped, so the loop ends.
                    if (strContent.Length >= 12)
                        strContent = strContent.Remove(0, 12);
                    else
                        strContent = strContent.Remove(0, strContent.Length);
                }
                catch
                {
                    // The failure path advances the same way, so one bad entry does not stop the
                    // scan of the rest.
                    if (strContent.Length >= 12)
                        strContent = strContent.Remove(0, 12);
                    else
                        strContent = strContent.Remove(0, strContent.Length);

                    continue;
                }
            }//end while

            return pubYear;
        }

        /// <summary>
        /// Parses a hex string such as "0x1f" (base 16 accepts the 0x prefix) and returns the
        /// character with that code.
        /// </summary>
        char ConvertToHex(string code)
        {
            return Convert.ToChar(Convert.ToUInt32(code, 16));
        }

        /// <summary>
        /// Finds subfield findStr inside a field. index is where its text begins, just past the
        /// 0x1f delimiter and the one-character code. dataLen runs up to the next 0x1f, else the
        /// next 0x1e, else the end. When nothing is found, index is 1 and dataLen 0. E.g. in
        /// &lt;1f&gt;aSeoul :&lt;1f&gt;bPub,&lt;1f&gt;c2005. a search for "c" finds the delimiter
        /// at 15, giving index 17 and dataLen 22 - 17 = 5, which yields "2005.".
        /// </summary>
        void MarcDataLen(string str, string findStr, out int index, out int dataLen)
        {
            index = 0;
            dataLen = 0;

            index = (str.IndexOf(ConvertToHex("0x1f").ToString() + findStr)) + 2;
            int idx, idx2;

            if (index > 1)
            {
                idx = str.IndexOf(ConvertToHex("0x1f"), index);
                if (idx > 0)
                {
                    dataLen = idx - index;
                }
                else
                {
                    idx2 = str.IndexOf(ConvertToHex("0x1e"), index);
                    if (idx2 > 0)
                    {
                        dataLen = idx2 - index;
                    }
                    else
                    {
                        dataLen = (str.Length - index);
                    }
                }
            }
        }
        
        /// <summary>
        /// Decodes one field's bytes from a MARC data buffer using a 12-character directory entry,
        /// then removes 0x1e and 0x1d and appends one 0x1e, so the result ends with exactly one
        /// 0x1e.
        /// </summary>
        string RecordData(byte[] buf, string strDir)
        {
            Encoding euc = Encoding.GetEncoding("ks_c_5601-1987");
            int cur_adno = Convert.ToInt32(strDir.Substring(7, 5));
            int pr_length = Convert.ToInt32(strDir.Substring(3, 4));

            // When start plus length would pass the end of buf, the length is recomputed from a
            // search for 0x1e starting at the field start, or else set to reach the buffer end.
            if ((pr_length + cur_adno) > buf.Length)
            {
                int ip = Array.IndexOf(buf, ConvertToHex("0x1e"), cur_adno);
                if (ip > 0)
                {
                    pr_length = ip + 1;
                }
                else
                {
                    pr_length = buf.Length - cur_adno;
                }
            }

            string s = euc.GetString(buf, cur_adno, pr_length).Replace(ConvertToHex("0x1e").ToString(), "").Replace(ConvertToHex("0x1d").ToString(), "");
            s += ConvertToHex("0x1e");

            return s;
        }

        /// <summary>
        /// Works like the two-argument overload, but the returned text is taken from orgStr after
        /// the decoded field is compared with it; 0x1e and 0x1d are then removed and one 0x1e is
        /// appended.
        /// </summary>
        string RecordData(byte[] buf, string strDir,string orgStr)
        {
            Encoding euc = Encoding.GetEncoding("ks_c_5601-1987");
            string resultTemp;
            int cur_adno = Convert.ToInt32(strDir.Substring(7, 5));
            int pr_length = Convert.ToInt32(strDir.Substring(3, 4));

            if ((pr_length + cur_adno) > buf.Length)
            {
                int ip = Array.IndexOf(buf, ConvertToHex("0x1e"), cur_adno);
                if (ip > 0)
                {
                    pr_length = ip + 1;
                }
                else
                {
                    pr_length = buf.Length - cur_adno;
                }
            }

            string s = euc.GetString(buf, cur_adno, pr_length);

            if (s == orgStr)
                resultTemp = s;
            else
                resultTemp = orgStr;

            resultTemp = resultTemp.Replace(ConvertToHex("0x1e").ToString(), "");

            resultTemp = resultTemp.Replace(ConvertToHex("0x1d").ToString(), "");
            resultTemp += ConvertToHex("0x1e");

            return resultTemp;
        }

        /// <summary>
        /// Adds a PUB_YEAR column to BOOK through SQLDB's connection, computes a year for every
        /// MARC row with AnalysisMarc, then updates BOOK row by row. progress_total has two steps,
        /// reading and writing.
        /// </summary>
        private void PubYearLocal_DoWork(object sender, DoWorkEventArgs e)
        {
            if (SQLDB.conn != null && SQLDB.conn.State != System.Data.ConnectionState.Open)
                SQLDB.conn.Open();

            string SealedContents;
            System.Data.Common.DbCommand sqlcmd = SQLDB.GetCmd();

            // SQLite rejects adding a column that already exists; the exception ends DoWork, and
            // RunWorkerCompleted then reports Abort.
            SealedContents = "ALTER TABLE BOOK ADD COLUMN PUB_YEAR TEXT"; // SQLite 전용 ADD
            sqlcmd.CommandText = SealedContents;
            sqlcmd.ExecuteNonQuery();

            SealedContents = "SELECT COUNT(*) FROM MARC";
            sqlcmd.CommandText = SealedContents;
            System.Data.Common.DbDataReader sqlReader = sqlcmd.ExecuteReader();
            sqlReader.Read();

            int cnt = Convert.ToInt32(sqlReader[0].ToString());
            sqlReader.Close();
           
            // With no MARC rows the worker returns at once, and the result becomes OK.
            if (cnt <= 0) return;

            this.Invoke(new Action(delegate ()
            {
                progress_total.Value = 0;
                progress_total.Maximum = 2;
                progress_detail.Value = 0;
                progress_detail.Maximum = cnt;
            }));

            SealedContents = "SELECT * FROM MARC";
            sqlcmd.CommandText = SealedContents;
            sqlReader = sqlcmd.ExecuteReader();

            // All rows are read into these two parallel lists first, so the reader is closed
            // before the same command object is reused for the updates.
            List<string> l_pubYear = new List<string>();
            List<string> l_seq = new List<string>();

            AnalysisMarc anaMarc = new AnalysisMarc();
            while (sqlReader.Read())
            {
                l_seq.Add(sqlReader["SEQ"].ToString());
                l_pubYear.Add(anaMarc.GetPubYear(sqlReader["MARC_DATA"].ToString()));

                this.Invoke(new Action(delegate ()
                {
                    progress_detail.Value++;
                }));
            }
            sqlReader.Close();

            this.Invoke(new Action(delegate ()
            {
                progress_total.Value++;
                progress_detail.Value = 0;
            }));

            System.Data.Common.DbTransaction SQLitTran;
            SQLitTran = SQLDB.conn.BeginTransaction();
            sqlcmd.Transaction = SQLitTran;
            SQLitTran.Commit();

            SQLitTran = SQLDB.conn.BeginTransaction();

            // The commit test is true at i = 0 and at every multiple of 1000 after it, so the
            // first commit holds one row; e.g. 2500 rows commit after rows 0, 1000 and 2000, then
            // once more after the loop.
            for (int i = 0; i < l_pubYear.Count; i++)
            {
                SealedContents = string.Format("UPDATE BOOK SET PUB_YEAR=@pubYear WHERE SEQ={0:G}", l_seq[i]);
                sqlcmd.CommandText = SealedContents;
                sqlcmd.Parameters.Clear();
                System.Data.Common.DbParameter pubYearParam = sqlcmd.CreateParameter();
                pubYearParam.ParameterName = "@pubYear";
                pubYearParam.Value = l_pubYear[i];
                sqlcmd.Parameters.Add(pubYearParam);
                sqlcmd.ExecuteNonQuery();

                try
                {
                    this.Invoke(new Action(delegate ()
                    {
                        progress_detail.Value++;
                    }));
                }
                catch { }

                if (i % 1000 == 0)
                {
                    SQLitTran.Commit();
                    SQLitTran = SQLDB.conn.BeginTransaction();
                }
            }

            SQLitTran.Commit();

            this.Invoke(new Action(delegate ()
            {
                progress_total.Value++;
            }));
        }

        private void PubYearLocal_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void PubYearLocal_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Abort;
        }

        /// <summary>
        /// Runs on SQL Server through SQLDB's connection. Years come from this form's GetPubYear
        /// and are loaded into a session temporary table with multi-row INSERTs, then copied into
        /// BOOK with one joined UPDATE.
        /// </summary>
        private void PubYearNet_DoWork(object sender, DoWorkEventArgs e)
        {
            if (SQLDB.conn != null && SQLDB.conn.State != System.Data.ConnectionState.Open)
                SQLDB.conn.Open();

            string SealedContents;
            System.Data.Common.DbCommand sqlcmd = SQLDB.GetCmd();

            SealedContents = "SELECT COUNT(*) FROM MARC";
            sqlcmd.CommandText = SealedContents;
            System.Data.Common.DbDataReader sqlReader = sqlcmd.ExecuteReader();
            sqlReader.Read();

            int cnt = Convert.ToInt32(sqlReader[0].ToString());
            sqlReader.Close();
            if (cnt <= 0) return;

            this.Invoke(new Action(delegate ()
            {
                progress_total.Value = 0;
                progress_total.Maximum = 2;
                progress_detail.Value = 0;
                progress_detail.Maximum = cnt;
            }));

            SealedContents = "SELECT * FROM MARC";
            sqlcmd.CommandText = SealedContents;
            sqlReader = sqlcmd.ExecuteReader();

            List<string> l_pubYear = new List<string>();
            List<string> l_seq = new List<string>();

            // A # table belongs to the connection session, so the CREATE, the INSERTs and the
            // UPDATE all have to run on the same open SQLDB connection.
            SealedContents = "CREATE TABLE #TMP_TBL(SEQ INT,PUB_YEAR NVARCHAR(50))";

            List<string> l_temp = new List<string>();
            l_temp.Add("INSERT INTO #TMP_TBL (SEQ, PUB_YEAR) VALUES ");

            int pnt = 0;

            cnt = 0;
            while (sqlReader.Read())
            {
                l_seq.Add(sqlReader["SEQ"].ToString());
                l_pubYear.Add(GetPubYear(sqlReader["MARC_DATA"].ToString()));

                // Each row appends (seq,'year'), with quotes in the year doubled; seq goes in
                // unquoted as a number.
                l_temp[pnt] += string.Format("({0:G},'{1:G}'),", l_seq[cnt], l_pubYear[cnt].Replace("'", "''"));

                try
                {
                    this.Invoke(new Action(delegate ()
                    {
                        progress_detail.Value++;
                    }));
                }
                catch { }


                // SQL Server allows at most 1000 rows in one VALUES list, so every 1000th row
                // closes the current statement by dropping its trailing comma and starts a new
                // one. With 2500 rows there are three statements of 1000, 1000 and 500 rows.
                if (((cnt + 1) % 1000) == 0)
                {
                    l_temp[pnt] = l_temp[pnt].Remove(l_temp[pnt].Length - 1, 1);
                    l_temp.Add("INSERT INTO #TMP_TBL (SEQ, PUB_YEAR) VALUES ");
                    pnt++;
                }

                cnt++;
            }
            sqlReader.Close();

            // 마지막 Record의 맨끝 (,)가 있을 경우 삭제한다.
            if (l_temp[l_temp.Count - 1].Substring(l_temp[l_temp.Count - 1].Length - 1) == ",")
            {
                // When the row count is an exact multiple of 1000, the last entry holds only the
                // INSERT header, which has no trailing comma and is left as is.
                l_temp[l_temp.Count - 1] = l_temp[l_temp.Count - 1].Remove(l_temp[l_temp.Count - 1].Length - 1);
            }

            sqlcmd.CommandText = SealedContents;
            sqlcmd.ExecuteNonQuery();

            for (int i = 0; i < l_temp.Count; i++)
            {
                sqlcmd.CommandText = l_temp[i];
                // A failing INSERT is ignored, so its rows are missing from the temporary table
                // and those books keep their current PUB_YEAR.
                try
                {
                    sqlcmd.ExecuteNonQuery();
                }
                catch
                {
                }
            }

            this.Invoke(new Action(delegate ()
            {
                progress_total.Value++;
                progress_detail.Value = 0;
            }));

            // Copies the years into BOOK for every SEQ present in #TMP_TBL.
            SealedContents = "UPDATE BOOK SET PUB_YEAR = B.PUB_YEAR FROM BOOK AS A JOIN #TMP_TBL AS B ON A.SEQ=B.SEQ";
            sqlcmd.CommandText = SealedContents;
            // A SqlException is caught and shown in a message box, so DoWork ends normally and the
            // result is OK.
            try
            {
                sqlcmd.ExecuteNonQuery();
            }
            catch (SqlException se)
            {
                MessageBox.Show(se.Message);
            }

            try
            {
                this.Invoke(new Action(delegate ()
                {
                    progress_total.Value++;
                }));
            }
            catch { }

        }

        private void PubYearNet_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void PubYearNet_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Abort;
        }

    }
}
