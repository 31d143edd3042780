using System;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.Book
{
    /// <summary>
    /// 복본 추가: lists the saved books that share the searched ISBN (the reader's rows SEQ,
    /// BARCODE, BOOKNAME, AUTHOR, PUBLISH, ISBN, COPYNUM, BOOKNUM). 복본추가 returns OK with the
    /// chosen book's SEQ; 새로검색 returns Cancel so the caller goes on to the online search.
    /// The reader is read to the end and closed, so the caller can reuse its command.
    /// </summary>
    public partial class CopyBookDlg : Form
    {
        public int SEQ = -1;

        public CopyBookDlg(DbDataReader reader)
        {
            InitializeComponent();
            while (reader.Read())
            {
                ListViewItem item = new ListViewItem(reader["BARCODE"].ToString());
                item.SubItems.Add(reader["BOOKNAME"].ToString());
                item.SubItems.Add(reader["AUTHOR"].ToString());
                item.SubItems.Add(reader["PUBLISH"].ToString());
                item.SubItems.Add(reader["BOOKNUM"].ToString());
                item.SubItems.Add(reader["COPYNUM"].ToString());
                item.Tag = Convert.ToInt32(reader["SEQ"]);
                listView1.Items.Add(item);
            }
            reader.Close();
            if (listView1.Items.Count > 0)
                listView1.Items[0].Selected = true;
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("복본으로 추가할 도서를 선택해주세요.");
                return;
            }
            SEQ = (int)listView1.SelectedItems[0].Tag;
            DialogResult = DialogResult.OK;
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            btn_copy_Click(sender, e);
        }
    }
}
