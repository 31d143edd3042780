/*
 * Part of the book management form that handles the book grid, the editor's MARC record and the
 * save and delete buttons. Selecting a row runs SelectMarc, which writes the previously loaded row
 * back and then parses the row's MATERIAL cell into the expertMarc line list and the form
 * controls. ModifyMarc and CreateMarc turn expertMarc back into a MARC record string and store it
 * in the grid. The fields expertMarc, bSelect and bSelectRow are shared between these methods and
 * hold which row is currently loaded. Saving a changed registration number rewrites that number
 * across several database tables before the record is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SQLite;
using Microsoft.Office.Interop;
using System.Data.Common;

using DorraNia.Common;
using DorraNia.Recode;
using DorraNia.Book;
using System.Drawing;


namespace DorraNia
{
    public partial class BookManage : Form, FormInterface
    {
        /// <summary>
        /// Builds one claim label string for each checked row, in grid order. Each string has six
        /// parts separated by "\r": separate-shelf code, classification, author code, volume, copy
        /// and registration number. A null or blank cell becomes a single space, so every string
        /// always has exactly six parts. With v true and v_upper false, volume "2" becomes "v.2".
        /// With c and c_upper both true, copy "1" becomes "C.1". The upper flags are ignored when v
        /// or c is false. An unchecked grid gives an empty list.
        /// </summary>
        public List<string> CheckClaim(bool v, bool c, bool v_upper, bool c_upper)
        {
            List<string> strclaim = new List<string>();
            for (int i = 0; i < booklist.Rows.Count; i++)
            {
                // Column 0 is the check box column. Convert.ToBoolean treats a null cell as false,
                // so rows that were never checked are skipped.
                if (Convert.ToBoolean(booklist.Rows[i].Cells[0].Value) == true)
                {
                    string strAddClaim = "";
                    //해당 행이 체크되어있다면...
                    //청구기호를 만든다.
                    if (booklist.Rows[i].Cells[(int)Columns.EXCATE].Value == null)
                        strAddClaim += " ";
                    else if (booklist.Rows[i].Cells[(int)Columns.EXCATE].Value.ToString().Trim() == "")
                        strAddClaim += " ";
                    else
                        strAddClaim += booklist.Rows[i].Cells[(int)Columns.EXCATE].Value.ToString().Trim();
                    //별치기호
                    strAddClaim += "\r";

                    if (booklist.Rows[i].Cells[(int)Columns.CATEGORY].Value == null)
                        strAddClaim += " ";
                    else if (booklist.Rows[i].Cells[(int)Columns.CATEGORY].Value.ToString().Trim() == "")
                        strAddClaim += " ";
                    else
                        strAddClaim += booklist.Rows[i].Cells[(int)Columns.CATEGORY].Value.ToString().Trim();
                    //분류기호
                    strAddClaim += "\r";

                    if (booklist.Rows[i].Cells[(int)Columns.AUTHORCODE].Value == null)
                        strAddClaim += " ";
                    else if (booklist.Rows[i].Cells[(int)Columns.AUTHORCODE].Value.ToString().Trim() == "")
                        strAddClaim += " ";
                    else
                        strAddClaim += booklist.Rows[i].Cells[(int)Columns.AUTHORCODE].Value.ToString().Trim();
                    //저자기호
                    strAddClaim += "\r";

                    if (booklist.Rows[i].Cells[(int)Columns.BOOKNUM].Value == null)
                        strAddClaim += " ";
                    else if (booklist.Rows[i].Cells[(int)Columns.BOOKNUM].Value.ToString().Trim() == "")
                        strAddClaim += " ";
                    else
                    {
                        if (v == true)
                        {
                            if (v_upper == true)
                                strAddClaim += "V."+booklist.Rows[i].Cells[(int)Columns.BOOKNUM].Value.ToString().Trim();
                            else
                                strAddClaim += "v." + booklist.Rows[i].Cells[(int)Columns.BOOKNUM].Value.ToString().Trim();
                        }
                        else
                            strAddClaim += booklist.Rows[i].Cells[(int)Columns.BOOKNUM].Value.ToString().Trim();
                    }
                    //권차기호
                    strAddClaim += "\r";

                    if (booklist.Rows[i].Cells[(int)Columns.COPYNUM].Value == null)
                        strAddClaim += " ";
                    else if (booklist.Rows[i].Cells[(int)Columns.COPYNUM].Value.ToString().Trim() == "")
                        strAddClaim += " ";
                    else
                    {
                        if (c == true)
                        {
                            if (c_upper == true)
                                strAddClaim += "C." + booklist.Rows[i].Cells[(int)Columns.COPYNUM].Value.ToString().Trim();
                            else
                                strAddClaim += "c." + booklist.Rows[i].Cells[(int)Columns.COPYNUM].Value.ToString().Trim();
                        }
                        else
                            strAddClaim += booklist.Rows[i].Cells[(int)Columns.COPYNUM].Value.ToString().Trim();
                    }
                    //복본기호
                    strAddClaim += "\r";

                    if (booklist.Rows[i].Cells[(int)Columns.BARCODE].Value == null)
                        strAddClaim += " ";
                    else if (booklist.Rows[i].Cells[(int)Columns.BARCODE].Value.ToString().Trim() == "")
                        strAddClaim += " ";
                    else
                        strAddClaim += booklist.Rows[i].Cells[(int)Columns.BARCODE].Value.ToString().Trim();
                    //도서코드

                    //리스트에 추가
                    strclaim.Add(strAddClaim);
                }
            }

            return strclaim;
        }
        /// <summary>
        /// Returns the grid row count from any thread. A call from a worker thread is re-run on the
        /// UI thread through Invoke, and the boxed result is unboxed. GetBookListCount below does
        /// exactly the same.
        /// </summary>
        public int BookListTotalCount()
        {
            //도서목록의 갯수를 구한다.
            if (booklist.InvokeRequired)
            {
                BookListTotalCountCallback cb = new BookListTotalCountCallback(BookListTotalCount);
                return (int)(this.Invoke(cb));
            }
            else
                return booklist.Rows.Count;
        }
        public int GetBookListCount() 
        {
            if (booklist.InvokeRequired)
            {
                GetBookListCountCallback cb = new GetBookListCountCallback(GetBookListCount);
                return (int)(this.Invoke(cb));
            }
            else
                return booklist.Rows.Count;
        }
        /// <summary>
        /// Reads the check box of one row and marshals to the UI thread the same way. An index
        /// outside the grid throws.
        /// </summary>
        public bool GetCheckBookList(int index)
        {
            if (booklist.InvokeRequired)
            {
                GetCheckBookListCallback cb = new GetCheckBookListCallback(GetCheckBookList);
                return (bool)(this.Invoke(cb, new object[] { index }));
            }
            else
                return Convert.ToBoolean(booklist.Rows[index].Cells[0].Value);
        }
        /// <summary>
        /// Makes the given row the only selected row. Other selections are cleared first so that
        /// SelectedRows[0] refers to this row.
        /// </summary>
        public void BookListSelect(int index)
        {
            if (booklist.InvokeRequired)
            {
                BookListSelectCallback cb = new BookListSelectCallback(BookListSelect);
                this.Invoke(cb, new object[] { index });
            }
            else
            {
                booklist.ClearSelection();
                booklist.Rows[index].Selected = true;
            }
        }
        /// <summary>
        /// Sets or clears the check box of a row, marshalling to the UI thread when needed.
        /// </summary>
        public void BookListCheck(int index, bool bChk)
        {
            if (booklist.InvokeRequired)
            {
                BookListCheckCallback cb = new BookListCheckCallback(BookListCheck);
                this.Invoke(cb, new object[] { index, bChk });
            }
            else
                booklist.Rows[index].Cells[0].Value = bChk;
        }
        /// <summary>
        /// The getters below read fixed cell indexes: 1 is the number, 2 the registration number, 5
        /// the title, 6 the author and 7 the publisher. This matches the column order in
        /// InitBookDT. They do not marshal to the UI thread, and a null cell throws on ToString.
        /// </summary>
        public string GetBookNo(int index) 
        {
            return (booklist.Rows[index].Cells[1].Value).ToString();
        }
        public string GetBookBarcode(int index)
        {
            return (booklist.Rows[index].Cells[2].Value).ToString();
        }
        public string GetBookName(int index)
        {
            return (booklist.Rows[index].Cells[5].Value).ToString();
        }
        public string GetBookAuthor(int index)
        {
            return (booklist.Rows[index].Cells[6].Value).ToString();
        }
        public string GetBookPublish(int index)
        {
            return (booklist.Rows[index].Cells[7].Value).ToString();

        }
        public void SetMarcList(string data) 
        {
        }
        public void SetCategory(string data)
        {
            txt_category.Text = data;
        }
        /// <summary>
        /// Resets the whole screen. The table dt and the loaded record are cleared on the calling
        /// thread, and the grid rows and controls are cleared on the UI thread through Invoke.
        /// </summary>
        public void InitData()
        {
            if(dt!=null)
                dt.Clear();
            expertMarc = null;

            this.Invoke((MethodInvoker)delegate
            {
                booklist.Rows.Clear();
                InitValue();
            });
        }
        /// <summary>
        /// Clears the text boxes in the info and claim panels, and the text and combo boxes in
        /// panel1. It then puts the leader and fixed-field combos back to their defaults. The
        /// values "n", "a" and "m" are the same ones at positions 5 to 7 of the leader template in
        /// NewMarc.
        /// </summary>
        private void InitValue()
        {
            foreach (Control ctrl in panel_info.Controls)
            {
                if (ctrl is TextBox)
                    ctrl.Text = "";
            }
            foreach (Control ctrl in group_claim.Controls)
            {
                if (ctrl is TextBox)
                    ctrl.Text = "";
            }
            foreach (Control ctrl in panel1.Controls)
            {
                if (ctrl is TextBox || ctrl is ComboBox)
                    ctrl.Text = "";
            }
            this.txt_marc.Text = "";
     
            // The loaded record is dropped here as well, because header clicks call this method
            // without going through InitData.
            expertMarc = null;
            combo_recordState.Text = "n";
            combo_recordForm.Text = "a";
            combo_bookLevel.Text = "m";
            combo_WLevel.Text = "k";
            combo_picture.Text = "a";
            combo_commite.Text = "0";
            combo_paper.Text = "0";
            combo_index.Text = "0";
            combo_language.Text = "kor";
            // Index 0 is picked because these two combos are set by index, not by free text.
            combo_bookin.SelectedIndex = 0;
            combo_bookLocation.SelectedIndex = 0;

            // Resets the select-all toggle so that its next click checks every row.
            bAllCheck = false;
            btn_AllSel.Text = "전체선택";
        }
        /// <summary>
        /// Defines the 20 columns of the book table. CHK is a bool and every other column is a
        /// string. The column order matches the fixed cell indexes used by the Get... getters.
        /// </summary>
        private DataTable InitBookDT()
        {
            //정보값을 담을 테이블 구조를 생성
            DataTable dt = new DataTable()
            {
                Columns = {{"CHK",typeof(bool)},{"NO",typeof(string)},{"BOOKCODE",typeof(string)},
                    {"UID",typeof(string)},{"STATE",typeof(string)},{"BOOKNAME",typeof(string)},{"AUTHOR",typeof(string)},
                    {"PUBLISHER",typeof(string)},{"CATEGORY",typeof(string)},{"AUTHOR_CODE",typeof(string)},
                    {"BOOKNUM",typeof(string)},{"COPYNUM",typeof(string)},{"EX_CATE",typeof(string)},
                    {"ISBN",typeof(string)},{"LOCATION",typeof(string)},{"BOOKIN",typeof(string)},
                    {"REGDATE",typeof(string)},{"MODDATE",typeof(string)},{"MARC",typeof(string)},{"SEQ",typeof(string)}}
            };

            return dt;
        }
        /// <summary>
        /// Checks title, author, classification, author code and registration number, in that
        /// order. It returns false at the first blank one. With bBatch true no message box is
        /// shown, so ModifyMarc can use this method only to choose a row colour.
        /// </summary>
        private bool RequiredItems(bool bBatch)
        {
            if (txt_bookname.Text.Trim() == "")
            {
                if(!bBatch){
                    MessageBox.Show("도서명을 입력해주세요", "필수항목 누락");
                }
                return false;
            }
            if (txt_author.Text.Trim() == "")
            {
                if (!bBatch)
                {
                    MessageBox.Show("저자명을 입력해주세요", "필수항목 누락");
                }
                return false;
            }
            if (txt_category.Text.Trim() == "")
            {
                if (!bBatch)
                {
                    MessageBox.Show("분류기호를 입력해주세요", "필수항목 누락");
                }
                return false;
            }
            if (txt_authorcode.Text.Trim() == "")
            {
                if (!bBatch)
                {
                    MessageBox.Show("저자기호를 입력해주세요", "필수항목 누락");
                }
                return false;
            }
            if (txt_barcode.Text.Trim() == "")
            {
                if (!bBatch)
                {
                    MessageBox.Show("등록번호를 입력해주세요", "필수항목 누락");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Asks for confirmation before discarding every unsaved row. Answering No leaves the
        /// screen unchanged.
        /// </summary>
        private void btn_new_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("저장되지 않은 도서정보는 복구되지 않습니다.\r\n계속 하시겠습니까?", "새작업", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            InitData();
        }

        /// <summary>
        /// The first No cancels the whole batch. The second prompt only decides whether the dialog
        /// also writes to the database.
        /// </summary>
        private void btn_batchSave_Click(object sender, EventArgs e)
        {
            bool saveOn = false;
            if (System.Windows.Forms.MessageBox.Show("선택한 도서를 모두 수정하시겠습니까?", "일괄수정", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            if (System.Windows.Forms.MessageBox.Show("선택한 도서를 모두 데이터베이스에 저장하시겠습니까?", "일괄저장", MessageBoxButtons.YesNo) == DialogResult.No)
                saveOn = false;
            else
                saveOn = true;

            // Mode 0 is passed here and mode 1 in the batch delete handler. The bool carries the
            // answer to the second prompt.
            BatchSaveMarcDlg dlg = new BatchSaveMarcDlg(this, 0, saveOn);

            dlg.ShowDialog();
        }
        /// <summary>
        /// A No on the first prompt cancels. The second prompt decides whether the rows are also
        /// removed from the database; deleteOn stays false otherwise.
        /// </summary>
        private void btn_batchDel_Click(object sender, EventArgs e)
        {
            bool deleteOn = false;

            if (System.Windows.Forms.MessageBox.Show("선택한 도서를 삭제하시겠습니까?", "일괄삭제", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            if (System.Windows.Forms.MessageBox.Show("선택한 도서를 데이터베이스에서 완전 삭제하시겠습니까?", "일괄삭제", MessageBoxButtons.YesNo) == DialogResult.Yes)
                deleteOn = true;

            // The grid is hidden while the modal dialog works on it and is shown again once the
            // dialog closes.
            booklist.Visible = false;
            BatchSaveMarcDlg dlg = new BatchSaveMarcDlg(this, 1, deleteOn);
            dlg.ShowDialog();
            booklist.Visible = true;
        }
        private void btn_AllSel_Click(object sender, EventArgs e)
        {
            AllSelect();
        }
        /// <summary>
        /// Toggles between checking every row and unchecking every row. bAllCheck and the button
        /// caption are kept in step.
        /// </summary>
        private void AllSelect()
        {
            if (bAllCheck == true)
            {
                //전체선택 해제
                foreach (DataGridViewRow row in booklist.Rows)
                    row.Cells[0].Value = false;
                btn_AllSel.Text = "전체선택";
                bAllCheck = false;
            }
            else
            {
                //전체선택
                foreach (DataGridViewRow row in booklist.Rows)
                    row.Cells[0].Value = true;
                btn_AllSel.Text = "선택해제";
                bAllCheck = true;
            }
        }
        /// <summary>
        /// Moves the selection one row up and loads that row's record. Nothing happens when no row
        /// is selected or the first row is already selected.
        /// </summary>
        private void btn_back_Click(object sender, EventArgs e)
        {
            //이전 서지정보 보기
            if (booklist.SelectedRows.Count == 0)
                return;
            int index = booklist.SelectedRows[0].Index; 
            if (index == 0)
                return;
            booklist.Rows[index].Selected = false;
            index--;
            booklist.Rows[index].Selected = true;
            SelectMarc(index);
        }
        /// <summary>
        /// Moves the selection one row down and loads that row's record. Nothing happens when no
        /// row is selected or the last row is already selected.
        /// </summary>
        private void btn_foward_Click(object sender, EventArgs e)
        {
            //다음 서지정보 보기
            if (booklist.SelectedRows.Count == 0)
                return;
            int index = booklist.SelectedRows[0].Index;
            if (index == booklist.Rows.Count-1)
                return;
            booklist.Rows[index].Selected = false;
            index++;
            booklist.Rows[index].Selected = true;
            SelectMarc(index);
        }
        private void btn_newmarc_Click(object sender, EventArgs e)
        {
            NewMarc();
        }
        /// <summary>
        /// Saves the selected row. If the row already has a database SEQ and the registration
        /// number was edited, the rename path runs and returns early. Otherwise the user confirms
        /// copying the editor into the grid, then confirms writing it to the database.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (booklist.SelectedRows.Count == 0)
                return;
            if (!RequiredItems(false))
                return;
            
            //도서코드 유효성 체크
            if (txt_barcode.Text != "")
                txt_barcode.Text = txt_barcode.Text.Trim();
            // Cell 20 holds the row's SEQ. It is empty for rows that have not been stored yet, and
            // those rows skip the registration number check.
            string SEQ = booklist.SelectedRows[0].Cells[20].Value == null ? "" : booklist.SelectedRows[0].Cells[20].Value.ToString();
            if (SEQ != "")
            {
                // Reads the number currently stored for this SEQ. An empty result means the
                // database could not be opened or no undeleted row was found, and the save stops.
                string tmp_code = CheckBookCode(SEQ, txt_barcode.Text.Trim().ToUpper());
                string bookcode = txt_barcode.Text.Trim().ToUpper();
                if (tmp_code == "")
                    return;
                // Both values are trimmed and upper-cased, so a change of case or surrounding
                // spaces alone does not count as a rename.
                if (tmp_code != bookcode)
                {
                    DorraNia.Book.ModifyBookCode test = new DorraNia.Book.ModifyBookCode(tmp_code, bookcode);
                    if (test.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        return;
                    else
                    {
                        // The new number must not belong to any undeleted book. When the database
                        // cannot be opened this check also returns false, and the save is refused.
                        if (!BookCodeChangeCheck(bookcode))
                        {
                            MessageBox.Show("이미 사용중인 등록번호입니다.");
                            return;
                        }
                        // The editor is copied into the grid before the database rename, so that
                        // SaveMarcDB sees the new number in the row.
                        ModifyMarc(booklist.SelectedRows[0].Index, true);
                        ModifyBookCodeDB(SEQ, tmp_code, bookcode);
                        tmp_code = SaveMarcDB(false, false, true);
                        
                        string material = "";
                        int selectIndex = booklist.SelectedRows[0].Index;
                        try
                        {
                            material = booklist.Rows[selectIndex].Cells[(int)Columns.BOOKFEATURE].Value.ToString().Trim();
                        }
                        catch
                        {
                            material = "";
                        }
                        // The colour checks run in order and later ones win. A missing BOOKFEATURE
                        // first turns the row gray, "Required" turns it bisque, and "Success"
                        // clears the colour.
                        if (material == "")
                            ChangeBookListColor(Color.LightGray);

                        if (tmp_code == "Required")
                            ChangeBookListColor(Color.Bisque);

                        if (tmp_code == "Success")
                            ChangeBookListColor(Color.Empty);
                        return;
                    }
                }

            }

            // Path for new rows or an unchanged number. Answering No here discards nothing but
            // also skips the database save.
            if (System.Windows.Forms.MessageBox.Show("도서정보를 수정하시겠습니까?", "서지수정", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                //수정 사항을 DataGrid로 옮기는 작업.
                ModifyMarc(booklist.SelectedRows[0].Index, true);
            }
            else { return; }

            if (System.Windows.Forms.MessageBox.Show("도서정보를 최종저장하시겠습니까?", "서지저장", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // SaveMarcDB is called without the rename flag. Its result string decides the row
                // colour in the same way as in the rename path.
                string result = (SaveMarcDB(false, false, false));
                string material = "";
                int selectIndex = booklist.SelectedRows[0].Index;
                try
                {
                    material = booklist.Rows[selectIndex].Cells[(int)Columns.BOOKFEATURE].Value.ToString().Trim();
                }
                catch
                {
                    material = "";
                }
                if (material == "")
                    ChangeBookListColor(Color.LightGray);

                if (result == "Required")
                    ChangeBookListColor(Color.Bisque);
                
                if(result == "Success")
                    ChangeBookListColor(Color.Empty);

            }

        }
        /// <summary>
        /// Deletion is confirmed first. The actual removal is done by DeleteMarcDB.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (booklist.SelectedRows.Count == 0)
                return;
            if (System.Windows.Forms.MessageBox.Show("선택한 도서를 삭제하시겠습니까?", "정보삭제", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            //DB에서 MARC정보 삭제
            DeleteMarcDB(false, false, -1);
        }
        /// <summary>
        /// Creates the parameter through the command itself, so this works with whatever DbCommand
        /// SQLDB.GetCmd returns.
        /// </summary>
        private void AddParameter(DbCommand dbComm, string name, object value)
        {
            DbParameter param = dbComm.CreateParameter();
            param.ParameterName = name;
            param.Value = value;
            dbComm.Parameters.Add(param);
        }
        /// <summary>
        /// Returns the trimmed registration number stored for an undeleted book with this SEQ. It
        /// returns "" when the database cannot be opened or no row matches.
        /// </summary>
        private string CheckBookCode(string SEQ, string bookcode)
        {
            if (!SQLDB.DBOpen())
                return "";
            DbCommand dbComm = SQLDB.GetCmd();
            dbComm.CommandType = CommandType.Text;

            string strQuery = string.Empty;
            strQuery = "SELECT BARCODE FROM BOOK WHERE DELETE_YN='N' AND SEQ=@SEQ";
            dbComm.CommandText = strQuery;
            dbComm.Parameters.Clear();
            AddParameter(dbComm, "@SEQ", SEQ);

            DbDataReader dr = dbComm.ExecuteReader();
            // Only the first matching row is read.
            string code = dr.Read() ? dr[0].ToString().Trim() : "";
            dr.Close();
            dbComm.Parameters.Clear();

            return code;

        }
        /// <summary>
        /// Renames a registration number everywhere it is used. BOOK and BOOK_LENT are matched by
        /// SEQ. RENTAL_HISTORY, BARCODE_UID, ATTACH_HISTORY and RESERVATION are matched by the old
        /// number. The new number is always stored trimmed and upper-cased.
        /// </summary>
        private void ModifyBookCodeDB(string SEQ, string tmp_code, string bookcode)
        {
            if (!SQLDB.DBOpen())
                return;
            DbCommand dbComm = SQLDB.GetCmd();

            string strQuery = string.Empty;

            strQuery = "UPDATE BOOK SET BARCODE=@NEWCODE WHERE SEQ=@SEQ AND DELETE_YN='N'";
            dbComm.CommandText = strQuery;
            dbComm.Parameters.Clear();
            AddParameter(dbComm, "@NEWCODE", bookcode.Trim().ToUpper());
            AddParameter(dbComm, "@SEQ", SEQ);
            dbComm.ExecuteNonQuery();

            // BOOK_LENT has no DELETE_YN filter, so every row with this SEQ is updated.
            strQuery = "UPDATE BOOK_LENT SET BARCODE=@NEWCODE WHERE SEQ=@SEQ";
            dbComm.CommandText = strQuery;
            dbComm.Parameters.Clear();
            AddParameter(dbComm, "@NEWCODE", bookcode.Trim().ToUpper());
            AddParameter(dbComm, "@SEQ", SEQ);
            dbComm.ExecuteNonQuery();

            // From here on rows are matched on the old number, so tmp_code must be the value read
            // before the BOOK update.
            strQuery = "UPDATE RENTAL_HISTORY SET BOOK_CODE=@NEWCODE WHERE BOOK_CODE=@OLDCODE";
            dbComm.CommandText = strQuery;
            dbComm.Parameters.Clear();
            AddParameter(dbComm, "@NEWCODE", bookcode.Trim().ToUpper());
            AddParameter(dbComm, "@OLDCODE", tmp_code.Trim().ToUpper());
            dbComm.ExecuteNonQuery();

            strQuery = "UPDATE BARCODE_UID SET BARCODE=@NEWCODE WHERE BARCODE=@OLDCODE";
            dbComm.CommandText = strQuery;
            dbComm.Parameters.Clear();
            AddParameter(dbComm, "@NEWCODE", bookcode.Trim().ToUpper());
            AddParameter(dbComm, "@OLDCODE", tmp_code.Trim().ToUpper());
            dbComm.ExecuteNonQuery();

            strQuery = "UPDATE ATTACH_HISTORY SET BOOK_CODE=@NEWCODE WHERE BOOK_CODE=@OLDCODE";
            dbComm.CommandText = strQuery;
            dbComm.Parameters.Clear();
            AddParameter(dbComm, "@NEWCODE", bookcode.Trim().ToUpper());
            AddParameter(dbComm, "@OLDCODE", tmp_code.Trim().ToUpper());
            dbComm.ExecuteNonQuery();

            strQuery = "UPDATE RESERVATION SET BOOK_CODE=@NEWCODE WHERE BOOK_CODE=@OLDCODE";
            dbComm.CommandText = strQuery;
            dbComm.Parameters.Clear();
            AddParameter(dbComm, "@NEWCODE", bookcode.Trim().ToUpper());
            AddParameter(dbComm, "@OLDCODE", tmp_code.Trim().ToUpper());
            dbComm.ExecuteNonQuery();
            dbComm.Parameters.Clear();
            
        }
        /// <summary>
        /// Returns true only when no undeleted book already uses the given number, compared trimmed
        /// and upper-cased.
        /// </summary>
        private bool BookCodeChangeCheck(string bookcode)
        {
            if (!SQLDB.DBOpen())
                return false;
            DbCommand dbComm = SQLDB.GetCmd();

            dbComm.CommandText = "SELECT COUNT(*) FROM BOOK WHERE DELETE_YN='N' AND BARCODE=@BARCODE";
            dbComm.Parameters.Clear();
            AddParameter(dbComm, "@BARCODE", bookcode.Trim().ToUpper());
            DbDataReader dr = dbComm.ExecuteReader();
            dr.Read();
            // COUNT(*) always returns one row, so the single Read is enough.
            int count = Convert.ToInt32(dr[0].ToString());
            dr.Close();
            dbComm.Parameters.Clear();
            if (count > 0)
                return false;
            return true;
        }
        /// <summary>
        /// A right click does nothing. A header click outside the check column clears the selection
        /// and the editor. A click on a check cell toggles it without loading the row, and a click
        /// on any other cell loads that row.
        /// </summary>
        private void booklist_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //booklist에서 Mouse Click인 경우 Click한 Cell의 Marc 정보를 표현한다. Click이 아닌 경우 Marc 정보를 표현하지 않는다. 
            if (e.Button == MouseButtons.Right)
                return;
            // bSelectRow is cleared so that the next SelectMarc does not write the emptied editor
            // back into the previously loaded row.
            if (e.RowIndex < 0 && e.ColumnIndex != (int)Columns.CHECK)
            {
                bSelectRow = false;
                booklist.ClearSelection();
                InitValue();
            }
            // The check value is flipped here directly, so the change is visible as soon as the
            // cell is clicked.
            if (e.RowIndex >= 0 && e.ColumnIndex == (int)Columns.CHECK)
            {
                //체크가 변경됨. 최근 선택된 행이 아니면 체크만 변경해야 함
                if (Convert.ToBoolean(booklist[e.ColumnIndex, e.RowIndex].Value) == true)
                    booklist[e.ColumnIndex, e.RowIndex].Value = false;
                else
                    booklist[e.ColumnIndex, e.RowIndex].Value = true;


            }
            if (e.RowIndex >= 0 && e.ColumnIndex != (int)Columns.CHECK)
            {
                SelectMarc(e.RowIndex);
            }
        }
        /// <summary>
        /// Runs on KeyUp, after the grid has already moved the selection, so SelectedRows[0] is the
        /// new row.
        /// </summary>
        private void booklist_KeyUp(object sender, KeyEventArgs e)
        {
            //booklist에서 방향키를 눌러 이동할 경우 선택한 marc로 이동한다.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (booklist.SelectedRows.Count != 0)
                    SelectMarc(Convert.ToInt32(booklist.SelectedRows[0].Index));
            }
        }
        public void NewMarc()
        {
            //expertMarc 변수를 초기화 후 MarcList(List<string>)을 반환하여 새로운 Marc로 설정한다.
            //선택한 marc가 없는 경우 무시된다.
            if (bSelectRow == true)
            {
                // The edits of the currently loaded row are written back before expertMarc is
                // replaced. bSelectRow is then cleared so that the SelectMarc call at the end
                // cannot write the new template into that old row.
                ModifyMarc(bSelect, false);
                bSelectRow = false;
            }
            string result;
            // 005 gets a 14-digit timestamp and 008 starts with a six-digit date. Both use the
            // local clock.
            string data = DateTime.Now.ToString("yyMMdd");
            string data2 = DateTime.Now.ToString("yyyyMMddHHmmss");
            List<string> marcList = new List<string>();
            // The template follows the layout CreateMarc expects: leader line first, then a blank
            // line, then one field per line. Each field starts with a three-digit tag and "__" for
            // empty indicators. ▼ marks a subfield and ▲ ends a field.
            marcList.Add("00000namk   00000 k 4500\r\n");
            marcList.Add("\r\n");
            marcList.Add("005 " + data2 + "▲\r\n");
            marcList.Add("008 " + data + "s        ulka          000a  kor  ▲\r\n");
            marcList.Add("020 __ ▼a ▼c ▲\r\n");
            marcList.Add("049 0_ ▼l ▼c ▲\r\n");
            marcList.Add("090 __ ▼a ▼b ▼c ▲\r\n");
            marcList.Add("100 1_ ▼a ▲\r\n");
            marcList.Add("245 00 ▼a ▲\r\n");
            marcList.Add("260 __ ▼a ▼b ▼c ▲\r\n");
            marcList.Add("300 __ ▼a ▼c ▼e ▲\r\n");
            marcList.Add("950 0_ ▼b\\▲↔\r\n");
            // The new row is appended at the end and then selected, so every later step addresses
            // it as Rows.Count - 1.
            BookListAdd();
            if(booklist.SelectedRows.Count > 0)
                for (int j = 0; j < booklist.SelectedRows.Count; j++)
                    BookListCheck(j, false);
            BookListSelect(booklist.Rows.Count-1);
            this.Invoke((MethodInvoker)delegate
            {
                InitValue();
            });
            expertMarc = marcList;
            // The template is built into a record string. If nothing comes back, the empty row
            // that was just added is removed again.
            result = CreateMarc();
            if (result == "")
            {
                booklist.Rows.RemoveAt(booklist.Rows.Count - 1);
                return;
            }

            // The record is stored in the MATERIAL cell and loaded back through SelectMarc, which
            // fills the controls from it. The row stays gray until it is saved.
            BookListInsertDataSelect(booklist.Rows.Count - 1, (int)Columns.MATERIAL, result);
            SelectMarc(booklist.Rows.Count - 1);
            ChangeBookListColor(Color.LightGray);
        }
        /// <summary>
        /// Renumbers the NO column after a row with number index was removed. Every row with a
        /// higher number moves down by one, so numbers 4 and 5 become 3 and 4 when index is 3. A
        /// null NO cell throws.
        /// </summary>
        private void DeleteMarc(int index)
        {
            for (int i = 0; i < booklist.Rows.Count; i++)
            {
                if (Convert.ToInt32(booklist.Rows[i].Cells[(int)Columns.NO].Value.ToString()) > index)
                    BookListInsertDataSelect(i, (int)Columns.NO, (Convert.ToInt32(booklist.Rows[i].Cells[(int)Columns.NO].Value.ToString())- 1).ToString());
            }
        }

        /// <summary>
        /// Left-pads a number with zeros to four characters, so 37 becomes "0037". A value with
        /// more than four digits is returned as it is.
        /// </summary>
        private string Create4Digit(int len)
        {
            //주어진 길이만큼 4자릿수 문자열을 생성한다.
            string _return="";
            for (int i = 0; i < 4 - len.ToString().Length; i++)
                _return += "0";

            _return += len.ToString();

            return _return;
        }
        /// <summary>
        /// Left-pads a number with zeros to five characters, so 123 becomes "00123". A value with
        /// more than five digits is returned as it is.
        /// </summary>
        private string Create5Digit(int pos)
        {
            //주어진 길이만큼 5자릿수 문자열을 생성한다.
            string _return = "";
            for (int i = 0; i < 5 - pos.ToString().Length; i++)
                _return += "0";
            _return += pos.ToString();
            return _return;

        }
        /// <summary>
        /// Builds a MARC record string from expertMarc. The result has a 24-character leader, then
        /// a directory with one entry per field, then the field data. It returns "" only when no
        /// record is loaded.
        /// </summary>
        private string CreateMarc()
        {
            if (expertMarc == null)
                return "";
            List<string> tmp = new List<string>();

            string tag_000, tag_directory, tag_field;
            int pos = 0;
            // Field lengths and start positions are counted in bytes of the Korean code page. A
            // Hangul character therefore counts as more than one position.
            Encoding euc_kr = Encoding.GetEncoding("ks_c_5601-1987");

            tag_000 = ""; tag_directory = ""; tag_field = "";
            for (int i = 0; i < expertMarc.Count; i++)
            {
                tmp.Add(expertMarc[i]);
            }

            //tag_000 저장
            tag_000 = tmp[0].Replace("\r\n", "").Trim();
            // The leader line and the blank line after it are removed, so the loop sees only field
            // lines.
            tmp.RemoveAt(0);
            tmp.RemoveAt(0);
            // Each directory entry is the three-digit tag, a four-digit byte length and a
            // five-digit start offset. The offset counts from the start of the field data.
            for (int i = 0; i < tmp.Count; i++)
            {
                string str = tmp[i].Replace("\r\n", "").Trim();
                // Lines of three characters or fewer skip the tag handling, but they still get a
                // length and an offset entry.
                if (str.Length > 3)
                {
                    try
                    {
                        // Only lines whose first three characters parse as a number are treated as
                        // fields. Otherwise the catch block empties the line.
                        Convert.ToInt32(str.Substring(0, 3).Trim());
                        tag_directory += str.Substring(0, 3).Trim();
                        // Removes the tag and the space after it. "245 00 ▼a ▲" becomes "00 ▼a ▲".
                        str = str.Remove(0, 4);
                        // Tags of 10 and above carry two indicators. The space after the
                        // indicators is removed and "_" becomes a blank, so "__ ▼a ▲" becomes "
                        // ▼a ▲". Tags 005 and 008 keep their data as it is.
                        if (Convert.ToInt32(tag_directory.Substring(tag_directory.Length - 3, 3)) >= 10)
                        {
                            str = str.Remove(2, 1);
                            if (str.Substring(0, 1) == "_")
                            {
                                str = str.Remove(0, 1);
                                str = str.Insert(0, " ");
                            }
                            if (str.Substring(1, 1) == "_")
                            {
                                str = str.Remove(1, 1);
                                str = str.Insert(1, " ");
                            }
                        }
                    }
                    catch
                    {
                        str = "";
                    }
                }
                // The subfield marker ▼ and the end-of-field marker ▲ are replaced with the
                // characters ConvertToHex returns. The display-only ↔ is dropped.
                str = str.Replace("▼", ConvertToHex("0x1f").ToString());
                str = str.Replace("▲", ConvertToHex("0x1e").ToString());
                str = str.Replace("↔", "");

                // The length is measured after the markers are replaced, so the directory matches
                // the final bytes. pos then moves past this field for the next entry.
                Byte[] data = euc_kr.GetBytes(str);
                tag_directory += Create4Digit(data.Length);
                tag_directory += Create5Digit(pos);
                pos += data.Length;
                tag_field += str;
            }
            // One terminator ends the directory and a different one ends the whole record.
            tag_directory += ConvertToHex("0x1e").ToString();
            tag_field += ConvertToHex("0x1d").ToString();
            Byte[] tag_value_data = euc_kr.GetBytes(tag_field);

            // Forces the leader to 24 characters ending in " 4500". A leader of 20 to 23
            // characters is cut to 19 and given the suffix. A 19-character leader just gets the
            // suffix, and anything shorter is padded with spaces first. The NewMarc template is
            // exactly 24 characters and passes through unchanged.
            if (tag_000.Length > 24)
                tag_000 = tag_000.Remove(24);
            else if (tag_000.Length < 24)
            {
                int cnt = 24 - tag_000.Length;
                if (cnt < 5)
                {
                    tag_000 = tag_000.Remove(19);
                    tag_000 += " 4500";
                }
                else if (cnt == 5)
                    tag_000 += " 4500";
                else
                {
                    for (int i = 0; i < cnt - 5; i++)
                        tag_000 += " ";
                    tag_000 += " 4500";
                }
            }

            // Positions 0 to 4 get the total record length: 24 leader characters, plus the
            // directory characters, plus the field bytes.
            string _out = Create5Digit(tag_000.Length + tag_directory.Length + tag_value_data.Length);
            tag_000 = tag_000.Remove(0, 5);
            tag_000 = _out + tag_000;

            // Positions 12 to 16 get the base address, which is the leader length plus the
            // directory length. For the ten fields of the NewMarc template, the directory holds
            // 120 characters of entries plus its terminator.
            _out = Create5Digit(tag_000.Length + tag_directory.Length);
            tag_000 = tag_000.Remove(12, 5);
            tag_000 = tag_000.Insert(12, _out);

            string _return = tag_000 + tag_directory + tag_field;

            return _return;

        }
        /// <summary>
        /// Rebuilds the record of row index from expertMarc and stores it in the MATERIAL cell.
        /// With bModify false only that cell changes. With bModify true the record is parsed again
        /// and the grid columns and row colour are refreshed from it. Nothing happens when no
        /// record is loaded or no row is selected.
        /// </summary>
        public void ModifyMarc(int index, bool bModify)
        {
            if (expertMarc == null)
                return;
            if (booklist.SelectedRows.Count == 0)
                return;

            MarcData _out = new MarcData();
            AnalysisMarc analMarc = new AnalysisMarc();

            ModifyDate();

            string marctext = CreateMarc();

            // MATERIAL is written first, because the bModify branch parses the value it has just
            // stored.
            BookListInsertDataSelect(index, (int)Columns.MATERIAL, marctext);

            if (bModify)
            {
                _out.Init();
                analMarc.MarcAnalysis(((string)booklist.Rows[index].Cells[(int)Columns.MATERIAL].Value.ToString()), out _out);

                BookListInsertDataSelect(index, (int)Columns.BARCODE, _out.Barcode);
                BookListInsertDataSelect(index, (int)Columns.UID, txt_UID.Text);
                BookListInsertDataSelect(index, (int)Columns.BOOKSTATE, GetBookStateText());
                // When a part number is present it is added to the title shown in the grid,
                // separated by a dot.
                if (_out.BookNameNum != "")
                    BookListInsertDataSelect(index, (int)Columns.BOOKNAME, _out.BookName + "." + _out.BookNameNum);
                else
                    BookListInsertDataSelect(index, (int)Columns.BOOKNAME, _out.BookName);
                BookListInsertDataSelect(index, (int)Columns.AUTHOR, _out.Author);
                BookListInsertDataSelect(index, (int)Columns.PUBLISHER, _out.Publish);
                BookListInsertDataSelect(index, (int)Columns.YEAR, _out.Year);
                BookListInsertDataSelect(index, (int)Columns.CATEGORY, _out.Category);
                BookListInsertDataSelect(index, (int)Columns.AUTHORCODE, _out.AuthorCode);
                BookListInsertDataSelect(index, (int)Columns.BOOKNUM, _out.ClaimNum);
                BookListInsertDataSelect(index, (int)Columns.COPYNUM, _out.CopyNum);
                BookListInsertDataSelect(index, (int)Columns.EXCATE, _out.Ex_Cate);
                BookListInsertDataSelect(index, (int)Columns.ISBN, _out.ISBN);
                BookListInsertDataSelect(index, (int)Columns.BOOKLOCATION, GetBookLocationText());
                BookListInsertDataSelect(index, (int)Columns.BOOKIN, GetBookInText());
                //최근 수정된 목록에 대한 색칠 기능
                string isbookmarc = "";
                try
                {
                    isbookmarc = (booklist.Rows[index].Cells[(int)Columns.BOOKFEATURE].Value.ToString().Trim());
                }
                catch
                {
                    isbookmarc = "";
                }
                // RequiredItems reads the editor text boxes, not the grid. A missing required
                // field turns the row bisque. Otherwise the row is gray when it has no BOOKFEATURE
                // value, and uncoloured when it does.
                if (isbookmarc == "")
                {
                    if (!RequiredItems(true))
                        ChangeBookListColor(Color.Bisque);
                    else
                        ChangeBookListColor(Color.LightGray);
                }
                else
                {
                    if (!RequiredItems(true))
                        ChangeBookListColor(Color.Bisque);
                    else
                        ChangeBookListColor(Color.Empty);
                }
            }
        }
        /// <summary>
        /// Loads row index into the editor. The row loaded before it is written back first. A row
        /// with an empty MATERIAL cell is not loaded, and the earlier row stays the loaded one.
        /// </summary>
        public void SelectMarc(int index)
        {
            //marc 정보를 초기화한 후 주어진 index의 marc정보를 입력한다.
            if (bSelectRow == true)
            {
                // This runs while expertMarc still holds the old row's lines, so the old row gets
                // its own edits back.
                ModifyMarc(bSelect, false);
            }
            if (booklist.Rows[index].Cells[(int)Columns.MATERIAL].Value == null)
                return;
            if (booklist.Rows[index].Cells[(int)Columns.MATERIAL].Value.ToString().Trim() == "")
                return;
            MarcData _out = new MarcData();
            AnalysisMarc analMarc = new AnalysisMarc();
            string strTemp = booklist.Rows[index].Cells[(int)Columns.MATERIAL].Value.ToString();
            //Marc 문자열을 분해하여 data 구조에 넣는다.
            analMarc.MarcAnalysis(strTemp, out _out);

            txt_marc.Text = "";

            // expertMarc is replaced by the lines of the new row. From here on, CreateMarc and
            // ModifyMarc work on this row.
            expertMarc = analMarc.ExpertMarc(strTemp);
            string strMarc = "";
            for (int i = 0; i < expertMarc.Count; i++)
            {
                strMarc += expertMarc[i].ToString();
            }
            AddExpertMarc(strMarc);

            RecordState(_out.RecordState);
            RecordForm(_out.RecordType);
            BookLevel(_out.BookLevel);
            InLevel(_out.InputLevel);
            WLevel(_out.WriteLevel);
            Relation(_out.Relation);
            YearType(_out.YearType);
            Year1(_out.Year1);
            Year2(_out.Year2);
            Nation(_out.Nation);
            University(_out.University);
            RecordModify(_out.Modify);
            Annex(_out.Annex);
            Language(_out.Language);
            Corp(_out.Corp);
            PictureType(_out.Picturetype);
            Target(_out.Target);
            DataSection(_out.DataSection);
            ConType(_out.ContentType);
            Commite(_out.Commite);
            Paper(_out.Paper);
            Index(_out.Index);
            Liter(_out.Liter);
            Life(_out.Period);
            
            ISBN(_out.ISBN);
            BookNum(_out.ClaimNum);
            TotalName(_out.TotalName);
            BookName(_out.BookName);
            BookNameNum(_out.BookNameNum);
            Author(_out.Author);
            Publi_Location(_out.Location);
            Publi_Year(_out.Year);
            Publish(_out.Publish);
            Page(_out.Page);
            BookSize(_out.Size);
            Price(_out.Price);
            Attach(_out.Attach);
            ExCate(_out.Ex_Cate);
            this.Category(_out.Category);
            BookAuthorCode(_out.AuthorCode);
            CopyNum(_out.CopyNum);
            Barcode(_out.Barcode);

            // State, location and acquisition type come from the grid, not from the record. A null
            // cell selects the first entry of the matching combo.
            if (booklist.Rows[index].Cells[(int)Columns.BOOKSTATE].Value != null)
                ChangeBookStateText(booklist.Rows[index].Cells[(int)Columns.BOOKSTATE].Value.ToString());
            else
                ChangeBookState(0);
            if (booklist.Rows[index].Cells[(int)Columns.BOOKLOCATION].Value != null)
                ChangeBookLocationText(booklist.Rows[index].Cells[(int)Columns.BOOKLOCATION].Value.ToString());
            else
                ChangeBookLocation(0);
            if (booklist.Rows[index].Cells[(int)Columns.BOOKIN].Value != null)
                ChangeBookInText(booklist.Rows[index].Cells[(int)Columns.BOOKIN].Value.ToString());
            else
                ChangeBookIn(0);
            // The row is marked as loaded only after all controls are filled. Its record is then
            // rebuilt through CreateMarc, so the stored MATERIAL always has the layout CreateMarc
            // produces.
            bSelect = index;
            bSelectRow = true;
            strTemp = CreateMarc();
            BookListInsertDataSelect(index, (int)Columns.MATERIAL, strTemp);
        }
        /// <summary>
        /// Removes every ▼e subfield from the first 245 line in expertMarc. Each removal runs from
        /// ▼e up to the next ▼, or up to ▲ when ▼e is the last subfield. "245 00 ▼aTitle ▼eEd ▲"
        /// becomes "245 00 ▼aTitle ▲". Afterwards the editor text is rebuilt from all lines.
        /// </summary>
        private void RemoveCommonAuthor()
        {
            if (expertMarc == null)
                return;
            int start = 0, startPos = 0;
            // The loop starts at 2 to skip the leader line and the blank line.
            for (int i = 2; i < expertMarc.Count; i++)
            {
                if (expertMarc[i].Substring(0, 3).Trim() == "245")
                {
                    string modify = expertMarc[i];

                    // The loop repeats until no ▼e is left. The search starts again on the
                    // shortened line each time, so several ▼e subfields are all removed.
                    while ((startPos = modify.IndexOf("▼e")) > 0)
                    {
                        int index = 0;
                        start = modify.IndexOf("▼", startPos+2);
                        if (start > 0)
                            index = start - startPos;
                        else
                            index = modify.IndexOf("▲", startPos) - startPos;

                        modify = modify.Remove(startPos, index);
                        expertMarc[i] = modify;
                    }
                    // The editor is refreshed once, after the whole line has been changed. The
                    // method returns after the first 245 line it finds.
                    EmptyExpertMarc();
                    string strTemp1 = string.Empty;
                    for (int j = 0; j < expertMarc.Count; j++)
                    {
                        strTemp1 += expertMarc[j];
                    }
                    AddExpertMarc(strTemp1);
                    return;
                }
            }
        }
    }
}
