/*
 * Runs the startup checks behind a borderless splash form that blinks a status label. The
 * constructor may rewrite the connection string in the exe config with the external IP reported by
 * a web service. CheckDB then starts a worker thread running ThreadRunFn, which does these steps
 * in order: it prepares the local database file when TYPE is not 2, brings the schema up to date,
 * marks overdue loans, expires stale reservations, resets users whose DISABLE_DATE has passed and
 * checks for a newer release. The worker reaches controls only through the Invoke-based helpers.
 * Unless the connection fails, it ends the modal dialog by setting DialogResult: Cancel when an
 * update was accepted, OK otherwise.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Data.OleDb;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data.Common;
using System.Data;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using GenCode128;
using System.Drawing;
using System.Diagnostics;
using System.Text.RegularExpressions;


namespace DorraNia
{
    public partial class StartPage : Form
    {
        /// <summary>
        /// Worker thread created by CheckDB; StartPage_FormClosing polls its state and resets it to
        /// null.
        /// </summary>
        private Thread th = null;
        public bool InstallDB;
        /// <summary>
        /// bUpdate becomes true in CheckVersion when the user confirms UpdateDlg; ThreadRunFn then
        /// ends the dialog with Cancel instead of OK.
        /// </summary>
        public bool bChkDB, bUpdate;

        /// <summary>
        /// Set by InitDatabase when a fresh database file was copied in and a previous LocalDB
        /// database could be opened; ThreadRunFn then runs UpdateSQLToSQLite.
        /// </summary>
        bool bUpdateDatabase;
        /// <summary>
        /// Set when SQLDB.ConnectionDatabase fails; ThreadRunFn then stops before any data work and
        /// never sets DialogResult.
        /// </summary>
        private bool bDbFailed;

        public StartPage()
        {
            InitializeComponent();
            // 외부용 서버에 접속시 설정. EXT_IP가 1 일 경우 외부 IP로 Connection String 을 변경
            Configuration rootConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // Convert.ToInt32 throws if TYPE is missing or not numeric; only TYPE 2 goes on to the
            // external-IP handling.
            if (Convert.ToInt32(rootConfig.AppSettings.Settings["TYPE"].Value) == 2)
            {
                // The key is checked through the cached ConfigurationManager.AppSettings but added
                // to the freshly opened file copy. On a first run, the Settings["EXT_IP"] read
                // below therefore finds "0" and skips the rewrite.
                if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["EXT_IP"]))
                {
                    // Saving writes the default into the exe's config file, so later launches find
                    // the key already present.
                    rootConfig.AppSettings.Settings.Add("EXT_IP", "0");
                    rootConfig.Save();
                }
                if (Convert.ToInt32(rootConfig.AppSettings.Settings["EXT_IP"].Value) != 0)
                {
                    try
                    {
                        // GetExternalIp throws FormatException when no address was found; the
                        // empty catch absorbs it and leaves DBCONN as it was.
                        string strMyExternalIp = GetExternalIp().ToString();
                        string strConnection = rootConfig.AppSettings.Settings["DBCONN"].Value.ToString();
                        // Everything before the first backslash is replaced. Example: with DBCONN
                        // "server=HOST\INST;database=X" and reported IP A.B.C.D, strRight is
                        // "\INST;database=X" and the saved value becomes
                        // "server=A.B.C.D\INST;database=X". Without a backslash, idx is -1 and
                        // Substring throws ArgumentOutOfRangeException, which this catch does not
                        // take.
                        int idx = strConnection.IndexOf("\\");
                        int length = strConnection.Length - idx;
                        string strRight = strConnection.Substring(idx, (length));

                        strConnection = "server=" + strMyExternalIp + strRight;
                        // Saved to the config file, so the rewritten connection string persists
                        // for later launches and for every later OpenExeConfiguration read.
                        rootConfig.AppSettings.Settings["DBCONN"].Value = strConnection;
                        rootConfig.Save();
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
            bUpdateDatabase = false;
        }


        /// <summary>
        /// 外部 아이피 가져오기
        /// </summary>
        /// <returns></returns>
        // 외부 Ip 가져오기
        public static System.Net.IPAddress GetExternalIp()
        {
            // Stays empty if the download fails or nothing matches; IPAddress.Parse of that empty
            // string then throws FormatException to the caller.
            string whatIsMyIp = string.Empty;
            // Any network or regex failure is swallowed here, so the only failure the caller sees
            // comes from IPAddress.Parse below.
            try
            {
                string url = string.Empty;
                url = string.Format("https://api.tion.kr", "");
                System.Net.WebClient wc = new System.Net.WebClient();
                wc.Encoding = System.Text.Encoding.UTF8;
                var result = wc.DownloadString(url);
                // Captures the text between <myip> and </myip> tags as group "ip"; if several tags
                // match, the loop keeps the last one found.
                string regex = "(<myip>)(?<ip>[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}?)(</myip>)";

                System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(result, regex);
                foreach (System.Text.RegularExpressions.Match m in matches)
                {
                    if (m.Groups["ip"].Length > 0)
                    {
                        whatIsMyIp = m.Groups["ip"].Value;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return IPAddress.Parse(whatIsMyIp);
        }

        private delegate void SetLabelTextCallback(string text);
        private void SetLabelText(string text)
        {
            // When called from the worker, a synchronous Invoke runs the setter on the label's UI
            // thread and blocks the worker until the text is set. This is why
            // StartPage_FormClosing keeps pumping messages while it waits.
            if (this.label1.InvokeRequired)
            {
                SetLabelTextCallback d = new SetLabelTextCallback(SetLabelText);
                label1.Invoke(d, new object[] { text });
            }
            else
            {
                this.label1.Text = text;
            }
        }

        private delegate void ThisDlgShowCallback(bool visible);
 
        /// <summary>
        /// Sets TopMost only, not Visible; CheckVersion passes false so UpdateDlg is not held
        /// behind the splash form.
        /// </summary>
        private void ThisDlgShow(bool visible)
        {
            if( this.InvokeRequired)
            {
                ThisDlgShowCallback d = new ThisDlgShowCallback(ThisDlgShow);
                this.Invoke(d, new object[] { visible});
            }
            else
            {
                this.TopMost = visible;
            }
        }

        private delegate void CloseThisFormCallback();
        private void CloseThisForm()
        {
            // Same Invoke pattern as SetLabelText; Close must run on the form's own thread.
            if(this.InvokeRequired)
            {
                CloseThisFormCallback d = new CloseThisFormCallback(CloseThisForm);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.Close();
            }
        }


        private delegate void SetVisibleCallback(bool bVisible);
        private void SetVisible(bool bVisible)
        {
            // Re-enters itself on the UI thread through Invoke when called from another thread,
            // then sets Visible there.
            if (this.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(SetVisible);
                this.Invoke(d, new object[] { bVisible});
            }
            else
            {
                this.Visible = bVisible;
            }
        }

        private delegate void SetDialogResultCallback(DialogResult result);
        private void SetDialogResult(DialogResult result)
        {
            // Assigning DialogResult on a form shown with ShowDialog ends that modal loop, so this
            // is how ThreadRunFn finishes the splash screen.
            if (this.InvokeRequired)
            {
                SetDialogResultCallback d = new SetDialogResultCallback(SetDialogResult);
                this.BeginInvoke(d, new object[] { result}); // Mono closes the dialog inside set_DialogResult, where StartPage_FormClosing waits for this thread
            }
            else
            {
                this.DialogResult = result;
            }
        }


        /// <summary>
        /// Runs on the UI thread on each 1000 ms tick and flips the label's visibility, making the
        /// status text blink while the worker runs.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (label1.Visible)
                label1.Visible = false;
            else
                label1.Visible = true;
            
        }

        /// <summary>
        /// Starts the blink timer and the worker; only ThreadStartException is caught, and it is
        /// shown in a message box.
        /// </summary>
        public void CheckDB()
        {
            try
            {
                timer1.Start();
                th = null;
                th = new Thread(new ThreadStart(ThreadRunFn));
                // A new Thread is a foreground thread by default, so the process stays alive until
                // ThreadRunFn returns.
                th.Start();

            }
            catch (ThreadStartException f)
            {
                MessageBox.Show(f.Message);
            }
        }

        /// <summary>
        /// Runs on the worker thread. CheckDatabase comes first because its connection check
        /// decides whether the later passes run at all; each later pass reaches the database
        /// through SQLDB.GetCmd. The dialog result is set last, after the version check has had its
        /// chance to ask about an update.
        /// </summary>
        public void ThreadRunFn()
        {
            Configuration rootConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // TYPE values other than 2 use the local database file, so only they run InitDatabase
            // and the optional migration.
            if (Convert.ToInt32(rootConfig.AppSettings.Settings["TYPE"].Value) != 2)
            {
                InitDatabase();
               
                if (bUpdateDatabase)
                {
                    UpdateSQLToSQLite();
                }
            }
            CheckDatabase();
            // After a connection failure, the worker returns without setting DialogResult; the
            // Application.Exit call in CheckDatabase is what ends the dialog.
            if (bDbFailed)
                return;

            CheckDelayBooks();
            // The half-second pauses between passes leave each status text on screen long enough
            // to read.
            Thread.Sleep(500);
            ReservationBooks();
            Thread.Sleep(500);
            CheckUsers();
            Thread.Sleep(500);

            timer1.Stop();
            CheckVersion();

            if (bUpdate)
            {
                timer1.Stop();
                SetDialogResult(DialogResult.Cancel);
            }
            else
                SetDialogResult(DialogResult.OK);
        }

        /// <summary>
        /// Creates the data folder if needed. The bundled database from the startup folder is
        /// copied in only when the target file is absent, and only then is CheckPrevVersion
        /// consulted. So the migration flag can only be raised on a run where the file was missing.
        /// </summary>
        void InitDatabase()
        {
            DirectoryInfo di = new DirectoryInfo("C:\\DRABEZO\\Data");
            if (!di.Exists)
            {
                di.Create();
            }

            FileInfo fi = new FileInfo("C:\\DRABEZO\\Data\\DRABEZO.db");

            if (!fi.Exists)
            {
                FileInfo firstDB = new FileInfo(Application.StartupPath + "/DRABEZO.db");
                firstDB.CopyTo(fi.FullName);

                bUpdateDatabase = CheckPrevVersion();
            }
        }

        bool CheckPrevVersion()
        {
            // Returns true only when the LocalDB 11.0 installed-versions registry key exists with
            // at least one value and a connection to its database opens; any connection failure
            // yields false.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\MICROSOFT\\Microsoft SQL Server Local DB\\Installed Versions\\11.0");
            if (rk == null)
                return false;

            if (rk.ValueCount <= 0)
                return false;

            try
            {
                SqlConnection conn = new SqlConnection("Data Source=(localdb)\\v11.0;Integrated Security=SSPI;persist security info=False;Trusted_Connection=Yes;Database=DRABEZO");
                conn.Open();
                conn.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }


        void UpdateSQLToSQLite()
        {
            // Shows SQLToSQLite modally with argument 0 from the worker thread; ThreadRunFn
            // continues only after it closes.
            SQLToSQLite dlg = new SQLToSQLite(0);
            dlg.ShowDialog();
        }

        private void CheckVersion()
        {
            SetLabelText("버전을 체크중입니다....");

            // Without network access nothing happens here and bUpdate stays false.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                Configuration rOpen = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                string dbVer = rOpen.AppSettings.Settings["VERSION"].Value;
                int nType = Convert.ToInt32(rOpen.AppSettings.Settings["TYPE"].Value);
                // CreateSubKey opens the key chain under HKEY_CURRENT_USER, creating any missing
                // key. The VER value there is taken as the installed version and copied into the
                // config VERSION when the two differ.
                string exeVer = Registry.CurrentUser.CreateSubKey("SOFTWARE").CreateSubKey("BRITEBEX").CreateSubKey("DRABEZO").GetValue("VER").ToString();
                if (dbVer != exeVer)
                {
                    rOpen.AppSettings.Settings["VERSION"].Value = exeVer;
                    rOpen.Save();
                }

                // Any failure in the downloads or the dialog is swallowed, which leaves bUpdate
                // false and lets startup continue normally.
                try
                {
                    WebClient req = new WebClient();
                    string latestVer;
                    latestVer = req.DownloadString("http://www.software-vendor.example/Version.txt");

                    string latestUrl = string.Empty;
                    // Versions are compared as strings with CompareTo, not as numbers. An update
                    // is offered only when the installed version sorts before the latest and
                    // SKIPUPDATE is empty or sorts before it. A user who skipped a given version
                    // is therefore not asked again until a later one appears.
                    if (exeVer.CompareTo(latestVer) < 0)
                    {
                        if (Properties.Settings.Default.SKIPUPDATE == "" ||
                            Properties.Settings.Default.SKIPUPDATE.CompareTo(latestVer) < 0)
                        {
                            // TYPE picks where the upgrade link is read from; 3 and 4 share the
                            // source used for 0, and any other TYPE leaves latestUrl empty.
                            if (nType == 0)
                                latestUrl = req.DownloadString("http://update.software-vendor.example/Free/Upgrade.txt");
                            else if (nType == 1)
                                latestUrl = req.DownloadString("http://update.software-vendor.example/Light/Upgrade.txt");
                            else if (nType == 2)
                                latestUrl = req.DownloadString("http://update.software-vendor.example/Net/Upgrade.txt");
                            else if (nType == 3 || nType == 4)
                                latestUrl = req.DownloadString("http://update.software-vendor.example/Free/Upgrade.txt");
                            
                            // Drops TopMost so UpdateDlg can appear over the splash form.
                            ThisDlgShow(false);
                            UpdateDlg dlg = new UpdateDlg(exeVer, latestVer, latestUrl);
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                bUpdate = true;
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        void CheckDatabase()
        {
            

            // On connection failure it shows a message, requests Application.Exit and sets
            // bDbFailed so ThreadRunFn stops. TYPE 2 adds missing columns and tables with T-SQL;
            // TYPE 0 checks the local database's columns and trims spaced codes; other TYPE values
            // get no schema work.
            SetLabelText("데이터베이스를 확인 중입니다....");
            if( !SQLDB.ConnectionDatabase())
            {
                MessageBox.Show("데이터 베이스 연결이 정상적이지 않습니다.");
                Application.Exit();
                // Application.Exit does not stop this thread, so the flag is what makes
                // ThreadRunFn skip the remaining passes.
                bDbFailed = true;
                return;
            }

            Configuration rOpen = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int nType = Convert.ToInt32(rOpen.AppSettings.Settings["TYPE"].Value);

       
            if (nType == 2)
            {
                // Any failure in these steps jumps to the message box, so every later step in the
                // list is skipped for this run.
                try
                {
                    if ((SQLDB.conn != null) && (SQLDB.conn.State != ConnectionState.Open))
                        SQLDB.conn.Open();
                    string strSQL;
                    DbCommand cmd = SQLDB.GetCmd();

                    // Each IF EXISTS batch returns a one-row text when the column exists, so
                    // ExecuteScalar is non-null. Otherwise the ALTER runs and produces no result
                    // set, so ExecuteScalar returns null. That null is the signal to fill the new
                    // column with its default for existing rows. Example: on a database lacking
                    // RE_LENT, the batch adds it and the UPDATE sets it to 1 on every row.
                    strSQL = "IF EXISTS(SELECT * FROM SYSCOLUMNS WHERE ID = OBJECT_ID('LENT_OPTION') AND NAME = 'RE_LENT')";
                    strSQL = strSQL + " SELECT 'RE_LENT COLUMN EXISTS'";
                    strSQL = strSQL + " ELSE";
                    strSQL = strSQL + " ALTER TABLE LENT_OPTION ADD RE_LENT INT NULL";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "UPDATE LENT_OPTION SET RE_LENT='1'";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    strSQL = "IF EXISTS(SELECT * FROM SYSCOLUMNS WHERE ID = OBJECT_ID('LENT_OPTION') AND NAME = 'RELENT_ENABLE')";
                    strSQL = strSQL + " SELECT 'RELENT_ENABLE COLUMN EXISTS'";
                    strSQL = strSQL + " ELSE";
                    strSQL = strSQL + " ALTER TABLE LENT_OPTION ADD RELENT_ENABLE INT NULL";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "UPDATE LENT_OPTION SET RELENT_ENABLE='0'";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    strSQL = "IF EXISTS(SELECT * FROM SYSCOLUMNS WHERE ID = OBJECT_ID('LENT_OPTION') AND NAME = 'RELENT_DAY')";
                    strSQL = strSQL + " SELECT 'RELENT_DAY COLUMN EXISTS'";
                    strSQL = strSQL + " ELSE";
                    strSQL = strSQL + " ALTER TABLE LENT_OPTION ADD RELENT_DAY INT NULL";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "UPDATE LENT_OPTION SET RELENT_DAY='1'";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    strSQL = "IF EXISTS(SELECT * FROM SYSCOLUMNS WHERE ID = OBJECT_ID('LENT_OPTION') AND NAME = 'DELAY_LENT')";
                    strSQL = strSQL + " SELECT 'DELAY_LENT COLUMN EXISTS'";
                    strSQL = strSQL + " ELSE";
                    strSQL = strSQL + " ALTER TABLE LENT_OPTION ADD DELAY_LENT int NULL";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "UPDATE LENT_OPTION SET DELAY_LENT=0";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    strSQL = "IF EXISTS(SELECT * FROM SYSCOLUMNS WHERE ID = OBJECT_ID('BOOK_LENT') AND NAME = 'ATTACH')";
                    strSQL = strSQL + " SELECT 'ATTACH COLUMN EXISTS'";
                    strSQL = strSQL + " ELSE";
                    strSQL = strSQL + " ALTER TABLE BOOK_LENT ADD ATTACH NVARCHAR(2) NULL";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "UPDATE BOOK_LENT SET ATTACH='N'";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    strSQL = "IF EXISTS(SELECT * FROM SYSCOLUMNS WHERE ID = OBJECT_ID('BOOK_LENT') AND NAME = 'ATTACH_USER')";
                    strSQL = strSQL + " SELECT 'ATTACH_USER COLUMN EXISTS'";
                    strSQL = strSQL + " ELSE";
                    strSQL = strSQL + " ALTER TABLE BOOK_LENT ADD ATTACH_USER NVARCHAR(50) NULL";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "UPDATE BOOK_LENT SET ATTACH_USER=''";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    // Checks LENT_OPTION.ATTACH, a column separate from BOOK_LENT.ATTACH above;
                    // the returned text is only a non-null marker, so its wording has no effect.
                    strSQL = "IF EXISTS(SELECT * FROM SYSCOLUMNS WHERE ID = OBJECT_ID('LENT_OPTION') AND NAME = 'ATTACH')";
                    strSQL = strSQL + " SELECT 'ATTACH_USER COLUMN EXISTS'";
                    strSQL = strSQL + " ELSE";
                    strSQL = strSQL + " ALTER TABLE LENT_OPTION ADD ATTACH INT NULL";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "UPDATE LENT_OPTION SET ATTACH='1'";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    // ExecuteScalar yields the first column of a matching SYSOBJECTS row, or null
                    // when no object of that name exists, in which case the table is created.
                    strSQL = "SELECT * FROM SYSOBJECTS WHERE NAME='ATTACH_HISTORY'";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        
                        strSQL = "CREATE TABLE [dbo].[ATTACH_HISTORY] (";
                        strSQL = strSQL + "[SEQ] [INT] NOT NULL, [BOOK_CODE] [NVARCHAR](255) NOT NULL,";
                        strSQL = strSQL + "[STATE] [INT] NOT NULL, [USER_CODE] [NVARCHAR] (255) NOT NULL,";
                        strSQL = strSQL + "[REG_DATE][NVARCHAR](50) NOT NULL) ON [PRIMARY]";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    strSQL = "SELECT * FROM SYSOBJECTS WHERE NAME='BANKBOOK_HISTORY'";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "CREATE TABLE [dbo].[BANKBOOK_HISTORY] (";
                        strSQL = strSQL + "[SEQ] [int] NOT NULL,";
                        strSQL = strSQL + "[USER_CODE] [nvarchar](50) NOT NULL,";
                        strSQL = strSQL + "[USER_NAME] [nvarchar](max) NOT NULL,";
                        strSQL = strSQL + "[REG_DATE] [nvarchar](50) NOT NULL,";
                        strSQL = strSQL + "[LENT_STATE] [nvarchar](50) NULL,";
                        strSQL = strSQL + "[CATEGORY] [nvarchar](50) NULL,";
                        strSQL = strSQL + "[BOOKCODE] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[BOOKNAME] [nvarchar](max) NOT NULL,";
                        strSQL = strSQL + "[AUTHOR] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[RETURN_DATE] [nvarchar](50) NULL,";
                        strSQL = strSQL + "[PRINT_OK] [nvarchar](1) NOT NULL,";
                        strSQL = strSQL + "[BANKBOOK_COUNT] [int] NULL";
                        strSQL = strSQL + ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    strSQL = "SELECT * FROM SYSOBJECTS WHERE NAME='BANKBOOK_USER'";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "CREATE TABLE [dbo].[BANKBOOK_USER] (";
                        strSQL = strSQL + "[USERCODE] [nvarchar](max) NOT NULL,";
                        strSQL = strSQL + "[BANKBOOK_COUNT] [int] NOT NULL,";
                        strSQL = strSQL + "[PAGENO] [int] NOT NULL,";
                        strSQL = strSQL + "[ROWNO] [int] NOT NULL,";
                        strSQL = strSQL + "[LENT_SEQ] [int] NOT NULL,";
                        strSQL = strSQL + "[MILIEAGE] [int] NOT NULL,";
                        strSQL = strSQL + "[BANKBOOK_REGDATE] [nvarchar](20) NOT NULL";
                        strSQL = strSQL + ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    strSQL = "SELECT * FROM SYSOBJECTS WHERE NAME='BANKBOOK_OPTION'";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "CREATE TABLE [dbo].[BANKBOOK_OPTION](";
                        strSQL = strSQL + "[USE_YN] [nvarchar](1) NULL,";
                        strSQL = strSQL + "[PORT] [nvarchar](20) NULL,";
                        strSQL = strSQL + "[LIBRARY] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[L_ADDRESS] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[PHONE] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[HOMEPAGE] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[TIME1] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[TIME2] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[TIME3] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[FIRSTPRINT] [int] NULL,";
                        strSQL = strSQL + "[FIRSTMSG] [nvarchar](max) NULL,";
                        strSQL = strSQL + "[VISIBLE] [nvarchar](1) NULL";
                        strSQL = strSQL + ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();

                        // A newly created BANKBOOK_OPTION gets one default row; an existing table
                        // is left untouched.
                        strSQL = "insert into bankbook_option (use_yn,port,visible) values (0,'','Y')";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }

                    strSQL = "IF EXISTS(SELECT * FROM SYSCOLUMNS WHERE ID = OBJECT_ID('LENT_OPTION') AND NAME = 'LENTSTAT_SORT')";
                    strSQL = strSQL + " SELECT 'LENTSTAT_SORT COLUMN EXISTS'";
                    strSQL = strSQL + " ELSE";
                    strSQL = strSQL + " ALTER TABLE LENT_OPTION ADD LENTSTAT_SORT nvarchar(1) NULL";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        strSQL = "UPDATE LENT_OPTION SET LENTSTAT_SORT='0'";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }


                    // A missing PUB_YEAR is added and then SQLToSQLite is shown modally with
                    // argument 2, instead of a plain default UPDATE.
                    strSQL = "IF EXISTS(SELECT * FROM SYSCOLUMNS WHERE ID = OBJECT_ID('BOOK') AND NAME = 'PUB_YEAR')";
                    strSQL = strSQL + " SELECT 'PUB_YEAR COLUMN EXISTS'";
                    strSQL = strSQL + " ELSE";
                    strSQL = strSQL + " ALTER TABLE BOOK ADD PUB_YEAR nvarchar(50) NULL";
                    cmd.CommandText = strSQL;
                    if (cmd.ExecuteScalar() == null)
                    {
                        SQLToSQLite dlg = new SQLToSQLite(2);
                        dlg.ShowDialog();
                    }
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message);
                }
            }
            else if (nType == 0)
            {
 
                // FieldCount and GetName describe the result columns even when BOOK has no rows,
                // so this detects whether PUB_YEAR exists without reading any data.
                string strSQL = "SELECT * FROM BOOK LIMIT 1";

                if ((SQLDB.conn != null) && (SQLDB.conn.State != ConnectionState.Open))
                    SQLDB.conn.Open();

                DbCommand cmd = SQLDB.GetCmd();
                cmd.CommandText = strSQL;
                DbDataReader dataReader = cmd.ExecuteReader();
                bool found = false;
                for (int i = 0; i < dataReader.FieldCount; i++)
                {
                    if (dataReader.GetName(i).ToString().ToUpper() == "PUB_YEAR")
                    {
                        found = true;
                        break;
                    }
                }
                dataReader.Close();


                if (found == false)
                {
                    // A missing PUB_YEAR hands over to SQLToSQLite with argument 1, shown modally.
                    SQLToSQLite dlg = new SQLToSQLite(1);
                    dlg.ShowDialog();
                }


                // Counts BOOK barcodes containing a space anywhere. The TRIM update runs only when
                // at least one exists, and a failure there is ignored. The same count-then-trim
                // step repeats for BOOK_LENT, ATTACH_HISTORY, RENTAL_HISTORY and RESERVATION.
                strSQL = "SELECT COUNT(*) FROM BOOK WHERE BARCODE LIKE '% %'";
                cmd.CommandText = strSQL;
                dataReader = cmd.ExecuteReader();
                dataReader.Read();
                // COUNT(*) without grouping returns exactly one row, so a single Read is enough
                // before reading column 0.
                int cnt = Convert.ToInt32(dataReader[0].ToString());
                dataReader.Close();

                if (cnt > 0)
                {
                    strSQL = "UPDATE BOOK SET BARCODE = TRIM(BARCODE)";
                    cmd.CommandText = strSQL;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        
                    }
                }

                strSQL = "SELECT COUNT(*) FROM BOOK_LENT WHERE BARCODE LIKE '% %'";
                cmd.CommandText = strSQL;
                dataReader = cmd.ExecuteReader();
                dataReader.Read();
                int cnt1 = Convert.ToInt32(dataReader[0].ToString());
                dataReader.Close();

                if (cnt1 > 0)
                {
                    strSQL = "UPDATE BOOK_LENT SET BARCODE = TRIM(BARCODE)";
                    cmd.CommandText = strSQL;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {

                    }
                }

                strSQL = "SELECT COUNT(*) FROM ATTACH_HISTORY WHERE BOOK_CODE LIKE '% %'";
                cmd.CommandText = strSQL;
                dataReader = cmd.ExecuteReader();
                dataReader.Read();
                int cnt2 = Convert.ToInt32(dataReader[0].ToString());
                dataReader.Close();

                if (cnt2 > 0)
                {
                    strSQL = "UPDATE ATTACH_HISTORY SET BOOK_CODE = TRIM(BOOK_CODE)";
                    cmd.CommandText = strSQL;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {

                    }
                }

                strSQL = "SELECT COUNT(*) FROM RENTAL_HISTORY WHERE BOOK_CODE LIKE '% %'";
                cmd.CommandText = strSQL;
                dataReader = cmd.ExecuteReader();
                dataReader.Read();
                int cnt3 = Convert.ToInt32(dataReader[0].ToString());
                dataReader.Close();

                if (cnt3 > 0)
                {
                    strSQL = "UPDATE RENTAL_HISTORY SET BOOK_CODE = TRIM(BOOK_CODE)";
                    cmd.CommandText = strSQL;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {

                    }
                }

                strSQL = "SELECT COUNT(*) FROM RESERVATION WHERE BOOK_CODE LIKE '% %'";
                cmd.CommandText = strSQL;
                dataReader = cmd.ExecuteReader();
                dataReader.Read();
                int cnt4 = Convert.ToInt32(dataReader[0].ToString());
                dataReader.Close();

                if (cnt4 > 0)
                {
                    strSQL = "UPDATE RESERVATION SET BOOK_CODE = TRIM(BOOK_CODE)";
                    cmd.CommandText = strSQL;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {

                    }
                }



                strSQL = "SELECT * FROM LENT_OPTION LIMIT 1";
                
                // The column check mirrors the PUB_YEAR one, but here a missing LENTSTAT_SORT is
                // added directly as TEXT and backfilled with '0'.
                cmd = SQLDB.GetCmd();
                cmd.CommandText = strSQL;
                dataReader = cmd.ExecuteReader();
                found = false;
                for (int i = 0; i < dataReader.FieldCount; i++)
                {
                    if (dataReader.GetName(i).ToString().ToUpper() == "LENTSTAT_SORT")
                    {
                        found = true;
                        break;
                    }
                }
                dataReader.Close();

                if (found == false)
                {
                    strSQL = "ALTER TABLE LENT_OPTION ADD COLUMN LENTSTAT_SORT TEXT";
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();

                    strSQL = "UPDATE LENT_OPTION SET LENTSTAT_SORT='0'";
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();
                }
            } 
        }

        
        private void CheckDelayBooks()
        {
            SetLabelText("연체도서를 확인 중입니다....");
            // 연체도서 확인
            if ((SQLDB.conn != null) && (SQLDB.conn.State != ConnectionState.Open))
                SQLDB.conn.Open();

            DbCommand cmd = SQLDB.GetCmd();

            DbDataReader dataReader;

            string strSQL;

            string strDate = DateTime.Now.ToString("yyyy-MM-dd");
            // Dates are stored as text beginning with yyyy-MM-dd, which sorts lexically in date
            // order. Comparing the first 10 characters with today's date therefore selects loans
            // due before today; empty RETURN_DATE rows are excluded.
            strSQL = "SELECT * FROM BOOK_LENT WHERE SUBSTRING(RETURN_DATE,1,10) < '" + strDate + "' AND RETURN_DATE != ''";
            cmd.CommandText = strSQL;

            dataReader = cmd.ExecuteReader();

            // The three lists are filled together in one reader pass and hold the same loan at the
            // same index; the reader must be closed before the updates below reuse the command.
            List<string> userlist = new List<string>();
            List<string> codelist = new List<string>();
            List<string> statlist = new List<string>();

            userlist.Clear();
            codelist.Clear();
            statlist.Clear();
            while (dataReader.Read())
            {
                userlist.Add(dataReader["USERS"].ToString());
                codelist.Add(dataReader["BARCODE"].ToString());
                statlist.Add(dataReader["STATS"].ToString());
            }
            dataReader.Close();

            if ((codelist.Count > 0) && (userlist.Count > 0))
            {
                SQLDB.AddParameter("@REG_DATE", 0);

                cmd.Parameters["@REG_DATE"].Value = DateTime.Now.ToString("yyy-MM-dd HH:mm:ss");

                for (int i = 0; i < codelist.Count; i++)
                {
                    #region
                    // The next history key is MAX(SEQ)+1, or 1 when the table is empty and MAX
                    // returns NULL, which reads back as an empty string. Example: MAX(SEQ) of 41
                    // gives nSeq 42. It is recomputed per loan because the insert below may add a
                    // row each time.
                    int nSeq = 1;
                    strSQL = "SELECT MAX(SEQ) FROM RENTAL_HISTORY";
                    cmd.CommandText = strSQL;
                    dataReader = cmd.ExecuteReader();
                    dataReader.Read();
                    if (dataReader[0].ToString().Trim() == "")
                    {
                        nSeq = 1;
                    }
                    else
                    {
                        nSeq = Convert.ToInt32(dataReader[0].ToString()) + 1;
                    }
                    dataReader.Close();

                    // Parameters are cleared and added again on each pass, so each name is bound
                    // once for the two updates and the insert.
                    cmd.Parameters.Clear();
                    SQLDB.AddParameter("@BARCODE", 0);
                    SQLDB.AddParameter("@SEQ", 1);
                    SQLDB.AddParameter("@USERCODE", 0);
                    SQLDB.AddParameter("@REG_DATE", 0);
                    cmd.Parameters["@BARCODE"].Value = codelist[i];
                    cmd.Parameters["@SEQ"].Value = nSeq;
                    cmd.Parameters["@USERCODE"].Value = userlist[i];
                    cmd.Parameters["@REG_DATE"].Value = DateTime.Now.ToString("yyy-MM-dd HH:mm:ss");

                    // Sets the loan's STATS to 3 and the borrower's USER_STATE to 1.
                    strSQL = "UPDATE BOOK_LENT SET STATS=3 WHERE BARCODE=@BARCODE AND DELETE_YN='N'";
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();

                    strSQL = "UPDATE USERS SET USER_STATE=1 WHERE DELETE_YN='N' AND USER_CODE=@USERCODE";
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();


                    // History is written only when the loan was not already at state 3, so a later
                    // startup over the same overdue loan adds no duplicate RENTAL_HISTORY row.
                    if (statlist[i] != "3")
                    {
                        strSQL = "INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE,BOOK_STATE,USER_CODE,REG_DATE) VALUES (@SEQ,@BARCODE,3,@USERCODE,@REG_DATE)";
                        cmd.CommandText = strSQL;
                        cmd.ExecuteNonQuery();
                    }
                    #endregion
                }
            }
        }

        private void ReservationBooks()
        {
            SetLabelText("예약도서를 확인 중입니다....");
            //예약 기간 만료 체크
            int nType = Convert.ToInt32(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["TYPE"].Value);

            DbCommand cmd = SQLDB.GetCmd();
            cmd.CommandType = CommandType.Text;
            DbDataReader dataReader;
            string strSQL;
            // The hold period in days comes from the first LENT_OPTION row; a missing row, a NULL
            // or a non-numeric value falls back to 3 through the catch.
            strSQL = "select reserve_day from lent_option";
            

            cmd.CommandText = strSQL;
            dataReader = cmd.ExecuteReader();
            dataReader.Read();
            int nReserve;
            try
            {
                nReserve = Convert.ToInt32(dataReader[0].ToString());
            }
            catch
            {
                nReserve = 3;
            }
            dataReader.Close();

            string strDate = DateTime.Now.ToString("yyyy-MM-dd");
            // Today at midnight, so the subtraction below counts whole days.
            DateTime dtNow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            // Only reservations dated before today are read; the day count below decides which of
            // them have expired.
            strSQL = "SELECT * FROM BOOK_LENT WHERE DELETE_YN='N' AND RESERVE_DATE!= '' AND RESERVE_DATE < '" + strDate + "'";
            cmd.CommandText = strSQL;
            dataReader = cmd.ExecuteReader();

            List<string> codelist = new List<string>();
            List<string> userlist = new List<string>();
            while (dataReader.Read())
            {
                string strRsvDate = dataReader["RESERVE_DATE"].ToString();
                // RESERVE_DATE must start with yyyy-MM-dd: characters 0-3, 5-6 and 8-9 give year,
                // month and day.
                DateTime dtRsv = new DateTime(Convert.ToInt32(strRsvDate.Substring(0, 4)),
                                                Convert.ToInt32(strRsvDate.Substring(5, 2)),
                                                Convert.ToInt32(strRsvDate.Substring(8, 2)));
                int nDays = (dtNow - dtRsv).Days;
                // A reservation expires only when strictly more days than the hold period have
                // passed. Example with nReserve 3: a reservation 4 days old is released, one 3
                // days old is kept.
                if( nDays > nReserve)
                {
                    codelist.Add(dataReader["BARCODE"].ToString());
                    userlist.Add(dataReader["RESERVE_USER"].ToString());
                }
            }
            dataReader.Close();
            if (codelist.Count > 0)
            {
                for( int i=0; i<codelist.Count; i++)
                {
                    cmd.Parameters.Clear();
                    SQLDB.AddParameter("@BARCODE", 0);
                    SQLDB.AddParameter("@USERCODE", 0);
                    SQLDB.AddParameter("@RESERVE_USER", 0);
                    cmd.Parameters["@BARCODE"].Value = codelist[i];
                    cmd.Parameters["@USERCODE"].Value = userlist[i];
                    cmd.Parameters["@RESERVE_USER"].Value = "";

                    // Removes the expired user's queue entry, then looks up the earliest remaining
                    // reservation for the same book by REG_DATE.
                    strSQL = "DELETE FROM RESERVATION WHERE BOOK_CODE=@BARCODE AND USER_CODE=@USERCODE";
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();

                    strSQL = "SELECT * FROM RESERVATION WHERE BOOK_CODE=@BARCODE ORDER BY REG_DATE";
                    cmd.CommandText = strSQL;

                    string strNextUser = "";
                    dataReader = cmd.ExecuteReader();
                    dataReader.Read();
                    // If another user is waiting, the book stays reserved (STATS 2) and passes to
                    // that user with today as the new RESERVE_DATE, which restarts the hold
                    // period. If nobody is waiting, it returns to STATS 0 and the reservation
                    // fields are cleared.
                    if (dataReader.HasRows)
                    {
                        strNextUser = dataReader["USER_CODE"].ToString();
                        strSQL = "UPDATE BOOK_LENT SET STATS=2, RESERVE_USER=@RESERVE_USER, RESERVE_DATE='" + strDate + "' WHERE BARCODE=@BARCODE AND DELETE_YN='N'";
                    }
                    else
                    {
                        strSQL = "UPDATE BOOK_LENT SET STATS=0, RESERVE_USER='', RESERVE_DATE='' WHERE BARCODE=@BARCODE AND DELETE_YN='N'";
                    }
                    dataReader.Close();
                    // Assigned after the reader is closed; the earlier empty value only serves to
                    // create the parameter.
                    cmd.Parameters["@RESERVE_USER"].Value = strNextUser;
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();
                }
            }
        }


        private void CheckUsers()
        {
            SetLabelText("회원정보를 확인 중입니다....");
            //회원 휴면기간 확인
            int nType = Convert.ToInt32(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["TYPE"].Value);

            DbCommand cmd = SQLDB.GetCmd();
            cmd.CommandType = CommandType.Text;
            DbDataReader dataReader;
            string strSQL;
            string strDate = DateTime.Now.ToString("yyyy-MM-dd");
            DateTime dtNow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            // Selects active users whose DISABLE_DATE, compared by its first 10 characters, is
            // before today.
            strSQL = "SELECT USER_CODE FROM USERS WHERE DELETE_YN='N' AND DISABLE_DATE != ''  AND SUBSTRING(DISABLE_DATE,1,10) < '" + strDate + "'";
            cmd.CommandText = strSQL;
            dataReader = cmd.ExecuteReader();
            List<string> codelist = new List<string>();
            while (dataReader.Read())
            {
                codelist.Add(dataReader[0].ToString());
            }
            dataReader.Close();

            if( codelist.Count >0 )
            {
                // The parameter is created once and only its value changes per user; codes are
                // trimmed before matching.
                cmd.Parameters.Clear();
                SQLDB.AddParameter("@USERCODE", 0);
                for( int i=0; i< codelist.Count; i++)
                {
                    cmd.Parameters["@USERCODE"].Value = codelist[i].Trim();
                    // Resets USER_STATE to 0 and clears DISABLE_DATE. A SqlException for one user
                    // is shown, and the loop continues with the next.
                    strSQL = "UPDATE USERS SET USER_STATE=0, DISABLE_DATE='' WHERE USER_CODE=@USERCODE AND DELETE_YN='N'";
                    cmd.CommandText = strSQL;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }


        private void StartPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on the UI thread. While the worker is sleeping or blocked in an Invoke
            // (WaitSleepJoin), DoEvents keeps processing messages, so the worker's Invoke and
            // BeginInvoke calls can complete instead of waiting on a UI thread held in this loop.
            // The loop ends once the state is anything else, such as Running or Stopped.
            timer1.Stop();

            if(th != null)
            {
                do
                {
                    Application.DoEvents();
                } while (th.ThreadState == System.Threading.ThreadState.WaitSleepJoin || th.ThreadState == System.Threading.ThreadState.Aborted);
                th = null;
            }
        }

        private void StartPage_Load(object sender, EventArgs e)
        {
            // With transparent backgrounds and the form as parent, the label and picture show the
            // form's background image behind them. Because the designer sets TransparencyKey to
            // White, white areas of the form are see-through on screen.
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Parent = this;

            pictureBox1.BackColor = System.Drawing.Color.Transparent;
            pictureBox1.Parent = this;
        }
    }
}
