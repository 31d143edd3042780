/*
 * Builds and runs the main window of a lending and cataloguing desktop program. Start-up shows a
 * start page and a login, connects the database, makes the start-of-session and scheduled backups,
 * and then docks all the sub-menus and working views into two panels. One of up to three kinds of
 * RFID reader is opened, based on TYPE, ENABLE, READER and PORT in the app config. The top tool
 * strip picks which sub-menu is shown, and sub-menu indexes come back through the Select…Menu
 * methods, which swap the view in MainPanel or open dialogs. Backups share a single command path:
 * a server-side backup command when SQLDB.mode is 0, and otherwise a copy of a local database
 * file. Closing releases the reader, makes an end-of-session backup, and can run the scheduled
 * backup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using DorraNia.BankBook;
using DorraNia.Board;
using DorraNia.Common;
using DorraNia.Lent_Return;
using DorraNia.Lent_Return.Option;
using DorraNia.STATS;
using DorraNia.TopMenu;
using DorraNia.User;
using System.Data.Common;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DorraNia.Book;

namespace DorraNia
{
    /// <summary>
    /// The main form. Every sub-menu and most views get this instance in their constructors. Its
    /// public Select…Menu, SetThreadState/GetThreadState, ConnectRFID and RFID_ methods are the
    /// members reachable through that reference.
    /// </summary>
    public class DorraNiaForm : System.Windows.Forms.Form, interface_Main
    {
        /// <summary>
        /// Title prefix set in the constructor from TYPE. Each view switch builds the window text
        /// as this prefix, " - " and the view's own Text.
        /// </summary>
        private string strProgramName = System.String.Empty;
        /// <summary>
        /// Application-level config opened once when the form is built. The constructor and
        /// InitControls read TYPE from it. The other methods open a fresh copy each time.
        /// </summary>
        private System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        /// <summary>
        /// Last known form width. DorraNia_SizeChanged uses it to work out how far the right edge
        /// moved.
        /// </summary>
        private int fWitdh;
        private int fHeight;
        /// <summary>
        /// Progress dialog shared by DataBackUp, which creates and shows it, and
        /// backgroundWorker1_RunWorkerCompleted, which closes it.
        /// </summary>
        private MessageDlg msgDlg;

        /// <summary>
        /// Horizontal DPI, captured on every paint.
        /// </summary>
        private float DPI;

        /// <summary>
        /// Flag that other code sets and reads through SetThreadState and GetThreadState. Loading
        /// resets it to false.
        /// </summary>
        private bool bRunth;

        /// <summary>
        /// Working views hosted in MainPanel. All are created in InitControls, and at most one is
        /// brought to the front by the …FrmView methods.
        /// </summary>
        private BookLent LentView;
        private BookReturn ReturnView;
        private BookReserve ReserveView;
        private Lent_Return.LentStats LentStatsView;
        private BookManage BookView;
        private RFID_Tagging TaggingView;
        private Book.OrderBook OrderView;
        private Users UserView;
        private BankBook.BankBookFrm bankbook;
        private STATS.Lent_ReturnStats StatsView;
        private STATS.BookStats BookStatsView;
        private STATS.UserStats UserStatsView;
        private Board.Board BoardView;

        /// <summary>
        /// Reader object used only when READER is 2. Reader 0 uses the static Drabezo_RFID class
        /// and reader 1 uses the static RFID class.
        /// </summary>
        DRADETEC.JALBEVIK100MR NEO_RFID = new DRADETEC.JALBEVIK100MR();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picture_help;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.SplitContainer MainSplit;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip MainMenu;
        private System.Windows.Forms.ToolStripButton btn_lent;
        private System.Windows.Forms.ToolStripButton btn_return;
        private System.Windows.Forms.ToolStripButton btn_users;
        private System.Windows.Forms.ToolStripButton btn_stats;
        private System.Windows.Forms.ToolStripButton btn_database;
        private System.Windows.Forms.ToolStripButton btn_board_ment;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.ToolStripButton btn_bankbook;

        #region 초기화 (Init)

        /// <summary>
        /// Repairs a damaged per-user settings file, sets the window title from TYPE, and deletes a
        /// leftover installer.
        /// </summary>
        public DorraNiaForm()
        {
            this.InitializeComponent();

            try
            {
                // Opening the per-user config only serves as a check. When that file cannot be
                // parsed, the framework throws ConfigurationErrorsException, which the catch below
                // handles. The opened object is not kept.
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            }
            catch(ConfigurationErrorsException ex)
            {
                // The exception names the damaged file. That file is deleted and rewritten from
                // the embedded default settings text, and Reload makes the settings object read
                // the new file instead of its cached values.
                string strfilename = ex.Filename;

                File.Delete(strfilename);
                StreamWriter sw = new StreamWriter(File.Open(strfilename, FileMode.Create), Encoding.Default);
                sw.Write(global::DorraNia.Properties.Resources.userconfig);
                sw.Flush();
                sw.Close();

                global::DorraNia.Properties.Settings.Default.Reload();
            }

            try
            {
                // Convert.ToInt32 throws when TYPE is missing or not numeric. The catch below then
                // shows the "settings file damaged" message and leaves the designer title in
                // place.
                int mod = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString());

                // TYPE 0 gets a title with a suffix. Every other value, including values above 2,
                // gets the plain name.
                if (mod == 0)
                    strProgramName = "DRABEZO Free";
                else if (mod == 1)
                    strProgramName = "DRABEZO";
                else
                    strProgramName = "DRABEZO";

                this.Text = strProgramName;
            }
            catch
            {
                MessageBox.Show("환경설정 파일이 손상되었습니다.\r\n제조사에 문의해주세요.");
            }

            // StartPage downloads an update installer and starts it. At the next start, a copy of
            // that installer left in the startup folder is removed here, and any failure (for
            // example, the file still in use) is ignored.
            FileInfo fi = new FileInfo(Application.StartupPath + "\\Update.msi");
            if (fi.Exists)
            {
                try
                {
                    fi.Delete();
                }
                catch { }
            }
        }

        /// <summary>
        /// Creates the seven sub-menus in panel1 and the thirteen views in MainPanel. ConnectRFID
        /// and ResetChild walk these collections and use BookView, UserView and the other view
        /// fields, so they only work once this method has run.
        /// </summary>
        private void InitControls()
        {
            int mode = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString());


            LentMenu LentMenuControl = new LentMenu(this);
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection. Dock Fill makes each sub-menu take the whole panel so only the one shown
            // is seen.
            LentMenuControl.TopLevel = false;
            LentMenuControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(LentMenuControl);

            BookMenu BookMenuControl = new BookMenu(this);
            BookMenuControl.TopLevel = false;
            BookMenuControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(BookMenuControl);

            UserMenu UserMenuControl = new UserMenu(this);
            UserMenuControl.TopLevel = false;
            UserMenuControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(UserMenuControl);

            StatsMenu StatsMenuControl = new StatsMenu(this);
            StatsMenuControl.TopLevel = false;
            StatsMenuControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(StatsMenuControl);

            DataMenu DataMenuControl = new DataMenu(this);
            DataMenuControl.TopLevel = false;
            DataMenuControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(DataMenuControl);

            BoardMenu BoardMenuControl = new BoardMenu(this);
            BoardMenuControl.TopLevel = false;
            BoardMenuControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(BoardMenuControl);

            TopMenu.BankBookMenu BankBookMenuControl = new BankBookMenu(this);
            BankBookMenuControl.TopLevel = false;
            BankBookMenuControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(BankBookMenuControl);

            // Makes the lending sub-menu the visible one at start. The call only touches panel1
            // and the tool strip, so it is safe before the views below exist.
            this.btn_lent_Click(null, null);

            // Each view is a Form made into a child control the same way as the sub-menus. The
            // …FrmView methods later show one and hide the rest.
            LentView = new BookLent(this);
            LentView.TopLevel = false;
            LentView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(LentView);

            ReturnView = new BookReturn(this);
            ReturnView.TopLevel = false;
            ReturnView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(ReturnView);

            ReserveView = new BookReserve(this);
            ReserveView.TopLevel = false;
            ReserveView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(ReserveView);

            LentStatsView = new Lent_Return.LentStats();
            LentStatsView.TopLevel = false;
            LentStatsView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(LentStatsView);

            BookView = new BookManage(this);
            BookView.TopLevel = false;
            BookView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(BookView);

            TaggingView = new RFID_Tagging(this);
            TaggingView.TopLevel = false;
            TaggingView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(TaggingView);

            OrderView = new Book.OrderBook();
            OrderView.TopLevel = false;
            OrderView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(OrderView);

            UserView = new Users(this);
            UserView.TopLevel = false;
            UserView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(UserView);

            bankbook = new BankBook.BankBookFrm();
            bankbook.TopLevel = false;
            bankbook.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(bankbook);

            StatsView = new STATS.Lent_ReturnStats();
            StatsView.TopLevel = false;
            StatsView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(StatsView);

            BookStatsView = new STATS.BookStats();
            BookStatsView.TopLevel = false;
            BookStatsView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(BookStatsView);

            UserStatsView = new STATS.UserStats();
            UserStatsView.TopLevel = false;
            UserStatsView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(UserStatsView);
            
            BoardView = new global::DorraNia.Board.Board();
            BoardView.TopLevel = false;
            BoardView.Dock = DockStyle.Fill;
            this.MainPanel.Controls.Add(BoardView);
        }
        #endregion

        /// <summary>
        /// Stores a flag that code holding this form can read back with GetThreadState.
        /// </summary>
        public void SetThreadState(bool state)
        {
            this.bRunth = state;
        }

        public bool GetThreadState()
        {
            return this.bRunth;
        }

        #region DorraNia 폼 (DorraNia Form)
        /// <summary>
        /// Shutdown sequence: close the shared database connection, release the configured RFID
        /// reader, write the end-of-session backup, save a copy of the app config, then run the
        /// scheduled backup if it is due.
        /// </summary>
        private void DorraNia_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The connection is shared through SQLDB. It is closed only if it exists and is open,
            // so closing before it was ever opened does not throw.
            if (SQLDB.conn != null)
                if (SQLDB.conn.State == ConnectionState.Open)
                    SQLDB.conn.Close();

            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            int type = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            // ENABLE is stored as an integer. Any non-zero value turns RFID on, and a non-numeric
            // value throws.
            bool using_RFID = Convert.ToBoolean(Convert.ToInt32( config.AppSettings.Settings["ENABLE"].Value));
            int reader = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);

            // Readers are only opened for TYPE 1 or 2, as in ConnectRFID, so only those types need
            // releasing.
            if (type == 1 || type == 2)
            {
                if (using_RFID)
                {
                    if (reader == 0)
                    {
                        if (global::DorraNia.Common.Drabezo_RFID.IsPortOpen())
                        {
                            global::DorraNia.Common.Drabezo_RFID.ClosePort();
                        }
                    }
                    else if (reader == 1)
                    {
                        RFID.ClosePort();
                    }
                    else
                    {
                        // Disconnect is only tried on an open reader, and any exception is
                        // swallowed so that the backups and config save below still run.
                        if(NEO_RFID.IsOpen)
                        {
                            try
                            {
                                NEO_RFID.Disconnect();
                            }
                            catch
                            {
                                
                            }
                        }
                    }
                }
            }

            try
            {
                // Mode 1 writes the "_OFF" file, which is the end-of-session partner of the "_ON"
                // file written at load. Failures are ignored so the form can still close.
                DefaultBackup(1);
            }
            catch
            {
                
            }

            // Writes a full copy of the config, including values equal to defaults, to the Config
            // folder under the startup path. The last argument forces the save even when nothing
            // changed.
            string strConfigFile = System.Windows.Forms.Application.StartupPath + "/Config/DRABEZO.exe.Config";
            config.SaveAs(strConfigFile, ConfigurationSaveMode.Full, true);

            if (Properties.Settings.Default.AUTOBACKUP)
            {
                // BACKUPRUN 0 or 2 runs the scheduled backup at close. DorraNia_Load checks for 0
                // or 1, so 0 means both times.
                if (Properties.Settings.Default.BACKUPRUN == 0 || Properties.Settings.Default.BACKUPRUN == 2)
                {
                    int delay = Properties.Settings.Default.BACKUPDATE;

                    if (delay > 0)
                    {
                        // LAST holds the date of the last successful scheduled backup as
                        // yyyy-MM-dd, which AutoBackup writes. When it is empty, today is used,
                        // which makes days 0 below and so runs the backup.
                        string last = Properties.Settings.Default.LAST;

                        if (last.Trim() == "")
                            last = System.DateTime.Now.ToString("yyyy-MM-dd");

                        DateTime dt = System.DateTime.Now;

                        // The fixed positions read year, month and day. For a stored value in
                        // yyyy-MM-dd form, characters 0 to 3 give the year, 5 and 6 give the
                        // month, and 8 and 9 give the day, at midnight.
                        DateTime lastdate = new DateTime(Convert.ToInt32(last.Substring(0, 4)),
                            Convert.ToInt32(last.Substring(5, 2)), Convert.ToInt32(last.Substring(8, 2)));

                        TimeSpan duration = dt - lastdate;

                        // Whole days since midnight of the stored date. For example, it is 0 later
                        // on the same day and 3 three days later, since the partial day is
                        // dropped.
                        int days = duration.Days;


                        // With BACKUPDATE 7, a backup 3 days old is skipped and one 7 or more days
                        // old runs. Days 0 also runs, so a backup made earlier the same day is
                        // replaced, because AutoBackup first deletes that day's files.
                        if (days == 0 || days >= delay)
                            AutoBackup();
                    }
                }
            }
        }

        /// <summary>
        /// Start-up order matters. StartPage must succeed before the database is touched. The
        /// connection must exist before the backups. The views must exist before ConnectRFID walks
        /// panel1 and calls BookView.
        /// </summary>
        private void DorraNia_Load(object sender, EventArgs e)
        {
            // The window stays hidden through the start page and login. StartPage shows it again
            // only after a successful login.
            this.Visible = false;

            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);


            int mode = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString());

            this.StartPage();
            
            // Opens the shared connection that DefaultBackup, AutoBackup and the views use through
            // SQLDB.
            SQLDB.ConnectionDatabase();

            try
            {
                // Mode 0 writes that day's "_ON" backup file. Errors are ignored so start-up goes
                // on.
                DefaultBackup(0);
            }
            catch
            {
                
            }

            if (Properties.Settings.Default.AUTOBACKUP)
            {
                // BACKUPRUN 0 or 1 runs the scheduled backup at start, and 2 leaves it to closing.
                // The date check is the same as in DorraNia_FormClosing.
                if (Properties.Settings.Default.BACKUPRUN == 0 || Properties.Settings.Default.BACKUPRUN == 1)
                {
                    int delay = Properties.Settings.Default.BACKUPDATE;

                    if (delay > 0)
                    {
                        string last = Properties.Settings.Default.LAST;

                        if (last.Trim() == "")
                            last = System.DateTime.Now.ToString("yyyy-MM-dd");

                        DateTime dt = System.DateTime.Now;

                        DateTime lastdate = new DateTime(Convert.ToInt32(last.Substring(0, 4)),
                            Convert.ToInt32(last.Substring(5, 2)), Convert.ToInt32(last.Substring(8, 2)));

                        TimeSpan duration = dt - lastdate;

                        int days = duration.Days;


                        if (days == 0 || days >= delay)
                            AutoBackup();
                    }
                }
            }

            // Sets the baseline size for the first SizeChanged call. Without it, the first delta
            // would be measured from 0.
            this.fWitdh = this.Width;
            this.fHeight = this.Height;
            
            this.InitControls();

            // Needs the sub-menus and BookView from InitControls above, because it enables or
            // disables RFID on them.
            this.ConnectRFID();

            this.bRunth = false;
        }

        /// <summary>
        /// Keeps the help icon the same distance from the right edge and the centre picture centred
        /// when the form is resized.
        /// </summary>
        private void DorraNia_SizeChanged(object sender, EventArgs e)
        {
            // Width change since the last call. For example, growing from 1075 to 1175 gives 100,
            // and the help icon's X moves by the same 100.
            int sw = this.Width - this.fWitdh;

            this.fWitdh = this.Width;
            this.fHeight = this.Height;

            foreach (Form childForm in this.MdiChildren)
            {
                // MDI children are sized to the form size less fixed margins: 20 px in width and
                // 155 px in height.
                childForm.Width = this.Width - 20;
                childForm.Height = this.Height - 155;
            }

            picture_help.Location = new Point(picture_help.Location.X + sw, picture_help.Location.Y);

            // Centres the background picture. With a 1075 px wide form and a 378 px picture, X is
            // 537 - 189 = 348.
            pictureBox6.Location = new Point(this.Width / 2 - pictureBox6.Width / 2, this.Height / 2 - pictureBox6.Height / 2);
        }

        #endregion

        #region 메뉴 영역 결정 (Menu Control)
        /// <summary>
        /// pictureBox6 also sits in MainPanel, and every view switch hides it through this method
        /// before showing a view.
        /// </summary>
        private void HideBack()
        {
            pictureBox6.Visible = false;
        }

        private void ShowBack()
        {
            pictureBox6.Visible = true;
        }
        #endregion

        #region RFID 함수(RFID Command Method)

        /// <summary>
        /// Opens or releases the configured reader, as ConnectRFID does, but leaves the sub-menus
        /// and BookView unchanged.
        /// </summary>
        public void ConnectRFIDSimple()
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            int type = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            bool using_RFID = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));
            int reader = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);

            if (type == 1 || type == 2)
            {
                if (using_RFID)
                {
                    if (reader == 0)
                    {
                        // Any open port is closed before PORT is opened again, so calling this
                        // twice does not leave an earlier handle open.
                        if (global::DorraNia.Common.Drabezo_RFID.IsPortOpen())
                        {
                            global::DorraNia.Common.Drabezo_RFID.ClosePort();
                        }

                        // Reader 0 takes the port as a bare number, reader 1 as a "COM" + number
                        // name, and reader 2 through RFID_Connect with the number.
                        global::DorraNia.Common.Drabezo_RFID.OpenPort(Convert.ToInt64(config.AppSettings.Settings["PORT"].Value));
                    }
                    else if (reader == 1)
                    {
                        RFID.ClosePort();
                        RFID.OpenPort("COM" + config.AppSettings.Settings["PORT"].Value);
                    }
                    else
                    {
                        // RFID_Connect returns 1 after its retries fail. Any other value,
                        // including 0 for an already open reader, counts as connected.
                        int CommState = this.RFID_Connect(Convert.ToInt32(config.AppSettings.Settings["PORT"].Value));
                        if (CommState == 1)
                        {
                            MessageBox.Show("RFID 리더기 연결이 잘못되었습니다.");
                            return;
                        }
                    }                    
                }
                else
                {
                    if (reader == 0)
                    {
                        if (global::DorraNia.Common.Drabezo_RFID.IsPortOpen())
                        {
                            global::DorraNia.Common.Drabezo_RFID.ClosePort();
                        }
                    }
                    else if (reader == 1)
                    {
                        RFID.ClosePort();
                    }
                    else
                    {
                        // Here Disconnect is called whether or not the reader is open, unlike in
                        // DorraNia_FormClosing.
                        this.NEO_RFID.Disconnect();
                    }

                    
                }

               
            }  
        }

        /// <summary>
        /// Opens or releases the configured reader and sets RFID on or off in the lending and book
        /// sub-menus and in BookView. For TYPE values other than 1 and 2, everything is set to off.
        /// </summary>
        public void ConnectRFID()
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            int type = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            bool using_RFID = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));
            int reader = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);

            if (type == 1 || type == 2)
            {
                if (using_RFID)
                {
                    if (reader == 0)
                    {
                        if (global::DorraNia.Common.Drabezo_RFID.IsPortOpen())
                        {
                            global::DorraNia.Common.Drabezo_RFID.ClosePort();
                        }

                        global::DorraNia.Common.Drabezo_RFID.OpenPort(Convert.ToInt64(config.AppSettings.Settings["PORT"].Value));
                    }
                    else if (reader == 1)
                    {
                        RFID.ClosePort();
                        RFID.OpenPort("COM" + config.AppSettings.Settings["PORT"].Value);
                    }
                    else
                    {
                        // If reader 2 fails to connect, the method returns before any menu or
                        // BookView state changes, so they keep whatever they showed before.
                        int CommState = this.RFID_Connect(Convert.ToInt32(config.AppSettings.Settings["PORT"].Value));
                        if (CommState == 1)
                        {
                            MessageBox.Show("RFID 리더기 연결이 잘못되었습니다.");
                            return;
                        }
                    }
                    // Each sub-menu is matched by exact type. With reader 2 the lending sub-menu
                    // gets RFID off, while the book sub-menu gets it on with any reader.
                    foreach (Control c in this.panel1.Controls)
                    {
                        if (reader == 2)
                        {
                            if (c.GetType() == typeof(global::DorraNia.TopMenu.LentMenu))
                            {
                                ((global::DorraNia.TopMenu.LentMenu)c).EnableRFID(false);
                            }
                        }
                        else
                        {
                            if (c.GetType() == typeof(global::DorraNia.TopMenu.LentMenu))
                            {
                                ((global::DorraNia.TopMenu.LentMenu)c).EnableRFID(true);
                            }
                        }
                        if (c.GetType() == typeof(global::DorraNia.TopMenu.BookMenu))
                        {
                            ((global::DorraNia.TopMenu.BookMenu)c).EnableRFID(true);
                        }
                    }
                }
                else
                {
                    if (reader == 0)
                    {
                        if (global::DorraNia.Common.Drabezo_RFID.IsPortOpen())
                        {
                            global::DorraNia.Common.Drabezo_RFID.ClosePort();
                        }
                    }
                    else if (reader == 1)
                    {
                        RFID.ClosePort();
                    }
                    else
                    {
                        this.NEO_RFID.Disconnect();
                    }

                    foreach (Control c in this.panel1.Controls)
                    {
                        if (c.GetType() == typeof(global::DorraNia.TopMenu.LentMenu))
                        {
                            ((global::DorraNia.TopMenu.LentMenu)c).EnableRFID(false);
                        }

                        if (c.GetType() == typeof(global::DorraNia.TopMenu.BookMenu))
                        {
                            ((global::DorraNia.TopMenu.BookMenu)c).EnableRFID(false);
                        }
                    }
                }
            }
            else
            {
                foreach (Control c in this.panel1.Controls)
                {
                    if (c.GetType() == typeof(global::DorraNia.TopMenu.LentMenu))
                    {
                        ((global::DorraNia.TopMenu.LentMenu)c).EnableRFID(false);
                    }

                    if (c.GetType() == typeof(global::DorraNia.TopMenu.BookMenu))
                    {
                        ((global::DorraNia.TopMenu.BookMenu)c).EnableRFID(false);
                    }
                }

                // Forces the value passed to BookView to off for types without RFID, whatever
                // ENABLE says.
                using_RFID = false;
            }

            // Also runs when RFID is turned off, so BookView always follows the final on or off
            // state. It needs InitControls to have created BookView.
            BookView.EnableRFID(using_RFID);
        }

        /// <summary>
        /// Reloads settings in the user and book views after an options dialog. If a lending,
        /// return or reserve view is in front, its CheckRFID is re-run.
        /// </summary>
        private void ResetChild()
        {
            UserView.Loading_Config();
            BookView.Loading_Config();

            Control frmctr = null;

            // Keeps the last visible control in MainPanel. Normally the view switches leave only
            // one visible. If none is visible (for example, only the background is shown), nothing
            // is re-checked.
            for (int i = 0; i < this.MainPanel.Controls.Count; i++)
            {
                if (this.MainPanel.Controls[i].Visible)
                    frmctr = this.MainPanel.Controls[i];
            }

            if (frmctr != null)
            {
                if (frmctr.GetType() == typeof(BookLent))
                {
                    LentView.CheckRFID();
                }
                else if (frmctr.GetType() == typeof(BookReturn))
                {
                    ReturnView.CheckRFID();
                }
                else if (frmctr.GetType() == typeof(BookReserve))
                {
                    ReserveView.CheckRFID();
                }
            }
        }

        #endregion

        #region 공용 버튼 클릭 이벤트 (Help, BackUp)

        private void picture_help_Click(object sender, EventArgs e)
        {
            HelpDlg dlg = new HelpDlg();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread for a manual backup. The target file path comes in
        /// as the argument, and Result tells the completion handler whether to report success.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string path = (string)e.Argument;
            // Result starts false, so an unopened database or a failed backup never shows the
            // success message. The progress dialog is still closed.
            e.Result = false;
         
            if (!SQLDB.DBOpen())
                return;

            DbCommand cmd = SQLDB.GetCmd();

            // SQLDB.mode 0 asks the database server to write the backup, so the path is resolved
            // on the server's machine. Any other mode copies the database file from the fixed data
            // folder and overwrites the target.
            if (SQLDB.mode == 0)
            {
                string scom = string.Empty;

                scom = "BACKUP DATABASE DRABEZO TO DISK=@path";

                cmd.CommandText = scom;
                this.AddBackupPath(cmd, path);

                try
                {
                    cmd.ExecuteNonQuery();
                    e.Result = true;
                }
                catch (DbException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    FileInfo file_src = new FileInfo("C:\\DRABEZO\\Data\\DRABEZO.db");
                    file_src.CopyTo(path, true);
                    e.Result = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

            
        }
                
        /// <summary>
        /// Runs after DoWork finishes. Closing msgDlg ends the ShowDialog call that DataBackUp is
        /// blocked in.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (msgDlg != null)
                msgDlg.Close();

            // Result is only read when DoWork did not throw, because reading Result after an error
            // throws.
            if (e.Error == null && (bool)e.Result)
                MessageBox.Show("백업 완료");
        }

        private void AddBackupPath(DbCommand cmd, string path)
        {
            cmd.Parameters.Clear();

            DbParameter param = cmd.CreateParameter();
            param.ParameterName = "@path";
            param.Value = path;
            cmd.Parameters.Add(param);
        }
        #endregion

        #region 첫페이지 설정 (Start Page)

        /// <summary>
        /// Shows the start page, runs an update or the login, and then shows a daily notice fetched
        /// from the network. Cancel on the start page or a failed login ends the application.
        /// </summary>
        private void StartPage()
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            int mode = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString());

            StartPage dlg = new StartPage();
            // CheckDB runs before the dialog is shown, so the dialog opens with the database check
            // already done.
            dlg.CheckDB();

            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                if (dlg.bUpdate == true)
                {
                    string arg = "";

                    WebClient wclient = new WebClient();

                    // The installer source depends on TYPE. TYPE values outside 0 to 3 download
                    // nothing, but msiexec is still started with the same argument.
                    if (mode == 0)
                        wclient.DownloadFile(@"http://update.vendor.example/Free/Update.msi", "Update.msi");
                    else if (mode == 1)
                        wclient.DownloadFile(@"http://update.vendor.example/Light/Update.msi", "Update.msi");
                    else if (mode == 2)
                        wclient.DownloadFile(@"http://update.vendor.example/Net/Update.msi", "Update.msi");
                    else if (mode == 3)
                        wclient.DownloadFile(@"http://update.vendor.example/Free/Update.msi", "Update.msi");
                    
                    // /i installs the downloaded package, and /passive shows only progress without
                    // prompts. The package is saved under the working directory by its relative
                    // name.
                    arg = "/i update.msi /passive";

                    System.Diagnostics.Process.Start("msiexec", arg);
                }

                System.Windows.Forms.Application.Exit();
            }
            else
            {
                LogIn dlgLogin = new LogIn();

                if (dlgLogin.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    System.Windows.Forms.Application.Exit();

                this.Visible = true;
            }

            // NOTICE is the date of the last acknowledged notice, stored as yyyy-MM-dd, or empty.
            // It is parsed with the same fixed positions as LAST.
            string lastdate = global::DorraNia.Properties.Settings.Default.NOTICE;

            bool showmessage = false;

            if (lastdate.Trim() != string.Empty)
            {
                DateTime last = new DateTime(Convert.ToInt32(lastdate.Substring(0, 4))
                    , Convert.ToInt32(lastdate.Substring(5, 2)), Convert.ToInt32(lastdate.Substring(8, 2)));

                TimeSpan time = DateTime.Now - last;
                // Shows the notice once at least one full day has passed. Later on the same day,
                // Days is 0 and the notice is skipped.
                if (time.Days > 0)
                    showmessage = true;
                else
                    showmessage = false;
            }
            else
                showmessage = true;

            // The download is only tried when the system reports a network interface as available.
            if (showmessage && System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                try
                {
                    WebClient wc = new WebClient();
                    string data = wc.DownloadString(@"http://www.vendor.example/Notice.txt");

                    if (data.Trim() != string.Empty)
                    {
                        // The downloaded text is split on commas. The first field is trimmed and
                        // passed as text, and the second and third must be integers. For example,
                        // "hello,1,2" becomes Notice("hello", 1, 2). Fewer fields or non-numbers
                        // throw into the catch.
                        string[] parse = data.Split(new char[] { ',' });

                        Notice noticeDlg = new Notice(parse[0].Trim(), Convert.ToInt32(parse[1]), Convert.ToInt32(parse[2]));
                        // OK records today, so the notice is not shown again that day. Any other
                        // result clears NOTICE, so it shows again at the next start.
                        if (noticeDlg.ShowDialog() == DialogResult.OK)
                            global::DorraNia.Properties.Settings.Default.NOTICE = System.DateTime.Now.ToString("yyyy-MM-dd");
                        else
                            global::DorraNia.Properties.Settings.Default.NOTICE = "";

                        global::DorraNia.Properties.Settings.Default.Save();
                    }
                }
                catch
                {
                    // On any failure, NOTICE is cleared so the notice is tried again at the next
                    // start.
                    global::DorraNia.Properties.Settings.Default.NOTICE = "";
                    global::DorraNia.Properties.Settings.Default.Save();
                }
            }
        }

        #endregion

        /// <summary>
        /// Scheduled backup into BACKUPPATH, or a default folder when that is empty. Only one
        /// scheduled backup per day is kept. LAST is updated only when the backup succeeds.
        /// </summary>
        private void AutoBackup()
        {
                string path = Properties.Settings.Default.BACKUPPATH;
                string bak = System.DateTime.Now.ToString("yyyyMMdd_");

                if (path.Trim() == "")
                    path = "C:\\DRABEZO\\Backup";

                DirectoryInfo di = new DirectoryInfo(path);
                if (!di.Exists)
                {
                    // Only the default folder is created on demand. A user-chosen folder that is
                    // missing stops the backup with a message, and LAST is left unchanged.
                    if (path != "C:\\DRABEZO\\Backup")
                    {
                        MessageBox.Show("자동백업 폴더가 존재하지 않습니다.\r\n자동백업 설정을 확인해주세요.");
                        return;
                    }
                    else
                        di.Create();
                }
                else
                {
                    FileInfo[] fi = di.GetFiles();

                    foreach (FileInfo f in fi)
                    {
                        // Needs at least nine characters for Substring(0, 9). Files whose first
                        // nine characters match today's "yyyyMMdd_" prefix are deleted, so a
                        // second run on the same day replaces the earlier file.
                        if (f.Name.Length > 8)
                        {
                            if (f.Name.Substring(0, 9) == bak)
                            {
                                try
                                {
                                    f.Delete();
                                }
                                catch { }
                            }
                        }
                    }
                }

                // The file name is the date and time, plus .bak. The same "yyyyMMdd_" prefix is
                // checked above on the next run that day.
                string Backup = path + "/" + System.DateTime.Now.ToString("yyyyMMdd_hhmmss.bak");

                DbCommand cmd = SQLDB.GetCmd();
                if (SQLDB.mode == 0)
                {
                    string com = "BACKUP DATABASE DRABEZO TO DISK=@path";

                    cmd.CommandText = com;
                    this.AddBackupPath(cmd, Backup);

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (DbException ex)
                    {
                        MessageBox.Show(ex.Message);
                        // Returning here skips the LAST update, so the next start or close tries
                        // the backup again.
                        return;
                    }
                }
                else
                {
                    try
                    {
                        FileInfo file_src = new FileInfo("C:\\DRABEZO\\Data\\DRABEZO.db");
                        file_src.CopyTo(Backup, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }

                // Stores today in the yyyy-MM-dd form that the due-date checks in DorraNia_Load
                // and DorraNia_FormClosing parse by position.
                Properties.Settings.Default.LAST = System.DateTime.Now.ToString("yyyy-MM-dd");

                Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Switches the tool strip to the board sub-menu and opens the board view at index 0.
        /// </summary>
        public void BoardClick()
        {
            this.btn_board_ment_Click(null, null);
            this.SelectBoardMenu(0);
        }
        /// <summary>
        /// Paint is the point where a Graphics is available to read the screen DPI from.
        /// </summary>
        private void DorraNia_Paint(object sender, PaintEventArgs e)
        {
            this.DPI = e.Graphics.DpiX;
        }        

        private void btn_MarcLoad_Click(object sender, EventArgs e)
        {
            
        }

        #region 매뉴 바 이벤트 처리 (MainMenu Event Handler)

        /// <summary>
        /// The tool strip buttons all follow one pattern. Reset every item's background, highlight
        /// the clicked one, then show the one sub-menu in panel1 whose exact type matches and hide
        /// the rest.
        /// </summary>
        private void btn_lent_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MainMenu.Items.Count; i++)
                MainMenu.Items[i].BackgroundImage = global::DorraNia.Properties.Resources.b;

            this.btn_lent.BackgroundImage = global::DorraNia.Properties.Resources.tab_;

            foreach (Control c in panel1.Controls)
            {
                if (c.GetType() == typeof(TopMenu.LentMenu))
                    c.Show();
                else
                    c.Hide();
            }
        }

        /// <summary>
        /// This button shows the book sub-menu (BookMenu), not a return view.
        /// </summary>
        private void btn_return_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MainMenu.Items.Count; i++)
                MainMenu.Items[i].BackgroundImage = global::DorraNia.Properties.Resources.b;

            this.btn_return.BackgroundImage = global::DorraNia.Properties.Resources.tab_;

            foreach (Control c in panel1.Controls)
            {
                if (c.GetType() == typeof(TopMenu.BookMenu))
                    c.Show();
                else
                    c.Hide();
            }
        }

        private void btn_users_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MainMenu.Items.Count; i++)
                MainMenu.Items[i].BackgroundImage = global::DorraNia.Properties.Resources.b;

            this.btn_users.BackgroundImage = global::DorraNia.Properties.Resources.tab_;

            foreach (Control c in panel1.Controls)
            {
                if (c.GetType() == typeof(TopMenu.UserMenu))
                    c.Show();
                else
                    c.Hide();
            }
        }

        private void btn_bankbook_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MainMenu.Items.Count; i++)
                MainMenu.Items[i].BackgroundImage = global::DorraNia.Properties.Resources.b;

            this.btn_bankbook.BackgroundImage = global::DorraNia.Properties.Resources.tab_;

            foreach (Control c in panel1.Controls)
            {
                if (c.GetType() == typeof(TopMenu.BankBookMenu))
                    c.Show();
                else
                    c.Hide();
            }
        }

        private void btn_stats_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MainMenu.Items.Count; i++)
                MainMenu.Items[i].BackgroundImage = global::DorraNia.Properties.Resources.b;

            this.btn_stats.BackgroundImage = global::DorraNia.Properties.Resources.tab_;

            foreach (Control c in panel1.Controls)
            {
                if (c.GetType() == typeof(TopMenu.StatsMenu))
                    c.Show();
                else
                    c.Hide();
            }
        }

        private void btn_database_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MainMenu.Items.Count; i++)
                MainMenu.Items[i].BackgroundImage = global::DorraNia.Properties.Resources.b;

            this.btn_database.BackgroundImage = global::DorraNia.Properties.Resources.tab_;

            foreach (Control c in panel1.Controls)
            {
                if (c.GetType() == typeof(TopMenu.DataMenu))
                    c.Show();
                else
                    c.Hide();
            }            
        }

        private void btn_board_ment_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MainMenu.Items.Count; i++)
                MainMenu.Items[i].BackgroundImage = global::DorraNia.Properties.Resources.b;

            this.btn_board_ment.BackgroundImage = global::DorraNia.Properties.Resources.tab_;

            foreach (Control c in panel1.Controls)
            {
                if (c.GetType() == typeof(TopMenu.BoardMenu))
                    c.Show();
                else
                    c.Hide();
            }
        }

        #endregion

        #region 버튼 클릭 이벤트 처리

        /// <summary>
        /// Maps an index from the lending sub-menu to a view switch or a dialog. Unknown indexes
        /// fall back to the lending view.
        /// </summary>
        public void SelectLentMenu(int index)
        {
            switch (index)
            {
                case 0: this.LentFrmView(); break;
                case 1: this.ReturnFrmView(); break;
                case 2: this.ReserveFrmView(); break;
                case 3: this.LentStatsFrmView(); break;
                case 4: this.LentDelay(); break;
                case 5: this.LentReturnChk(); break;
                case 6: this.LentOption(); break;
                case 7: this.Option(); break;
                default: this.LentFrmView(); break;
            }
        }

        /// <summary>
        /// Most book actions first bring BookView to the front so the action works on the visible
        /// book view. Order, tagging and option entries do not. Unknown indexes just show BookView.
        /// </summary>
        public void SelectBookMenu(int index)
        {
            switch (index)
            {
                case 0: this.BookFrmView(); break;
                case 1: { this.BookFrmView(); this.LoadBookData(0); break; }
                case 2: { this.BookFrmView(); this.LoadBookData(1); break; }
                case 3: { this.BookFrmView(); this.LoadBookData(2); break; }
                case 4: { this.BookFrmView(); this.SaveBookDataFile(0); break; }
                case 5: { this.BookFrmView(); this.SaveBookDataFile(1); break; }
                case 6: { this.BookFrmView(); this.OverlapCheck(0); break; }
                case 7: { this.BookFrmView(); this.OverlapCheck(1); break; }
                case 8: { this.BookFrmView(); this.BookCheck(); break; }
                case 9: { this.BookFrmView(); this.BookBatch(0); break; }
                case 10: { this.BookFrmView(); this.BookBatch(1); break; }
                case 11: { this.BookFrmView(); this.BookBatch(2); break; }
                case 12: { this.BookFrmView(); this.BookBatch(3); break; }
                case 13: { this.BookFrmView(); this.BookBatch(4); break; }
                case 14: { this.BookFrmView(); this.BookBatch(5); break; }
                case 15: this.BookOrder(); break;
                case 16: this.TaggingFrmView(); break;
                case 17: { this.BookFrmView(); this.BarcodePrint(); break; }
                case 18: { this.BookFrmView(); this.ClaimPrint(); break; }
                case 19: this.BookOption(); break;
                case 20: this.Option(); break;
                default: this.BookFrmView(); break;
            }
        }

        public void SelectUserMenu(int index)
        {
            switch (index)
            {
                case 0: this.UserFrmView(); break;
                case 1: this.PrintUserCard(); break;
                case 2: this.BatchUsers(0); break;
                case 3: this.BatchUsers(1); break;
                case 4: this.UserSearch(); break;
                case 5: this.UserCode(); break;
                case 6: this.DeleteUser(); break;
                case 7: this.UserOption(); break;
                case 8: this.Option(); break;
                default: this.UserFrmView(); break;
            }
        }

        public void SelectBankBookMenu(int index)
        {
            switch (index)
            {
                case 0: this.BankBookIssue(); break;
                case 1: this.BankBookPrint(); break;
                case 2: this.BankBookOption(); break;
                case 3: this.Option(); break;
                default: this.BankBookIssue(); break;
            }
        }

        /// <summary>
        /// Indexes other than 0 to 2 do nothing, because there is no default case.
        /// </summary>
        public void SelectStatsMenu(int index)
        {
            switch (index)
            {
                case 0: this.StatsFrmView(); break;
                case 1: this.BookStatsFrmView(); break;
                case 2: this.UserStatsFrmView(); break;
            }
        }

        /// <summary>
        /// Indexes other than 0 to 2 do nothing, because there is no default case.
        /// </summary>
        public void SelectDataMenu(int index)
        {
            switch (index)
            {
                case 0: this.DataBackUp(); break;
                case 1: this.DataRestore(); break;
                case 2: this.SetAutoBackup(); break;
            }
        }
        
        /// <summary>
        /// Unlike the …FrmView methods, this always hides every view and re-shows the board, even
        /// when the board is already visible. It then reloads the board when ConnectDB succeeds.
        /// The index argument is not read.
        /// </summary>
        public void SelectBoardMenu(int index)
        {
            this.HideBack();

            try
            {
                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.BoardView.Show();
                this.Text = this.strProgramName + " - " + this.BoardView.Text;

                if (BoardView.ConnectDB())
                {
                    BoardView.InitBoardList();
                    BoardView.InitBoard();
                }                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 대출 매뉴 관리

        /// <summary>
        /// The view switches share one pattern. They do nothing when the view is already visible.
        /// Otherwise they hide the background picture and every MainPanel control, show the target,
        /// and set the title to the prefix plus the view's Text.
        /// </summary>
        private void LentFrmView()
        {
            if (this.LentView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.LentView.Show();
                this.Text = this.strProgramName + " - " + this.LentView.Text;
            }
        }

        private void ReturnFrmView()
        {
            if (this.ReturnView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.ReturnView.Show();
                this.Text = this.strProgramName + " - " + this.ReturnView.Text;
            }
        }

        private void ReserveFrmView()
        {
            if (this.ReserveView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.ReserveView.Show();
                this.Text = this.strProgramName + " - " + this.ReserveView.Text;
            }
        }

        private void LentStatsFrmView()
        {
            if (this.LentStatsView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.LentStatsView.Show();
                this.Text = this.strProgramName + " - " + this.LentStatsView.Text;
            }
        }

        private void LentDelay()
        {
            BookDelay dlg = new BookDelay();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens the lending-state check dialog. The visible view's background reading is paused
        /// while the dialog has the reader and resumed afterwards.
        /// </summary>
        private void LentReturnChk()
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int reader = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);

            CheckLentState cls = new CheckLentState();

            // Finds the last visible MainPanel control, the same way as ResetChild.
            Control frmctr = null;

            for (int i = 0; i < this.MainPanel.Controls.Count; i++)
            {
                if (this.MainPanel.Controls[i].Visible)
                    frmctr = this.MainPanel.Controls[i];
            }

            if (frmctr != null)
            {
                if (frmctr.GetType() == typeof(BookLent))
                {
                    // The view's thread is stopped before the dialog opens. For reader 2 the
                    // dialog is connected to the reader first. After the modal dialog closes,
                    // CheckRFID resumes the view's reading.
                    LentView.StopThread();

                    if (reader == 2)
                        cls.ConnectNEORFID();

                    cls.ShowDialog();
                    LentView.CheckRFID();
                }
                else if (frmctr.GetType() == typeof(BookReturn))
                {
                    ReturnView.StopThread();

                    if(reader == 2)
                        cls.ConnectNEORFID();

                    cls.ShowDialog();
                    ReturnView.CheckRFID();
                }
                else if (frmctr.GetType() == typeof(BookReserve))
                {
                    ReserveView.StopThread();

                    if (reader == 2)
                        cls.ConnectNEORFID();

                    cls.ShowDialog();
                    ReserveView.CheckRFID();
                }
                else if (frmctr.GetType() == typeof(RFID_Tagging))
                {
                    this.TaggingView.StopThread();

                    if (reader == 2)
                        cls.ConnectNEORFID();
                    
                    cls.ShowDialog();
                    // The tagging view is resumed with StartThread, not CheckRFID.
                    this.TaggingView.StartThread();
                }
                else
                {
                    if (reader == 2)
                        cls.ConnectNEORFID();
                    // When no RFID view is in front, there is nothing to pause. Only the reader 2
                    // connection is made before the dialog.
                    cls.ShowDialog();
                }
            }
            else
            {
                if(reader == 2)
                    cls.ConnectNEORFID();

                cls.ShowDialog();
            }
        }

        /// <summary>
        /// Reloads views only when the dialog returns OK. Cancel leaves every view's loaded
        /// settings as they are.
        /// </summary>
        private void LentOption()
        {
            LentOptionDlg dlg = new LentOptionDlg();

            dlg.ShowDialog();

            if (dlg.DialogResult == DialogResult.OK)
            {
                this.ResetChild();
            }
        }
        #endregion

        #region 도서관리 매뉴 관리
        private void BookFrmView()
        {
            if (this.BookView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.BookView.Show();
                this.Text = this.strProgramName + " - " + this.BookView.Text;
            }
        }

        /// <summary>
        /// Index 0 reloads from the database, 1 imports a record file chosen by the user, and 2
        /// imports a spreadsheet. Cancelling a file dialog does nothing.
        /// </summary>
        private void LoadBookData(int index)
        {
            if (index == 0)
                this.BookView.ReadDatabase();
            else if (index == 1)
            {
                FileDialog openFile = new OpenFileDialog();
                openFile.Filter = "마크 파일 (*.txt,*.mrc,*.mac)|*.txt;*.mrc;*.mac";

                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    BookView.ReadToMarcFile(openFile.FileName);
                }
            }
            else if (index == 2)
            {
                FileDialog openFile = new OpenFileDialog();
                openFile.Filter = "엑셀 파일 (*.xls,*.xlsx,*.csv)|*.xls;*.xlsx;*.csv";

                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    BookView.ReadToExcelFile(openFile.FileName);
                }
            }
        }

        private void SaveBookDataFile(int index)
        {
            if (index == 0)
                this.BookView.SaveMarcFile();
            else if (index == 1)
                this.BookView.SaveExcelFile();
        }

        private void OverlapCheck(int index)
        {
            if (index == 0)
                this.BookView.CheckISBNOverlap();
            else if (index == 1)
                this.BookView.CheckClaimOverlap();
        }

        private void BookCheck()
        {
            this.BookView.CheckBookBarcode();
        }

        /// <summary>
        /// Index 0 to 5 picks one BookView batch action. Other values do nothing.
        /// </summary>
        private void BookBatch(int index)
        {
            if (index == 0)
                this.BookView.BatchExCate();
            else if(index == 1)
                this.BookView.BatchAuthorCode();
            else if (index == 2)
                this.BookView.BatchCategory();
            else if (index == 3)
                this.BookView.BatchBookLocation();
            else if (index == 4)
                this.BookView.BatchBookIn();
            else if (index == 5)
                this.BookView.BatchBookState();
        }

        private void BookOrder()
        {
            if (this.OrderView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.OrderView.Show();
                this.Text = this.strProgramName + " - " + this.OrderView.Text;
            }
        }

        private void TaggingFrmView()
        {
            if (this.TaggingView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.TaggingView.Show();
                this.Text = this.strProgramName + " - " + this.TaggingView.Text;
            }
        }

        private void BarcodePrint()
        {
            this.BookView.BarcodePrintView();
        }

        private void ClaimPrint()
        {
            this.BookView.ClaimPrintView();
        }

        private void BookOption()
        {
            global::DorraNia.Book.Option.BookOptionDlg dlg = new Book.Option.BookOptionDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.BookView.Loading_Config();
            }
        }
        #endregion

        #region 회원관리 매뉴 관리
        private void UserFrmView()
        {
            if (this.UserView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                {
                    c.Hide();
                }

                this.UserView.Show();
                this.Text = this.strProgramName + " - " + this.UserView.Text;
            }
        }

        private void PrintUserCard()
        {
            this.UserFrmView();
            this.UserView.UserCardPrint();
        }

        /// <summary>
        /// Shows the user view first so the batch action runs against the visible view. Index 0
        /// runs the state batch and 1 the level batch.
        /// </summary>
        private void BatchUsers(int index)
        {
            this.UserFrmView();

            if (index == 0)
            {
                this.UserView.BatchUserState();
            }
            else if (index == 1)
            {
                this.UserView.BatchUserLevel();
            }
        }

        private void UserSearch()
        {
            this.UserFrmView();
            this.UserView.UserSearchDlg();
        }

        private void UserCode()
        {
            global::DorraNia.User.UserCodeDlg dlg = new User.UserCodeDlg();
            dlg.ShowDialog();
        }

        private void DeleteUser()
        {
            global::DorraNia.User.DeleteUsers dlg = new User.DeleteUsers();
            dlg.ShowDialog();
        }

        private void UserOption()
        {
            global::DorraNia.User.Option.UserOptionDlg dlg = new User.Option.UserOptionDlg();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.UserView.Loading_Config();
            }
        }
        #endregion

        #region 독서통장
        /// <summary>
        /// Reads USE_YN from the first row of the option table. Only the exact value N blocks the
        /// dialog, and any other value opens it.
        /// </summary>
        private void BankBookIssue()
        {
            if (!SQLDB.DBOpen())
                return;

            DbCommand cmd = SQLDB.GetCmd();

            cmd.CommandText = "SELECT USE_YN FROM BANKBOOK_OPTION";
            DbDataReader read = cmd.ExecuteReader();
            read.Read();
            string ss = read[0].ToString();
            read.Close();

            if (ss == "N")
            {
                MessageBox.Show("독서통장 사용을 설정해주세요.");
                return;
            }

            BankBookIssue dlg = new BankBookIssue();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Same USE_YN check as BankBookIssue. The print dialog gets the mode chosen in the
        /// selection dialog, and only when that dialog returns OK.
        /// </summary>
        private void BankBookPrint()
        {
            if (!SQLDB.DBOpen())
                return;

            DbCommand cmd = SQLDB.GetCmd();

            cmd.CommandText = "SELECT USE_YN FROM BANKBOOK_OPTION";
            DbDataReader read = cmd.ExecuteReader();
            read.Read();
            string ss = read[0].ToString();
            read.Close();

            if (ss == "N")
            {
                MessageBox.Show("독서통장 사용을 설정해주세요.");
                return;
            }

            BankBookSelectDlg dialog = new BankBookSelectDlg();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                BankBookPrintDlg dlg = new BankBookPrintDlg(dialog.mode);

                dlg.ShowDialog();
            }
        }

        private void BankBookOption()
        {
            BankBook.Option.BankBookOptionDlg dlg = new BankBook.Option.BankBookOptionDlg();
            dlg.ShowDialog();
        }
        #endregion

        #region 통계 매뉴 관리
        private void StatsFrmView()
        {
            if (this.StatsView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.StatsView.Show();
                this.Text = this.strProgramName + " - " + this.StatsView.Text;
            }
        }

        private void BookStatsFrmView()
        {
            if (this.BookStatsView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.BookStatsView.Show();
                this.Text = this.strProgramName + " - " + this.BookStatsView.Text;
            }
        }

        private void UserStatsFrmView()
        {
            if (this.UserStatsView.Visible == false)
            {
                this.HideBack();

                foreach (Control c in this.MainPanel.Controls)
                    c.Hide();

                this.UserStatsView.Show();
                this.Text = this.strProgramName + " - " + this.UserStatsView.Text;
            }
        }
        #endregion

        #region 데이터 매뉴 관리

        /// <summary>
        /// Manual backup. TYPE 2 writes to a fixed backup folder with a time-stamped name. Other
        /// types ask for a file with a save dialog. Both run the work on backgroundWorker1 behind a
        /// modal progress dialog.
        /// </summary>
        private void DataBackUp()
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            int version = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString());

            string path;

            if (version == 2)
            {
                path = "C:\\DRABEZO\\Backup\\";

                path = path + System.DateTime.Now.ToString("yyyyMMdd_hhmmss") + ".bak";

                FileInfo fi = new FileInfo(path);

                // An existing file is never overwritten. The user is told to choose another name
                // instead.
                if (fi.Exists)
                {
                    MessageBox.Show("같은 이름의 파일이 이미 존재합니다.\r\n저장할 이름을 다른 이름으로 변경해주세요");
                    return;
                }

                this.msgDlg = new MessageDlg("백업중..");

                // Centres the progress dialog over this form. For example, a form at X 100 and
                // 1075 wide with a 200-wide dialog gives 100 + 537 - 100 = 537.
                int x = this.Location.X + this.Width / 2 - this.msgDlg.Width / 2;
                int y = this.Location.Y + this.Height / 2 - this.msgDlg.Height / 2;

                this.msgDlg.Location = new Point(x, y);

                // The worker is started before ShowDialog because ShowDialog blocks until the
                // completion handler closes msgDlg.
                this.backgroundWorker1.RunWorkerAsync(path);

                this.msgDlg.ShowDialog();

                // Takes the host from DBCONN, between the first '=' and the first '\'. For
                // example, "Data Source=HOST\INST;..." gives "HOST". A local loopback host opens
                // the folder in the shell, and any other host only tells the user where the file
                // went.
                string connstr = config.AppSettings.Settings["DBCONN"].Value.ToString();

                int start = connstr.IndexOf("=");
                int end = connstr.IndexOf("\\");

                if (connstr.Substring(start + 1, end - start - 1) == "127.0.0.1")
                    System.Diagnostics.Process.Start("C:\\DRABEZO\\Backup");
                else
                    MessageBox.Show("백업 파일은 메인 PC의 C:\\DRABEZO\\Backup 폴더에 저장됩니다.");

                return;
            }

            MessageBox.Show("벡업 데이터를 저장할 위치를 선택해주세요.");

            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "백업 파일 (*.bak)|*.bak";
            saveFile.FileName = System.DateTime.Now.ToString("yyyyMMdd_hhmmss");

            // Cancel on the save dialog ends the method without a backup.
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(saveFile.FileName);

                if (fi.Exists)
                {
                    MessageBox.Show("같은 이름의 파일이 이미 존재합니다.\r\n저장할 이름을 다른 이름으로 변경해주세요");
                    return;
                }

                this.msgDlg = new MessageDlg("백업중..");

                int x = this.Location.X + this.Width / 2 - this.msgDlg.Width / 2;
                int y = this.Location.Y + this.Height / 2 - this.msgDlg.Height / 2;

                this.msgDlg.Location = new Point(x, y);

                this.backgroundWorker1.RunWorkerAsync(saveFile.FileName);


                this.msgDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Restoring runs as a separate program, so this form asks for confirmation, starts that
        /// program from the startup folder, and exits the application.
        /// </summary>
        private void DataRestore()
        {
            if (MessageBox.Show("데이터 복구를 위해서 현재 사용중인 프로그램을 종료해야 합니다.\r\n" +
                "계속하시겠습니까?\r\n※저장하지 않은 데이터는 모두 삭제되오니 주의해주시기 바랍니다.", "데이터 백업",
                MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\DataRestore.exe");

            Application.Exit();
        }

        /// <summary>
        /// When the settings dialog returns OK with auto backup turned on, a scheduled backup runs
        /// at once.
        /// </summary>
        private void SetAutoBackup()
        {
            global::DorraNia.BakcupOption.Set_Backup dlg = new global::DorraNia.BakcupOption.Set_Backup();
            if (dlg.ShowDialog() == DialogResult.OK && global::DorraNia.Properties.Settings.Default.AUTOBACKUP)
                AutoBackup();
        }

        /// <summary>
        /// Writes the per-session backup into a fixed folder. Mode 0 (start) writes
        /// "yyyyMMdd_ON.bak" and any other mode (close) writes "yyyyMMdd_OFF.bak". At most one of
        /// each is kept per day.
        /// </summary>
        private void DefaultBackup(int mode)
        {
            string strdir = "C:\\DRABEZO\\Data\\AutoBackup";

            DirectoryInfo dir = new DirectoryInfo(strdir);

            if (!dir.Exists)
                dir.Create();

            FileInfo[] files = dir.GetFiles();
            Array.Sort(files, (a, b) => string.CompareOrdinal(a.Name, b.Name)); // oldest first, as Windows lists them

            // Pruning works by file name. Once 20 or more files exist, the first two in ordinal
            // name order are deleted. Names start with yyyyMMdd, so these are the oldest day's
            // files.
            if (files.Length >= 20)
            {
                files[0].Delete();
                files[1].Delete();
            }

            string backup;

            if (mode == 0)
                backup = strdir + "/" + System.DateTime.Now.ToString("yyyyMMdd") + "_ON.bak";
            else
                backup = strdir + "/" + System.DateTime.Now.ToString("yyyyMMdd") + "_OFF.bak";

            FileInfo file = new FileInfo(backup);

            // A file from earlier the same day with the same suffix is replaced.
            if (file.Exists)
                file.Delete();


            DbCommand cmd = SQLDB.GetCmd();

            if (SQLDB.mode == 0)
            {
                string com = "BACKUP DATABASE DRABEZO TO DISK=@path";
                cmd.CommandText = com;
                this.AddBackupPath(cmd, backup);

                // Failures are swallowed here. Both callers also wrap this call, so a failed
                // backup never stops start-up or closing.
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch
                {

                }
            }
            else
            {
                try
                {
                    file = new FileInfo("C:\\DRABEZO\\Data\\DRABEZO.db");
                    file.CopyTo(backup, true);
                }
                catch
                {
                }
            }
        }

        #endregion

        #region 환경설정 (OP Setting)

        /// <summary>
        /// After the general options dialog returns OK, the readers are reconnected from the saved
        /// settings first. The views then reload their settings and the visible RFID view re-runs
        /// CheckRFID.
        /// </summary>
        private void Option()
        {
            OptionDlg dlg = new OptionDlg();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.ConnectRFID();
                this.ResetChild();
            }
        }

        #endregion


        #region RFID 관련 함수
        /// <summary>
        /// Returns 0 without reconnecting when the reader is already open. Otherwise it tries "COM"
        /// + Port up to four times while the result is 1, and returns the last result, so 1 still
        /// means failure. For example, Port 3 connects to "COM3".
        /// </summary>
        public Int32 RFID_Connect(Int32 Port)
        {
            if (NEO_RFID.IsOpen)
                return 0;

            int Comm_State = NEO_RFID.Connect("COM" + Port);
            if (Comm_State == 1)
                Comm_State = NEO_RFID.Connect("COM" + Port);
            if (Comm_State == 1)
                Comm_State = NEO_RFID.Connect("COM" + Port);
            if (Comm_State == 1)
                Comm_State = NEO_RFID.Connect("COM" + Port);

            return Comm_State;
        }

        public Int32 RFID_Disconnect()
        {
            return NEO_RFID.Disconnect();
        }

        /// <summary>
        /// Reads one tag. A UID from GetUID_SingleEx is combined with field 2 of the '|'-separated
        /// book data. "" or "-1" gives "-2", "MultiTag" gives "2|M", and any exception gives "-2".
        /// For example, UID "U1" and book data "a|b|c" give "1|U1,c|".
        /// </summary>
        public String RFID_GetBookData_Single()
        {
            try
            {
                string[] ArrayTemp = NEO_RFID.GetUID_SingleEx().Split('|');

                string strBook = NEO_RFID.ReadBook();

                if (strBook == "" || strBook == "-1")
                    strBook = "-2";
                else if (strBook == "MultiTag")
                    strBook = "2|M";
                else
                {
                    string[] tag = strBook.Split('|');

                    // With fewer than three fields, the book field is left empty but the "1|uid,|"
                    // shape is kept.
                    if (tag.Length >= 3)
                        strBook = "1" + "|" + ArrayTemp[0] + "," + tag[2] + "|";
                    else
                        strBook = "1" + "|" + ArrayTemp[0] + "," + "|";
                }

                return strBook;
            }
            catch
            {
                return "-2";
            }
        }

        /// <summary>
        /// Reads every tag in range. GetUID returns '|'-separated UIDs, and each is read with
        /// ReadBook_Select. The result is the count followed by "uid,field2|" per tag. For example,
        /// "U1|U2" gives "2|U1,x|U2,y|". A tag with fewer than three fields gets a single space as
        /// its field.
        /// </summary>
        public String RFID_GetBookData()
        {
            string DataCombine;

            try
            {
                string Buffer = NEO_RFID.GetUID();
                string[] ArrayTemp = Buffer.Split('|');

                // An empty or blank UID buffer gives "-1", the same value returned when any reader
                // call throws.
                if (ArrayTemp.Length == 0 || Buffer.Trim() == "")
                    DataCombine = "-1";
                else
                {
                    DataCombine = ArrayTemp.Length.ToString() + "|";

                    for (int i = 0; i < ArrayTemp.Length; i++)
                    {
                        string[] tag = NEO_RFID.ReadBook_Select(ArrayTemp[i]).Split('|');

                        if (tag.Length >= 3)
                            DataCombine = DataCombine + ArrayTemp[i] + "," + tag[2] + "|";
                        else
                            DataCombine = DataCombine + ArrayTemp[i] + "," + " " + "|";
                    }
                }
            }
            catch
            {
                DataCombine = "-1";
            }

            return DataCombine;
        }

        /// <summary>
        /// Same result format as RFID_GetBookData, but each tag is read with ReadUser_Select. A
        /// blank buffer or any exception gives "-1".
        /// </summary>
        public String RFID_GetUserData()
        {
            string DataCombine;

            try
            {
                string Buffer = NEO_RFID.GetUID();
                string[] ArrayTemp = Buffer.Split('|');

                if (Buffer.Trim() == "")
                    DataCombine = "-1";
                else
                {
                    DataCombine = ArrayTemp.Length.ToString() + "|";

                    for (int i = 0; i < ArrayTemp.Length; i++)
                    {
                        string[] tag = NEO_RFID.ReadUser_Select(ArrayTemp[i]).Split('|');

                        if (tag.Length >= 3)
                            DataCombine = DataCombine + ArrayTemp[i] + "," + tag[2] + "|";
                        else
                            DataCombine = DataCombine + ArrayTemp[i] + "," + " " + "|";
                    }
                }
            }
            catch
            {
                DataCombine = "-1";
            }

            return DataCombine;
        }

        /// <summary>
        /// EAS_Arlam returning 0 gives "S". Any other value, or an exception, gives "E".
        /// </summary>
        public String RFID_GetEAS()
        {
            try
            {
                int Buffer = NEO_RFID.EAS_Arlam();
                string DataCombined;
                if (Buffer == 0)
                    DataCombined = "S";
                else
                    DataCombined = "E";

                return DataCombined;
            }
            catch
            {
                return "E";
            }
        }

        /// <summary>
        /// Writes book data with the first tag in range, using the fixed first argument as given. A
        /// non-zero result is retried up to five more times, so there are at most six attempts. The
        /// result is "OK" on 0, otherwise "-2", including on an exception.
        /// </summary>
        public String RFID_WriteBook(String Data)
        {
            try
            {
                int error = NEO_RFID.WriteBook("000000", Data);

                if (error != 0)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        error = NEO_RFID.WriteBook("000000", Data);
                        if (error == 0)
                            break;
                    }
                }

                return (error == 0) ? "OK" : "-2";
            }
            catch
            {
                return "-2";
            }
        }

        /// <summary>
        /// Same retry rule as RFID_WriteBook (at most six attempts), but it writes to the tag with
        /// the given uid only.
        /// </summary>
        public String RFID_WriteBook_Select(String Data, String uid)
        {
            try
            {
                int error = 0;

                error = NEO_RFID.WriteBook_Select("000000", Data, uid);

                if (error != 0)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        error = NEO_RFID.WriteBook_Select("000000", Data, uid);
                        if (error == 0)
                            break;
                    }
                }

                return (error == 0) ? "OK" : "-2";
            }
            catch
            {
                return "-2";
            }
        }

        /// <summary>
        /// Sets the EAS bit on the tag with the given UID, trying at most six times. The result is
        /// "OK" on success and "FAIL" otherwise or on an exception.
        /// </summary>
        public String RFID_SetEAS(String UID)
        {
            try
            {
                int error = NEO_RFID.SetEAS_Select(UID);

                if (error != 0)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        error = NEO_RFID.SetEAS_Select(UID);
                        if (error == 0)
                            break;
                    }
                }

                return (error == 0) ? "OK" : "FAIL";
            }
            catch
            {
                return "FAIL";
            }
        }

        /// <summary>
        /// Clears the EAS bit on the tag with the given UID. It uses the same six-attempt rule and
        /// "OK"/"FAIL" result as RFID_SetEAS.
        /// </summary>
        public String RFID_ResetEAS(String UID)
        {
            try
            {
                int error = NEO_RFID.ResetEAS_Select(UID);

                if (error != 0)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        error = NEO_RFID.ResetEAS_Select(UID);
                        if (error == 0)
                            break;
                    }
                }

                return (error == 0) ? "OK" : "FAIL";
            }
            catch
            {
                return "FAIL";
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container, which holds imageList1, then lets the base
        /// form release its controls.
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
        /// Builds the layout. MainSplit splits the form horizontally with a fixed 90 px top part:
        /// the 35 px MainMenu strip above, and panel1 (55 px) docked at the bottom for the
        /// sub-menus. MainPanel fills the lower part and starts with only the centred background
        /// picture. The help icon sits on the form above the split. The worker, load, close, resize
        /// and paint handlers are wired here, and the form is an MDI container with a 1024 x 700
        /// minimum size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorraNiaForm));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.MainSplit = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MainMenu = new System.Windows.Forms.ToolStrip();
            this.btn_lent = new System.Windows.Forms.ToolStripButton();
            this.btn_return = new System.Windows.Forms.ToolStripButton();
            this.btn_users = new System.Windows.Forms.ToolStripButton();
            this.btn_bankbook = new System.Windows.Forms.ToolStripButton();
            this.btn_stats = new System.Windows.Forms.ToolStripButton();
            this.btn_database = new System.Windows.Forms.ToolStripButton();
            this.btn_board_ment = new System.Windows.Forms.ToolStripButton();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.picture_help = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_help)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // MainSplit
            // 
            this.MainSplit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.MainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplit.IsSplitterFixed = true;
            this.MainSplit.Location = new System.Drawing.Point(0, 0);
            this.MainSplit.Margin = new System.Windows.Forms.Padding(0);
            this.MainSplit.Name = "MainSplit";
            this.MainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplit.Panel1
            // 
            this.MainSplit.Panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.MainSplit.Panel1.Controls.Add(this.panel1);
            this.MainSplit.Panel1.Controls.Add(this.MainMenu);
            // 
            // MainSplit.Panel2
            // 
            this.MainSplit.Panel2.Controls.Add(this.MainPanel);
            this.MainSplit.Size = new System.Drawing.Size(1075, 692);
            this.MainSplit.SplitterDistance = 90;
            this.MainSplit.SplitterWidth = 1;
            this.MainSplit.TabIndex = 19;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 35);
            this.panel1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1075, 55);
            this.panel1.TabIndex = 1;
            // 
            // MainMenu
            // 
            this.MainMenu.AutoSize = false;
            this.MainMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MainMenu.BackgroundImage")));
            this.MainMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MainMenu.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.MainMenu.GripMargin = new System.Windows.Forms.Padding(0);
            this.MainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_lent,
            this.btn_return,
            this.btn_users,
            this.btn_bankbook,
            this.btn_stats,
            this.btn_database,
            this.btn_board_ment});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.MainMenu.Size = new System.Drawing.Size(1075, 35);
            this.MainMenu.TabIndex = 0;
            this.MainMenu.Text = "toolStrip1";
            // 
            // btn_lent
            // 
            this.btn_lent.AutoSize = false;
            this.btn_lent.AutoToolTip = false;
            this.btn_lent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_lent.BackgroundImage")));
            this.btn_lent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_lent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_lent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_lent.Margin = new System.Windows.Forms.Padding(0);
            this.btn_lent.Name = "btn_lent";
            this.btn_lent.Size = new System.Drawing.Size(100, 35);
            this.btn_lent.Text = "대출/반납";
            this.btn_lent.Click += new System.EventHandler(this.btn_lent_Click);
            // 
            // btn_return
            // 
            this.btn_return.AutoSize = false;
            this.btn_return.AutoToolTip = false;
            this.btn_return.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_return.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_return.Image = ((System.Drawing.Image)(resources.GetObject("btn_return.Image")));
            this.btn_return.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_return.Margin = new System.Windows.Forms.Padding(0);
            this.btn_return.Name = "btn_return";
            this.btn_return.Size = new System.Drawing.Size(100, 35);
            this.btn_return.Text = "도서관리";
            this.btn_return.Click += new System.EventHandler(this.btn_return_Click);
            // 
            // btn_users
            // 
            this.btn_users.AutoSize = false;
            this.btn_users.AutoToolTip = false;
            this.btn_users.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_users.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_users.Image = ((System.Drawing.Image)(resources.GetObject("btn_users.Image")));
            this.btn_users.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_users.Margin = new System.Windows.Forms.Padding(0);
            this.btn_users.Name = "btn_users";
            this.btn_users.Size = new System.Drawing.Size(100, 35);
            this.btn_users.Text = "회원관리";
            this.btn_users.Click += new System.EventHandler(this.btn_users_Click);
            // 
            // btn_bankbook
            // 
            this.btn_bankbook.AutoSize = false;
            this.btn_bankbook.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_bankbook.Image = ((System.Drawing.Image)(resources.GetObject("btn_bankbook.Image")));
            this.btn_bankbook.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_bankbook.Name = "btn_bankbook";
            this.btn_bankbook.Size = new System.Drawing.Size(100, 35);
            this.btn_bankbook.Text = "독서통장";
            this.btn_bankbook.Click += new System.EventHandler(this.btn_bankbook_Click);
            // 
            // btn_stats
            // 
            this.btn_stats.AutoSize = false;
            this.btn_stats.AutoToolTip = false;
            this.btn_stats.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_stats.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_stats.Image = ((System.Drawing.Image)(resources.GetObject("btn_stats.Image")));
            this.btn_stats.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_stats.Margin = new System.Windows.Forms.Padding(0);
            this.btn_stats.Name = "btn_stats";
            this.btn_stats.Size = new System.Drawing.Size(100, 35);
            this.btn_stats.Text = "이용통계";
            this.btn_stats.Click += new System.EventHandler(this.btn_stats_Click);
            // 
            // btn_database
            // 
            this.btn_database.AutoSize = false;
            this.btn_database.AutoToolTip = false;
            this.btn_database.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_database.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_database.Image = ((System.Drawing.Image)(resources.GetObject("btn_database.Image")));
            this.btn_database.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_database.Margin = new System.Windows.Forms.Padding(0);
            this.btn_database.Name = "btn_database";
            this.btn_database.Size = new System.Drawing.Size(160, 35);
            this.btn_database.Text = "데이터베이스 관리";
            this.btn_database.Click += new System.EventHandler(this.btn_database_Click);
            // 
            // btn_board_ment
            // 
            this.btn_board_ment.AutoSize = false;
            this.btn_board_ment.AutoToolTip = false;
            this.btn_board_ment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_board_ment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btn_board_ment.Image = ((System.Drawing.Image)(resources.GetObject("btn_board_ment.Image")));
            this.btn_board_ment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_board_ment.Margin = new System.Windows.Forms.Padding(0);
            this.btn_board_ment.Name = "btn_board_ment";
            this.btn_board_ment.Size = new System.Drawing.Size(100, 35);
            this.btn_board_ment.Text = "게시판";
            this.btn_board_ment.Click += new System.EventHandler(this.btn_board_ment_Click);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.pictureBox6);
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(1075, 601);
            this.MainPanel.TabIndex = 0;
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox6.BackgroundImage")));
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox6.Location = new System.Drawing.Point(348, 194);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(378, 105);
            this.pictureBox6.TabIndex = 19;
            this.pictureBox6.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "대출.png");
            this.imageList1.Images.SetKeyName(1, "대출반납.jpg");
            this.imageList1.Images.SetKeyName(2, "menu1.png");
            this.imageList1.Images.SetKeyName(3, "menu2.png");
            // 
            // picture_help
            // 
            this.picture_help.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(204)))), ((int)(((byte)(227)))));
            this.picture_help.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_help.BackgroundImage")));
            this.picture_help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picture_help.Location = new System.Drawing.Point(1033, 0);
            this.picture_help.Name = "picture_help";
            this.picture_help.Size = new System.Drawing.Size(30, 30);
            this.picture_help.TabIndex = 10;
            this.picture_help.TabStop = false;
            this.picture_help.Click += new System.EventHandler(this.picture_help_Click);
            // 
            // DorraNia
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1075, 692);
            this.Controls.Add(this.picture_help);
            this.Controls.Add(this.MainSplit);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MinimumSize = new System.Drawing.Size(1024, 700);
            this.Name = "DorraNia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DRABEZO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DorraNia_FormClosing);
            this.Load += new System.EventHandler(this.DorraNia_Load);
            this.SizeChanged += new System.EventHandler(this.DorraNia_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DorraNia_Paint);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_help)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
