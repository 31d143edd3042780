/*
 * Handlers on the BookManage form that bring books into the editing grid, propose registration
 * numbers and write RFID tags. An ISBN lookup runs on a background worker and checks local BOOK
 * rows first. If copies exist, the user can pick one whose MARC record is parsed into a new grid
 * row and opened for editing as the next copy; otherwise an online ISBN search dialog is shown.
 * LoadBookBarcode loads a stored book by registration number and retries with zero-padded variants
 * when the exact code is not found. A file import runs SearchToISBNBatch once per ISBN line,
 * giving each book a sequential barcode. RFID tagging writes the barcode to a tag, sets its
 * security bit, then records the tag UID in BOOK and BARCODE_UID. All database work goes through
 * the single command from SQLDB.GetCmd, and each parameter is registered with SQLDB.AddParameter
 * before its value is set.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;

using DRADETEC;

using DorraNia.Common;
using DorraNia.Book;
using DorraNia.Book.Batch;

namespace DorraNia
{
    #region BookManage

    public partial class BookManage : Form, FormInterface
    {
        /// <summary>
        /// Runs on the worker thread and expects e.Argument to be an object array whose first
        /// element is the ISBN string. The query runs here, but all dialog and grid work is
        /// marshalled to the UI thread through Invoke, because WinForms controls may only be
        /// touched on that thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            string Isbn = (string)((object[])e.Argument)[0];

            // If the connection cannot be opened, the worker simply ends and shows no message.
            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();

            string make = string.Empty;

            SQLDB.AddParameter("@ISBN", 0);
            cmd.Parameters["@ISBN"].Value = Isbn.Trim();
            // Only non-deleted rows are selected, ordered by COPYNUM so that the copy dialog lists
            // copies in copy order.
            make = "SELECT SEQ,BARCODE,BOOKNAME,AUTHOR,PUBLISH,ISBN,COPYNUM,BOOKNUM FROM BOOK WHERE DELETE_YN='N' AND ISBN=@ISBN ORDER BY COPYNUM";
            cmd.CommandText = make;
            DbDataReader reader = cmd.ExecuteReader();
            this.Invoke(new Action(() =>
            {
            // There are two paths: existing local copies go through CopyBookDlg, and an ISBN with
            // no local rows goes straight to the online search.
            if (reader.HasRows)
            {
                CopyBookDlg CBD = new CopyBookDlg(reader);
                // Cancel in the copy dialog is taken as a request for a fresh online lookup
                // instead of copying an existing record.
                if (CBD.ShowDialog() == DialogResult.Cancel)
                {
                    // The online search needs a network; without one the user is told and nothing
                    // else happens.
                    if (!NetworkInterface.GetIsNetworkAvailable())
                    {
                        MessageBox.Show("인터넷에 연결되지 않았습니다.");
                        return;
                    }

                    SearchISBNDlg sid = new SearchISBNDlg(Isbn.Trim(), this);
                    if (sid.SearchISBN(Isbn.Trim()))
                    {
                        // The search dialog is placed 100 pixels above the form's location and
                        // shown modeless, so the main form stays usable.
                        sid.Location = PointToScreen(new Point(this.Location.X, this.Location.Y - 100));
                        sid.Show();
                    }
                }
                else
                {
                    // The SEQ of the chosen copy is the key of the MARC row that holds its
                    // bibliographic record.
                    int Seq = CBD.SEQ;

                    // 서지 정보 불러오기
                    make = "SELECT MARC_DATA FROM MARC WHERE DELETE_YN = 'N' AND SEQ = " + Seq.ToString();
                    cmd.CommandText = make;
                    reader = cmd.ExecuteReader();
                    reader.Read();
                    string Marc = reader[0].ToString();
                    reader.Close();

                    MarcData mdb = new MarcData();
                    mdb.Init();
                    AnalysisMarc analysis = new AnalysisMarc();
                    // MarcAnalysis fills mdb through its out parameter from the raw MARC text;
                    // every cell written below comes from this parsed result.
                    analysis.MarcAnalysis(Marc, out mdb);

                    // The new row gets the same column indices that LoadBookBarcode uses. Here the
                    // RFID, state, location, intake, date and SEQ columns (3, 4, 15–18, 20) are
                    // not filled.
                    BookListAdd();
                    BookListInsertData(2, mdb.Barcode);
                    // A volume number, when present, is joined to the title with a dot: title
                    // "History" with number "2" becomes "History.2". LoadBookBarcode joins them
                    // with ". " instead.
                    if (mdb.BookNameNum != "")
                    {
                        BookListInsertData(5, mdb.BookName + "." + mdb.BookNameNum);
                    }
                    else
                    {
                        BookListInsertData(5, mdb.BookName);
                    }
                    BookListInsertData(6, mdb.Author);
                    BookListInsertData(7, mdb.Publish);
                    BookListInsertData(8, mdb.Year);


                    BookListInsertData(9, mdb.Category);
                    BookListInsertData(10, mdb.AuthorCode);
                    BookListInsertData(11, mdb.ClaimNum);
                    BookListInsertData(12, mdb.CopyNum);
                    BookListInsertData(13, mdb.Ex_Cate);
                    BookListInsertData(14, mdb.ISBN);
                    BookListInsertData(19, Marc);
                    // Only the newly added last row is selected, so that SelectMarc and ModifyMarc
                    // work on that row index.
                    booklist.ClearSelection();
                    booklist.Rows[booklist.Rows.Count - 1].Selected = true;

                    SelectMarc(booklist.Rows.Count - 1);

                    // The barcode is cleared because the new copy needs its own registration
                    // number.
                    SetBookInfo("BARCODE", "");
                    // If the original has no copy number, the new copy becomes copy 2. Otherwise
                    // it is the current txt_copy text plus one, so "3" becomes "4". If txt_copy
                    // does not parse as a number, the original's copy number is kept.
                    if (mdb.CopyNum.Trim() == "")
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
                            SetBookInfo("COPY", (mdb.CopyNum));
                        }
                    }
                    // 목록, 서지 수정작업 시작
                    ModifyMarc(booklist.Rows.Count - 1, true);
                }
            }
            else
            {
                // On the no-rows path, the reader is closed here, before the online search.
                reader.Close();

                if (!NetworkInterface.GetIsNetworkAvailable())
                {
                    MessageBox.Show("인터넷에 연결되지 않았습니다.");
                    return;
                }

                SearchISBNDlg sid = new SearchISBNDlg(Isbn.Trim(), this);
                if (sid.SearchISBN(Isbn.Trim()))
                {
                    sid.Location = PointToScreen(new Point(this.Location.X, this.Location.Y - 100));
                    sid.Show();
                }
            }
            }));
        }

        /// <summary>
        /// Opens a fixed web page in the default browser through the shell.
        /// </summary>
        private void picture_kyobo_Click(object sender, EventArgs e)
        {
            Process.Start("http://click.linkprice.com/click.php?m=kbbook&a=AFFILIATE_ID&l=0001&u_id=");
        }

        /// <summary>
        /// Opens a fixed web page in the default browser through the shell.
        /// </summary>
        private void picture_shop_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.shop.example");
        }

        /// <summary>
        /// The remote session is checked before the modal dialog is shown.
        /// </summary>
        private void picture_remote_Click(object sender, EventArgs e)
        {
            Remote rt = new Remote();
            rt.CheckRemoteSession();
            rt.ShowDialog();
        }

        private void picture_board_Click(object sender, EventArgs e)
        {
            // The click is handed to frm, the same object that serves the third RFID reader type
            // in button1_Click.
            frm.BoardClick();
        }

        private void booklist_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Proposes the next registration number. It takes the greatest stored BARCODE, removes
        /// every "EM", adds one, left-pads to six digits and prefixes "EM". For example, "EM000123"
        /// gives 123, then 124, then "EM000124"; with no stored barcodes the result is "EM000001".
        /// MAX compares barcodes as text.
        /// </summary>
        private void btn_barcode_Click(object sender, EventArgs e)
        {
            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();

            string make = "SELECT MAX(BARCODE) FROM BOOK WHERE DELETE_YN='N'";
            cmd.CommandText = make;
            DbDataReader reader = cmd.ExecuteReader();
            reader.Read();

            string maxBarcode = reader[0].ToString().Replace("EM", "");
            int bar_count = maxBarcode == "" ? 0 : Convert.ToInt32(maxBarcode);
            reader.Close();

            bar_count++;
            string count = "";

            // The loop adds 6 minus the digit count as zeros: for 124 that is three. A number of
            // six or more digits gets no padding.
            for (int i = 0; i < 6 - (bar_count.ToString().Length); i++)
            {
                count += "0";
            }
            count += bar_count.ToString();

            txt_barcode.Text = "EM" + count;
        }

        private void picture_repair_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.youtube.com/playlist?list=PLAYLIST_ID");
        }

        private void txt_LoadBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // The input mode is reset to alphanumeric on every key press, so codes are not typed
            // through a composing input mode.
            txt_LoadBarcode.ImeMode = ImeMode.Alpha;
            if (e.KeyData == Keys.Return)
            {
                LoadBookBarcode();
            }
        }

        private void btn_LoadBook_Click(object sender, EventArgs e)
        {
            LoadBookBarcode();
        }

        /// <summary>
        /// Loads one stored book into the grid. It tries an exact match first; if none is found, it
        /// splits the code into a prefix and a number and retries with each numeric width that
        /// stored barcodes with that prefix use. Codes already in the grid are refused. The code is
        /// trimmed and upper-cased before any lookup.
        /// </summary>
        private void LoadBookBarcode()
        {
            if (txt_LoadBarcode.Text.Trim() == "")
            {
                MessageBox.Show("조회할 등록번호를 입력해주세요.");
                return;
            }

            string searchCode = txt_LoadBarcode.Text.Trim().ToUpper();

            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();

            string make = string.Empty;

            // Joins BOOK, MARC and BOOK_LENT on SEQ. Three subqueries turn the lend state,
            // location and intake codes into display names from code_sub groups '001', '002' and
            // '004'.
            make = "select a.*, (select sub_name from code_sub where code_number='001' and sub_code=c.stats) as BOOKSTATE,";
            make += "(select sub_name from code_sub where code_number='002' and sub_code=a.LOCATION) as BOOKLOCATION, ";
            make += "(select sub_name from code_sub where code_number='004' and sub_code=a.BOOKIN) as INBOOK,";
            make += "c.STATS, b.MARC_DATA, a.SEQ";
            make += " from BOOK as A, MARC as b, BOOK_LENT as c where a.SEQ=b.SEQ and c.SEQ=a.SEQ and a.DELETE_YN='N' and a.BARCODE=@BARCODE";

            SQLDB.AddParameter("@BARCODE", 0);
            cmd.Parameters["@BARCODE"].Value = searchCode;

            cmd.CommandText = make;
            DbDataReader reader = cmd.ExecuteReader();
            // Read is called before HasRows, so on a match the reader is already on the row that
            // the grid-filling code reads later.
            reader.Read();
            if (!reader.HasRows)
            {
                reader.Close();
                // CheckCode's result is used as the length of the leading prefix, and the rest
                // must parse as a long. With a prefix length of 2, "EM12" gives save "EM" and len
                // 12.
                int numCode = Common.CheckBookCode.CheckCode(searchCode);
                List<int> codeLength = new List<int>();
                string save = string.Empty;

                save = searchCode.Substring(0, numCode);
                long len = 0;

                try
                {
                    len = Convert.ToInt64(searchCode.Substring(numCode, searchCode.Length - numCode));
                }
                catch
                {
                    // Invoke passes the same "no such book" message to the UI thread. The return
                    // inside the lambda only ends the lambda; the return after it ends the method.
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }));
                    return;
                }

                // The length function differs by database mode: LEN in SQL mode, LENGTH otherwise.
                if (SQLDB.mode == SQL_Mode.SQL)
                {
                    make = "SELECT DISTINCT(LEN(BARCODE)) AS CODE_LEN FROM BOOK ";
                }
                else
                {
                    make = "SELECT DISTINCT(LENGTH(BARCODE)) AS CODE_LEN FROM BOOK ";
                }

                // When there is a prefix, only barcodes that start with it are measured. A prefix
                // length of 0 measures every barcode in BOOK.
                if (numCode > 0)
                {
                    SQLDB.AddParameter("@PREFIX", 0);
                    cmd.Parameters["@PREFIX"].Value = save.ToUpper() + "%";
                    make += " WHERE BARCODE LIKE @PREFIX ORDER BY CODE_LEN";
                }
                else
                    make += " ORDER BY CODE_LEN";
                cmd.CommandText = make;

                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Each stored length minus the prefix length is the width of the numeric part.
                    // For example, stored "EM000124" has length 8, and 8 minus 2 gives 6.
                    codeLength.Add((Convert.ToInt32(reader[0].ToString()) - save.Length));
                }
                reader.Close();

                if (codeLength.Count <= 0)
                {
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }));
                    return;
                }

                bool search = false;

                // Each width is tried in ascending order. With width 6 and number 12, lenString
                // becomes "000012" and "EM000012" is queried. A width smaller than the number's
                // digit count leaves lenString empty, so only the bare prefix is queried.
                for (int i = 0; i < codeLength.Count; i++)
                {
                    int lenChk = len.ToString().Length;
                    string lenString = string.Empty;
                    if (codeLength[i] >= lenChk)
                    {
                        for (int j = 0; j < codeLength[i] - lenChk; j++)
                        {
                            lenString += "0";
                        }
                        lenString += len.ToString();
                    }

                    make = "select a.*, (select sub_name from code_sub where code_number='001' and sub_code=c.stats) as BOOKSTATE,";
                    make += "(select sub_name from code_sub where code_number='002' and sub_code=a.LOCATION) as BOOKLOCATION, ";
                    make += "(select sub_name from code_sub where code_number='004' and sub_code=a.BOOKIN) as INBOOK,";
                    make += "c.STATS, b.MARC_DATA, a.SEQ";
                    make += " from BOOK as A, MARC as b, BOOK_LENT as c where a.SEQ=b.SEQ and c.SEQ=a.SEQ and a.DELETE_YN='N' and a.BARCODE=@BARCODE";
                    // @BARCODE is still registered from the first query, so only its value is
                    // changed here.
                    cmd.Parameters["@BARCODE"].Value = save + lenString;

                    cmd.CommandText = make;
                    reader = cmd.ExecuteReader();
                    reader.Read();
                    // On a hit, the reader stays open on the matched row, and searchCode becomes
                    // the padded form used by the duplicate check.
                    if (reader.HasRows)
                    {
                        search = true;
                        searchCode = save + lenString;
                        break;
                    }

                    reader.Close();
                }

                if (!search)
                {
                    if (!reader.IsClosed) reader.Close();
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show("해당하는 도서가 없습니다.");
                        return;
                    }));
                    return;
                }
            }

            // 이미 추가된 항목인지 체크
            foreach (DataGridViewRow rw in booklist.Rows)
            {
                // Column 2 holds the registration number; both sides are trimmed and upper-cased
                // before comparing, so "em1" and "EM1" count as the same book.
                if (rw.Cells[2].Value.ToString().Trim().ToUpper() == searchCode.Trim().ToUpper())
                {
                    MessageBox.Show("이미 목록에 존재하는 도서입니다.");
                    reader.Close();
                    txt_LoadBarcode.Text = string.Empty;
                    return;
                }
            }

            string bookName = string.Empty;
            bookName = reader["BOOKNAME"].ToString();

            // A non-blank BOOKNUM is appended after ". ", so "History" and "2" give "History. 2".
            if (reader["BOOKNUM"].ToString().Trim() != string.Empty)
            {
                bookName = bookName + ". " + reader["BOOKNUM"].ToString().Trim();
            }

            // All of these cells are read from the open reader still positioned on the matched
            // row; it is closed only after the last cell is filled.
            BookListAdd();
            BookListInsertData(2, reader["BARCODE"].ToString());
            BookListInsertData(3, reader["RFID"].ToString());
            BookListInsertData(4, reader["BOOKSTATE"].ToString());
            BookListInsertData(5, bookName);
            BookListInsertData(6, reader["AUTHOR"].ToString());
            BookListInsertData(7, reader["PUBLISH"].ToString());
            BookListInsertData(8, reader["PUB_YEAR"].ToString());


            BookListInsertData(9, reader["CATEGORY"].ToString());
            BookListInsertData(10, reader["AUTHOR_CODE"].ToString());
            BookListInsertData(11, reader["CLAIMNUM"].ToString());
            BookListInsertData(12, reader["COPYNUM"].ToString());
            BookListInsertData(13, reader["EX_CATE"].ToString());
            BookListInsertData(14, reader["ISBN"].ToString());
            BookListInsertData(15, reader["BOOKLOCATION"].ToString());
            BookListInsertData(16, reader["INBOOK"].ToString());
            BookListInsertData(17, reader["REG_DATE"].ToString());
            BookListInsertData(18, reader["MOD_DATE"].ToString());
            BookListInsertData(19, reader["MARC_DATA"].ToString());
            BookListInsertData(20, reader["SEQ"].ToString());

            reader.Close();

            txt_LoadBarcode.Text = string.Empty;
        }

        /// <summary>
        /// When the MARC editor loses focus, expertMarc is rebuilt from its lines. Every line
        /// except the last gets "\r\n" back, so joining the list reproduces the text with CRLF
        /// breaks. An empty editor leaves expertMarc unchanged.
        /// </summary>
        private void txt_marc_Leave(object sender, EventArgs e)
        {
            if (txt_marc.Text.Trim() != "")
            {
                string[] line = txt_marc.Lines;
                expertMarc.Clear();
                for (int i = 0; i < line.Length; i++)
                {
                    if (i < line.Length - 1)
                    {
                        expertMarc.Add(line[i] + "\r\n");
                    }
                    else
                    {
                        expertMarc.Add(line[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Tags the book in txt_barcode with RFID. The handler returns silently when the TYPE
        /// setting is below 1 or ENABLE is 0. The READER setting picks the driver: 0 is
        /// Drabezo_RFID, 1 is RFID, and any other value uses frm.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int rfid = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            int reader_flag = Convert.ToInt32(config.AppSettings.Settings["READER"].Value);
            bool rfid_enable = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));
            string Port = config.AppSettings.Settings["PORT"].Value.ToString();

            if (rfid < 1) return;
            if (!rfid_enable) return;
            if (txt_barcode.Text.Trim() == "")
            {
                MessageBox.Show("등록번호를 입력해주세요.");
                return;
            }

            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();

            string select = string.Empty;
            SQLDB.AddParameter("@INPUT_BARCODE", 0);
            cmd.Parameters["@INPUT_BARCODE"].Value = txt_barcode.Text.Trim();
            select = "SELECT COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND BARCODE=@INPUT_BARCODE";
            cmd.CommandText = select;
            DbDataReader reader = cmd.ExecuteReader();
            reader.Read();
            // Tagging is allowed only for a barcode already saved as a non-deleted BOOK row.
            if (Convert.ToInt32(reader[0].ToString()) <= 0)
            {
                MessageBox.Show("저장되지 않은 도서입니다.\r\n도서를 저장 후 실행해 주세요.");
                reader.Close();
                return;
            }
            reader.Close();

            string readData = string.Empty;

            if (reader_flag == 0)
            {
                readData = Drabezo_RFID.ReadBookNo();
            }
            else if (reader_flag == 1)
            {
                readData = RFID.ReadBookNo();
            }
            else
            {
                readData = frm.RFID_GetBookData_Single();
            }

            // A reply of "-1", "-2" or "-3" counts as a failed read. The read is retried once with
            // the same driver before the user gets an error.
            if (readData == "-1" || readData == "-2" || readData == "-3")
            {
                if (reader_flag == 0)
                {
                    readData = Drabezo_RFID.ReadBookNo();
                }
                else if (reader_flag == 1)
                {
                    readData = RFID.ReadBookNo();
                }
                else
                {
                    readData = frm.RFID_GetBookData_Single();
                }

            }

            if (readData == "-1" || readData == "-2" || readData == "-3")
            {
                MessageBox.Show("리더기 연결이 잘못 되었거나, 태그의 상태가 불량입니다.");
                return;
            }

            // The reply is parsed as the tag count before the first "|", then "UID,stored code"
            // between the first and second "|". For example, "1|uid,code|" gives count 1, UID
            // "uid" and existing code "code". A count above 1 stops the process.
            int idx = readData.IndexOf("|", 0);
            int idx1 = readData.IndexOf("|", idx + 1);

            if (Convert.ToInt32(readData.Substring(0, idx)) > 1)
            {
                MessageBox.Show("태그를 1장씩 사용해주세요.");
                return;
            }
            readData = readData.Substring(idx + 1, idx1 - idx - 1);

            string[] sArray = readData.Split(',');

            sArray[0] = sArray[0].Trim();
            sArray[1] = sArray[1].Trim();

            // A tag that already carries another registration number only triggers a warning; the
            // process continues and the tag is overwritten below.
            if (sArray[1] != "")
                MessageBox.Show(string.Format("이미 다른 등록번호가 태깅된 태그입니다.\r\n태그내용을 삭제 후 사용해주세요.\r\n등록된 번호 : {0:G}", sArray[1]));


            bool flag = false;
            if (txt_UID.Text.Trim() != "")//이미태깅되어있으면 안하는거로 되어있었는데, 그냥 태깅하는걸로 변경해달라해서 변경
            {
                // If the book already shows a UID, the user must confirm. Yes removes this
                // barcode's BARCODE_UID rows and blanks BOOK.RFID before the new tag is written;
                // No stops here.
                if (MessageBox.Show(string.Format("이미 UID가 등록된 도서입니다.\r\n무시하고 진행하시겠습니까?\r\n입력된 UID : {0:G}\r\n새 UID : {1:G}", txt_UID.Text, sArray[0]), "RFID 태깅", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                else
                {
                    flag = true;
                }
            }
            if (flag)
            {
                select = "DELETE FROM BARCODE_UID WHERE BARCODE=@INPUT_BARCODE";
                cmd.CommandText = select;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (DbException err)
                {
                    MessageBox.Show(err.Message);
                    return;
                }

                select = "UPDATE BOOK SET RFID='' WHERE BARCODE=@INPUT_BARCODE AND DELETE_YN='N'";
                cmd.CommandText = select;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (DbException err)
                {
                    MessageBox.Show(err.Message);
                    return;
                }
            }


            string writeData = string.Empty;

            // The write call differs by driver. Drabezo_RFID and frm take the upper-cased barcode
            // together with the tag UID. RFID takes the barcode without upper-casing and an "EAS"
            // argument.
            if (reader_flag == 0)
            {
                writeData = Drabezo_RFID.WriteBookNo(sArray[0], txt_barcode.Text.Trim().ToUpper());
            }
            else if (reader_flag == 1)
            {
                writeData = RFID.WriteBookNo(txt_barcode.Text.Trim(), "EAS");
            }
            else
            {
                writeData = frm.RFID_WriteBook_Select(txt_barcode.Text.Trim().ToUpper(), sArray[0]);
            }

            // A short pause is kept between consecutive tag operations.
            Thread.Sleep(50);

            // Only the codes "-1", "-2" and "-3" get a message; any other reply that is not "OK"
            // ends the process silently.
            if (writeData != "OK")
            {

                if (writeData == "-1")
                {
                    MessageBox.Show("리더기 연결이 잘못되었습니다.");
                    return;
                }
                else if (writeData == "-2")
                {
                    MessageBox.Show("태그가 없거나 불량입니다.");
                    return;
                }
                else if (writeData == "-3")
                {
                    MessageBox.Show("태그가 두 개 이상 있습니다.");
                    return;
                }
                return;
            }

            // The security bit is set on the tag, addressed by its UID; if that fails, nothing is
            // stored in the database.
            string eas = string.Empty;
            if (reader_flag == 0)
            {
                eas = Drabezo_RFID.SetSecured(sArray[0]);
            }
            else if (reader_flag == 1)
            {
                eas = RFID.SetSecured(sArray[0], "EAS");
            }
            else
            {
                eas = frm.RFID_SetEAS(sArray[0]);
            }
            if (eas != "OK")
            {
                MessageBox.Show("보안설정에 실패하였습니다.\r\n태깅을 다시 실행해주세요.");
                return;
            }
            Thread.Sleep(50);
            // The UID is stored on the BOOK row. Any BARCODE_UID mapping that already holds this
            // UID is deleted before the new mapping is inserted, so the UID ends up linked to this
            // barcode alone.
            SQLDB.AddParameter("@UID", 0);
            SQLDB.AddParameter("@UPPER_BARCODE", 0);
            cmd.Parameters["@UID"].Value = sArray[0];
            cmd.Parameters["@UPPER_BARCODE"].Value = txt_barcode.Text.Trim().ToUpper();
            select = "UPDATE BOOK SET RFID=@UID WHERE DELETE_YN='N' AND BARCODE=@UPPER_BARCODE";
            cmd.CommandText = select;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException err)
            {
                MessageBox.Show(err.Message);
                return;
            }

            select = "DELETE FROM BARCODE_UID WHERE RFID=@UID";
            cmd.CommandText = select;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException err)
            {
                MessageBox.Show(err.Message);
                return;
            }

            // The timestamp is stored as text in "yyyy-MM-dd HH:mm:ss" form.
            string reg_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            SQLDB.AddParameter("@BARCODE", 0);
            SQLDB.AddParameter("@RFID", 0);
            SQLDB.AddParameter("@REG_DATE", 0);

            cmd.Parameters["@BARCODE"].Value = txt_barcode.Text.Trim().ToUpper();
            cmd.Parameters["@RFID"].Value = sArray[0];
            cmd.Parameters["@REG_DATE"].Value = reg_date;
            select = "INSERT INTO BARCODE_UID (BARCODE,RFID,REG_DATE) VALUES (@BARCODE,@RFID,@REG_DATE)";


            cmd.CommandText = select;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException err)
            {
                MessageBox.Show(err.Message);
                return;
            }

            // The stored RFID is read back and shown in txt_UID, so the box reflects the database
            // value rather than the tag reply.
            select = "SELECT RFID FROM BOOK WHERE DELETE_YN='N' AND BARCODE=@BARCODE";
            cmd.CommandText = select;
            reader = cmd.ExecuteReader();
            reader.Read();
            string save = reader[0].ToString();
            reader.Close();

            txt_UID.Text = save;

            // 태깅 끝난 후에 도서목록에서 선택되어있으면 수정작업 진행 
            if (booklist.SelectedRows.Count > 0)
            {
                // The selected row is reopened for editing with the new UID, then saved through
                // SaveMarcDB with the flags shown.
                ModifyMarc(booklist.SelectedRows[0].Index, true);
                SaveMarcDB(true, false, false);
            }

            MessageBox.Show("태깅 완료");
        }

        private void booklist_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {

        }

        /// <summary>
        /// Batch import: the file is read one ISBN per line, trimmed, in the system default
        /// encoding. InputIsbnFile supplies a prefix (cat) and a starting number. Each line gets
        /// the prefix plus the number padded to the typed number's length, increasing by one. For
        /// example, prefix "EM" with "0098" gives EM0098, EM0099, EM0100. An empty number imports
        /// nothing.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            string filename = string.Empty;

            FileDialog fd = new OpenFileDialog();


            if (fd.ShowDialog() == DialogResult.OK)
            {
                filename = fd.FileName;

            }

            // A cancelled file dialog leaves filename empty, so nothing happens.
            if (filename == string.Empty) return;

            StreamReader file = new StreamReader(@filename, System.Text.Encoding.Default);


            List<string> lstReadCode = new List<string>();
            string line = "";

            while ((line = file.ReadLine()) != null)
            {
                lstReadCode.Add(line.Trim());
            }

            file.Close();

            // The grid is hidden while rows are added and shown again afterwards, whatever the
            // dialog result.
            booklist.Visible = false;


            InputIsbnFile iif = new InputIsbnFile();
            if (iif.ShowDialog() == DialogResult.OK)
            {
                int numbercount = iif.number.Length;
                string readValue = iif.cat;

                if (iif.number != "")
                {
                    int number = Convert.ToInt32(iif.number);

                    for (int i = 0; i < lstReadCode.Count; i++)
                    {

                        string b = number.ToString();
                        // The number is padded to the width of the typed text. With width 4,
                        // number 7 becomes "0007"; a number wider than that gets no padding.
                        for (int j = 0; j < numbercount - number.ToString().Length; j++)
                        {
                            b = "0" + b;
                        }
                        SearchToISBNBatch(lstReadCode[i], readValue + b);
                        number++;

                    }
                }

            }

            booklist.Visible = true;


        }

        /// <summary>
        /// Looks up one ISBN online and loads the result into the editor under the given barcode. A
        /// "FAIL" result, or a failed search with a "NONE" result, only starts a blank record
        /// through NewMarc with the barcode set. On "SUCCESS" the second query searches with
        /// txt_isbn's text; in other cases it searches with the raw isbn.
        /// </summary>
        private void SearchToISBNBatch(string isbn, string Barcode)
        {
            // The same resource key is passed to all the library API queries built below.
            string key = Properties.Resources.KOLIS_KEY;

            // 국립중앙도서관 연계 검색시 필요한 주소들(ISBN/일반검색어)
            string kolisUrl = string.Format(@"https://www.nl.go.kr/NL/search/openApi/searchKolisNet.do?key={0:G}&kwd={1:G}&pageNum=1&pageSize=50",
                key, isbn);

            string nlUrl = string.Format(@"https://www.nl.go.kr/seoji/SearchApi.do?cert_key={0:G}&result_style=json&page_no=1&page_size=10&isbn={1:G}", key, isbn);

            // 국립중앙중서관에서 ISBN 검색
            string findIsbn = SearchISBNBook(nlUrl, isbn);

            if (findIsbn == "FAIL")
            {
                NewMarc();
                txt_barcode.Text = Barcode;
                return;
            }

            string nlAddress;
            if (findIsbn == "SUCCESS")
            {
                nlAddress = string.Format(@"https://www.nl.go.kr/NL/search/openApi/search.do?key={0:G}&kwd={1:G}&pageNum=1&pageSize=10&systemType=%EC%98%A4%ED%94%84%EB%9D%BC%EC%9D%B8%EC%9E%90%EB%A3%8C",
                    key, txt_isbn.Text);
            }
            else
            {
                nlAddress = string.Format(@"https://www.nl.go.kr/NL/search/openApi/search.do?key={0:G}&kwd={1:G}&pageNum=1&pageSize=10&systemType=%EC%98%A4%ED%94%84%EB%9D%BC%EC%9D%B8%EC%9E%90%EB%A3%8C",
                    key, isbn);
            }

            if (!SearchNLBook(nlAddress, findIsbn))
            {
                if (findIsbn == "NONE")
                {
                    NewMarc();
                    txt_barcode.Text = Barcode;
                    return;
                }
            }


            // With a usable result, ISBN and SearchKolisNet fill the editor before the barcode is
            // set. CreateAuthorCode then prepares the data for the call number, and the last grid
            // row is opened for editing.
            ISBN(isbn);
            SearchKolisNet(kolisUrl);

            txt_barcode.Text = Barcode;

            // 청구 기호 작성을 위한 데이터 저장
            CreateAuthorCode("", "", true);

            ModifyMarc(booklist.Rows.Count - 1, true);
        }

        private void txt_marc_KeyDown(object sender, KeyEventArgs e)
        {
            // F5, F6 and F7 in the MARC editor call the matching button handlers with null sender
            // and args.
            if (e.KeyCode == Keys.F5)
            {
                btn_F5_Click(null, null);
            }
            else if (e.KeyCode == Keys.F6)
            {
                btn_F6_Click(null, null);
            }
            else if (e.KeyCode == Keys.F7)
            {
                btn_F7_Click(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only when disposing is true, that is, when Dispose is called
            // explicitly and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}
