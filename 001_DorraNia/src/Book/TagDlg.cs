/*
 * Shows every MARC tag definition from MARC_TAG, ordered by tag, in a list view. Clicking a row or
 * releasing a key puts that row's full description into the read-only text box. The list is filled
 * once, from the constructor.
 */
using System;
using System.Windows.Forms;
using System.Data.Common ;
using DorraNia ;


namespace DorraNia.Book
{
    public partial class TagDlg : Form
    {
        public TagDlg()
        {
            InitializeComponent();
            LoadTagInfo();
        }

        private void LoadTagInfo()
        {
            if (!SQLDB.DBOpen()) return;
            DbCommand dbCommand1 = SQLDB.GetCmd();
            DbDataReader Reader1;
            string Query1 = string.Empty;
            // Mode 0 prefixes the Korean literals with N to make them Unicode, and other modes use
            // plain literals. REPEATYN 'Y' maps to one label and any other value to the other.
            // REQUISITE has three outcomes, and values other than Y and N fall to the third.
            if (SQLDB.mode == 0)
            {
                Query1 = "SELECT TAG, DATA, (CASE WHEN REPEATYN='Y' THEN N'반복가능' ELSE N'반복불가' END) AS REPEAT,";
                Query1 += "(CASE WHEN REQUISITE='Y' THEN N'필수' WHEN REQUISITE='N' THEN N'필수아님' ELSE N'재량' END) AS REQUIER ";
            }
            else
            {
                Query1 = "SELECT TAG, DATA, (CASE WHEN REPEATYN='Y' THEN '반복가능' ELSE '반복불가' END) AS REPEAT,";
                Query1 += "(CASE WHEN REQUISITE='Y' THEN '필수' WHEN REQUISITE='N' THEN '필수아님' ELSE '재량' END) AS REQUIER ";
            }
            Query1 += "FROM MARC_TAG ORDER BY TAG";
            dbCommand1.CommandText = Query1;
            Reader1 = dbCommand1.ExecuteReader();
            // Starts at the current item count, so new rows are appended after any existing items,
            // and ListViewItemNum tracks the index of the row being filled.
            int ListViewItemNum = listView1.Items.Count;
            while (Reader1.Read())
            {
                // Sub-item 0 is the item text and starts empty. Sub-items 1 to 4 take TAG, REPEAT,
                // REQUIER and DATA, and DATA sits in the zero-width column, so it is kept but not
                // shown.
                listView1.Items.Add("");
                listView1.Items[ListViewItemNum].SubItems.Add(Reader1["TAG"].ToString());
                listView1.Items[ListViewItemNum].SubItems.Add(Reader1["REPEAT"].ToString());
                listView1.Items[ListViewItemNum].SubItems.Add(Reader1["REQUIER"].ToString());
                // Stored line breaks arrive as the literal pairs backslash-r and backslash-n and
                // are turned into real CR LF.
                listView1.Items[ListViewItemNum].SubItems.Add(Reader1["DATA"].ToString().Replace("\\r\\n", "\r\n"));

                string strtag;
                strtag = string.Empty;

                // The name is the first line with its first 5 characters dropped, e.g. "abcdefgh"
                // gives "fgh". If there is no break, or the first line is shorter than 5
                // characters, the name stays empty.
                int iPos1 = listView1.Items[ListViewItemNum].SubItems[4].Text.IndexOf("\r\n");
                if (iPos1 >= 5)
                {
                    strtag = listView1.Items[ListViewItemNum].SubItems[4].Text.Substring(0, iPos1);
                    strtag = strtag.Substring(5, strtag.Length - 5);
                }
                listView1.Items[ListViewItemNum].SubItems[0].Text = strtag;

                ListViewItemNum++;
            }
            Reader1.Close();
        }

        /// <summary>
        /// Copies the hidden description of the selected row into the text box.
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0) return;
            int ItemNumber;
            ItemNumber = listView1.SelectedItems[0].Index;
            if (ItemNumber < 0) return;
            textBox1.Text = listView1.Items[ItemNumber].SubItems[4].Text;
        }

        /// <summary>
        /// Covers selection changes made with the keyboard, which raise no Click.
        /// </summary>
        private void listView1_KeyUp(object sender, KeyEventArgs e)
        {
            if (listView1.SelectedItems.Count <= 0) return;
            int ItemNumber;
            ItemNumber = listView1.SelectedItems[0].Index;
            if (ItemNumber < 0) return;
            textBox1.Text = listView1.Items[ItemNumber].SubItems[4].Text;
        }
    }
}
