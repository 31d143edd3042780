/*
 * Asks whether the saved file gets a CR/LF after each record; bCRLF carries the answer once the
 * dialog closes with OK.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.Book
{
    /// <summary>
    /// 마크파일 저장 시 레코드 사이에 줄바꿈(CR/LF)을 넣을지 고른다.
    /// </summary>
    public partial class CRLFDlg : Form
    {
        public bool bCRLF = false;

        public CRLFDlg()
        {
            InitializeComponent();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // radio_none starts checked, so bCRLF stays false unless the CR/LF option is picked.
            bCRLF = radio_crlf.Checked;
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
