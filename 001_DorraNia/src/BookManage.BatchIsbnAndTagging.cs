/*
 * Runs batch edits, ISBN lookups, MARC editor shortcuts and RFID tagging for the book management
 * form, all on the shared booklist grid, the detail text boxes, the app config and the SQLDB
 * command. Each batch action opens an input dialog, then hands its values and a mode number to
 * BatchProcess, whose result window opens only when RunBatch succeeds. An ISBN search checks the
 * local BOOK table first and, if the user declines a local copy or none exists, falls back to web
 * lookups. The web lookups call NewMarc, fill only the empty detail fields, and then ModifyMarc
 * writes the fields into the last grid row. Tagging reads a tag, writes the barcode to it, secures
 * it, and then records the UID in BOOK and BARCODE_UID.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml;
using DorraNia.Book;
using DorraNia.Book.Batch;
using DorraNia.Book.CheckBooks;
using DorraNia.Book.CheckOverlap;
using DorraNia.Common;
using DorraNia.Print;
using DorraNia.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DorraNia
{
    public partial class BookManage : Form, FormInterface
    {
        /// <summary>
        /// Opens the claim print window beside the grid. For example, a grid at X=10 and width 600
        /// puts the window at x=615. The y value adds the form's own Y to the grid's top offset.
        /// </summary>
        public void ClaimPrintView()
        {
            ClaimPrint claimPrint = new ClaimPrint(this);
            int x = booklist.Location.X + booklist.Width + 5;
            int y = booklist.Location.Y + base.Location.Y;
            claimPrint.Show();
            // The location is set after Show, so the window opens first and then moves to the
            // computed point.
            claimPrint.Location = new Point(x, y);
        }

        public void BookListPrint()
        {
            new BookListPrint(this, booklist).ShowDialog();
        }

        /// <summary>
        /// Batch mode 2 is paired with BookInDlg(2). The code the user picks goes to RunBatch, and
        /// the result dialog opens only when RunBatch returns true.
        /// </summary>
        public void BatchBookIn()
        {
            BookInDlg bookInDlg = new BookInDlg(2);
            bookInDlg.ShowDialog();
            if (bookInDlg.DialogResult == DialogResult.OK)
            {
                BatchProcess batchProcess = new BatchProcess(this, 2);
                if (batchProcess.RunBatch(bookInDlg.code))
                {
                    batchProcess.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same flow as BatchBookIn but with mode 1 for both the input dialog and BatchProcess.
        /// </summary>
        public void BatchBookLocation()
        {
            BookInDlg bookInDlg = new BookInDlg(1);
            bookInDlg.ShowDialog();
            if (bookInDlg.DialogResult == DialogResult.OK)
            {
                BatchProcess batchProcess = new BatchProcess(this, 1);
                if (batchProcess.RunBatch(bookInDlg.code))
                {
                    batchProcess.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same flow with mode 0. The dialog mode and the BatchProcess mode must match, because
        /// RunBatch receives the code chosen in that dialog.
        /// </summary>
        public void BatchBookState()
        {
            BookInDlg bookInDlg = new BookInDlg(0);
            bookInDlg.ShowDialog();
            if (bookInDlg.DialogResult == DialogResult.OK)
            {
                BatchProcess batchProcess = new BatchProcess(this, 0);
                if (batchProcess.RunBatch(bookInDlg.code))
                {
                    batchProcess.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Mode 3 passes the author value and the bCheck flag from ModifyAuthorCode. The combo
        /// index and number arguments are fixed at 0.
        /// </summary>
        public void BatchAuthorCode()
        {
            ModifyAuthorCode modifyAuthorCode = new ModifyAuthorCode();
            modifyAuthorCode.ShowDialog();
            if (modifyAuthorCode.DialogResult == DialogResult.OK)
            {
                BatchProcess batchProcess = new BatchProcess(this, 3, 0, modifyAuthorCode.AUTHOR, modifyAuthorCode.bCheck, 0);
                if (batchProcess.RunBatch(3))
                {
                    batchProcess.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Mode 4 is the only batch mode here that passes a combo selection and a number, both
        /// taken from ModifyCategory along with the category and bCheck.
        /// </summary>
        public void BatchCategory()
        {
            ModifyCategory modifyCategory = new ModifyCategory();
            modifyCategory.ShowDialog();
            if (modifyCategory.DialogResult == DialogResult.OK)
            {
                BatchProcess batchProcess = new BatchProcess(this, 4, modifyCategory.SelectCombo, modifyCategory.Category, modifyCategory.bCheck, modifyCategory.number);
                if (batchProcess.RunBatch(4))
                {
                    batchProcess.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Mode 5 passes only the exCate value, with the flag fixed at false and the numeric
        /// arguments at 0.
        /// </summary>
        public void BatchExCate()
        {
            ModifyExCate modifyExCate = new ModifyExCate();
            modifyExCate.ShowDialog();
            if (modifyExCate.DialogResult == DialogResult.OK)
            {
                BatchProcess batchProcess = new BatchProcess(this, 5, 0, modifyExCate.exCate, false, 0);
                if (batchProcess.RunBatch(5))
                {
                    batchProcess.ShowDialog();
                }
            }
        }

        private void 전체선택ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AllSelect();
        }

        private void 전체해제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AllSelect();
        }

        /// <summary>
        /// Sets the check cell (column 0) to true for every highlighted row. It does nothing when
        /// no row is selected.
        /// </summary>
        private void 선택체크ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (booklist.SelectedRows.Count > 0)
            {
                for (int i = 0; i < booklist.SelectedRows.Count; i++)
                {
                    booklist.SelectedRows[i].Cells[0].Value = true;
                }
            }
        }

        /// <summary>
        /// Mirror of the handler above: clears the check cell of every highlighted row.
        /// </summary>
        private void 선택해제ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (booklist.SelectedRows.Count > 0)
            {
                for (int i = 0; i < booklist.SelectedRows.Count; i++)
                {
                    booklist.SelectedRows[i].Cells[0].Value = false;
                }
            }
        }

        private void 저자기호생성ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchAuthorCode();
        }

        private void 분류기호수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchCategory();
        }

        private void 도서상태수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchBookState();
        }

        private void 소장위치수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchBookLocation();
        }

        private void 반입구분수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BatchBookIn();
        }

        private void btn_isbnSearch_Click(object sender, EventArgs e)
        {
            SearchISBN(txt_isbnSearch.Text.Trim());
        }

        /// <summary>
        /// Pressing Enter in the ISBN box runs the same search as the button.
        /// </summary>
        private void txt_isbnSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SearchISBN(txt_isbnSearch.Text.Trim());
            }
        }

        /// <summary>
        /// The ISBN_SEARCH setting picks the web path: 0 opens a SearchISBNDlg window, and any
        /// other value fills the form in place through SearchToISBN. The local database is always
        /// searched first.
        /// </summary>
        private void SearchISBN(string ISBNCODE)
        {
            // Blank or whitespace-only input stops with a prompt before any config or database
            // access.
            if (ISBNCODE.Trim() == "")
            {
                MessageBox.Show("검색할 ISBN을 입력해주세요.");
                return;
            }
            // If the setting is missing, it is created as "0" and saved, so the first run uses the
            // SearchISBNDlg path.
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["ISBN_SEARCH"]))
            {
                config.AppSettings.Settings.Add("ISBN_SEARCH", "0");
                config.Save();
                ConfigurationManager.RefreshSection("appSettings");
            }
            int num = Convert.ToInt32(config.AppSettings.Settings["ISBN_SEARCH"].Value);
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand srcCmd = SQLDB.GetCmd();
            string text = string.Empty;
            // The ISBN is bound as a parameter. Only rows not marked deleted are read, ordered by
            // copy number for the copy picker.
            SQLDB.AddParameter("@ISBN", 0);
            srcCmd.Parameters["@ISBN"].Value = ISBNCODE.Trim();
            text = "SELECT SEQ,BARCODE,BOOKNAME,AUTHOR,PUBLISH,ISBN,COPYNUM,BOOKNUM FROM BOOK WHERE DELETE_YN='N' AND ISBN=@ISBN ORDER BY COPYNUM";
            srcCmd.CommandText = text;
            DbDataReader dbDataReader = srcCmd.ExecuteReader();
            // When matching books exist, CopyBookDlg lists them. Cancel there means the user wants
            // a web search instead of copying a local record.
            if (dbDataReader.HasRows)
            {
                CopyBookDlg copyBookDlg = new CopyBookDlg(dbDataReader);
                if (copyBookDlg.ShowDialog() == DialogResult.Cancel)
                {
                    // Web lookups need a network. Without one, a message is shown and nothing else
                    // happens.
                    if (!NetworkInterface.GetIsNetworkAvailable())
                    {
                        MessageBox.Show("인터넷에 연결되지 않았습니다.");
                        return;
                    }
                    if (num == 0)
                    {
                        // The dialog is placed and shown only when its own SearchISBN call finds a
                        // result. Otherwise nothing is shown.
                        SearchISBNDlg searchISBNDlg = new SearchISBNDlg(ISBNCODE.Trim(), this);
                        if (searchISBNDlg.SearchISBN(ISBNCODE.Trim()))
                        {
                            searchISBNDlg.Location = PointToScreen(new Point(base.Location.X, base.Location.Y - 100));
                            searchISBNDlg.Show();
                            return;
                        }
                    }
                    else
                    {
                        SearchToISBN(ISBNCODE.Trim());
                    }
                }
                else
                {
                    // The user picked a local copy. Its SEQ keys the MARC row whose raw data
                    // becomes the template for a new record.
                    int sEQ = copyBookDlg.SEQ;
                    text = "SELECT MARC_DATA FROM MARC WHERE DELETE_YN = 'N' AND SEQ = " + sEQ.ToString();
                    srcCmd.CommandText = text;
                    dbDataReader = srcCmd.ExecuteReader();
                    dbDataReader.Read();
                    string marcData = dbDataReader[0].ToString();
                    dbDataReader.Close();
                    // The raw MARC text is parsed into marcData2 and then spread over a new grid
                    // row by column index: 2 barcode, 5 title, 6 author, 7 publisher, 8 year, 9
                    // category, 10 author code, 11 claim number, 12 copy number, 13 Ex_Cate, 14
                    // ISBN and 19 the raw MARC.
                    MarcData marcData2 = new MarcData();
                    marcData2.Init();
                    AnalysisMarc analysisMarc = new AnalysisMarc();
                    analysisMarc.MarcAnalysis(marcData, out marcData2);
                    BookListAdd();
                    BookListInsertData(2, marcData2.Barcode);
                    if (marcData2.BookNameNum != "")
                    {
                        // A volume number is joined to the title with a dot; for example, title
                        // "T" and volume "2" give "T.2".
                        BookListInsertData(5, marcData2.BookName + "." + marcData2.BookNameNum);
                    }
                    else
                    {
                        BookListInsertData(5, marcData2.BookName);
                    }
                    BookListInsertData(6, marcData2.Author);
                    BookListInsertData(7, marcData2.Publish);
                    BookListInsertData(8, marcData2.Year);
                    BookListInsertData(9, marcData2.Category);
                    BookListInsertData(10, marcData2.AuthorCode);
                    BookListInsertData(11, marcData2.ClaimNum);
                    BookListInsertData(12, marcData2.CopyNum);
                    BookListInsertData(13, marcData2.Ex_Cate);
                    BookListInsertData(14, marcData2.ISBN);
                    BookListInsertData(19, marcData);
                    // The new last row is selected and loaded into the editor, so the following
                    // SetBookInfo calls change this new copy.
                    booklist.ClearSelection();
                    booklist.Rows[booklist.Rows.Count - 1].Selected = true;
                    SelectMarc(booklist.Rows.Count - 1);
                    // The barcode is cleared because the new copy needs its own registration
                    // number.
                    SetBookInfo("BARCODE", "");
                    // Copy number: if the source has none, the new copy becomes "2". Otherwise it
                    // is txt_copy plus one, so "3" becomes "4". If txt_copy is not an integer, the
                    // parsed CopyNum is used unchanged.
                    if (marcData2.CopyNum.Trim() == "")
                    {
                        SetBookInfo("COPY", "2");
                    }
                    else
                    {
                        try
                        {
                            SetBookInfo("COPY", (Convert.ToInt32(txt_copy.Text) + 1).ToString());
                        }
                        catch
                        {
                            SetBookInfo("COPY", marcData2.CopyNum);
                        }
                    }
                    // Writes the edited fields back into the new row.
                    ModifyMarc(booklist.Rows.Count - 1, true);
                }
            }
            else
            {
                // No local match: the reader is closed and the same network check and web fallback
                // run as on Cancel.
                dbDataReader.Close();
                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    MessageBox.Show("인터넷에 연결되지 않았습니다.");
                    return;
                }
                if (num == 0)
                {
                    SearchISBNDlg searchISBNDlg = new SearchISBNDlg(ISBNCODE.Trim(), this);
                    if (searchISBNDlg.SearchISBN(ISBNCODE.Trim()))
                    {
                        searchISBNDlg.Location = PointToScreen(new Point(base.Location.X, base.Location.Y - 100));
                        searchISBNDlg.Show();
                    }
                }
                else
                {
                    SearchToISBN(ISBNCODE.Trim());
                }
            }
        }

        /// <summary>
        /// Runs the web lookups in a fixed order. The JSON ISBN service (strUrl2) creates the
        /// record and fills it first. A keyword search (strUrl3) fills any still-empty fields.
        /// Finally a catalogue search (strUrl) sets the publication year. All three URLs use the
        /// key from the resources.
        /// </summary>
        private void SearchToISBN(string isbn)
        {
            string kOLIS_KEY = Resources.KOLIS_KEY;
            string strUrl = string.Format("https://www.nl.go.kr/NL/search/openApi/searchKolisNet.do?key={0:G}&kwd={1:G}&pageNum=1&pageSize=50", kOLIS_KEY, isbn);
            string strUrl2 = string.Format("https://www.nl.go.kr/seoji/SearchApi.do?cert_key={0:G}&result_style=json&page_no=1&page_size=10&isbn={1:G}", kOLIS_KEY, isbn);
            string text = SearchISBNBook(strUrl2, isbn);
            // SearchISBNBook returns "FAIL" on any exception, "NONE" when the service reports zero
            // hits, and "SUCCESS" otherwise. Only "FAIL" aborts here.
            if (text == "FAIL")
            {
                MessageBox.Show("검색 중 오류가 발생하였습니다.\r\n다시 검색해주세요.");
                return;
            }
            string strUrl3;
            // After a successful JSON lookup, the keyword search uses the text in txt_isbn. After
            // "NONE", it uses the ISBN as typed.
            if (text == "SUCCESS")
            {
                strUrl3 = string.Format("https://www.nl.go.kr/NL/search/openApi/search.do?key={0:G}&kwd={1:G}&pageNum=1&pageSize=10&systemType=%EC%98%A4%ED%94%84%EB%9D%BC%EC%9D%B8%EC%9E%90%EB%A3%8C", kOLIS_KEY, txt_isbn.Text);
            }
            else
            {
                strUrl3 = string.Format("https://www.nl.go.kr/NL/search/openApi/search.do?key={0:G}&kwd={1:G}&pageNum=1&pageSize=10&systemType=%EC%98%A4%ED%94%84%EB%9D%BC%EC%9D%B8%EC%9E%90%EB%A3%8C", kOLIS_KEY, isbn);
            }
            // The no-result message appears only when both the JSON lookup and the keyword search
            // found nothing. If either one found data, the flow continues.
            if (!SearchNLBook(strUrl3, text) && text == "NONE")
            {
                MessageBox.Show("검색 결과가 없습니다.");
                return;
            }
            // Sets the ISBN to the typed value, overrides the year with the latest year from the
            // catalogue search, builds the author code, and then writes everything into the last
            // grid row.
            ISBN(isbn);
            SearchKolisNet(strUrl);
            CreateAuthorCode("", "", true);
            ModifyMarc(booklist.Rows.Count - 1, bModify: true);
        }

        /// <summary>
        /// Reads an XML result. A total of zero or less, or any exception (network, parse, missing
        /// element), gives false. bIsbn carries SearchISBNBook's status string.
        /// </summary>
        private bool SearchNLBook(string strUrl, string bIsbn)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(strUrl);
                httpWebRequest.Method = "GET";
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string xml = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xml);
                XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("paramData");
                if (Convert.ToInt32(elementsByTagName[0]["total"].InnerText) <= 0)
                {
                    return false;
                }
                elementsByTagName = xmlDocument.GetElementsByTagName("item");
                // With "NONE", SearchISBNBook did not call NewMarc, so the fresh record is started
                // here.
                if (bIsbn == "NONE")
                {
                    NewMarc();
                }
                // Title, author, publisher and year come from the first item only when the
                // matching box is still empty, so values already filled by the JSON lookup win.
                if (txt_bookname.Text.Trim() == "")
                {
                    BookName(elementsByTagName[0]["title_info"].InnerText);
                }
                if (txt_author.Text.Trim() == "")
                {
                    Author(ChkAuthor(elementsByTagName[0]["author_info"].InnerText).Trim());
                }
                if (txt_publish.Text.Trim() == "")
                {
                    Publish(elementsByTagName[0]["pub_info"].InnerText);
                }
                if (txt_year.Text.Trim() == "")
                {
                    Publi_Year(elementsByTagName[0]["pub_year_info"].InnerText);
                }
                // Unlike the other fields, the category is overwritten whenever the item has a
                // non-empty class number.
                if (elementsByTagName[0]["class_no"].InnerText.Trim() != "")
                {
                    Category(elementsByTagName[0]["class_no"].InnerText);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the highest publication year among all returned items and sets it. Returns false
        /// on zero results or any exception. Its result is not checked by SearchToISBN.
        /// </summary>
        private bool SearchKolisNet(string strUrl)
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(strUrl);
                httpWebRequest.Method = "GET";
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string xml = new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(xml);
                XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("paramData");
                if (Convert.ToInt32(elementsByTagName[0]["total"].InnerText) <= 0)
                {
                    return false;
                }
                elementsByTagName = xmlDocument.GetElementsByTagName("item");
                string text = elementsByTagName[0]["pub_year_info"].InnerText.Trim();
                // Years are compared as strings, so the latest wins when years have the same
                // width. For example, "2015", "2019" and "" give "2019". An empty first item is
                // replaced by any non-empty later one, since "" sorts lowest.
                for (int i = 1; i < elementsByTagName.Count; i++)
                {
                    if (elementsByTagName[i]["pub_year_info"].InnerText.Trim() != "" && text.CompareTo(elementsByTagName[i]["pub_year_info"].InnerText.Trim()) < 0)
                    {
                        text = elementsByTagName[i]["pub_year_info"].InnerText;
                    }
                }
                if (text != "")
                {
                    Publi_Year(text);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parses the JSON ISBN service reply and fills the form from the first document. It
        /// returns "NONE" for a total count of "0", "FAIL" for any exception (including a missing
        /// key or an empty docs array), and otherwise "SUCCESS".
        /// </summary>
        private string SearchISBNBook(string strUrl, string isbn)
        {
            try
            {
                JObject jObject = new JObject();
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(strUrl);
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                string str = streamReader.ReadToEnd();
                jObject = (JObject)JsonConvert.DeserializeObject(str);
                if (jObject.Root["TOTAL_COUNT"].ToString() == "0")
                {
                    return "NONE";
                }
                // NewMarc runs only after hits are confirmed, so a "NONE" result leaves the
                // current record untouched.
                NewMarc();
                JArray jArray = (JArray)jObject["docs"];
                TotalName(jArray[0]["SERIES_TITLE"].ToString());
                BookNameNum(jArray[0]["VOL"].ToString());
                Page(jArray[0]["PAGE"].ToString());
                BookSize(jArray[0]["BOOK_SIZE"].ToString());
                // A backslash is prefixed to the price before it is stored.
                Price("\\" + jArray[0]["PRE_PRICE"].ToString());
                // The series number is used as the book number. If that leaves txt_booknum empty,
                // the volume is tried next.
                BookNum(jArray[0]["SERIES_NO"].ToString());
                if (txt_booknum.Text.Trim() == "")
                {
                    BookNum(jArray[0]["VOL"].ToString());
                }
                if (txt_bookname.Text.Trim() == "")
                {
                    BookName(jArray[0]["TITLE"].ToString());
                }
                if (txt_category.Text.Trim() == "")
                {
                    Category(jArray[0]["KDC"].ToString());
                }
                // When KDC is blank and the add-on code has exactly 5 characters, characters 3 to
                // 5 become the category; for example, "03810" gives "810". This runs even after
                // the KDC step.
                if (jArray[0]["KDC"].ToString() == "" && jArray[0]["EA_ADD_CODE"].ToString().Trim().Length == 5)
                {
                    Category(jArray[0]["EA_ADD_CODE"].ToString().Trim().Substring(2, 3));
                }
                if (txt_author.Text.Trim() == "")
                {
                    Author(ChkAuthor(jArray[0]["AUTHOR"].ToString()).Trim());
                }
                if (txt_publish.Text.Trim() == "")
                {
                    Publish(jArray[0]["PUBLISHER"].ToString().Replace("&page :", ""));
                }
                // Only the first four characters of a date longer than 4 characters are kept; for
                // example, "20190315" gives "2019".
                if (txt_year.Text.Trim() == "" && jArray[0]["PUBLISH_PREDATE"].ToString().Length > 4)
                {
                    Publi_Year(jArray[0]["PUBLISH_PREDATE"].ToString().Substring(0, 4));
                }
                // Bold tags that the service puts around matches are stripped from the ISBN.
                ISBN(jArray[0]["EA_ISBN"].ToString().Replace("<b>", "").Replace("</b>", "").Trim());
            }
            catch
            {
                return "FAIL";
            }
            return "SUCCESS";
        }

        /// <summary>
        /// Removes Korean role labels (written by, translated by, edited by, illustrated by and
        /// similar) in their colon and comma spellings, then turns separators into commas. For
        /// example, "A 지음:B;C" becomes "A B;C" and then "A B,C".
        /// </summary>
        private string ChkAuthor(string author)
        {
            author = author.Replace("지음 :", "").Replace("지음:", "").Replace("지음,", "").Replace("지음 ,", "");
            author = author.Replace("옮김 :", "").Replace("옮김:", "").Replace("옮김,", "").Replace("옮김 ,", "");
            author = author.Replace("엮음 :", "").Replace("엮음:", "").Replace("엮음,", "").Replace("엮음 ,", "");
            author = author.Replace("엮은이 :", "").Replace("엮은이:", "").Replace("엮은이,", "").Replace("엮은이 ,", "");
            author = author.Replace("글쓴이 :", "").Replace("글쓴이:", "").Replace("글쓴이,", "").Replace("글쓴이 ,", "");
            author = author.Replace("번역 :", "").Replace("번역:", "").Replace("번역,", "").Replace("번역 ,", "");
            author = author.Replace("지은이 :", "").Replace("지은이:", "").Replace("지은이,", "").Replace("지은이 ,", "");
            author = author.Replace("이름 :", "").Replace("이름:", "").Replace("이름,", "").Replace("이름 ,", "");
            author = author.Replace("성명 :", "").Replace("성명:", "").Replace("성명,", "").Replace("성명 ,", "");
            author = author.Replace("저자 :", "").Replace("저자:", "").Replace("저자,", "").Replace("저자 ,", "");
            // The compound 글·그림 labels are removed before the 글 and 그림 rules run. Otherwise "그림:"
            // would match inside "글·그림:" and leave "글·" behind.
            author = author.Replace("글·그림 : ", "").Replace("글·그림:", "").Replace("글·그림: ", "");
            author = author.Replace("글 :", "").Replace("글:", "").Replace("글,", "").Replace("글 ,", "");
            author = author.Replace("그림 :", "").Replace("그림:", "").Replace("그림,", "").Replace("그림 ,", "");
            author = author.Replace("글·사진 : ", "").Replace("글·사진:", "").Replace("글·사진: ", "");
            // Separator cleanup runs last, in this order: ";," and " ," become ",", every
            // remaining ";" becomes ",", and then ",," collapses to ",".
            author = author.Replace(";,", ",").Replace(" ,", ",");
            author = author.Replace(";", ",");
            author = author.Replace(",,", ",");
            return author;
        }

        /// <summary>
        /// CheckOverlap runs before the dialog opens, so the dialog shows results that are already
        /// computed. The claim check below works the same way.
        /// </summary>
        public void CheckISBNOverlap()
        {
            CheckISBNDlg checkISBNDlg = new CheckISBNDlg(this);
            checkISBNDlg.CheckOverlap();
            checkISBNDlg.ShowDialog();
        }

        public void CheckClaimOverlap()
        {
            CheckClaimDlg checkClaimDlg = new CheckClaimDlg(this);
            checkClaimDlg.CheckOverlap();
            checkClaimDlg.ShowDialog();
        }

        public void CheckBookBarcode()
        {
            new CheckBooksDlg(this).ShowDialog();
        }

        /// <summary>
        /// Forces alphanumeric input mode on every key press, so registration numbers are typed in
        /// Latin characters rather than through the Korean IME.
        /// </summary>
        private void txt_barcode_KeyDown(object sender, KeyEventArgs e)
        {
            txt_barcode.ImeMode = ImeMode.Alpha;
        }

        /// <summary>
        /// Shows or hides RFID support: grid column 3 and the tagging button switch together.
        /// </summary>
        public void EnableRFID(bool bEnable)
        {
            booklist.Columns[3].Visible = bEnable;
            btn_tagging.Visible = bEnable;
        }

        /// <summary>
        /// Opens the sample spreadsheet from the Sample folder next to the executable with its
        /// associated program.
        /// </summary>
        private void btn_sample_Click(object sender, EventArgs e)
        {
            Process.Start(Application.StartupPath + "/Sample/Book.xls");
        }

        /// <summary>
        /// Inserts the ▼ subfield marker at the caret. It acts only in expert MARC mode, only below
        /// the first two lines, and only on lines whose three-digit tag is 10 or more; for example,
        /// a line starting "245" qualifies and one starting "008" does not.
        /// </summary>
        private void btn_F5_Click(object sender, EventArgs e)
        {
            if (expertMarc == null || !(txt_marc.Text.Trim() != ""))
            {
                return;
            }
            int lineFromCharIndex = txt_marc.GetLineFromCharIndex(txt_marc.SelectionStart);
            if (lineFromCharIndex <= 1)
            {
                return;
            }
            string[] lines = txt_marc.Lines;
            try
            {
                // A line whose first three characters are not a number throws, and the empty catch
                // turns that into no change.
                if (!(Convert.ToInt32(lines[lineFromCharIndex].Substring(0, 3)) < 10))
                {
                    int selectionStart = txt_marc.SelectionStart;
                    string text = txt_marc.Text;
                    text = text.Substring(0, selectionStart) + "▼" + text.Substring(selectionStart, text.Length - selectionStart);
                    txt_marc.Text = text;
                    // The caret is moved past the inserted marker so typing continues after it.
                    txt_marc.SelectionStart = selectionStart + "▼".Length;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends the ▲ end-of-field marker to the current line's expertMarc entry, unless the
        /// line already ends with it. The whole text is then rebuilt from the expertMarc list, so
        /// the line index must match the list index.
        /// </summary>
        private void btn_F6_Click(object sender, EventArgs e)
        {
            if (expertMarc != null && txt_marc.Text.Trim() != "")
            {
                int lineFromCharIndex = txt_marc.GetLineFromCharIndex(txt_marc.SelectionStart);
                if (lineFromCharIndex <= 1)
                {
                    return;
                }
                string[] lines = txt_marc.Lines;
                if (!(lines[lineFromCharIndex].Substring(lines[lineFromCharIndex].Length - 1, 1) == "▲"))
                {
                    // The entry's line break is removed and then added again after the marker, so
                    // "…\r\n" becomes "…▲\r\n".
                    expertMarc[lineFromCharIndex] = expertMarc[lineFromCharIndex].Replace("\r\n", "");
                    expertMarc[lineFromCharIndex] = expertMarc[lineFromCharIndex] + "▲\r\n";
                    string text = string.Empty;
                    for (int i = 0; i < expertMarc.Count; i++)
                    {
                        text += expertMarc[i];
                    }
                    int selectionStart = txt_marc.SelectionStart;
                    txt_marc.Text = text;
                    // Reassigning Text resets the caret, so the old position is restored.
                    txt_marc.SelectionStart = selectionStart;
                }
            }
        }

        /// <summary>
        /// Appends the ↔ record-end marker once to the end of the whole MARC text. It is not
        /// appended again if the text already ends with it.
        /// </summary>
        private void btn_F7_Click(object sender, EventArgs e)
        {
            if (expertMarc != null && txt_marc.Text.Trim() != "")
            {
                if (!(txt_marc.Text.Substring(txt_marc.Text.Length - 1, 1) == "↔"))
                {
                    txt_marc.Text += "↔";
                }
            }
        }

        private void btn_taginfo_Click(object sender, EventArgs e)
        {
            new TagDlg().ShowDialog();
        }

        private void txt_marc_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tags the book in txt_barcode onto a single RFID tag. It checks the config and reader,
        /// requires a saved book, reads the tag, rejects extra or already-used tags, writes and
        /// secures the tag, then records the UID in BOOK and BARCODE_UID and saves the row.
        /// </summary>
        private void btn_tagging_Click(object sender, EventArgs e)
        {
            int num = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            int num2 = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);
            bool flag = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));
            config.AppSettings.Settings["PORT"].Value.ToString();
            // A TYPE below 1 or ENABLE equal to 0 ends the method silently, with no message.
            if (num < 1)
            {
                return;
            }
            if (!flag)
            {
                return;
            }
            frm.ConnectRFID();
            if (txt_barcode.Text.Trim() == "")
            {
                MessageBox.Show("등록번호를 입력해주세요.");
                return;
            }
            if (!SQLDB.DBOpen())
            {
                return;
            }
            DbCommand srcCmd = SQLDB.GetCmd();
            string text2 = string.Empty;
            SQLDB.AddParameter("@TAG_BARCODE", 0);
            srcCmd.Parameters["@TAG_BARCODE"].Value = txt_barcode.Text.Trim();
            text2 = "SELECT COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND BARCODE=@TAG_BARCODE";
            srcCmd.CommandText = text2;
            DbDataReader dbDataReader = srcCmd.ExecuteReader();
            dbDataReader.Read();
            // Only books already saved in BOOK can be tagged, since the UID is stored against that
            // row.
            if (Convert.ToInt32(dbDataReader[0].ToString()) <= 0)
            {
                dbDataReader.Close();
                MessageBox.Show("저장되지 않은 도서입니다.\r\n도서를 저장 후 실행해 주세요.");
                return;
            }
            dbDataReader.Close();
            string text3 = string.Empty;
            // READER picks the driver: 0 uses Drabezo_RFID, 1 uses RFID, and any other value uses
            // frm. The same choice is made again for writing and securing.
            if (num2 == 0)
            {
                text3 = Drabezo_RFID.ReadBookNo();
            }
            else if (num2 == 1)
            {
                text3 = RFID.ReadBookNo();
            }
            else
            {
                text3 = frm.RFID_GetBookData_Single();
            }
            // One retry is made when the read returns any of the three error codes. A second
            // failure is reported and stops the method.
            if (text3 == "-1" || text3 == "-2" || text3 == "-3")
            {
                if (num2 == 0)
                {
                    text3 = Drabezo_RFID.ReadBookNo();
                }
                else if (num2 == 1)
                {
                    text3 = RFID.ReadBookNo();
                }
                else
                {
                    text3 = frm.RFID_GetBookData_Single();
                }
            }
            if (text3 == "-1" || text3 == "-2" || text3 == "-3")
            {
                MessageBox.Show("리더기 연결이 잘못 되었거나, 태그의 상태가 불량입니다.");
                return;
            }
            // The read result has the form count|uid,barcode|…. For example, "1|U,|" gives num3=1
            // and num4=4, so the middle part is "U,", which splits into UID "U" and an empty
            // barcode.
            int num3 = text3.IndexOf("|", 0);
            int num4 = text3.IndexOf("|", num3 + 1);
            // A count above 1 means several tags are in range, and tagging refuses to continue.
            if (Convert.ToInt32(text3.Substring(0, num3)) > 1)
            {
                MessageBox.Show("태그를 1장씩 사용해주세요.");
                return;
            }
            text3 = text3.Substring(num3 + 1, num4 - num3 - 1);
            string[] array = text3.Split(new char[]
            {
                ','
            });
            array[0] = array[0].Trim();
            array[1] = array[1].Trim();
            // A tag that already holds a registration number is rejected. It must be cleared
            // first.
            if (array[1] != "")
            {
                MessageBox.Show(string.Format("이미 다른 등록번호가 태깅된 태그입니다.\r\n태그내용을 삭제 후 사용해주세요.\r\n등록된 번호 : {0:G}", array[1]));
                return;
            }
            bool flag2 = false;
            // If the book already has a UID, the user must confirm. On Yes, the book's old
            // BARCODE_UID rows are deleted and its RFID column is cleared before the new write.
            if (txt_UID.Text.Trim() != "")
            {
                if (MessageBox.Show(string.Format("이미 UID가 등록된 도서입니다.\r\n무시하고 진행하시겠습니까?\r\n입력된 UID : {0:G}\r\n새 UID : {1:G}", txt_UID.Text, array[0]), "RFID 태깅", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                flag2 = true;
            }
            if (flag2)
            {
                text2 = "DELETE FROM BARCODE_UID WHERE BARCODE=@TAG_BARCODE";
                srcCmd.CommandText = text2;
                try
                {
                    srcCmd.ExecuteNonQuery();
                }
                catch (DbException ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                text2 = "UPDATE BOOK SET RFID='' WHERE BARCODE=@TAG_BARCODE AND DELETE_YN='N'";
                srcCmd.CommandText = text2;
                try
                {
                    srcCmd.ExecuteNonQuery();
                }
                catch (DbException ex2)
                {
                    MessageBox.Show(ex2.Message);
                    return;
                }
            }
            string text4 = string.Empty;
            if (num2 == 0)
            {
                // Drabezo_RFID receives the UID and the upper-case barcode. RFID receives the
                // barcode as entered and "EAS". frm receives the upper-case barcode and the UID.
                text4 = Drabezo_RFID.WriteBookNo(array[0], txt_barcode.Text.Trim().ToUpper());
            }
            else if (num2 == 1)
            {
                text4 = RFID.WriteBookNo(txt_barcode.Text.Trim(), "EAS");
            }
            else
            {
                text4 = frm.RFID_WriteBook_Select(txt_barcode.Text.Trim().ToUpper(), array[0]);
            }
            System.Threading.Thread.Sleep(50);
            // Any result other than "OK" stops the method. "-1", "-2" and "-3" each show their own
            // message, and other codes return silently.
            if (text4 != "OK")
            {
                if (text4 == "-1")
                {
                    MessageBox.Show("리더기 연결이 잘못되었습니다.");
                    return;
                }
                if (text4 == "-2")
                {
                    MessageBox.Show("태그가 없거나 불량입니다.");
                    return;
                }
                if (text4 == "-3")
                {
                    MessageBox.Show("태그가 두 개 이상 있습니다.");
                }
                return;
            }
            else
            {
                // After a successful write the tag is secured through the same driver. If this
                // fails, the database is left unchanged and the user is asked to retry.
                string text5 = string.Empty;
                if (num2 == 0)
                {
                    text5 = Drabezo_RFID.SetSecured(array[0]);
                }
                else if (num2 == 1)
                {
                    text5 = RFID.SetSecured(array[0], "EAS");
                }
                else
                {
                    text5 = frm.RFID_SetEAS(array[0]);
                }
                if (text5 != "OK")
                {
                    MessageBox.Show("보안설정에 실패하였습니다.\r\n태깅을 다시 실행해주세요.");
                    return;
                }
                System.Threading.Thread.Sleep(50);
                // The book's RFID column gets the UID, matched on the upper-case barcode. Later
                // queries then use the upper-case @BARCODE.
                SQLDB.AddParameter("@TAG_UID", 0);
                SQLDB.AddParameter("@TAG_UPPER_BARCODE", 0);
                srcCmd.Parameters["@TAG_UID"].Value = array[0];
                srcCmd.Parameters["@TAG_UPPER_BARCODE"].Value = txt_barcode.Text.Trim().ToUpper();
                text2 = "UPDATE BOOK SET RFID=@TAG_UID WHERE DELETE_YN='N' AND BARCODE=@TAG_UPPER_BARCODE";
                srcCmd.CommandText = text2;
                try
                {
                    srcCmd.ExecuteNonQuery();
                }
                catch (DbException ex3)
                {
                    MessageBox.Show(ex3.Message);
                    return;
                }
                // Any earlier BARCODE_UID row holding this UID is deleted before the insert, so
                // the UID maps to only one barcode in that table.
                text2 = "DELETE FROM BARCODE_UID WHERE RFID=@TAG_UID";
                srcCmd.CommandText = text2;
                try
                {
                    srcCmd.ExecuteNonQuery();
                }
                catch (DbException ex4)
                {
                    MessageBox.Show(ex4.Message);
                    return;
                }
                // The registration time is stored as text in yyyy-MM-dd HH:mm:ss form.
                string value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                SQLDB.AddParameter("@BARCODE", 0);
                SQLDB.AddParameter("@RFID", 0);
                SQLDB.AddParameter("@REG_DATE", 0);
                srcCmd.Parameters["@BARCODE"].Value = txt_barcode.Text.Trim().ToUpper();
                srcCmd.Parameters["@RFID"].Value = array[0];
                srcCmd.Parameters["@REG_DATE"].Value = value;
                text2 = "INSERT INTO BARCODE_UID (BARCODE,RFID,REG_DATE) VALUES (@BARCODE,@RFID,@REG_DATE)";
                srcCmd.CommandText = text2;
                try
                {
                    srcCmd.ExecuteNonQuery();
                }
                catch (DbException ex5)
                {
                    MessageBox.Show(ex5.Message);
                    return;
                }
                // The stored RFID is read back into txt_UID, so the box shows what the database
                // holds.
                text2 = "SELECT RFID FROM BOOK WHERE DELETE_YN='N' AND BARCODE=@BARCODE";
                srcCmd.CommandText = text2;
                dbDataReader = srcCmd.ExecuteReader();
                dbDataReader.Read();
                string text6 = dbDataReader[0].ToString();
                dbDataReader.Close();
                txt_UID.Text = text6;
                // When a grid row is selected, its fields are written back and saved, so the new
                // UID is kept in the row and the MARC record.
                if (booklist.SelectedRows.Count > 0)
                {
                    ModifyMarc(booklist.SelectedRows[0].Index, true);
                    SaveMarcDB(true, false, false);
                }
                MessageBox.Show("태깅 완료");
                return;
            }
        }

        /// <summary>
        /// Column 1 is always compared as integers. Column 2 is compared as integers when both
        /// values parse and as strings otherwise; for example, "10" sorts after "9" numerically,
        /// while "A10" against "9" falls back to string order. Other columns keep the grid's
        /// default sort.
        /// </summary>
        private void booklist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 1)
            {
                int num = int.Parse(e.CellValue1.ToString());
                int num2 = int.Parse(e.CellValue2.ToString());
                e.SortResult = num.CompareTo(num2);
                e.Handled = true;
            }
            if (e.Column.Index != 2)
            {
                return;
            }
            try
            {
                int num3 = int.Parse(e.CellValue1.ToString());
                int num4 = int.Parse(e.CellValue2.ToString());
                e.SortResult = num3.CompareTo(num4);
                e.Handled = true;
            }
            catch
            {
                string strA = e.CellValue1.ToString();
                string strB = e.CellValue2.ToString();
                e.SortResult = strA.CompareTo(strB);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Copies the grid into a DataTable. Each column is named by its DataPropertyName and typed
        /// by ValueType, or string when ValueType is null. It returns null for a grid with no
        /// columns and for any exception.
        /// </summary>
        public static DataTable GetDataGridViewAsDataTable(DataGridView _DataGridView)
        {
            try
            {
                if (_DataGridView.ColumnCount == 0)
                {
                    return null;
                }
                DataTable dataTable = new DataTable();
                foreach (DataGridViewColumn dataGridViewColumn in _DataGridView.Columns)
                {
                    if (dataGridViewColumn.ValueType == null)
                    {
                        dataTable.Columns.Add(dataGridViewColumn.DataPropertyName, typeof(string));
                    }
                    else
                    {
                        dataTable.Columns.Add(dataGridViewColumn.DataPropertyName, dataGridViewColumn.ValueType);
                    }
                    // The caption lookup uses the grid column's Name. If that differs from
                    // DataPropertyName, the lookup fails, the catch runs, and null is returned.
                    dataTable.Columns[dataGridViewColumn.Name].Caption = dataGridViewColumn.HeaderText;
                }
                foreach (DataGridViewRow dataGridViewRow in _DataGridView.Rows)
                {
                    DataRow dataRow = dataTable.NewRow();
                    foreach (DataColumn dataColumn in dataTable.Columns)
                    {
                        // Cell values are copied by column name, one DataRow per grid row, in grid
                        // order.
                        dataRow[dataColumn.ColumnName] = dataGridViewRow.Cells[dataColumn.ColumnName].Value;
                    }
                    dataTable.Rows.Add(dataRow);
                }
                return dataTable;
            }
            catch
            {
            }
            return null;
        }
    }
}
