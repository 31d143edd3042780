using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DataRestore
{
    /// <summary>
    /// Puts a backup made by DRABEZO (데이터백업 or the automatic backups, copies of the SQLite
    /// file) back as the database DRABEZO opens.
    /// </summary>
    public partial class RestoreForm : Form
    {
        /// <summary>The database file, spelled as DRABEZO spells it.</summary>
        public const string DBFILE = "C:\\DRABEZO\\Data\\DRABEZO.db";

        public RestoreForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the database with the backup. A file that is not an SQLite database is refused
        /// and the database is left as it was.
        /// </summary>
        public static void Restore(string backupFile)
        {
            byte[] header = new byte[16];
            using (FileStream fs = new FileStream(backupFile, FileMode.Open, FileAccess.Read))
            {
                if (fs.Read(header, 0, 16) < 16 || Encoding.ASCII.GetString(header) != "SQLite format 3\0")
                    throw new InvalidDataException("DRABEZO 백업 파일이 아닙니다.");
            }

            new FileInfo(backupFile).CopyTo(DBFILE, true);
        }

        private void btn_find_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "백업 파일 (*.bak)|*.bak|모든 파일 (*.*)|*.*";

            if (openFile.ShowDialog() == DialogResult.OK)
                txt_file.Text = openFile.FileName;
        }

        private void btn_restore_Click(object sender, EventArgs e)
        {
            if (txt_file.Text.Trim() == "" || !File.Exists(txt_file.Text))
            {
                MessageBox.Show("복구할 백업 파일을 선택해주세요.");
                return;
            }

            if (MessageBox.Show("현재 데이터가 선택한 백업 파일의 데이터로 바뀝니다.\r\n계속하시겠습니까?",
                "데이터 복구", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            try
            {
                Restore(txt_file.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            MessageBox.Show("복구 완료");
            this.Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
