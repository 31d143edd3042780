using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DorraNia;
using DorraNia.Book;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Cataloguing through the BookManage view of the main window: MARC entry, load by
    /// number, renumber, delete, MARC parsing, author codes, batch save, loading saved books
    /// through SearchMarc, the ISBN copy/online dialogs.
    /// </summary>
    public class CatalogTests
    {
        /// <summary>
        /// The main window's load builds its views (InitControls); 도서관리 → SelectBookMenu(0)
        /// shows BookManage in it, and the shown window gives it the handle its Invoke calls need.
        /// </summary>
        static BookManage View(DorraNiaForm main)
        {
            Field.Call(main, "InitControls");
            main.SelectBookMenu(0);
            BookManage bm = Field.Get<BookManage>(main, "BookView");
            Assert.NotEqual(IntPtr.Zero, bm.Handle);
            return bm;
        }

        static void Click(object form, string handler) => Field.Call(form, handler, null, EventArgs.Empty);

        /// <summary>신규, then the fields typed into the entry form.</summary>
        static void Enter(BookManage bm, string barcode, string title, string author)
        {
            Click(bm, "btn_newmarc_Click");
            Field.Get<TextBox>(bm, "txt_barcode").Text = barcode;
            Field.Get<TextBox>(bm, "txt_bookname").Text = title;
            Field.Get<TextBox>(bm, "txt_author").Text = author;
            Field.Get<TextBox>(bm, "txt_publish").Text = "문학동네";
            Field.Get<TextBox>(bm, "txt_year").Text = "2006";
            Field.Get<TextBox>(bm, "txt_category").Text = "813.7";
            Field.Get<TextBox>(bm, "txt_authorcode").Text = "김64빛";
        }

        /// <summary>저장 answered Yes to "수정" and "최종저장".</summary>
        static void Save(BookManage bm)
        {
            using (new AutoAnswer(DialogResult.Yes))
                Click(bm, "btn_save_Click");
        }

        [Fact]
        public void EnteredRecordIsSavedLoadedByNumberRenumberedAndDeleted()
        {
            Harness.FreshDb();
            using (var main = new DorraNiaForm())
            {
                BookManage bm = View(main);
                Enter(bm, "EM0001", "빛의 제국", "김영하");
                Save(bm);
                Assert.Equal("빛의 제국", Harness.Scalar("SELECT BOOKNAME FROM BOOK WHERE BARCODE='EM0001' AND DELETE_YN='N'"));
                Assert.Contains("빛의 제국", (string)Harness.Scalar("SELECT MARC_DATA FROM MARC WHERE SEQ=(SELECT SEQ FROM BOOK WHERE BARCODE='EM0001')"));

                // 새작업, then 불러오기 by number: "em1" is found at the stored width as EM0001.
                using (new AutoAnswer(DialogResult.Yes))
                    Click(bm, "btn_new_Click");
                Assert.Equal(0, bm.BookListTotalCount());
                Field.Get<TextBox>(bm, "txt_LoadBarcode").Text = "em1";
                Click(bm, "btn_LoadBook_Click");
                Assert.Equal(1, bm.BookListTotalCount());
                Assert.Equal("EM0001", bm.GetBookBarcode(0));
                Assert.Equal("김영하", bm.GetBookAuthor(0));

                // A new number on the saved book: ModifyBookCode answered 변경 renames it everywhere.
                bm.BookListSelect(0);
                bm.SelectMarc(0);
                string seq = Harness.Scalar("SELECT SEQ FROM BOOK WHERE BARCODE='EM0001'").ToString();
                Field.Get<TextBox>(bm, "txt_barcode").Text = "EM0002";
                using (new Drive<ModifyBookCode>(d => d.DialogResult = DialogResult.OK))
                    Click(bm, "btn_save_Click");
                Assert.Equal(seq, Harness.Scalar("SELECT SEQ FROM BOOK WHERE BARCODE='EM0002' AND DELETE_YN='N'").ToString());
                Assert.Equal("EM0002", Harness.Scalar("SELECT BARCODE FROM BOOK_LENT WHERE SEQ=" + seq));

                // 삭제 is refused while the book is lent, then done as a soft delete.
                Harness.Exec("UPDATE BOOK_LENT SET STATS=1 WHERE SEQ=" + seq);
                using (var answer = new AutoAnswer(DialogResult.Yes))
                {
                    Click(bm, "btn_delete_Click");
                    Assert.Contains("현재 대출중인 도서입니다.\r\n도서를 반납 후 삭제해주세요.", answer.Said);
                }
                Assert.Equal(1, bm.BookListTotalCount());
                Harness.Exec("UPDATE BOOK_LENT SET STATS=0 WHERE SEQ=" + seq);
                using (new AutoAnswer(DialogResult.Yes))
                    Click(bm, "btn_delete_Click");
                Assert.Equal("Y", Harness.Scalar("SELECT DELETE_YN FROM BOOK WHERE SEQ=" + seq));
                Assert.Equal(0, bm.BookListTotalCount());

                // 태그정보 opens on the MARC_TAG table (empty in the shipped database).
                using (new Drive<TagDlg>(d => d.Close()))
                    Click(bm, "btn_taginfo_Click");
            }
        }

        /// <summary>A MARC record: leader, directory with lengths counted in enc, fields.</summary>
        static string Marc(Encoding enc, params string[] fields)
        {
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
            return (baseAddr + enc.GetByteCount(data.ToString())).ToString("D5") + "namk 22" + baseAddr.ToString("D5") + " k 4500" + dir + data;
        }

        static readonly string[] Record = {
            "008060101s2006    ulk           000af kor  ",
            "020  \u001fa9788954601234\u001fc\\12000",
            "049  \u001flEM0007\u001fv2\u001fc3\u001ffR",
            "090  \u001fa813.7\u001fb김64빛",
            "100  \u001fa김영하",
            "24500\u001fa빛의 제국 /\u001fd김영하",
            "260  \u001fa파주 :\u001fb문학동네,\u001fc2006",
            "300  \u001fa420 p. ;\u001fc23 cm" };

        [Fact]
        public void AnalysisMarcFillsMarcData()
        {
            MarcData data;
            new AnalysisMarc().MarcAnalysis(Marc(Encoding.GetEncoding("ks_c_5601-1987"), Record), out data);
            Assert.Equal("a", data.RecordType);
            Assert.Equal("kor", data.Language);
            Assert.Equal("9788954601234", data.ISBN);
            Assert.Equal("EM0007", data.Barcode);
            Assert.Equal("3", data.CopyNum);
            Assert.Equal("R", data.Ex_Cate);
            Assert.Equal("813.7", data.Category);
            Assert.Equal("김64빛", data.AuthorCode);
            Assert.Equal("김영하", data.Author);
            Assert.Equal("빛의 제국", data.BookName.Trim());
            Assert.Equal("문학동네", data.Publish);
            Assert.Equal("23 cm", data.Size);
        }

        [Fact]
        public void FieldsPastTheEndOfAnOverlongDirectoryAreStillRead()
        {
            // Lengths counted in UTF-8 overrun the KS C 5601 data: the field that runs past the
            // end is read to the end of the record and still gives its subfields.
            MarcData data;
            new AnalysisMarc().MarcAnalysis(Marc(Encoding.UTF8, Record), out data);
            Assert.Equal("문학동네", data.Publish);
            Assert.Equal("23 cm", data.Size);
        }

        static void SetAuthorCode(string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings["AUTHORCODE"].Value = value;
            config.Save();
        }

        [Fact]
        public void AuthorCodesFollowTheAuthorCodeSetting()
        {
            Harness.FreshDb();
            // The tables are read from StartupPath/Code: in the test domain that is the runner's
            // folder, so the program's shipped tables are laid there.
            string code = Path.Combine(Application.StartupPath, "Code");
            Directory.CreateDirectory(code);
            foreach (string f in Directory.GetFiles(Path.Combine(Harness.ProgramDir, "Code")))
                File.Copy(f, Path.Combine(code, Path.GetFileName(f)), true);
            using (var main = new DorraNiaForm())
            {
                BookManage bm = View(main);
                Click(bm, "btn_newmarc_Click");
                // The shipped setting (리재철 5표): 김 + 영 (ㅇ 6, ㅕ 4) + 빛.
                bm.Author("김영하");
                bm.BookName("빛의 제국");
                Click(bm, "btn_authorcode_Click");
                Assert.Equal("김64빛", bm.GetBookInfo("AUTHORCODE"));
                // ㄹ (29) takes no vowel digit (MOUM 0): 이 + 루 + 달.
                bm.Author("이루다");
                bm.BookName("달");
                Assert.True(bm.CreateAuthorCode("", "", true));
                Assert.Equal("이29달", bm.GetBookInfo("AUTHORCODE"));

                // A Latin name gets no Korean code; AuthorDlg takes the corrected author.
                bm.Author("Smith");
                bm.BookName("Hello");
                string said = null;
                using (new Drive<Form>(box => { said = Field.Get<string>(box, "msgbox_text"); box.Close(); }))
                using (new Drive<AuthorDlg>(d => { Field.Get<TextBox>(d, "txt_author").Text = "한강"; Field.Get<TextBox>(d, "txt_bookname").Text = "소년이 온다"; Click(d, "btn_ok_Click"); }))
                    Click(bm, "btn_authorcode_Click");
                Assert.Equal("저자명 또는 서명이 한글이 아닙니다.", said);
                Assert.Equal("한12소", bm.GetBookInfo("AUTHORCODE"));

                // Cutter-Sanborn (10) takes Latin names only: a Hangul name is refused before any
                // table is read.
                try
                {
                    SetAuthorCode("10");
                    bm.Author("김영하");
                    Assert.False(bm.CreateAuthorCode("", "", true));
                    Assert.Equal("", bm.GetBookInfo("AUTHORCODE"));
                }
                finally { SetAuthorCode("5"); }

                // 분류기호 검색 writes the chosen class into the form.
                Click(bm, "btn_category_Click");
                Category cat = null;
                foreach (Form f in Application.OpenForms) if (f is Category c) cat = c;
                TreeView tree = Field.Get<TreeView>(cat, "tree_category");
                Field.Call(cat, "tree_category_AfterSelect", null, new TreeViewEventArgs(tree.Nodes[8].Nodes[0]));
                Click(cat, "btn_apply_Click");
                Assert.Equal("810", bm.GetBookInfo("CATEGORY"));
            }
        }

        [Fact]
        public void BatchSaveSkipsTheDuplicateTheUserDeclines()
        {
            Harness.FreshDb();
            using (var main = new DorraNiaForm())
            {
                BookManage bm = View(main);
                Enter(bm, "EM0001", "빛의 제국", "김영하");
                Save(bm);
                Enter(bm, "EM0001", "검은 꽃", "김영하");
                Enter(bm, "EM0002", "퀴즈쇼", "김영하");
                bm.BookListCheck(0, false);
                bm.BookListCheck(1, true);
                bm.BookListCheck(2, true);

                // As 일괄저장 does: the dialog starts its worker, which asks OverlapMsg (answered
                // 건너뛰기) and reports 저장하기 완료; this thread serves its Invoke calls.
                using (var answer = new AutoAnswer(DialogResult.No))
                using (var dlg = new BatchSaveMarcDlg(bm, 0, true))
                {
                    Thread th = Field.Get<Thread>(dlg, "th");
                    while (th.IsAlive)
                        Application.DoEvents();
                    Assert.Contains("저장하기 완료", answer.Said);
                    ListView overlap = Field.Get<ListView>(dlg, "Overlap_List");
                    Assert.Equal(1, overlap.Items.Count);
                    Assert.Equal("검은 꽃", overlap.Items[0].SubItems[3].Text);
                }
                Assert.Equal("빛의 제국", Harness.Scalar("SELECT BOOKNAME FROM BOOK WHERE BARCODE='EM0001' AND DELETE_YN='N'"));
                Assert.Equal("퀴즈쇼", Harness.Scalar("SELECT BOOKNAME FROM BOOK WHERE BARCODE='EM0002' AND DELETE_YN='N'"));
            }
        }

        [Fact]
        public void SavedBooksAreFoundAndLoadedThroughSearchMarc()
        {
            Harness.FreshDb();
            using (var main = new DorraNiaForm())
            {
                BookManage bm = View(main);
                Enter(bm, "EM0001", "빛의 제국", "김영하");
                Save(bm);
                Enter(bm, "EM0002", "퀴즈쇼", "김영하");
                Save(bm);
                using (new AutoAnswer(DialogResult.Yes))
                    Click(bm, "btn_new_Click");

                // 저장된 도서불러오기 opens SearchMarc on the view (BookManage.ReadDatabase).
                SearchMarc search = new SearchMarc(bm);
                Field.Get<RadioButton>(search, "radio_normal").Checked = true;
                Field.Get<ComboBox>(search, "combo_index").SelectedIndex = 0;
                Field.Get<TextBox>(search, "txt_keyword").Text = "퀴즈";
                Click(search, "btn_search_Click");
                DataGridView found = Field.Get<DataGridView>(search, "booklist");
                Assert.Equal(1, found.Rows.Count);

                // The search dialog's 전체 looks in the MARC text.
                var all = new DorraNia.Common.TotalProgerssDlg("조회중..", search, 5, "전체", 0, "퀴즈", "");
                all.ShowDialog();
                Assert.Single(all.dt.Rows);

                // 불러오기 answered No (keep duplicates): the mode-7 load it runs.
                found.Rows[0].Cells[0].Value = true;
                new DorraNia.Common.TotalProgerssDlg("불러오는 중..", search, bm, 7, false).ShowDialog();
                Assert.Equal(1, bm.BookListTotalCount());
                Assert.Equal("EM0002", bm.GetBookBarcode(0));
                Assert.Equal("퀴즈쇼", bm.GetBookName(0));
            }
        }

        [Fact]
        public void IsbnSearchCopiesASavedBookAndFailsOnlineWithoutKey()
        {
            Harness.FreshDb();
            using (var main = new DorraNiaForm())
            {
                BookManage bm = View(main);
                Enter(bm, "EM0001", "빛의 제국", "김영하");
                Field.Get<TextBox>(bm, "txt_isbn").Text = "9788954601234";
                Save(bm);

                // A saved copy: CopyBookDlg 복본추가 adds it as copy 2 with no number.
                Field.Get<TextBox>(bm, "txt_isbnSearch").Text = "9788954601234";
                using (new Drive<CopyBookDlg>(d => Click(d, "btn_copy_Click")))
                    Click(bm, "btn_isbnSearch_Click");
                Assert.Equal(2, bm.BookListTotalCount());
                Assert.Equal("빛의 제국", bm.GetBookName(1));
                Assert.Equal("", bm.GetBookInfo("BARCODE"));
                Assert.Equal("2", bm.GetBookInfo("COPY"));

                // Online (ISBN_SEARCH 0): the national library service needs the KOLIS_KEY
                // resource, which the source does not hold.
                SearchISBNDlg online = new SearchISBNDlg("9791190000000", bm);
                using (var answer = new AutoAnswer())
                {
                    Assert.False(online.SearchISBN("9791190000000"));
                    Assert.Contains("검색 중 오류가 발생하였습니다.\r\n다시 검색해주세요.", answer.Said);
                }

                // 파일입력 takes the number prefix and the first number as typed.
                InputIsbnFile input = new InputIsbnFile();
                Field.Get<TextBox>(input, "txt_cat").Text = "em";
                Field.Get<TextBox>(input, "txt_number").Text = "0001";
                Click(input, "btn_ok_Click");
                Assert.Equal(DialogResult.OK, input.DialogResult);
                Assert.Equal("EM", input.cat);
                Assert.Equal("0001", input.number);
            }
        }
    }
}
