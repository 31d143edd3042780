using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorraNia.Book
{
    /// <summary>
    /// ISBN 검색 (ISBN_SEARCH 0): looks the ISBN up in the national library's ISBN service
    /// (the same request BookManage.SearchToISBN makes, with the KOLIS_KEY resource) and lists the
    /// hits; 선택 writes the chosen hit into a new record of BookManage. SearchISBN returns true
    /// when there are hits, and the caller then shows this window.
    /// </summary>
    public partial class SearchISBNDlg : Form
    {
        private BookManage frm;
        private JArray docs = new JArray();

        public SearchISBNDlg(string isbn, BookManage frm)
        {
            InitializeComponent();
            this.frm = frm;
            txt_isbn.Text = isbn;
        }

        public bool SearchISBN(string isbn)
        {
            listView1.Items.Clear();
            docs = new JArray();
            txt_isbn.Text = isbn;

            string key = Properties.Resources.KOLIS_KEY;
            string result = "FAIL";
            // The service answers only with a key; without one there is nothing to ask.
            if (!string.IsNullOrEmpty(key) && key.Trim() != "")
                result = SearchISBNBook(string.Format("https://www.nl.go.kr/seoji/SearchApi.do?cert_key={0:G}&result_style=json&page_no=1&page_size=10&isbn={1:G}", key, isbn));

            if (result == "FAIL")
            {
                lbl_state.Text = "검색 중 오류가 발생하였습니다. 다시 검색해주세요.";
                MessageBox.Show("검색 중 오류가 발생하였습니다.\r\n다시 검색해주세요.");
                return false;
            }
            if (result == "NONE")
            {
                lbl_state.Text = "검색 결과가 없습니다.";
                MessageBox.Show("검색 결과가 없습니다.");
                return false;
            }

            for (int i = 0; i < docs.Count; i++)
            {
                ListViewItem item = new ListViewItem(docs[i]["TITLE"].ToString());
                item.SubItems.Add(docs[i]["AUTHOR"].ToString());
                item.SubItems.Add(docs[i]["PUBLISHER"].ToString());
                string date = docs[i]["PUBLISH_PREDATE"].ToString();
                item.SubItems.Add(date.Length > 4 ? date.Substring(0, 4) : date);
                item.SubItems.Add(docs[i]["EA_ISBN"].ToString().Replace("<b>", "").Replace("</b>", "").Trim());
                listView1.Items.Add(item);
            }
            listView1.Items[0].Selected = true;
            lbl_state.Text = "검색결과 : " + docs.Count.ToString() + "건";
            return true;
        }

        /// <summary>
        /// "SUCCESS" with the hits in docs, "NONE" for no hits, "FAIL" on any error.
        /// </summary>
        private string SearchISBNBook(string strUrl)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(strUrl);
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                JObject jObject = (JObject)JsonConvert.DeserializeObject(streamReader.ReadToEnd());
                streamReader.Close();
                if (jObject.Root["TOTAL_COUNT"].ToString() == "0")
                    return "NONE";
                docs = (JArray)jObject["docs"];
                if (docs.Count == 0)
                    return "NONE";
            }
            catch
            {
                return "FAIL";
            }
            return "SUCCESS";
        }

        /// <summary>
        /// Fills a new record of BookManage from hit index, the way BookManage.SearchISBNBook
        /// fills it from the first hit, then builds the author code and the row.
        /// </summary>
        private void ApplyBook(int index)
        {
            JToken doc = docs[index];
            frm.NewMarc();
            frm.TotalName(doc["SERIES_TITLE"].ToString());
            frm.BookNameNum(doc["VOL"].ToString());
            frm.Page(doc["PAGE"].ToString());
            frm.BookSize(doc["BOOK_SIZE"].ToString());
            frm.Price("\\" + doc["PRE_PRICE"].ToString());
            if (doc["SERIES_NO"].ToString().Trim() != "")
                frm.BookNum(doc["SERIES_NO"].ToString());
            else
                frm.BookNum(doc["VOL"].ToString());
            frm.BookName(doc["TITLE"].ToString());
            if (doc["KDC"].ToString() != "")
                frm.Category(doc["KDC"].ToString());
            else if (doc["EA_ADD_CODE"].ToString().Trim().Length == 5)
                frm.Category(doc["EA_ADD_CODE"].ToString().Trim().Substring(2, 3));
            frm.Author(doc["AUTHOR"].ToString().Trim());
            frm.Publish(doc["PUBLISHER"].ToString().Replace("&page :", ""));
            if (doc["PUBLISH_PREDATE"].ToString().Length > 4)
                frm.Publi_Year(doc["PUBLISH_PREDATE"].ToString().Substring(0, 4));
            frm.ISBN(doc["EA_ISBN"].ToString().Replace("<b>", "").Replace("</b>", "").Trim());
            frm.CreateAuthorCode("", "", true);
            frm.ModifyMarc(frm.BookListTotalCount() - 1, true);
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            if (txt_isbn.Text.Trim() == "")
            {
                MessageBox.Show("검색할 ISBN을 입력해주세요.");
                return;
            }
            SearchISBN(txt_isbn.Text.Trim());
        }

        private void btn_select_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                return;
            ApplyBook(listView1.SelectedItems[0].Index);
            Close();
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            btn_select_Click(sender, e);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
