/*
 * Tests for the program's start, login, backups and restore, backup settings, the PUB_YEAR
 * back-fill, the board connection and the remote-support window, each run against the program's
 * own forms and its static SQLDB connection and settings. The constructor moves the current
 * directory into a fresh temporary folder, so the Windows-style database and backup paths land
 * there as single file names, and Dispose closes the connection, resets the saved settings and
 * moves back. ProgramDb copies the shipped database to DBFILE and connects to it, while Find digs
 * a named control out of a form. Most tests build forms directly and call their private handlers
 * to run one piece of behaviour without showing dialogs.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DorraNia;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start to the main window and its close, login, backup and restore, automatic backup, the silent backup, the
    /// PUB_YEAR back-fill, the board connection and the remote-support window.
    /// </summary>
    public class StartBackupBoardTests : IDisposable
    {
        // The program spells its database and backup folders as Windows paths; under Mono each is
        // one name in the working folder, so every test that touches them works in a folder of
        // its own.
        const string DBFILE = "C:\\DRABEZO\\Data\\DRABEZO.db";
        /// <summary>
        /// Saved so Dispose can put the process back where the runner started it.
        /// </summary>
        readonly string oldDir = Environment.CurrentDirectory;
        readonly string workDir = Path.Combine(Path.GetTempPath(), "h13-" + Guid.NewGuid().ToString("N"));

        public StartBackupBoardTests()
        {
            Directory.CreateDirectory(workDir);
            // Under Mono, DBFILE and the backup folder names are relative, so after this line they
            // resolve inside workDir and each test gets its own files.
            Environment.CurrentDirectory = workDir;
        }

        public void Dispose()
        {
            // SQLDB.conn is static and shared by every test; closing it lets the next test replace
            // the database file.
            if (SQLDB.conn != null)
                SQLDB.conn.Close();
            DorraNia.Properties.Settings.Default.Reset();   // Set_Backup and the notice save them
            Environment.CurrentDirectory = oldDir;
        }

        /// <summary>Copies the shipped database to the program's own path and connects SQLDB to it.</summary>
        static void ProgramDb()
        {
            // The copy overwrites, so a test that calls this after another test still starts from
            // the shipped rows.
            new FileInfo(Path.Combine(Harness.ProgramDir, "DRABEZO.db")).CopyTo(DBFILE, true);
            if (SQLDB.conn != null)
                SQLDB.conn.Close();
            // Dropping the old connection object makes the connect below open afresh on the
            // LOCALDB value set on the next line.
            SQLDB.conn = null;
            DorraNia.Properties.Settings.Default.LOCALDB = "Data Source=" + DBFILE;
            SQLDB.ConnectionDatabase();
        }

        /// <summary>
        /// Controls.Find with true searches nested containers too, and indexing [0] throws if no
        /// control has that name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Program_StartsToTheMainWindow_ShowsEachStrip_AndClosesWithBackupAndConfigCopy()
        {
            // What install.sh lays down for the program: the registry value the version check
            // reads, and (StartupPath is the runner's folder in a test) the seed DB and Config.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\BRITEBEX\\DRABEZO"))
                if (key.GetValue("VER") == null)
                    key.SetValue("VER", SQLDB.config.AppSettings.Settings["VERSION"].Value);
            // Application.StartupPath is the test runner's folder, so these may already exist from
            // an earlier run.
            string seed = Path.Combine(Application.StartupPath, "DRABEZO.db");
            string configDir = Path.Combine(Application.StartupPath, "Config");
            // These record whether this test created the seed and the folder, so the finally block
            // removes only what it laid down.
            bool laidSeed = !File.Exists(seed), laidConfig = !Directory.Exists(configDir);
            if (laidSeed)
                File.Copy(Path.Combine(Harness.ProgramDir, "DRABEZO.db"), seed);
            Directory.CreateDirectory(configDir);
            // The machine has a network interface up: the version check and the notice go through
            // a proxy on a closed local port and fail as they do offline; no vendor host is reached.
            IWebProxy oldProxy = WebRequest.DefaultWebProxy;
            // SQLDB.config is shared, and this test rewrites DBCONN further down, so the old value
            // is kept for the finally block.
            string oldConn = SQLDB.config.AppSettings.Settings["DBCONN"].Value;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 1);
            if (SQLDB.conn != null)
                SQLDB.conn.Close();
            SQLDB.conn = null;
            DorraNia.Properties.Settings.Default.LOCALDB = "Data Source=" + DBFILE;
            // Taken once so the _ON check after start and the _OFF check after close use the same
            // yyyyMMdd stamp.
            string day = DateTime.Now.ToString("yyyyMMdd");
            try
            {
                DorraNiaForm main = new DorraNiaForm();
                // The handler fills in the login dialog that main.Show raises, using the library's
                // stored password so the login is admitted.
                using (new Drive<LogIn>(dlg =>
                {
                    Find<TextBox>(dlg, "txt_password").Text = (string)Harness.Scalar("SELECT PASSWORD FROM LIBRARY");
                    Find<Button>(dlg, "btn_ok").PerformClick();
                }))
                    main.Show();

                Assert.True(main.Visible);
                Assert.True(File.Exists(DBFILE));                  // first run: the seed DB copied
                // Backslashes are ordinary characters in a Mono file name, so the part before "/"
                // is one folder in workDir and the backup sits inside it.
                Assert.True(File.Exists("C:\\DRABEZO\\Data\\AutoBackup/" + day + "_ON.bak"));
                Panel strips = Field.Get<Panel>(main, "panel1");
                foreach (string strip in new[] { "LentMenu", "BookMenu", "UserMenu", "BankBookMenu", "StatsMenu", "DataMenu", "BoardMenu" })
                {
                    // Each strip's toolbar button; anything not matched earlier falls to
                    // btn_board_ment for BoardMenu.
                    string button = strip == "LentMenu" ? "btn_lent" : strip == "BookMenu" ? "btn_return" : strip == "UserMenu" ? "btn_users"
                        : strip == "BankBookMenu" ? "btn_bankbook" : strip == "StatsMenu" ? "btn_stats" : strip == "DataMenu" ? "btn_database" : "btn_board_ment";
                    Field.Get<ToolStripButton>(main, button).PerformClick();
                    // Exactly one child of panel1 may be visible after each click, and its type
                    // name must be that strip's.
                    Assert.Equal(new[] { strip }, strips.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.GetType().Name).ToArray());
                }

                // The board picture of a work screen: the board's SQL Server is a closed local port.
                SQLDB.config.AppSettings.Settings["DBCONN"].Value = "server=127.0.0.1,1;database=DRABEZO;user id=sa;password=x;Connection Timeout=3";
                using (AutoAnswer answer = new AutoAnswer())
                {
                    main.BoardClick();
                    // Assert.Single also fails if the refusal produced more than one message.
                    Assert.StartsWith("게시판에 연결할 수 없습니다.", Assert.Single(answer.Said));   // ConnectDB returned false
                }
                Assert.True(main.Visible);
                // After the failed connect, the board strip stays the one on view and the window
                // stays open.
                Assert.Equal(new[] { "BoardMenu" }, strips.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.GetType().Name).ToArray());

                main.Close();
                // Closing the form writes the _OFF backup and copies the config into configDir,
                // which both asserts check.
                Assert.True(File.Exists("C:\\DRABEZO\\Data\\AutoBackup/" + day + "_OFF.bak"));
                Assert.True(File.Exists(Path.Combine(configDir, "DRABEZO.exe.Config")));
                main.Dispose();
            }
            finally
            {
                WebRequest.DefaultWebProxy = oldProxy;
                SQLDB.config.AppSettings.Settings["DBCONN"].Value = oldConn;
                // Deleted whatever laidConfig says, because main.Close wrote this file during the
                // test.
                File.Delete(Path.Combine(configDir, "DRABEZO.exe.Config"));
                if (laidConfig)
                    Directory.Delete(configDir);
                if (laidSeed)
                    File.Delete(seed);
            }
        }

        [Fact]
        public void LogIn_AdmitsTheShippedLibraryPassword_AndRefusesAnother()
        {
            Harness.FreshDb();
            string password = (string)Harness.Scalar("SELECT PASSWORD FROM LIBRARY");

            LogIn wrong = new LogIn();
            wrong.Show();
            Find<TextBox>(wrong, "txt_password").Text = password + "x";
            // The refusal raises a message, which AutoAnswer takes so the click returns.
            using (new AutoAnswer())
                Find<Button>(wrong, "btn_ok").PerformClick();
            // Only a non-OK result is required, so any other DialogResult counts as a refusal.
            Assert.NotEqual(DialogResult.OK, wrong.DialogResult);

            LogIn right = new LogIn();
            right.Show();
            Find<TextBox>(right, "txt_password").Text = password;
            Find<Button>(right, "btn_ok").PerformClick();
            Assert.Equal(DialogResult.OK, right.DialogResult);
            wrong.Dispose();
            right.Dispose();
        }

        [Fact]
        public void Backup_ThenChange_ThenDataRestore_BringsTheOldRowBack()
        {
            ProgramDb();
            string name = (string)Harness.Scalar("SELECT NAME FROM LIBRARY");
            string backup = Path.Combine(workDir, "20240101_120000.bak");

            DorraNiaForm main = new DorraNiaForm();
            // Calls the background worker's handler on this thread with the target path as its
            // argument, so the backup is finished when the call returns.
            Field.Call(main, "backgroundWorker1_DoWork", null, new DoWorkEventArgs(backup));
            Assert.True(File.Exists(backup));

            Harness.Exec("UPDATE LIBRARY SET NAME=@p0", "바뀐 도서관");
            // Closed before restoring so the database file is not held open while Restore replaces
            // it.
            SQLDB.conn.Close();

            DataRestore.RestoreForm.Restore(backup);

            // Reconnects to the restored file; the name must match the value read before the
            // UPDATE.
            SQLDB.ConnectionDatabase();
            Assert.Equal(name, Harness.Scalar("SELECT NAME FROM LIBRARY"));

            // A backup that cannot be written is not reported as done.
            var failed = new DoWorkEventArgs(Path.Combine(workDir, "no-such-folder", "x.bak"));
            using (var answer = new AutoAnswer())
            {
                Field.Call(main, "backgroundWorker1_DoWork", null, failed);
                // Passes the failed run's Result to the completion handler as the worker would, so
                // the handler decides the message from that result.
                Field.Call(main, "backgroundWorker1_RunWorkerCompleted", null, new RunWorkerCompletedEventArgs(failed.Result, null, false));
                Assert.DoesNotContain("백업 완료", answer.Said);
            }
            main.Dispose();
        }

        [Fact]
        public void DataRestore_RefusesAFileThatIsNoDatabase()
        {
            ProgramDb();
            SQLDB.conn.Close();
            // The size is compared afterwards to show the refused restore left the database as it
            // was.
            long size = new FileInfo(DBFILE).Length;
            string junk = Path.Combine(workDir, "junk.bak");
            File.WriteAllText(junk, "not a database at all");

            Assert.Throws<InvalidDataException>(() => DataRestore.RestoreForm.Restore(junk));
            Assert.Equal(size, new FileInfo(DBFILE).Length);
        }

        [Fact]
        public void AutoBackupSettings_AreSaved_AndTheBackupIsMade()
        {
            ProgramDb();
            string folder = Path.Combine(workDir, "backup");
            Directory.CreateDirectory(folder);
            // Emptied so the check below shows the dialog wrote the current date and did not keep
            // an older value.
            DorraNia.Properties.Settings.Default.LAST = "";

            DorraNiaForm main = new DorraNiaForm();
            using (new Drive<DorraNia.BakcupOption.Set_Backup>(dlg =>
            {
                Find<CheckBox>(dlg, "check_auto").Checked = true;
                Find<RadioButton>(dlg, "radio_start").Checked = true;
                Find<NumericUpDown>(dlg, "num_day").Value = 3;
                Find<TextBox>(dlg, "txt_path").Text = folder;
                Find<Button>(dlg, "btn_ok").PerformClick();
            }))
                main.SelectDataMenu(2);

            var settings = DorraNia.Properties.Settings.Default;
            Assert.True(settings.AUTOBACKUP);
            // radio_start is expected to be stored as BACKUPRUN 1.
            Assert.Equal(1, settings.BACKUPRUN);
            Assert.Equal(3, settings.BACKUPDATE);
            Assert.Equal(folder, settings.BACKUPPATH);
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), settings.LAST);
            // Exactly one file with the current yyyyMMdd_ prefix must have been written into the
            // chosen folder.
            Assert.Single(Directory.GetFiles(folder, DateTime.Now.ToString("yyyyMMdd_") + "*.bak"));
            main.Dispose();
        }

        /// <summary>
        /// The settings as the program has them: Mono's settings provider reads the entry
        /// assembly's config, which a test domain has not, so it is pointed at DRABEZO.exe.config,
        /// with the user's saved settings in this test's folder.
        /// </summary>
        DorraNia.Properties.Settings ProgramSettings()
        {
            // The provider's inner fields are private instance members, so reflection needs both
            // flags.
            const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Instance;
            var settings = new DorraNia.Properties.Settings();
            object provider = settings.Properties["LOCALDB"].Provider;
            object impl = provider.GetType().GetField("impl", all).GetValue(provider);
            // CreateExeMap runs first so exeMapCurrent holds a map object whose file names can
            // then be redirected.
            impl.GetType().GetMethod("CreateExeMap", all).Invoke(impl, null);
            var map = (ExeConfigurationFileMap)impl.GetType().GetField("exeMapCurrent", all).GetValue(impl);
            map.ExeConfigFilename = Path.Combine(Harness.ProgramDir, "DRABEZO.exe.config");
            // Both user-config names point at one file in workDir, so a save and a later read meet
            // there and no real user profile is touched.
            map.LocalUserConfigFilename = map.RoamingUserConfigFilename = Path.Combine(workDir, "user.config");
            return settings;
        }

        [Fact]
        public void UserSettings_SavedAreReadBackByTheNextStart()
        {
            var saved = ProgramSettings();
            saved.AUTOBACKUP = true;
            saved.BACKUPDATE = 3;
            saved.BACKUPPATH = workDir;
            saved.Save();

            // A second, separate instance reads only from user.config, which proves the values
            // came from disk and not from memory.
            var next = ProgramSettings();
            Assert.True(next.AUTOBACKUP);
            Assert.Equal(3, next.BACKUPDATE);
            Assert.Equal(workDir, next.BACKUPPATH);
            // LOCALDB was not saved, so this value must come from DRABEZO.exe.config's defaults.
            Assert.Equal("Data Source=C:\\DRABEZO\\Data\\DRABEZO.db", next.LOCALDB);
        }

        [Fact]
        public void SilentBackup_KeepsAtMostTwentyFiles_DroppingTheOldest()
        {
            ProgramDb();
            string dir = "C:\\DRABEZO\\Data\\AutoBackup";
            new DirectoryInfo(dir).Create();
            // Twenty dated backups stand in for a full folder, with the first two days the oldest
            // by name.
            for (int day = 1; day <= 20; day++)
                new FileInfo(DBFILE).CopyTo(Path.Combine(dir, "202301" + day.ToString("00") + "_ON.bak"));

            DorraNiaForm main = new DorraNiaForm();
            Field.Call(main, "DefaultBackup", 0);

            string[] names = new DirectoryInfo(dir).GetFiles().Select(f => f.Name).ToArray();
            // With today's file added to the 20 seeded ones, the count holding at 20 or fewer
            // means older files were dropped.
            Assert.True(names.Length <= 20);
            Assert.Contains(DateTime.Now.ToString("yyyyMMdd") + "_ON.bak", names);
            Assert.DoesNotContain("20230101_ON.bak", names);
            Assert.DoesNotContain("20230102_ON.bak", names);
            main.Dispose();
        }

        [Fact]
        public void PubYearBackFill_AddsTheColumnAndFillsItFromMarc()
        {
            Harness.FreshDb();
            // Dropping the column imitates an older database, which the back-fill must extend.
            Harness.Exec("ALTER TABLE BOOK DROP COLUMN PUB_YEAR");
            Harness.Exec("INSERT INTO BOOK (SEQ, BARCODE) VALUES (1, 'EM0001')");

            // A MARC 260 field, with indicators, then $a place, $b publisher and $c year; it
            // totals 25 characters, ending with the field terminator.
            string field = "  \x1f" + "aSeoul :\x1f" + "bPub,\x1f" + "c2019.\x1e";
            // The 12-character directory entry holds the tag, the field length 0025 and start
            // offset 00000.
            string directory = "260" + field.Length.ToString("0000") + "00000";
            // The 24-character leader plus the 12-character directory plus its terminator puts the
            // data at offset 37.
            int baseAddress = 24 + directory.Length + 1;
            // Base address 37 plus the 25-character field plus the record terminator gives a
            // record length of 63.
            int length = baseAddress + field.Length + 1;
            // The leader is 24 characters: length 00063, "nam  22", base address 00037 and "
            // 4500".
            string marc = length.ToString("00000") + "nam  22" + baseAddress.ToString("00000") + "   4500" + directory + "\x1e" + field + "\x1d";
            Harness.Exec("INSERT INTO MARC (SEQ, MARC_DATA) VALUES (1, @p0)", marc);

            SQLToSQLite dlg = new SQLToSQLite(UpdateMode.PubYearForLocal);
            dlg.ShowDialog();

            // StartsWith accepts the year with anything the fill leaves after it.
            Assert.StartsWith("2019", (string)Harness.Scalar("SELECT PUB_YEAR FROM BOOK WHERE SEQ=1"));
        }

        [Fact]
        public void Remote_FromTheLendingScreen_WithoutABrowserEngine_OpensAndCloses()
        {
            Harness.FreshDb();
            using (BookLent lent = new BookLent(null))
            using (AutoAnswer answer = new AutoAnswer())
            {
                // Reading Handle creates the form's window, so the click handler runs on a real
                // window without the form being shown.
                IntPtr handle = lent.Handle;
                Field.Call(lent, "picture_remote_Click", null, EventArgs.Empty);
                // The only message raised is the download notice, so the window opens and closes
                // without an error message.
                Assert.Equal(new[] { "원격지원 프로그램 다운로드" }, answer.Said.ToArray());
                Assert.False(lent.IsDisposed);
            }
        }
    }
}
