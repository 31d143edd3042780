using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DorraNia;
using DorraNia.Book;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Cataloguing (issue 6): MARC entry, load by number, renumber, delete, MARC parsing, author
    /// codes, batch save, loading saved books through SearchMarc, the ISBN copy/online dialogs.
    /// </summary>
    public class CatalogTests
    {
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, value);
        }

        /// <summary>
        /// Runs a modal step on this thread and answers the windows it opens: OverlapMsg gets
        /// the given answer, a message box is closed. Returns the message-box texts seen.
        /// </summary>
        static List<string> Answering(DialogResult overlapAnswer, Action step)
        {
            List<string> texts = new List<string>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f is OverlapMsg)
                        f.DialogResult = overlapAnswer;
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texts.Add(fi == null ? f.Text : (string)fi.GetValue(f));
                        f.Close();
                    }
                }
            };
            t.Start();
            try { step(); }
            finally { t.Stop(); t.Dispose(); }
            return texts;
        }

        /// <summary>A new record typed into BookManage the way the entry form fills it.</summary>
        static void Enter(BookManage bm, string barcode, string title, string author)
        {
            bm.NewMarc();
            bm.SetBookInfo("BARCODE", barcode);
            bm.BookName(title);
            bm.Author(author);
            bm.Publish("문학동네");
            bm.Publi_Year("2006");
            bm.Category("813.7");
            bm.BookAuthorCode("김64빛");
            bm.ModifyMarc(bm.BookListTotalCount() - 1, true);
        }

        static void SetAuthorCodeSetting(string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings["AUTHORCODE"].Value = value;
            config.Save();
        }

        [Fact]
        public void EnteredRecordIsSavedLoadedByNumberRenumberedAndDeleted()
        {
            Harness.FreshDb();
            BookManage bm = new BookManage(null);
            Enter(bm, "EM0001", "빛의 제국", "김영하");
            Assert.Equal("Success", bm.SaveMarcDB(false, false, false));
            Assert.Equal("빛의 제국", Harness.Scalar("SELECT BOOKNAME FROM BOOK WHERE BARCODE='EM0001' AND DELETE_YN='N'"));
            string marc = (string)Harness.Scalar("SELECT MARC_DATA FROM MARC WHERE SEQ=(SELECT SEQ FROM BOOK WHERE BARCODE='EM0001')");
            Assert.Contains("빛의 제국", marc);

            // B7: a second worksheet loads it back by number, "EM1" padded to the stored width.
            BookManage bm2 = new BookManage(null);
            Field<TextBox>(bm2, "txt_LoadBarcode").Text = "em1";
            Call(bm2, "LoadBookBarcode");
            Assert.Equal(1, bm2.BookListTotalCount());
            Assert.Equal("EM0001", bm2.GetBookBarcode(0));
            Assert.Equal("김영하", bm2.GetBookAuthor(0));

            // Number change, as btn_save_Click runs it after ModifyBookCode answers OK.
            bm2.BookListSelect(0);
            bm2.SelectMarc(0);
            string seq = Harness.Scalar("SELECT SEQ FROM BOOK WHERE BARCODE='EM0001'").ToString();
            Assert.Equal("EM0001", Call(bm2, "CheckBookCode", seq, "EM0002"));
            bm2.SetBookInfo("BARCODE", "EM0002");
            Assert.True((bool)Call(bm2, "BookCodeChangeCheck", "EM0002"));
            bm2.ModifyMarc(0, true);
            Call(bm2, "ModifyBookCodeDB", seq, "EM0001", "EM0002");
            Assert.Equal("Success", bm2.SaveMarcDB(false, false, true));
            Assert.Equal(1L, Convert.ToInt64(Harness.Scalar("SELECT COUNT(*) FROM BOOK WHERE BARCODE='EM0002' AND DELETE_YN='N'")));
            Assert.Equal("EM0002", Harness.Scalar("SELECT BARCODE FROM BOOK_LENT WHERE SEQ=" + seq));

            // Delete is refused while the book is lent, then done as a soft delete.
            Harness.Exec("UPDATE BOOK_LENT SET STATS=1 WHERE SEQ=" + seq);
            Assert.False(bm2.DeleteMarcDB(true, true, 0));
            Harness.Exec("UPDATE BOOK_LENT SET STATS=0 WHERE SEQ=" + seq);
            Assert.True(bm2.DeleteMarcDB(true, true, 0));
            Assert.Equal("Y", Harness.Scalar("SELECT DELETE_YN FROM BOOK WHERE SEQ=" + seq));
            Assert.Equal(0, bm2.BookListTotalCount());
        }

        /// <summary>Builds a MARC record: leader, directory with EUC-KR byte lengths, fields.</summary>
        static string Marc(params string[] fields)
        {
            Encoding enc = Encoding.GetEncoding("ks_c_5601-1987");
            StringBuilder dir = new StringBuilder(), data = new StringBuilder();
            int pos = 0;
            foreach (string f in fields)
            {
                string body = f.Substring(3) + "\u001e";
                int len = enc.GetByteCount(body);
                dir.Append(f.Substring(0, 3)).Append(len.ToString("D4")).Append(pos.ToString("D5"));
                pos += len;
                data.Append(body);
            }
            dir.Append("\u001e");
            data.Append("\u001d");
            int baseAddr = 24 + dir.Length;
            int total = baseAddr + enc.GetByteCount(data.ToString());
            return total.ToString("D5") + "namk 22" + baseAddr.ToString("D5") + " k 4500" + dir + data;
        }

        [Fact]
        public void AnalysisMarcFillsMarcData()
        {
            string marc = Marc(
                "008060101s2006    ulk           000af kor  ",
                "020  \u001fa9788954601234\u001fc\\12000",
                "049  \u001flEM0007\u001fv2\u001fc3\u001ffR",
                "056  \u001fa813.7",
                "090  \u001fa813.7\u001fb김64빛",
                "100  \u001fa김영하",
                "24500\u001fa빛의 제국 /\u001fd김영하",
                "260  \u001fa파주 :\u001fb문학동네,\u001fc2006",
                "300  \u001fa420 p. ;\u001fc23 cm",
                "950  \u001fb\\12000");
            MarcData data;
            new AnalysisMarc().MarcAnalysis(marc, out data);

            Assert.Equal("n", data.RecordState);
            Assert.Equal("a", data.RecordType);
            Assert.Equal("m", data.BookLevel);
            Assert.Equal("kor", data.Language);
            Assert.Equal("2006", data.Year1);
            Assert.Equal("9788954601234", data.ISBN);
            Assert.Equal("EM0007", data.Barcode);
            Assert.Equal("3", data.CopyNum);
            Assert.Equal("R", data.Ex_Cate);
            Assert.Equal("813.7", data.Category);
            Assert.Equal("김64빛", data.AuthorCode);
            Assert.Equal("김영하", data.Author);
            Assert.Equal("빛의 제국", data.BookName.Trim());
            Assert.Equal("문학동네", data.Publish);
            Assert.Equal("2006", data.Year);
            Assert.Equal("23 cm", data.Size);
            Assert.Equal("\\12000", data.Price);
            Assert.Equal("", data.TotalName);
        }

        [Fact]
        public void AuthorCodesFollowTheAuthorCodeSetting()
        {
            Harness.FreshDb();
            BookManage bm = new BookManage(null);
            bm.NewMarc();
            string saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["AUTHORCODE"].Value;
            try
            {
                // 리재철 5표: 김 + 영 (ㅇ 6, ㅕ 4) + 빛.
                SetAuthorCodeSetting("5");
                bm.Author("김영하");
                bm.BookName("빛의 제국");
                Assert.True(bm.CreateAuthorCode("", "", true));
                Assert.Equal("김64빛", bm.GetBookInfo("AUTHORCODE"));
                // ㄹ (29) takes no vowel digit (MOUM 0): 이 + 루 (29) + 달.
                bm.Author("이루다");
                bm.BookName("달");
                Assert.True(bm.CreateAuthorCode("", "", true));
                Assert.Equal("이29달", bm.GetBookInfo("AUTHORCODE"));
                // A Latin name gets no Korean code; the code box is cleared.
                bm.Author("Smith");
                bm.BookName("Hello");
                Assert.False(bm.CreateAuthorCode("", "", true));
                Assert.Equal("", bm.GetBookInfo("AUTHORCODE"));

                // Cutter-Sanborn (10) takes Latin names only: a Hangul name is refused before
                // any table is read.
                SetAuthorCodeSetting("10");
                bm.Author("김영하");
                bm.BookName("빛의 제국");
                Assert.False(bm.CreateAuthorCode("", "", true));
                Assert.Equal("", bm.GetBookInfo("AUTHORCODE"));
            }
            finally
            {
                SetAuthorCodeSetting(saved);
            }
        }

        [Fact]
        public void BatchSaveSkipsTheDuplicateTheUserDeclines()
        {
            Harness.FreshDb();
            BookManage bm = new BookManage(null);
            Enter(bm, "EM0001", "빛의 제국", "김영하");
            Assert.Equal("Success", bm.SaveMarcDB(false, false, false));

            Enter(bm, "EM0001", "검은 꽃", "김영하");
            Enter(bm, "EM0002", "퀴즈쇼", "김영하");
            bm.BookListCheck(0, false);
            bm.BookListCheck(1, true);
            bm.BookListCheck(2, true);

            BatchSaveMarcDlg dlg = new BatchSaveMarcDlg(bm, 0, true);
            SetField(dlg, "bRunTh", true);
            List<string> messages = Answering(DialogResult.No, dlg.SaveMarcFn);

            Assert.Contains("저장하기 완료", messages);
            Assert.Equal("빛의 제국", Harness.Scalar("SELECT BOOKNAME FROM BOOK WHERE BARCODE='EM0001' AND DELETE_YN='N'"));
            Assert.Equal("퀴즈쇼", Harness.Scalar("SELECT BOOKNAME FROM BOOK WHERE BARCODE='EM0002' AND DELETE_YN='N'"));
            Assert.Equal(1, Field<ListView>(dlg, "Overlap_List").Items.Count);
        }

        [Fact]
        public void SavedBooksAreFoundAndLoadedThroughSearchMarc()
        {
            Harness.FreshDb();
            BookManage bm = new BookManage(null);
            Enter(bm, "EM0001", "빛의 제국", "김영하");
            bm.SaveMarcDB(false, false, false);
            Enter(bm, "EM0002", "퀴즈쇼", "김영하");
            bm.SaveMarcDB(false, false, false);

            BookManage worksheet = new BookManage(null);
            SearchMarc search = new SearchMarc(worksheet);
            Field<RadioButton>(search, "radio_normal").Checked = true;
            Field<ComboBox>(search, "combo_index").SelectedIndex = 0;
            Field<TextBox>(search, "txt_keyword").Text = "퀴즈";
            Call(search, "btn_search_Click", null, EventArgs.Empty);
            DataGridView found = Field<DataGridView>(search, "booklist");
            Assert.Equal(1, found.Rows.Count);

            found.Rows[0].Cells[0].Value = true;
            new DorraNia.Common.TotalProgerssDlg("불러오는 중..", search, worksheet, 7, false).ShowDialog();
            Assert.Equal(1, worksheet.BookListTotalCount());
            Assert.Equal("EM0002", worksheet.GetBookBarcode(0));
            Assert.Equal("퀴즈쇼", worksheet.GetBookName(0));
        }

        [Fact]
        public void IsbnLookupOffersSavedCopiesAndFailsOnlineWithoutKey()
        {
            Harness.FreshDb();
            BookManage bm = new BookManage(null);
            Enter(bm, "EM0001", "빛의 제국", "김영하");
            bm.SetBookInfo("ISBN", "9788954601234");
            bm.ModifyMarc(0, true);
            bm.SaveMarcDB(false, false, false);

            DbCommand cmd = SQLDB.conn.CreateCommand();
            cmd.CommandText = "SELECT SEQ,BARCODE,BOOKNAME,AUTHOR,PUBLISH,ISBN,COPYNUM,BOOKNUM FROM BOOK WHERE DELETE_YN='N' AND ISBN='9788954601234'";
            DbDataReader reader = cmd.ExecuteReader();
            CopyBookDlg copy = new CopyBookDlg(reader);
            Assert.True(reader.IsClosed);
            Call(copy, "btn_copy_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, copy.DialogResult);
            Assert.Equal(Convert.ToInt32(Harness.Scalar("SELECT SEQ FROM BOOK WHERE BARCODE='EM0001'")), copy.SEQ);

            // The national library service needs the KOLIS_KEY resource, which is empty.
            SearchISBNDlg online = new SearchISBNDlg("9788954601234", bm);
            bool found = true;
            List<string> messages = Answering(DialogResult.None, () => found = online.SearchISBN("9788954601234"));
            Assert.False(found);
            Assert.Contains("검색 중 오류가 발생하였습니다.\r\n다시 검색해주세요.", messages);
        }
    }

    static class FormListExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }
    }
}
