/*
 * Main window that loads its settings from a fixed config file in the startup folder, connects the
 * database, and then runs three maintenance passes over the loan, reservation and user tables. For
 * TYPE 2 with a nonzero EXT_IP it first rewrites the host in DBCONN with the address from
 * GetExternalIp; other types prepare a local database file before connecting. Form1_Load stacks
 * the Home, LentBook, ReturnBook and SearchBook forms inside panel1, and the public navigation
 * methods called from Home's buttons show one of them by type and hide the rest. timer1 re-runs
 * the maintenance passes when the day of month changes, and the RFID_ methods wrap the NEO reader
 * calls into pipe-delimited strings or status codes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

//Reference 추가
using System.Drawing;
using System.IO;
using System.Configuration;
using System.Data;
using System.Text;
using System.Data.Common;


namespace BraviTec
{
    public partial class Form1 : Form, MainForm
    {
        // 변수
        private int time = 0;
        /// <summary>
        /// Two-digit day of month of the last maintenance run; timer1_Tick compares today's day
        /// against it.
        /// </summary>
        private string NowDate;
        /// <summary>
        /// TYPE 1 or 2 opens an RFID reader, and 2 also skips InitDatabase and allows the EXT_IP
        /// host rewrite.
        /// </summary>
        private int type;
        /// <summary>
        /// ENABLE is read as an integer first, so 0 gives false and any other number true;
        /// non-numeric text makes Convert.ToInt32 throw.
        /// </summary>
        private bool bEnable;
        /// <summary>
        /// READER picks the driver in CheckRFID and Form1_FormClosing: 0, 1, or any other value for
        /// the NEO reader.
        /// </summary>
        private int iReader;
        private int iSpeed;
        /// <summary>
        /// PORT is kept as text: parsed as a number for reader 0 and the NEO reader, and appended
        /// to "COM" for reader 1 and in RFID_Connect.
        /// </summary>
        private string Port;
        /// <summary>
        /// One reader object for the form's lifetime, used by every RFID_ method and released on
        /// close only in the NEO branch of Form1_FormClosing.
        /// </summary>
        private DRADETEC.JALBEVIK100MR NEO_RFID = new DRADETEC.JALBEVIK100MR();


        // 폼 초기화
        public Form1()
        {
            // Must run first, because the rest of the constructor uses panel1 and timer1, which it
            // creates.
            InitializeComponent();

            #region "Config 파일에서 정보 읽기"
            // Maps to a fixed file in the startup folder instead of the running program's default
            // config, and opens it with no user-level overlay.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = Application.StartupPath + "/DRABEZO.exe.config";
            Configuration BConfig = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            // Shares the opened configuration object with SQLDB before ConnectDatabase runs, so a
            // DBCONN rewritten and saved below is in that same object.
            SQLDB.config = BConfig;

            // Each of these keys must exist and, where converted, hold numeric text; otherwise the
            // constructor throws before the window appears.
            type = Convert.ToInt32(BConfig.AppSettings.Settings["TYPE"].Value);
            bEnable = Convert.ToBoolean(Convert.ToInt32(BConfig.AppSettings.Settings["ENABLE"].Value));
            iReader = Convert.ToInt32(BConfig.AppSettings.Settings["READER"].Value);
            iSpeed = Convert.ToInt32(BConfig.AppSettings.Settings["SPEED"].Value);
            Port = BConfig.AppSettings.Settings["PORT"].Value.ToString();

            //서버는 동적IP일때 처리
            if (type == 2)
            {
                // A nonzero EXT_IP replaces the host part of DBCONN and saves it back to
                // DRABEZO.exe.Config before the connection is opened.
                if (Convert.ToInt32(BConfig.AppSettings.Settings["EXT_IP"].Value) != 0)
                {
                    // When the address cannot be found, DBCONN keeps its saved host.
                    try
                    {
                        // The FormatException caught below comes from GetExternalIp, which parses
                        // an empty string when no address was found.
                        string strExternalIp = GetExternalIp().ToString();
                        string DBConn = BConfig.AppSettings.Settings["DBCONN"].Value.ToString();
                        // Keeps everything from the first backslash to the end and replaces what
                        // comes before it with "server=" and the new IP, e.g.
                        // "server=HOST\INST;rest" becomes "server=" + IP + "\INST;rest"; DBCONN
                        // must therefore contain a backslash.
                        int PortStart = DBConn.IndexOf(@"\");
                        string strPort = DBConn.Substring(PortStart, DBConn.Length - PortStart);

                        DBConn = "server=" + strExternalIp + strPort;
                        BConfig.AppSettings.Settings["DBCONN"].Value = DBConn;
                        // Writes the new DBCONN back to the mapped file, so later starts begin
                        // from this host.
                        BConfig.Save();
                    }
                    catch (FormatException)
                    {
                    }
                }
            }
            #endregion


            //DB연결
            ConnectDatabase();

            #region "Frame추가1"
            // Copies the form's outer size onto panel1; with Dock set to Fill, layout then keeps
            // the panel fitted to the client area as the window changes.
            int W1 = this.Width;
            int H1 = this.Height;

            panel1.Width = W1;
            panel1.Height = H1;
            #endregion

            #region "테이블 Date"
            // The timer measures day changes against this day and moves it on when the checks run.
            NowDate = DateTime.Now.ToString("dd");

            // Order matters for USER_STATE: CheckBookDate sets it to 1 for overdue borrowers, then
            // CheckUsers sets it to 0 for users whose DISABLE_DATE has passed, so a user matching
            // both ends at 0 after this pass.
            CheckBookDate();
            CheckReservation();
            CheckUsers();
            #endregion

            //RFID리더기 동작
            if (type == 1 || type == 2)
            {
                // CheckRFID itself does nothing unless ENABLE was nonzero.
                CheckRFID();
            }

            //타이머 동작
            timer1.Start();
        }

        //DB초기화
        private void InitDatabase()
        {
            // DRABEZO 폴더가 없으면 생성
            DirectoryInfo info = new DirectoryInfo(@"C:\DRABEZO\Data");
            // Creates C:\DRABEZO\Data on first run so the copy below has a target folder.
            if (info.Exists == false)
            {
                info.Create();
            }

            // DRABEZO.db 파일이 없으면 DRABEZO.db 파일을 C:\DRABEZO\Data 폴더에 복사함
            FileInfo fileInfo = new FileInfo(@"C:\DRABEZO\Data\DRABEZO.db");
            // An existing DRABEZO.db is never overwritten, which keeps local data across restarts.
            if (fileInfo.Exists == false)
            {
                // The template database comes from the startup folder; CopyTo throws if it is
                // missing there.
                FileInfo sourceFile = new FileInfo(Application.StartupPath + "/DRABEZO.db");
                sourceFile.CopyTo(fileInfo.FullName);
            }
        }

        //외부IP찾기
        public static IPAddress GetExternalIp()
        {
            // Stays empty when the request fails or no tag matches, and IPAddress.Parse of an
            // empty string then throws FormatException, which the constructor catches.
            string externalIP = string.Empty;
            try
            {
                string myIPurl = string.Empty;
                myIPurl = string.Format("https://api.tion.kr");

                // Downloads the whole response as UTF-8 text; a network or HTTP error lands in the
                // empty catch below.
                string s = new WebClient() { Encoding = Encoding.UTF8 }.DownloadString(myIPurl);
                // The named group ip takes the dotted digits between the <myip> and </myip> tags.
                string pattern = @"(<myip>)(?<ip>[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}.[0-9]{1,3}?)(</myip>)";
                // If several tags match, the last one wins.
                foreach (Match match in Regex.Matches(s, pattern))
                {
                    if (match.Groups["ip"].Length > 0)
                    {
                        externalIP = match.Groups["ip"].Value;
                    }
                }
            }
            catch (Exception)
            {
            }
            return IPAddress.Parse(externalIP);
        }

        //DB연결
        private void ConnectDatabase()
        {
            // TYPE 2 skips InitDatabase, so no local database folder or file is created for it.
            if (type != 2)
            {
                InitDatabase();
            }
            // Application.Exit does not stop the constructor: it goes on into the maintenance
            // passes, which each return early when SQLDB.DBOpen fails.
            if (!SQLDB.ConnectionDatabase())
            {
                MessageBox.Show("데이터베이스 연결에 실패하였습니다.");
                Application.Exit();
            }
        }

        //RFID리더기 연결
        private void CheckRFID()
        {
            if (bEnable == true)
            {
                // READER selects the driver: 0 uses Drabezo_RFID with a numeric port, 1 uses RFID
                // with "COM"+PORT, and anything else uses the NEO reader.
                if (iReader == 0)
                {
                    // An already open port is closed first so the open below starts fresh.
                    if (Drabezo_RFID.IsPortOpen() == true)
                    {
                        Drabezo_RFID.ClosePort();
                    }
                    // PORT must be numeric here, or Convert.ToInt64 throws.
                    Drabezo_RFID.OpenPort(Convert.ToInt64(Port));
                }
                else if (iReader == 1)
                {
                    // Closed unconditionally before reopening on "COM"+PORT, e.g. PORT 3 gives
                    // COM3.
                    RFID.ClosePort();
                    RFID.OpenPort("COM" + Port);
                }
                else
                {
                    // Only a return of 1 is reported; RFID_Connect passes back whatever
                    // NEO_RFID.Connect gives.
                    if (RFID_Connect(Convert.ToInt32(Port)) == 1)
                    {
                        MessageBox.Show("RFID 리더기 연결이 잘못되었습니다.");
                    }
                }
            }
        }

        //폼 로드시 동작(로딩)
        private void Form1_Load(object sender, EventArgs e)
        {

            // Transparent so the form's BackgroundImage shows through panel1.
            panel1.BackColor = Color.Transparent;

            // Each child gets this form as its MainForm so its code can call the navigation
            // methods below.
            Home frm = new Home(this);

            frm.Dock = DockStyle.Fill;
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection.
            frm.TopLevel = false;
            frm.Opacity = 0.083;
            panel1.Controls.Add(frm);
            frm.Parent = panel1;
            // Only Home is shown; the other three stay hidden until a navigation method sets
            // Visible.
            frm.Show();

            LentBook frm1 = new LentBook(this);

            frm1.Dock = DockStyle.Fill;
            frm1.TopLevel = false;
            panel1.Controls.Add(frm1);
            frm1.Parent = panel1;

            ReturnBook frm2 = new ReturnBook(this);
            frm2.Dock = DockStyle.Fill;
            frm2.TopLevel = false;
            panel1.Controls.Add(frm2);
            frm2.Parent = panel1;

            SearchBook frm4 = new SearchBook(this);
            frm4.Dock = DockStyle.Fill;
            frm4.TopLevel = false;

            panel1.Controls.Add(frm4);
            frm4.Parent = panel1;


        }

        //대출폼
        public void LentBook()
        {
            // Shows the child whose runtime type is exactly LentBook and hides every other child,
            // Home included; GetType() == typeof matches the exact type only, not subclasses. The
            // count is taken once, which holds because the loop adds or removes nothing.
            int jj = panel1.Controls.Count;

            for (int i = 0; i < jj; i++)
            {
                if (panel1.Controls[i].GetType() == typeof(LentBook))
                {
                    panel1.Controls[i].Visible = true;
                }
                else
                {
                    panel1.Controls[i].Visible = false;
                }
            }
        }

        //반납폼
        public void ReturnBook()
        {
            // Same pattern as LentBook(), selecting ReturnBook.
            int jj = panel1.Controls.Count;

            for (int i = 0; i < jj; i++)
            {
                if (panel1.Controls[i].GetType() == typeof(ReturnBook))
                {
                    panel1.Controls[i].Visible = true;
                }
                else
                {
                    panel1.Controls[i].Visible = false;
                }
            }
        }

        //처음 홈화면
        public void Home()
        {
            // Same pattern, returning to the Home child.
            int jj = panel1.Controls.Count;


            for (int i = 0; i < jj; i++)
            {
                if (panel1.Controls[i].GetType() == typeof(Home))
                {
                    panel1.Controls[i].Visible = true;
                }
                else
                {
                    panel1.Controls[i].Visible = false;
                }
            }
        }

        //도서조회
        public void SearchBook()
        {
            // Same pattern, selecting SearchBook.
            int jj = panel1.Controls.Count;


            for (int i = 0; i < jj; i++)
            {
                if (panel1.Controls[i].GetType() == typeof(SearchBook))
                {
                    panel1.Controls[i].Visible = true;
                }
                else
                {
                    panel1.Controls[i].Visible = false;
                }
            }
        }


        //타이머 처리 함수
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The designer sets no Interval, so timer1 runs at the default 100 ms and 60 ticks is
            // about six seconds between day checks.
            time += 1;
            //60틱마다 처리
            if (time >= 60)
            {
                // Compares days of month only, so any change counts: from the 31st to the 1st, dd
                // is 1 - 31 = -30, not zero, and the passes run.
                int dd = (Convert.ToInt32(DateTime.Now.ToString("dd"))) - (Convert.ToInt32(NowDate));

                // NowDate is moved to today when the checks run, so they run once per day change.
                if (dd != 0)
                {
                    NowDate = DateTime.Now.ToString("dd");
                    CheckBookDate();
                    CheckReservation();
                    CheckUsers();
                }

                // Reset whether or not the day changed, so the check repeats every 60 ticks.
                time = 0;
            }
        }

        //명령 파라미터 추가
        private static void SetParam(DbCommand cmd, string name, object value)
        {
            // Builds the parameter through the command's own provider, so this works with
            // whichever DbCommand SQLDB returns.
            DbParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value;
            cmd.Parameters.Add(param);
        }

        //테이블 자료 관리(대출)
        private void CheckBookDate()
        {
            // Returns without any message when the database cannot be opened.
            if (!SQLDB.DBOpen()) return;

            DbCommand dbcmd = SQLDB.GetCmd();

            DbDataReader reader3;
            string sql3;

            string strNow = DateTime.Now.ToString("yyyy-MM-dd");
            // RETURN_DATE is text; comparing its first 10 characters with a yyyy-MM-dd string
            // works because both are zero-padded year first, so text order equals date order. Rows
            // with an empty RETURN_DATE are excluded.
            sql3 = "SELECT * FROM BOOK_LENT WHERE SUBSTRING(RETURN_DATE,1,10) < '" + strNow + "' AND RETURN_DATE != ''";

            dbcmd.CommandText = sql3;
            reader3 = dbcmd.ExecuteReader();

            // Users, Books and Stats are parallel lists: index i of each comes from the same row.
            List<string> Users = new List<string>();
            List<string> Books = new List<string>();
            List<string> Stats = new List<string>();

            Users.Clear(); Books.Clear(); Stats.Clear();

            while (reader3.Read())
            {
                Users.Add(reader3["USERS"].ToString());
                Books.Add(reader3["BARCODE"].ToString());
                Stats.Add(reader3["STATS"].ToString());
            }
            // The reader is drained and closed before dbcmd is reused for the per-row commands.
            reader3.Close();

            if (Books.Count > 0 && Users.Count > 0)
            {
                SQLDB.AddParameter("@REG_DATE", DbType.AnsiString);
                dbcmd.Parameters["@REG_DATE"].Value = DateTime.Now.ToString("yyy-MM-dd HH:mm:ss");

                for (int i = 0; i < Books.Count; i++)
                {
                    // SEQ is MAX(SEQ) + 1, re-read for every row so successive inserts get
                    // successive numbers: with MAX 41, the next history row gets 42. An empty
                    // table gives NULL, whose text is empty, so numbering starts at 1.
                    int BookSEQ = 1;
                    sql3 = "SELECT MAX(SEQ) FROM RENTAL_HISTORY";

                    dbcmd.CommandText = sql3;
                    reader3 = dbcmd.ExecuteReader();
                    reader3.Read();
                    if (reader3[0].ToString().Trim() == "")
                    {
                        BookSEQ = 1;
                    }
                    else
                    {
                        BookSEQ = Convert.ToInt32(reader3[0].ToString()) + 1;
                    }
                    reader3.Close();

                    // Parameters are cleared and re-added for each row; their values are then set
                    // through dbcmd.Parameters by name, so this relies on SQLDB.AddParameter
                    // adding them to the same command GetCmd returned.
                    dbcmd.Parameters.Clear();
                    SQLDB.AddParameter("@BARCODE", DbType.AnsiString);
                    SQLDB.AddParameter("@SEQ", DbType.Int32);
                    SQLDB.AddParameter("@USERCODE", DbType.AnsiString);
                    SQLDB.AddParameter("@REG_DATE", DbType.AnsiString);
                    dbcmd.Parameters["@BARCODE"].Value = Books[i];
                    dbcmd.Parameters["@SEQ"].Value = BookSEQ;
                    dbcmd.Parameters["@USERCODE"].Value = Users[i];
                    dbcmd.Parameters["@REG_DATE"].Value = DateTime.Now.ToString("yyy-MM-dd HH:mm:ss");

                    //BOOK_LENT 자료의 대출 상태를 연체로 수정
                    sql3 = "UPDATE BOOK_LENT SET STATS=3 WHERE BARCODE=@BARCODE AND DELETE_YN='N'";
                    dbcmd.CommandText = sql3;
                    dbcmd.ExecuteNonQuery();

                    //USERS 테이블의 사용자 상태를 연체로 수정
                    sql3 = "UPDATE USERS SET USER_STATE=1 WHERE DELETE_YN='N' AND USER_CODE=@USERCODE";
                    dbcmd.CommandText = sql3;
                    dbcmd.ExecuteNonQuery();

                    // Stats[i] holds the value read before the update above, so the history row is
                    // written only on the first pass that finds the loan overdue; later passes see
                    // 3 and skip it.
                    if (Stats[i] != "3")
                    {
                        //대출 히스토리 생성
                        sql3 = "INSERT INTO RENTAL_HISTORY (SEQ,BOOK_CODE,BOOK_STATE,USER_CODE,REG_DATE) VALUES (@SEQ,@BARCODE,3,@USERCODE,@REG_DATE)";
                        dbcmd.CommandText = sql3;
                        dbcmd.ExecuteNonQuery();
                    }

                }
            }
        }

        //테이블 자료 관리(예약)
        private void CheckReservation()
        {
            if (!SQLDB.DBOpen()) return;

            DbCommand dbcmd = SQLDB.GetCmd();

            DbDataReader reader3;
            string sql3;

            string strNow = DateTime.Now.ToString("yyyy-MM-dd");
            // Today at midnight, so subtracting another midnight date gives whole days.
            DateTime dtNow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            // Reads RESERVE_DAY from the first row of LENT_OPTION; the table must have a row
            // holding numeric text, or the reads below throw.
            sql3 = "SELECT RESERVE_DAY FROM LENT_OPTION";
            dbcmd.CommandText = sql3;
            reader3 = dbcmd.ExecuteReader();
            reader3.Read();
            int nReserve = Convert.ToInt32(reader3[0].ToString());
            reader3.Close();

            //BOOK_LENT 테이블에서 예약당일자가 현재날짜보다 예약보관일(RESERVE_DAY) 지난 자료
            sql3 = "SELECT * FROM BOOK_LENT WHERE DELETE_YN='N' AND RESERVE_DATE!= '' AND RESERVE_DATE < '" + strNow + "'";

            dbcmd.CommandText = sql3;
            reader3 = dbcmd.ExecuteReader();

            List<string> Books = new List<string>();
            List<string> Users = new List<string>();

            while (reader3.Read())
            {
                string ReserveDate = reader3["RESERVE_DATE"].ToString();

                // RESERVE_DATE must be laid out as yyyy-MM-dd: year from characters 0-3, month
                // from 5-6, day from 8-9.
                DateTime dt = new DateTime(Convert.ToInt32(ReserveDate.Substring(0, 4)), Convert.ToInt32(ReserveDate.Substring(5, 2)), Convert.ToInt32(ReserveDate.Substring(8, 2)));

                TimeSpan sp = dtNow - dt;

                // Only more than RESERVE_DAY full days counts: with 3, a reservation made on the
                // 1st expires on the 5th, not the 4th.
                if (sp.Days > nReserve)
                {
                    Books.Add(reader3["BARCODE"].ToString());
                    Users.Add(reader3["RESERVE_USER"].ToString());
                }
            }
            reader3.Close();

            if (Books.Count > 0)
            {
                for (int i = 0; i < Books.Count; i++)
                {
                    // Clears the previous row's parameters, including @RESERVEUSER and @NOW,
                    // before rebuilding them.
                    dbcmd.Parameters.Clear();
                    SetParam(dbcmd, "@BARCODE", Books[i]);
                    SetParam(dbcmd, "@USERCODE", Users[i]);

                    //예약 테이블 삭제
                    sql3 = "DELETE FROM RESERVATION WHERE BOOK_CODE=@BARCODE AND USER_CODE=@USERCODE";
                    dbcmd.CommandText = sql3;
                    dbcmd.ExecuteNonQuery();

                    //예약테이블에 예약된 대표자 
                    sql3 = "SELECT * FROM RESERVATION WHERE BOOK_CODE=@BARCODE ORDER BY REG_DATE";
                    dbcmd.CommandText = sql3;
                    reader3 = dbcmd.ExecuteReader();
                    reader3.Read();
                    // With a next waiter, the book stays reserved (STATS 2) for that user and
                    // RESERVE_DATE becomes today, which restarts the RESERVE_DAY count; with none,
                    // STATS goes to 0 and both reservation fields are cleared.
                    if (reader3.HasRows == true)
                    {
                        SetParam(dbcmd, "@RESERVEUSER", reader3["USER_CODE"].ToString());
                        SetParam(dbcmd, "@NOW", strNow);
                        //편수수정
                        sql3 = "UPDATE BOOK_LENT SET STATS=2, RESERVE_USER=@RESERVEUSER, RESERVE_DATE=@NOW WHERE BARCODE=@BARCODE AND DELETE_YN='N'";
                    }
                    else
                    {
                        //편수수정
                        sql3 = "UPDATE BOOK_LENT SET STATS=0, RESERVE_USER='', RESERVE_DATE='' WHERE BARCODE=@BARCODE AND DELETE_YN='N'";

                    }
                    // Closed after USER_CODE has been read from it and before the UPDATE runs on
                    // the same command.
                    reader3.Close();
                    dbcmd.CommandText = sql3;
                    dbcmd.ExecuteNonQuery();
                }
            }
        }

        //테이블 자료 관리(회원상태)
        private void CheckUsers()
        {
            if (!SQLDB.DBOpen()) return;

            DbCommand dbcmd = SQLDB.GetCmd();

            DbDataReader reader3;
            string sql3;

            string strNow = DateTime.Now.ToString("yyyy-MM-dd");
            DateTime dtNow = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

            // Selects users whose DISABLE_DATE, compared as yyyy-MM-dd text, is before today.
            sql3 = "SELECT USER_CODE FROM USERS WHERE DELETE_YN='N' AND DISABLE_DATE != '' "
                 + " AND SUBSTRING(DISABLE_DATE,1,10) < '" + strNow + "'";

            dbcmd.CommandText = sql3;
            reader3 = dbcmd.ExecuteReader();

            List<string> Users = new List<string>();

            while (reader3.Read())
            {
                Users.Add(reader3[0].ToString());
            }
            reader3.Close();

            if (Users.Count > 0)
            {
                for (int i = 0; i < Users.Count; i++)
                {
                    dbcmd.Parameters.Clear();
                    SetParam(dbcmd, "@USERCODE", Users[i].Trim());

                    // Clearing DISABLE_DATE as well keeps the user out of the next pass's SELECT.
                    sql3 = "UPDATE USERS SET USER_STATE=0, DISABLE_DATE='' WHERE USER_CODE=@USERCODE AND DELETE_YN='N'";
                    dbcmd.CommandText = sql3;
                    // A failed update shows its message and the loop goes on with the next user.
                    try
                    {
                        dbcmd.ExecuteNonQuery();
                    }
                    catch (DbException exp)
                    {
                        MessageBox.Show(exp.Message);
                    }
                }
            }
        }

        //폼 닫힐때 동작
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //DB연결해제
            if (SQLDB.conn != null)
            {
                // Closes the shared connection only when it is open; a null or already closed
                // connection is left alone.
                if (SQLDB.conn.State == System.Data.ConnectionState.Open)
                {
                    SQLDB.conn.Close();
                }
            }

            //RFID리더기 연결해제
            if (type == 1 || type == 2)
            {
                // Mirrors the branches in CheckRFID, so only the driver that was opened is
                // released.
                if (bEnable == true)
                {
                    if (iReader == 0)
                    {
                        if (Drabezo_RFID.IsPortOpen() == true)
                        {
                            Drabezo_RFID.ClosePort();
                        }
                    }
                    else if (iReader == 1)
                    {
                        RFID.ClosePort();
                    }
                    else
                    {
                        NEO_RFID.Disconnect();
                    }
                }
            }

            //타이머 중지
            timer1.Stop();
        }

        //NEO RFID리더기 연결
        public int RFID_Connect(int Port)
        {
            // Port 3 becomes "COM3"; the driver's return code is passed back unchanged, and
            // CheckRFID treats 1 as failure.
            return NEO_RFID.Connect("COM" + Port);
        }

        //NEO RFID리더기 연결해제
        public int RFID_Disconnect()
        {
            return NEO_RFID.Disconnect();
        }

        //RFID도서정보 읽기
        public string RFID_GetBookData_Single()
        {
            try
            {
                string newTagData;
                // The UID is read before the book data, and only its first '|' field is used.
                string[] UID = NEO_RFID.GetUID_SingleEx().Split('|');
                newTagData = NEO_RFID.ReadBook();

                // Empty or "-1" from ReadBook becomes "-2", "MultiTag" becomes "2|M", and anything
                // else "1|uid,field|" with the third '|' field of the book data: UID "X|..." and
                // data "a|b|C" give "1|X,C|". With fewer than three fields the data part is empty.
                if (newTagData == "" || newTagData == "-1")
                {
                    newTagData = "-2";
                }
                else if (newTagData == "MultiTag")
                {
                    newTagData = "2|M";
                }
                else
                {
                    string[] splitData = newTagData.Split('|');

                    if (splitData.Length >= 3)
                    {
                        newTagData = "1|" + UID[0] + "," + splitData[2] + "|";
                    }
                    else
                    {
                        newTagData = "1|" + UID[0] + ",|";
                    }
                }
                return newTagData;
            }
            catch
            {
                // Any exception from the reader is reported as "-2".
                return "-2";
            }
        }

        //RFID도서정보 읽기
        public string RFID_GetBookData()
        {
            string newTagData;

            try
            {
                // Output is "<count>|uid,data|uid,data|...": UIDs "A|B" give "2|A,<data A>|B,<data
                // B>|", each data being the third '|' field from ReadBook_Select, or a single
                // space when there are fewer fields. An empty UID string or any exception yields
                // "-1".
                string UID = NEO_RFID.GetUID();
                String[] GetUID = UID.Split('|');

                if (GetUID.Length < 1 || UID.Trim() == "")
                {
                    newTagData = "-1";
                    return newTagData;
                }


                newTagData = GetUID.Length.ToString() + "|";

                for (int i = 0; i < GetUID.Length; i++)
                {
                    string[] splitData = NEO_RFID.ReadBook_Select(GetUID[i]).Split('|');

                    if (splitData.Length >= 3)
                    {
                        newTagData = newTagData + GetUID[i] + "," + splitData[2] + "|";
                    }
                    else
                    {
                        newTagData = newTagData + GetUID[i] + ", |";
                    }
                }
            }
            catch
            {
                newTagData = "-1";
            }
            return newTagData;
        }

        //RFID사용자정보 읽기
        public string RFID_GetUserData()
        {
            string newTagData;

            try
            {
                // Same format and failure code as RFID_GetBookData, but each tag is read with
                // ReadUser_Select.
                string UID = NEO_RFID.GetUID();
                String[] GetUID = UID.Split('|');

                if (UID.Trim() != "")
                {
                    newTagData = GetUID.Length.ToString() + "|";

                    for (int i = 0; i < GetUID.Length; i++)
                    {
                        string[] splitData = NEO_RFID.ReadUser_Select(GetUID[i]).Split('|');

                        if (splitData.Length >= 3)
                        {
                            newTagData = newTagData + GetUID[i] + "," + splitData[2] + "|";
                        }
                        else
                        {
                            newTagData = newTagData + GetUID[i] + ", |";
                        }
                    }
                }
                else
                {
                    newTagData = "-1";
                }
            }
            catch
            {
                newTagData = "-1";
            }

            return newTagData;
        }

        //RFID EAS체크
        public string RFID_GetEAS()
        {
            string Result = "";

            try
            {
                // Reader code 0 gives "S"; any other code or an exception gives "E".
                if (NEO_RFID.EAS_Arlam() == 0) Result = "S";
                else Result = "E";
            }
            catch
            {
                Result = "E";
            }

            return Result;
        }

        //RFID 도서정보 쓰기
        public string RFID_WriteBook(string Data)
        {
            string Result = "";
            try
            {
                // A WriteBook result of 0 gives "OK"; any other code or an exception gives "-2",
                // the same failure code the single-tag read uses.
                if (NEO_RFID.WriteBook("000000", Data) == 0) Result = "OK";
                else Result = "-2";
            }
            catch
            {
                Result = "-2";
            }
            return Result;
        }

        //RFID EAS설정
        public string RFID_SetEAS(string UID)
        {
            try
            {
                // Returns "OK" only when the reader reports 0; any other code or an exception
                // gives "FAIL".
                if (NEO_RFID.SetEAS_Select(UID) == 0) return "OK";
                else return "FAIL";
            }
            catch
            {
                return "FAIL";
            }
        }

        //RFID EAS해제
        public string RFID_ResetEAS(string UID)
        {
            try
            {
                // Same result mapping as RFID_SetEAS.
                if (NEO_RFID.ResetEAS_Select(UID) == 0) return "OK";
                else return "FAIL";
            }
            catch
            {
                return "FAIL";
            }
        }
    }
}
