/*
 * Backs part of the book-management form: fixed-width code entry from two combo boxes, saving and
 * soft-deleting the selected grid row in the database, building an author code from author and
 * title, and opening the barcode print window. SaveMarcDB and DeleteMarcDB share the SQLDB command
 * and its named parameters, and read or write the same booklist cells: 17 feeds REG_DATE, 18 feeds
 * MOD_DATE, 19 holds the MARC data and 20 receives the SEQ key. A row gets cell 20 only after
 * SaveMarcDB has written its BOOK row, and DeleteMarcDB checks that cell before it touches the
 * database. Rows that DeleteMarcDB marks DELETE_YN='Y' are removed for good when SaveMarcDB later
 * saves the same barcode. CreateAuthorCode reads the AUTHORCODE, TOTAL and PUBLISH app settings on
 * each call, so edits to the exe config apply on the next run of the code.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DorraNia
{
    public partial class BookManage : Form, FormInterface
    {
        /// <summary>
        /// Trims the language combo's text, rejects more than three characters with a message, and
        /// pads shorter input with spaces to exactly three before passing it to ModifyLeader_Fixed
        /// with the arguments 1 and 35.
        /// </summary>
        private void combo_language_TextUpdate(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            c.Text = c.Text.Trim();
            string str = c.Text;
            // A rejected value returns before ModifyLeader_Fixed runs, so whatever was forwarded
            // last stays in place.
            if (str.Length > 3)
            {
                MessageBox.Show("3자리까지만 입력할 수 있습니다.");
                return;
            }

            // Pads the value to the full field width. For example, "en" gets one space to become
            // "en ", and an empty box becomes three spaces.
            for (int j = 0; j < 3 - str.Length; j++)
            {
                str += " ";
            }
            // The trimmed text stays in the combo box, while the padded copy is the value that
            // gets forwarded.
            ModifyLeader_Fixed(1, str, 35);
        }


        /// <summary>
        /// Uses the same steps as the language handler, but for a two-character field forwarded
        /// with 38. For example, "k" becomes "k " and "abc" is refused. The TextUpdate handler
        /// below repeats this body, so typing and picking from the list give the same result.
        /// </summary>
        private void combo_corp_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            c.Text = c.Text.Trim();
            String str = c.Text;
            if (str.Length > 2)
            {
                MessageBox.Show("2자리까지만 입력할 수 있습니다.");
                return;
            }

            for (int j = 0; j < 2 - str.Length; j++)
            {
                str += " ";
            }
            ModifyLeader_Fixed(1, str, 38);
        }

        /// <summary>
        /// Runs while the user types. Each keystroke trims, checks and re-forwards the padded value
        /// with 38, so the value forwarded last always matches the current text when it passes the
        /// length check.
        /// </summary>
        private void combo_corp_TextUpdate(object sender, EventArgs e)
        {
            ComboBox c = (ComboBox)sender;
            c.Text = c.Text.Trim();
            String str = c.Text;
            if (str.Length > 2)
            {
                MessageBox.Show("2자리까지만 입력할 수 있습니다.");
                return;
            }

            for (int j = 0; j < 2 - str.Length; j++)
            {
                str += " ";
            }
            ModifyLeader_Fixed(1, str, 38);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'Brien becomes O''Brien. Null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves the selected grid row as a BOOK, MARC and BOOK_LENT record. It returns "" when
        /// nothing is selected, the database won't open or the BOOK row can't be written,
        /// "Required" for missing items or an unknown location, "Lent" when a loan or reservation
        /// blocks the change, "Overlap" for a duplicate that is not overwritten, and "Success"
        /// otherwise.
        /// </summary>
        public string SaveMarcDB(bool bBatch, bool bOverlap, bool bBookCode = false)
        {
            if (booklist.SelectedRows.Count == 0)
            {
                return "";
            }
            // Only the first selected row is saved. Its index is used for every grid cell read or
            // written below.
            int index = booklist.SelectedRows[0].Index;
            if (bBatch)
            {
                // Only batch saves check required items here. Interactive saves skip this check.
                if (!RequiredItems(true))
                {
                    return "Required";
                }
            }
            // Takes the state code that is about to be saved before any database work starts. It
            // is compared against the range 1 to 3 further down, to decide whether loan and
            // reservation checks are needed.
            int seq, bookLocation, bookState = GetBookStateCode();

            if (!SQLDB.DBOpen())
            {
                return "";
            }

            DbCommand _cmd = SQLDB.GetCmd();

            string qry = "";
            string marcQry, lentQry;
            // Both branches run the same lookup. In mode 0 the literal gets an N prefix so a
            // location name in Korean is sent as a Unicode string.
            if (SQLDB.mode == 0)
            {
                qry = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_NAME=N'" + EscapeSql(GetBookLocationText().Trim()) + "'";
            }
            else
            {
                qry = "SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='002' AND SUB_NAME='" + EscapeSql(GetBookLocationText().Trim()) + "'";
            }
            _cmd.CommandText = qry;
            DbDataReader reader = _cmd.ExecuteReader();
            // Read is called before HasRows. When several CODE_SUB rows share the name, the first
            // one returned supplies the location code.
            reader.Read();
            bookLocation = 0;
            if (reader.HasRows)
            {
                bookLocation = Convert.ToInt32(reader[0].ToString());
            }
            else
            {
                // An unknown location stops the save before any row is written. The message box
                // appears only for interactive saves.
                if (!bBatch)
                {
                    MessageBox.Show("소장위치 선택이 잘못되었습니다.");
                }
                reader.Close();
                return "Required";
            }
            reader.Close();

            // Looks for soft-deleted BOOK rows that use the same barcode, in the same upper-cased,
            // trimmed form that gets saved. Their keys are collected first because the reader has
            // to be closed before the command can run the DELETE statements.
            if (SQLDB.mode == 0)
            {
                qry = "SELECT SEQ FROM BOOK WHERE DELETE_YN='Y' AND BARCODE=N'" + EscapeSql(txt_barcode.Text.Trim().ToUpper()) + "'";
            }
            else
            {
                qry = "SELECT SEQ FROM BOOK WHERE DELETE_YN='Y' AND BARCODE='" + EscapeSql(txt_barcode.Text.Trim().ToUpper()) + "'";
            }
            _cmd.CommandText = qry;
            reader = _cmd.ExecuteReader();
            List<string> deleted_seq = new List<string>();
            if (reader.HasRows)
            {
                while (reader.Read())
                    deleted_seq.Add(reader[0].ToString());
            }
            reader.Close();
            // For each soft-deleted key, removes the BOOK, MARC and BOOK_LENT rows, all limited to
            // DELETE_YN='Y'. After that it clears this barcode's rental history and RFID mapping.
            // This only happens when at least one soft-deleted row was found, so a brand-new
            // barcode leaves those tables untouched.
            if (deleted_seq.Count > 0)
            {
                for (int i = 0; i < deleted_seq.Count; i++)
                {
                    qry = "DELETE FROM BOOK WHERE DELETE_YN='Y' AND SEQ=" + deleted_seq[i];
                    _cmd.CommandText = qry;
                    _cmd.ExecuteNonQuery();

                    qry = "DELETE FROM MARC WHERE DELETE_YN='Y' AND SEQ=" + deleted_seq[i];
                    _cmd.CommandText = qry;
                    _cmd.ExecuteNonQuery();

                    qry = "DELETE FROM BOOK_LENT WHERE DELETE_YN='Y' AND SEQ=" + deleted_seq[i];
                    _cmd.CommandText = qry;
                    _cmd.ExecuteNonQuery();
                }
                qry = "DELETE FROM RENTAL_HISTORY WHERE BOOK_CODE='" + EscapeSql(txt_barcode.Text.Trim().ToUpper()) + "'";
                _cmd.CommandText = qry;
                _cmd.ExecuteNonQuery();

                qry = "DELETE FROM BARCODE_UID WHERE BARCODE='" + EscapeSql(txt_barcode.Text.Trim().ToUpper()) + "'";
                _cmd.CommandText = qry;
                _cmd.ExecuteNonQuery();
            }

            //기본키 시퀀스 계산
            qry = "select MAX(SEQ) from BOOK";
            // The next key is MAX(SEQ)+1 over every BOOK row, soft-deleted ones included. An empty
            // table gives NULL, which ToString turns into "", so the first key is 1. A highest key
            // of 41 gives 42. The purge above runs first, so the keys it removed are no longer
            // counted here.
            _cmd.CommandText = qry;
            reader = _cmd.ExecuteReader();
            reader.Read();
            if (reader[0].ToString().Trim() == "")
            {
                seq = 1;
            }
            else
            {
                seq = Convert.ToInt32(reader[0].ToString()) + 1;
            }
            reader.Close();

            // Registers every named parameter on the shared command before any value is set. SEQ,
            // LOCATION, BOOKIN and STATE are registered with 1, and the text fields with 0. Every
            // query below, including the SELECT by @BARCODE, uses this one parameter set.
            SQLDB.AddParameter("@SEQ", 1);
            SQLDB.AddParameter("@BARCODE", 0);
            SQLDB.AddParameter("@RFID", 0);
            SQLDB.AddParameter("@BOOKNAME", 0);
            SQLDB.AddParameter("@AUTHOR", 0);
            SQLDB.AddParameter("@TOTAL_NAME",0);
            SQLDB.AddParameter("@CATEGORY", 0);
            SQLDB.AddParameter("@AUTHOR_CODE", 0);
            SQLDB.AddParameter("@CLAIMNUM", 0);
            SQLDB.AddParameter("@COPYNUM", 0);
            SQLDB.AddParameter("@EX_CATE", 0);
            SQLDB.AddParameter("@ISBN", 0);
            SQLDB.AddParameter("@PUBLISH", 0);
            SQLDB.AddParameter("@PUB_YEAR", 0);
            SQLDB.AddParameter("@LOCATION", 1);
            SQLDB.AddParameter("@BOOKIN", 1);
            SQLDB.AddParameter("@REG_DATE", 0);
            SQLDB.AddParameter("@MOD_DATE", 0);
            SQLDB.AddParameter("@MARC_DATA", 0);
            SQLDB.AddParameter("@ATTACH", 0);
            SQLDB.AddParameter("@CLAIM", 0);
            SQLDB.AddParameter("@STATE", 1);
            SQLDB.AddParameter("@BOOKNUM", 0);

            // booklist에 null처리 막음
            if (booklist.Rows[index].Cells[17].Value == null)
            {
                booklist.Rows[index].Cells[17].Value = "";
            }

            // A row without a registration date gets the current time in cell 17. A row that
            // already has one gets the current time in cell 18 instead. The format "yyyy-MM-dd,
            // HH:mm:ss" includes a comma after the date.
            if (booklist.Rows[index].Cells[17].Value.ToString() == "")
            {
                booklist.Rows[index].Cells[17].Value = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
            }
            else
            {
                booklist.Rows[index].Cells[18].Value = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
            }

            // Each parameter is filled from the form's text boxes. Only BARCODE is upper-cased,
            // and BARCODE, PUB_YEAR, ATTACH, CLAIM and BOOKNUM are trimmed.
            _cmd.Parameters["@SEQ"].Value = seq;
            _cmd.Parameters["@BARCODE"].Value = txt_barcode.Text.ToUpper().Trim();
            _cmd.Parameters["@RFID"].Value = txt_UID.Text;
            _cmd.Parameters["@BOOKNAME"].Value = txt_bookname.Text;
            _cmd.Parameters["@AUTHOR"].Value = txt_author.Text;
            _cmd.Parameters["@TOTAL_NAME"].Value = txt_totalname.Text;
            _cmd.Parameters["@CATEGORY"].Value = txt_category.Text;
            _cmd.Parameters["@AUTHOR_CODE"].Value = txt_authorcode.Text;
            _cmd.Parameters["@CLAIMNUM"].Value = txt_booknum.Text;
            _cmd.Parameters["@COPYNUM"].Value = txt_copy.Text;
            _cmd.Parameters["@EX_CATE"].Value = txt_exCate.Text;
            _cmd.Parameters["@ISBN"].Value = txt_isbn.Text;
            _cmd.Parameters["@PUBLISH"].Value = txt_publish.Text;
            _cmd.Parameters["@PUB_YEAR"].Value = txt_year.Text.Trim();
            _cmd.Parameters["@LOCATION"].Value = bookLocation;
            _cmd.Parameters["@BOOKIN"].Value = GetBookInCode();
            _cmd.Parameters["@ATTACH"].Value = txt_attach.Text.Trim();
            // CLAIM joins five trimmed parts with underscores. For example, "R", "813.6", "K42",
            // "3" and "2" give "R_813.6_K42_3_2". Empty parts still keep their underscores, so
            // only a category of "813" gives "_813___".
            _cmd.Parameters["@CLAIM"].Value = txt_exCate.Text.Trim() + "_" +
                txt_category.Text.Trim() + "_" + txt_authorcode.Text.Trim() + "_" +
                txt_booknum.Text.Trim() + "_" + txt_copy.Text.Trim();
            _cmd.Parameters["@STATE"].Value = GetBookStateCode();
            _cmd.Parameters["@BOOKNUM"].Value = txt_booknamenum.Text.Trim();
            _cmd.Parameters["@REG_DATE"].Value = booklist.Rows[index].Cells[17].Value.ToString();
            if (booklist.Rows[index].Cells[18].Value != null)
            {
                _cmd.Parameters["@MOD_DATE"].Value = booklist.Rows[index].Cells[18].Value.ToString();
            }
            else
            {
                _cmd.Parameters["@MOD_DATE"].Value = "";
            }
            // Cell 19 must hold a value. The save reads it with ToString and doesn't check for
            // null.
            _cmd.Parameters["@MARC_DATA"].Value = booklist.Rows[index].Cells[19].Value.ToString();

            // A book-code save behaves like a batch save from here on. No overwrite prompt
            // appears, and bOverlap alone decides what happens with a duplicate.
            if (bBookCode == true)
                bBatch = true;

            // Only live rows (DELETE_YN='N') count as duplicates. Soft-deleted rows with this
            // barcode were purged above.
            qry = "select * from BOOK where BARCODE = @BARCODE and DELETE_YN='N'";
            _cmd.CommandText = qry;
            reader = _cmd.ExecuteReader();
            reader.Read();
            // A live duplicate leads either to an update of the existing rows under their own SEQ
            // or to "Overlap". When there is no duplicate, new rows are inserted under the
            // computed SEQ.
            if (reader.HasRows)
            {
                if (bBatch)
                {
                    if (!bOverlap)
                    {
                        // Column 0 of SELECT * is read as the existing SEQ. The key computed from
                        // MAX is dropped, and the existing rows are updated in place.
                        seq = Convert.ToInt32(reader[0].ToString());
                        string reg_date = reader["REG_DATE"].ToString();
                        reader.Close();

                        // 변경 예정인 상태코드가 대출, 예약(1,2,3)이면 상태 변경에서 빼준다.
                        if (bookState < 1 || bookState > 3)
                        {
                            _cmd.CommandText = "select users, reserve_user, stats from book_lent where seq=" +
                                seq.ToString() + " and delete_yn='N'";
                            reader = _cmd.ExecuteReader();
                            reader.Read();
                            string users = reader[0].ToString();
                            string reserve_user = reader[1].ToString();
                            // Assumes a live BOOK_LENT row exists for this SEQ. Its stored STATS
                            // is kept so the state combo can be reset to it if the save is
                            // refused.
                            int chgstate = Convert.ToInt32(reader[2].ToString());
                            reader.Close();
                            if (users != "")
                            {
                                reader.Close();
                                // Puts the combo back to the stored state and passes the grid row
                                // to ModifyMarc with true before reporting "Lent". The BOOK, MARC
                                // and BOOK_LENT rows are left unchanged.
                                combo_bookstate.SelectedIndex = chgstate;
                                ModifyMarc(index, true);
                                return "Lent";
                            }
                            if (reserve_user != "")
                            {
                                reader.Close();
                                combo_bookstate.SelectedIndex = chgstate;
                                ModifyMarc(index, true);
                                return "Lent";
                            }
                        }
                        // Keeps the original registration date from the database in the grid and
                        // stamps a new modification time. The same time is sent as @MOD_DATE.
                        booklist.Rows[index].Cells[17].Value = reg_date;
                        booklist.Rows[index].Cells[18].Value = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
                        _cmd.Parameters["@MOD_DATE"].Value = booklist.Rows[index].Cells[18].Value.ToString();
                        _cmd.Parameters["@SEQ"].Value = seq;
                        // BARCODE and REG_DATE are not part of the update, so the key columns and
                        // the first registration date of the existing row stay as they were.
                        qry = "update BOOK set RFID=@RFID, BOOKNAME=@BOOKNAME, AUTHOR=@AUTHOR, TOTAL_NAME=@TOTAL_NAME,";
                        qry += "CATEGORY=@CATEGORY, AUTHOR_CODE=@AUTHOR_CODE, CLAIMNUM=@CLAIMNUM, COPYNUM=@COPYNUM, EX_CATE=@EX_CATE,";
                        qry += "ISBN=@ISBN, PUBLISH=@PUBLISH, ATTACH=@ATTACH, CLAIM=@CLAIM, LOCATION=@LOCATION, BOOKIN=@BOOKIN, MOD_DATE=@MOD_DATE ";
                        qry += ",BOOKNUM=@BOOKNUM, PUB_YEAR=@PUB_YEAR WHERE SEQ=@SEQ";
                        marcQry = "update MARC set MARC_DATA=@MARC_DATA where SEQ=@SEQ";
                        // Only STATS changes in BOOK_LENT. Borrower, reservation and date columns
                        // keep their values.
                        lentQry = "update BOOK_LENT set STATS=@STATE where SEQ=@SEQ";
                    }
                    else
                    {
                        reader.Close();
                        return "Overlap";
                    }
                }
                else if (MessageBox.Show("동일한 등록번호의 도서가 있습니다.\r\n정보를 덮어쓰기 하시겠습니까?", "등록번호 중복", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The interactive overwrite follows the batch branch. The difference is that a
                    // refusal because of a borrower or a reservation shows a message asking the
                    // user to process the return or cancel the reservation first.
                    seq = Convert.ToInt32(reader[0].ToString());
                    string reg_date = reader["REG_DATE"].ToString();
                    reader.Close();

                    // 변경 예정인 상태코드가 대출, 예약이면 상태 변경에서 빼준다.
                    if (bookState < 1 || bookState > 3)
                    {
                        _cmd.CommandText = "select users, reserve_user, stats from book_lent where seq=" +
                            seq.ToString() + " and delete_yn='N'";
                        reader = _cmd.ExecuteReader();
                        reader.Read();
                        string users = reader[0].ToString();
                        string reserve_user = reader[1].ToString();
                        int chgstate = Convert.ToInt32(reader[2].ToString());
                        reader.Close();
                        if (users != "")
                        {
                            MessageBox.Show("대출자가 있는 도서입니다.\r\n반납처리를 하신 후 상태를 변경해주세요.");
                            reader.Close();
                            combo_bookstate.SelectedIndex = chgstate;
                            ModifyMarc(index, true);
                            return "Lent";
                        }
                        if (reserve_user != "")
                        {
                            MessageBox.Show("예약자가 있는 도서입니다.\r\n예약취소를 하신 후 상태를 변경해주세요.");
                            reader.Close();
                            combo_bookstate.SelectedIndex = chgstate;
                            ModifyMarc(index, true);
                            return "Lent";
                        }
                    }
                    // This branch also puts the stored registration date into @REG_DATE. The
                    // UPDATE statement doesn't use that parameter, though.
                    _cmd.Parameters["@REG_DATE"].Value = reg_date;
                    booklist.Rows[index].Cells[17].Value = reg_date;
                    booklist.Rows[index].Cells[18].Value = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
                    _cmd.Parameters["@MOD_DATE"].Value = booklist.Rows[index].Cells[18].Value.ToString();
                    _cmd.Parameters["@SEQ"].Value = seq;
                    qry = "update BOOK set RFID=@RFID, BOOKNAME=@BOOKNAME, AUTHOR=@AUTHOR, TOTAL_NAME=@TOTAL_NAME,";
                    qry += "CATEGORY=@CATEGORY, AUTHOR_CODE=@AUTHOR_CODE, CLAIMNUM=@CLAIMNUM, COPYNUM=@COPYNUM, EX_CATE=@EX_CATE,";
                    qry += "ISBN=@ISBN, PUBLISH=@PUBLISH, ATTACH=@ATTACH, CLAIM=@CLAIM, LOCATION=@LOCATION, BOOKIN=@BOOKIN, MOD_DATE=@MOD_DATE ";
                    qry += ",BOOKNUM=@BOOKNUM, PUB_YEAR=@PUB_YEAR WHERE SEQ=@SEQ";
                    marcQry = "update MARC set MARC_DATA=@MARC_DATA where SEQ=@SEQ";
                    lentQry = "update BOOK_LENT set STATS=@STATE where SEQ=@SEQ";
                }
                else
                {
                    reader.Close();
                    return "Overlap";
                }
            }
            else
            { 
                // A new book gets three rows that share the same SEQ. The BOOK row starts with an
                // empty MOD_DATE and DELETE_YN='N', and the MARC row holds the grid's MARC data.
                reader.Close();
                _cmd.Parameters["@SEQ"].Value = seq;
                qry = "insert into BOOK (SEQ, BARCODE, RFID, BOOKNAME,  AUTHOR, TOTAL_NAME, CATEGORY, AUTHOR_CODE, CLAIMNUM, COPYNUM,";
                qry += "EX_CATE,ISBN,PUBLISH, ATTACH, CLAIM, LOCATION, BOOKIN, REG_DATE, MOD_DATE, DELETE_YN, BOOKNUM, PUB_YEAR) values (";
                qry += "@SEQ, @BARCODE, @RFID, @BOOKNAME, @AUTHOR, @TOTAL_NAME, @CATEGORY, @AUTHOR_CODE, @CLAIMNUM, @COPYNUM,";
                qry += "@EX_CATE,@ISBN,@PUBLISH, @ATTACH, @CLAIM,@LOCATION, @BOOKIN, @REG_DATE, '', 'N', @BOOKNUM, @PUB_YEAR)";
                marcQry = "insert into MARC (SEQ, MARC_DATA, DELETE_YN) values (@SEQ,@MARC_DATA,'N')";
                // The new lending row has no borrower, no reservation, empty dates and
                // EXTEND_COUNT 0, with the chosen state stored in STATS.
                lentQry = "insert into BOOK_LENT (SEQ, BARCODE, STATS, USERS, LENT_DATE, RETURN_DATE, RESERVE_USER, RESERVE_DATE, EXTEND_COUNT, DELETE_YN) values ";
                lentQry += "(@SEQ, @BARCODE, @STATE, '', '', '', '', '', 0, 'N')";
            }
            _cmd.CommandText = qry;
            // A failure on the BOOK statement is shown and the save stops before the MARC and
            // lending statements run.
            try
            {
                _cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
            // Cell 20 is set only after the BOOK statement succeeds. DeleteMarcDB later reads this
            // cell to tell that the row exists in the database.
            booklist.Rows[index].Cells[20].Value = seq;

            // The MARC and lending statements are not wrapped in the try block, so an exception
            // from either one propagates to the caller. By then the BOOK row is already written.
            _cmd.CommandText = marcQry;
            _cmd.ExecuteNonQuery();
            if (lentQry != "")
            {
                _cmd.CommandText = lentQry;
                _cmd.ExecuteNonQuery();
            }

            // Inserts or updates the barcode-to-RFID mapping, but only when an RFID was entered.
            // An empty RFID box leaves any existing mapping unchanged.
            if (txt_UID.Text.Trim() != "")
            {
                qry = "SELECT * FROM BARCODE_UID WHERE BARCODE = @BARCODE";
                _cmd.CommandText = qry;
                reader = _cmd.ExecuteReader();
                reader.Read();
                if (reader.HasRows)
                {
                    reader.Close();
                    qry = "UPDATE BARCODE_UID SET RFID=@RFID WHERE BARCODE=@BARCODE";
                    _cmd.CommandText = qry;
                    _cmd.ExecuteNonQuery();
                }
                else
                {
                    reader.Close();
                    qry = "INSERT INTO BARCODE_UID (BARCODE,RFID) VALUES (@BARCODE,@RFID)";
                    _cmd.CommandText = qry;
                    _cmd.ExecuteNonQuery();
                }
            }
            return "Success";
        }

        /// <summary>
        /// Removes a book row from the grid and can also soft-delete it in the database. It returns
        /// false, leaving the grid unchanged, when the database shows a loan or reservation.
        /// Otherwise it returns true. bDB chooses database deletion in batch mode, and a Yes/No
        /// prompt overrides it for single deletions.
        /// </summary>
        public bool DeleteMarcDB(bool bBatch, bool bDB, int chk_index = -1)
        {

            // With the default of -1 the first selected row is used. Callers working through
            // several rows pass an explicit index.
            if (chk_index == -1)
            {
                chk_index = booklist.SelectedRows[0].Index;
            }

            // A null or empty cell 20 means the row was never saved, so the database steps are
            // skipped and only the grid row is removed.
            if (booklist.Rows[chk_index].Cells[20].Value != null)
            {
                string sv = booklist.Rows[chk_index].Cells[20].Value == null ? "" : booklist.Rows[chk_index].Cells[20].Value.ToString();
                if (sv != "")
                {
                    // Answering No keeps the database rows and still removes the row from the grid
                    // further down.
                    if (!bBatch)
                    {
                        if (MessageBox.Show("데이터베이스에서 완전 삭제하시겠습니까?\r\n삭제된 도서의 대출기록은 조회되지 않습니다.", "정보삭제", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            bDB = false;
                        }
                        else
                        {
                            bDB = true;
                        }
                    }
                    if (bDB == true)
                    {
                        DbCommand _cmd = SQLDB.GetCmd();
                        DbDataReader reader;
                        string query;
                        int seq;
                        string user;
                        string reserve_user;
                        int state;
                        // This timestamp has no comma ("yyyy-MM-dd HH:mm:ss"), unlike the dates
                        // SaveMarcDB writes into the grid.
                        string date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        // The lending row is found by the barcode in grid cell 2 and must exist.
                        // The method reads its columns right after Read without checking HasRows.
                        query = "SELECT STATS, USERS, RESERVE_USER FROM BOOK_LENT WHERE BARCODE='" +
                            EscapeSql(booklist.Rows[chk_index].Cells[2].Value.ToString()) + "' AND DELETE_YN='N'";
                        _cmd.CommandText = query;
                        reader = _cmd.ExecuteReader();
                        reader.Read();
                        state = Convert.ToInt32(reader[0].ToString());
                        user = reader[1].ToString().Trim();
                        reserve_user = reader[2].ToString().Trim();
                        reader.Close();

                        // STATS 1 or 3 counts as a loan and 2 as a reservation. A borrower or
                        // reservation name also blocks the deletion, whatever the state code is.
                        // The message appears only for single deletions.
                        if (state == 1 || state == 3)
                        {
                            if (!bBatch)
                            {
                                MessageBox.Show("현재 대출중인 도서입니다.\r\n도서를 반납 후 삭제해주세요.");
                            }
                            return false;
                        }
                        if (state == 2)
                        {

                            if (!bBatch)
                            {
                                MessageBox.Show("현재 예약중인 도서입니다.\r\n예약을 취소 후 삭제해주세요.");
                            }
                            return false;
                        }
                        if (user != "")
                        {
                            if (!bBatch)
                            {
                                MessageBox.Show("현재 대출중인 도서입니다.\r\n도서를 반납 후 삭제해주세요.");
                            }
                            return false;
                        }
                        if (reserve_user != "")
                        {
                            if (!bBatch)
                            {
                                MessageBox.Show("현재 예약중인 도서입니다.\r\n예약을 취소 후 삭제해주세요.");
                            }
                            return false;
                        }

                        // Soft-deletes the MARC, BOOK and BOOK_LENT rows under the live SEQ for
                        // this barcode. Only BOOK gets a new MOD_DATE. If no live BOOK row is
                        // found, nothing in the database changes, and the grid row is still
                        // removed.
                        query = "SELECT SEQ FROM BOOK WHERE BARCODE='" +
                            EscapeSql(booklist.Rows[chk_index].Cells[2].Value.ToString()) + "' and DELETE_YN='N'";
                        _cmd.CommandText = query;
                        reader = _cmd.ExecuteReader();
                        reader.Read();
                        if (reader.HasRows)
                        {
                            seq = Convert.ToInt32(reader[0].ToString());

                            // The parameter is registered again here, because this path doesn't go
                            // through the registration block in SaveMarcDB.
                            SQLDB.AddParameter("@SEQ", 1);
                            _cmd.Parameters["@SEQ"].Value = seq;

                            query = "update MARC set DELETE_YN='Y' where SEQ=@SEQ";
                            reader.Close();
                            _cmd.CommandText = query;
                            _cmd.ExecuteNonQuery();

                            query = "update BOOK set DELETE_YN='Y', MOD_DATE='" + date + "' where SEQ=@SEQ";
                            _cmd.CommandText = query;
                            _cmd.ExecuteNonQuery();

                            query = "update BOOK_LENT set DELETE_YN='Y' where SEQ=@SEQ";
                            _cmd.CommandText = query;
                            _cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            reader.Close();
                        }
                    }
                }
            }

            // DeleteMarc runs before BookListDelete, so it still sees the row at chk_index before
            // the grid drops it.
            if (booklist.Rows.Count > 0)
            {
                DeleteMarc(chk_index);
            }

            BookListDelete(chk_index);
            booklist.ClearSelection();
            // Invoke runs InitValue on the thread that owns the form and waits until it has
            // finished before the selection flag is cleared.
            this.Invoke(new Action(() =>
            {
                InitValue();
            }));
            
            bSelectRow = false;
            return true;
        }
        /// <summary>
        /// Opens the category window without blocking and hands it this form.
        /// </summary>
        private void btn_category_Click(object sender, EventArgs e)
        {
            Category catedlg = new Category(this);
            catedlg.Show();
        }

        private void btn_authorcode_Click(object sender, EventArgs e)
        {
           
            // When expertMarc is null, the values of every TextBox and ComboBox in panel_info and
            // of every TextBox in group_claim are saved, NewMarc is called, and the values are
            // written back in the same order. This needs NewMarc to keep the same controls in the
            // same order, because restoring is done by position.
            if (expertMarc == null)
            {
                List<string> texts = new List<string>();
                List<int> indexes = new List<int>();
                List<string> texts2 = new List<string>();
                foreach (Control c in panel_info.Controls)
                {
                    if (c.GetType() == typeof(TextBox))
                    {
                        texts.Add(c.Text);
                    }
                    if (c.GetType() == typeof(ComboBox))
                    {
                        indexes.Add(((ComboBox)c).SelectedIndex);
                    }
                }
                foreach (Control c in group_claim.Controls)
                {
                    if (c.GetType() == typeof(TextBox))
                    {
                        texts2.Add(c.Text);
                    }
                }
                NewMarc();
                int text_index = 0;
                int index_index = 0;
                foreach (Control c in panel_info.Controls)
                {
                    if (c.GetType() == typeof(TextBox))
                    {
                        c.Text = texts[text_index];
                        text_index++;
                    }
                    if (c.GetType() == typeof(ComboBox))
                    {
                        ((ComboBox)c).SelectedIndex = indexes[index_index];
                        index_index++;
                    }
                }
                text_index = 0;
                foreach (Control c in group_claim.Controls)
                {
                    if (c.GetType() == typeof(TextBox))
                    {
                        c.Text = texts2[text_index];
                        text_index++;
                    }
                }                
            }

            // With no total name, both author and title are required. With a total name, neither
            // is checked here.
            if (txt_totalname.Text.Trim() == "")
            {
                if (txt_author.Text.Trim() == "")
                {
                    MessageBox.Show("저자명을 입력해주세요.");
                    return;
                }
                if (txt_bookname.Text.Trim() == "")
                {
                    MessageBox.Show("서명을 입력해주세요.");
                    return;
                }
            }
            
            // TOTAL decides which pair of fields becomes the code source when a total name is
            // present. 0 uses the total name with the publisher as the title, and any other value
            // uses author and title.
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int autho = Convert.ToInt32(config.AppSettings.Settings["TOTAL"].Value);

            string ar, ti;
            if (txt_totalname.Text.Trim() == "")
            {
                ar = txt_author.Text.Trim();
                ti = txt_bookname.Text.Trim();
            }
            else
            {
                if (autho == 0)
                {
                    ar = txt_totalname.Text.Trim();
                    ti = txt_publish.Text.Trim();
                }
                else
                {
                    ar = txt_author.Text.Trim();
                    ti = txt_bookname.Text.Trim();
                }
            }
            // When automatic generation fails, AuthorDlg shows the values used and lets the user
            // correct them for one more try. The result of that second call is not checked.
            if (!CreateAuthorCode(ar, ti, false))
            {
                AuthorDlg adlg = new AuthorDlg(ar, ti);
                adlg.ShowDialog();
                if (adlg.DialogResult == DialogResult.OK)
                {
                    CreateAuthorCode(adlg.author, adlg.bookname, false);            
                }
            }

            // A row shown in red is reset to the default background after the code is requested,
            // whether or not a code was produced.
            if (booklist.Rows[booklist.SelectedRows[0].Index].DefaultCellStyle.BackColor == System.Drawing.Color.Red)
            {
                booklist.Rows[booklist.SelectedRows[0].Index].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Cleans the author and title strings, builds a code with AuthorCode and passes it to
        /// BookAuthorCode. It returns false without a code when cleaning leaves either string empty
        /// or too short, or when AuthorCode returns "". The AUTHORCODE setting decides which
        /// punctuation is kept, the minimum author length, the coder used and the language named in
        /// the failure message.
        /// </summary>
        public bool CreateAuthorCode(string author, string bookname, bool bBatch)
        {
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            int autho = Convert.ToInt32(config.AppSettings.Settings["AUTHORCODE"].Value);
            int autho2 = Convert.ToInt32(config.AppSettings.Settings["TOTAL"].Value);

            // In batch mode the arguments are ignored, and author and title are picked from the
            // form using the same TOTAL rule as the button handler.
            if (bBatch)
            {
                if (txt_totalname.Text.Trim() == "")
                {
                    author = txt_author.Text.Trim();
                    bookname = txt_bookname.Text.Trim();
                }
                else
                {
                    if (autho2 == 0)
                    {
                        author = txt_totalname.Text.Trim();
                        bookname = txt_publish.Text.Trim();
                    }
                    else
                    {
                        author = txt_author.Text.Trim();
                        bookname = txt_bookname.Text.Trim();
                    }
                }
            }

            // Commas, periods and apostrophes stay in the author only when AUTHORCODE is 10.
            if (autho != 10)
            {
                author = author.Replace(",", "");
                author = author.Replace(".", "");
                author = author.Replace("'", "");
                
            }
            // Parentheses are not removed from the author at this step, so a leading "(...)" group
            // can still be cut off whole below.
            author = author.Replace(" ", "");
            author = author.Replace(":", "");
            author = author.Replace(";", "");
            author = author.Replace("/", "");
            author = author.Replace("\\", "");
            author = author.Replace("!", "");
            author = author.Replace("?", "");
            author = author.Replace("#", "");
            author = author.Replace("$", "");
            author = author.Replace("@", "");
            author = author.Replace("~", "");
            author = author.Replace("-", "");
            author = author.Replace("+", "");
            author = author.Replace("=", "");
            author = author.Replace("÷", "");
            author = author.Replace("&", "");
            author = author.Replace("*", "");
            author = author.Replace("%", "");
            author = author.Replace("[", "");
            author = author.Replace("]", "");
            author = author.Replace("{", "");
            author = author.Replace("}", "");
            author = author.Trim();
            // Removes the text from the first "(" up to but not including the first ")" after it;
            // that ")" is stripped further down.
            // E.g. "해리(개정판)포터" loses "(개정판" and becomes "해리포터".
            int bath = bookname.IndexOf("(", 0);
            if (bath >= 0)
            {
                int bath2 = bookname.IndexOf(")", bath);
                if (bath2 >= 0)
                {
                    if (bath < bath2)
                    {
                        bookname = bookname.Remove(bath, bath2 - bath);
                    }
                    else
                    {
                        bookname = bookname.Remove(bath, bath - bath2);
                    }
                }
                else
                {
                    bookname = bookname.Replace("(", "");
                }
            }
            // The title loses spaces, punctuation, brackets and both kinds of quote. For example,
            // "해리, 포터!" becomes "해리포터".
            bookname = bookname.Replace(" ", "");
            bookname = bookname.Replace(",", "");
            bookname = bookname.Replace(".", "");
            bookname = bookname.Replace("/", "");
            bookname = bookname.Replace("\\", "");
            bookname = bookname.Replace(";", "");
            bookname = bookname.Replace(":", "");
            bookname = bookname.Replace("!", "");
            bookname = bookname.Replace("?", "");
            bookname = bookname.Replace("#", "");
            bookname = bookname.Replace("$", "");
            bookname = bookname.Replace("@", "");
            bookname = bookname.Replace("~", "");
            bookname = bookname.Replace("-", "");
            bookname = bookname.Replace("+", "");
            bookname = bookname.Replace("=", "");
            bookname = bookname.Replace("÷", "");
            bookname = bookname.Replace("&", "");
            bookname = bookname.Replace("*", "");
            bookname = bookname.Replace("%", "");
            bookname = bookname.Replace("[", "");
            bookname = bookname.Replace("]", "");
            bookname = bookname.Replace("{", "");
            bookname = bookname.Replace("}", "");
            bookname = bookname.Replace("(", "");
            bookname = bookname.Replace(")", "");
            bookname = bookname.Replace("'", "");
            bookname = bookname.Replace("\"", "");
            bookname = bookname.Trim();
            // Each empty author result passes "" to BookAuthorCode before returning false. Empty
            // title results further down return false without calling BookAuthorCode.
            if (author == "")
            {
                BookAuthorCode("");
                return false;
            }

            // A leading parenthesised group is removed together with its closing parenthesis. For
            // example, "(공)홍길동" becomes "홍길동". An unclosed "(" is only stripped.
            if (author[0].ToString() == "(")
            {
                int j = author.IndexOf(")");
                if (j > 0)
                {
                    author = author.Remove(0, j + 1);
                }
                else
                {
                    author = author.Replace("(", "");

                }
            }
            if (author == "")
            {
                BookAuthorCode("");
                return false;
            }


            if (author[0].ToString() == "{")
            {
                int l = author.IndexOf("{");
                if (l > 0)
                {
                    author = author.Remove(0, l + 1);
                }
                else
                {
                    author = author.Replace("{", "");

                }
            }
            if (author == "")
            {
                BookAuthorCode("");
                return false;
            }


            if (author[0].ToString() == "[")
            {
                int m = author.IndexOf("]");
                if (m > 0)
                {
                    author = author.Remove(0, m + 1);
                }
                else
                {
                    author = author.Replace("[", "");

                }
            }

            if (author == "")
            {
                BookAuthorCode("");
                return false;
            }

            author = author.Replace("(", "");
            author = author.Replace(")", "");
            author = author.Replace("{", "");
            author = author.Replace("}", "");
            author = author.Replace("[", "");
            author = author.Replace("]", "");


            // When AUTHORCODE is not 10, an author shorter than two characters after cleaning is
            // refused. A message is shown only outside batch mode.
            if (autho != 10)
            {
                if (author.Trim().Length < 2)
                {
                    if (!bBatch)
                        MessageBox.Show("저자명은 최소 2글자 이상이어야 합니다.\r\n괄호, 특수문자 제외");
                    BookAuthorCode("");
                    return false;
                }
            }
            if (bookname == "")
            {
                return false;
            }

            if (bookname[0].ToString() == "(")
            {
                int n = bookname.IndexOf(")");
                if (n > 0)
                {
                    bookname = bookname.Remove(0, n + 1);
                }
                else
                {
                    bookname = bookname.Replace("(", "");

                }
            }
            if (bookname == "")
            {
                return false;
            }

            if (bookname[0].ToString() == "{")
            {
                int p = bookname.IndexOf("{");
                if (p > 0)
                {
                    bookname = bookname.Remove(0, p + 1);
                }
                else
                {
                    bookname = bookname.Replace("{", "");

                }
            }
            if (bookname == "")
            {
                return false;
            }

            if (bookname[0].ToString() == "[")
            {
                int q = bookname.IndexOf("]");
                if (q > 0)
                {
                    bookname = bookname.Remove(0, q + 1);
                }
                else
                {
                    bookname = bookname.Replace("[", "");

                }
            }
            if (bookname == "")
            {
                return false;
            }
            bookname = bookname.Replace("(", "");
            bookname = bookname.Replace(")", "");
            bookname = bookname.Replace("{", "");
            bookname = bookname.Replace("}", "");
            bookname = bookname.Replace("[", "");
            bookname = bookname.Replace("]", "");
            
            // After the bracket handling both strings must still be non-empty. Either one being
            // empty clears the code and returns false.
            if (author == "" || bookname == "")
            {
                BookAuthorCode("");
                return false;
            }
            // Settings 1 to 8 need at least two author characters and are routed to LJC_Code.
            // Every other value, 0 and 10 included, goes to OthersCode.
            if (autho > 0 && autho < 9)
            {
                if (author.Length < 2)
                {
                    return false;
                }
            }
            
            string author_code;
            if (autho > 0 && autho < 9)
            {
                author_code = AuthorCode.LJC_Code(author, bookname);
            }
            else
            {
                author_code = AuthorCode.OthersCode(author, bookname);
            }
            // An empty code counts as failure. Settings below 10 report that author or title is
            // not Korean, and 10 or above that they are not English. Batch mode passes "" to
            // BookAuthorCode instead of showing a message.
            if (author_code == "")
            {
                
                if (autho < 10)
                {
                    if (!bBatch)
                        MessageBox.Show("저자명 또는 서명이 한글이 아닙니다.");
                    else
                        BookAuthorCode(author_code);
                    return false;
                }
                else
                {
                    if (!bBatch)
                        MessageBox.Show("저자명 또는 서명이 영어가 아닙니다.");
                    else
                        BookAuthorCode(author_code);
                    return false;
                }
                
            }
            
            // When a total name is entered and PUBLISH is not 0, the last character of the code is
            // dropped. For example, a five-character code keeps its first four characters.
            int pub = Convert.ToInt32(config.AppSettings.Settings["PUBLISH"].Value);
            if (txt_totalname.Text.Trim() != "")
            {
                if (pub != 0)
                {
                    author_code = author_code.Remove(author_code.Length - 1, 1);
                }
            }
            BookAuthorCode(author_code);
            return true;
        }

        /// <summary>
        /// Opens the barcode print window next to the book grid, passing this form to it.
        /// </summary>
        public void BarcodePrintView()
        {
            Print.BarcodePrint barcodeprint = new Print.BarcodePrint(this);
            // The window's left edge sits 5 pixels to the right of the grid. For example, a grid
            // at X 10 that is 600 wide gives x 615. The top edge is the grid's Y plus the form's
            // own screen Y. The position is set after Show.
            int x = booklist.Location.X + booklist.Width + 5;
            int y = booklist.Location.Y + this.Location.Y;
            barcodeprint.Show();
            barcodeprint.Location = new Point(x, y);
        }
        
    }
}
