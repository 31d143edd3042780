using System;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.BankBook.Option
{
    /// <summary>
    /// 독서통장설정: BANKBOOK_OPTION 한 행(사용여부, 통장프린터 포트, 첫 페이지에 찍을 도서관
    /// 안내, 최초 발급 안내문)을 편집합니다.
    /// </summary>
    public partial class BankBookOptionDlg : Form
    {
        private bool bExist = false;

        public BankBookOptionDlg()
        {
            InitializeComponent();

            LoadOption();
        }

        private void LoadOption()
        {
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();
            cmd.CommandText = "SELECT USE_YN, PORT, LIBRARY, L_ADDRESS, PHONE, HOMEPAGE, TIME1, TIME2, TIME3, FIRSTPRINT, FIRSTMSG, VISIBLE FROM BANKBOOK_OPTION";
            DbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                bExist = true;
                check_use.Checked = dr[0].ToString() == "Y";
                combo_port.Text = dr[1].ToString();
                txt_library.Text = dr[2].ToString();
                txt_address.Text = dr[3].ToString();
                txt_phone.Text = dr[4].ToString();
                txt_homepage.Text = dr[5].ToString();
                txt_time1.Text = dr[6].ToString();
                txt_time2.Text = dr[7].ToString();
                txt_time3.Text = dr[8].ToString();
                // BankBookIssue는 "0"일 때만 최초 발급 안내를 끔
                check_firstprint.Checked = dr[9].ToString() != "0";
                txt_firstmsg.Text = dr[10].ToString();
                check_visible.Checked = dr[11].ToString() != "N";
            }
            dr.Close();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (check_use.Checked && combo_port.Text.Trim() == "")
            {
                MessageBox.Show("통장프린터 포트를 설정해주세요.");
                return;
            }

            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand cmd = SQLDB.GetCmd();

            if (bExist)
            {
                cmd.CommandText = "UPDATE BANKBOOK_OPTION SET USE_YN=@USE_YN, PORT=@PORT, LIBRARY=@LIBRARY, L_ADDRESS=@L_ADDRESS, PHONE=@PHONE, HOMEPAGE=@HOMEPAGE, " +
                    "TIME1=@TIME1, TIME2=@TIME2, TIME3=@TIME3, FIRSTPRINT=@FIRSTPRINT, FIRSTMSG=@FIRSTMSG, VISIBLE=@VISIBLE";
            }
            else
            {
                cmd.CommandText = "INSERT INTO BANKBOOK_OPTION (USE_YN, PORT, LIBRARY, L_ADDRESS, PHONE, HOMEPAGE, TIME1, TIME2, TIME3, FIRSTPRINT, FIRSTMSG, VISIBLE) " +
                    "VALUES (@USE_YN, @PORT, @LIBRARY, @L_ADDRESS, @PHONE, @HOMEPAGE, @TIME1, @TIME2, @TIME3, @FIRSTPRINT, @FIRSTMSG, @VISIBLE)";
            }

            string[] names = { "@USE_YN", "@PORT", "@LIBRARY", "@L_ADDRESS", "@PHONE", "@HOMEPAGE", "@TIME1", "@TIME2", "@TIME3", "@FIRSTMSG", "@VISIBLE" };
            foreach (string name in names)
            {
                SQLDB.AddParameter(name, 0);
            }
            SQLDB.AddParameter("@FIRSTPRINT", 1);

            cmd.Parameters["@USE_YN"].Value = check_use.Checked ? "Y" : "N";
            cmd.Parameters["@PORT"].Value = combo_port.Text.Trim();
            cmd.Parameters["@LIBRARY"].Value = txt_library.Text;
            cmd.Parameters["@L_ADDRESS"].Value = txt_address.Text;
            cmd.Parameters["@PHONE"].Value = txt_phone.Text;
            cmd.Parameters["@HOMEPAGE"].Value = txt_homepage.Text;
            cmd.Parameters["@TIME1"].Value = txt_time1.Text;
            cmd.Parameters["@TIME2"].Value = txt_time2.Text;
            cmd.Parameters["@TIME3"].Value = txt_time3.Text;
            cmd.Parameters["@FIRSTPRINT"].Value = check_firstprint.Checked ? 1 : 0;
            cmd.Parameters["@FIRSTMSG"].Value = txt_firstmsg.Text;
            cmd.Parameters["@VISIBLE"].Value = check_visible.Checked ? "Y" : "N";

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            bExist = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
