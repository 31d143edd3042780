/*
 * Passes updates between worker threads and a book-cataloguing form. Every public method except
 * CompareBarcode first checks InvokeRequired on a control. If it is true, the method wraps itself
 * in a matching delegate and calls Form.Invoke with the same arguments, which blocks the caller
 * until the UI thread has re-entered the method and taken the direct branch. The shared state is
 * the booklist grid, whose columns are addressed by position: 0 holds a check value, 1 a running
 * number, 2 the code that barcode lookups compare, and cells 2, 5, 6, 9, 10 and 17 decide row
 * colours. Rows are built in a fixed order: BookListAdd appends and blanks a row,
 * BookListInsertData fills columns of that last row, and BookListColor then colours it. The
 * remaining methods each push one string or index into a single text box or combo box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DRADETEC;
using System.Configuration;
using GenCode128;
using System.Data.SQLite;

namespace DorraNia
{
    public partial class BookManage : Form, FormInterface
    {
        int panel_H = 0;
        int fWidth = 0;
        int fHeight = 0;

        bool bView = false;

        /// <summary>
        /// Declared without an initialiser, so it stays null until assigned; any code that
        /// enumerates it before then throws NullReferenceException.
        /// </summary>
        List<string> expertMarc;

        bool bSelectRow = false;
        /// <summary>
        /// Starts at -1, the same value CompareBarcode returns when no row matches, so it begins
        /// outside the range of valid row indices.
        /// </summary>
        int bSelect = -1;

        /// <summary>
        /// Like expertMarc, these three lists start as null and must be assigned before anything
        /// reads them.
        /// </summary>
        List<string> BookLocation;
        List<string> BookIn;
        List<string> BookState;

        System.Configuration.Configuration config;

        /// <summary>
        /// Defaults to false. SetBookListAllCheck takes its check value as a parameter and neither
        /// reads nor updates this field.
        /// </summary>
        bool bAllCheck;
        interface_Main frm;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_normal;
        private System.Windows.Forms.TabPage tab_expert;
        private System.Windows.Forms.Button btn_AllSel;
        private System.Windows.Forms.Button btn_batchSave;
        private System.Windows.Forms.Button btn_batchDel;
        private System.Windows.Forms.Button btn_new;
        private System.Windows.Forms.Panel panel_info;
        private System.Windows.Forms.TextBox txt_isbn;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txt_isbnSearch;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btn_isbnSearch;
        private System.Windows.Forms.Button btn_detailView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txt_year2;
        private System.Windows.Forms.TextBox txt_year1;
        private System.Windows.Forms.ComboBox combo_corp;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox combo_language;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox combo_life;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox combo_liter_type;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox combo_annex;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox combo_index;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox combo_paper;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox combo_commite;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox combo_record_modify;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox combo_university;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox combo_con_type;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox combo_dataSection;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox combo_target;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox combo_picture;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox combo_yearType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox combo_nation;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox combo_relation;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox combo_WLevel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox combo_inLevel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox combo_bookLevel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox combo_recordForm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox combo_recordState;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_totalname;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txt_booknamenum;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txt_bookname;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_author;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txt_location;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txt_publish;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txt_year;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txt_page;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txt_price;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txt_size;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txt_attach;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.ComboBox combo_bookin;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox combo_bookLocation;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txt_UID;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.GroupBox group_claim;
        private System.Windows.Forms.Button btn_authorcode;
        private System.Windows.Forms.TextBox txt_authorcode;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button btn_category;
        private System.Windows.Forms.TextBox txt_category;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txt_exCate;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txt_barcode;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txt_copy;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txt_booknum;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Panel panel_button;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_newmarc;
        private System.Windows.Forms.Button btn_foward;
        private System.Windows.Forms.Button btn_back;
        private System.Windows.Forms.Panel panel_marcbtn;
        private System.Windows.Forms.Button btn_F7;
        private System.Windows.Forms.Button btn_F6;
        private System.Windows.Forms.Button btn_F5;
        private System.Windows.Forms.Button btn_taginfo;
        private System.Windows.Forms.RichTextBox txt_marc;
        /// <summary>
        /// The grid that every booklist method works on. Its columns are addressed by number, not
        /// by name, so reordering or inserting columns shifts the meaning of indices 0, 1, 2, 5, 6,
        /// 9, 10 and 17 used below.
        /// </summary>
        private System.Windows.Forms.DataGridView booklist;
        private System.Windows.Forms.ComboBox combo_bookstate;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ContextMenuStrip contextMenu_Book;
        private System.Windows.Forms.ToolStripMenuItem 전체선택ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 전체해제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 선택체크ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 선택해제ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 저자기호생성ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 분류기호수정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 도서상태수정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 소장위치수정ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 반입구분수정ToolStripMenuItem;
        private System.Windows.Forms.Button btn_sample;
        private System.Windows.Forms.Button btn_tagging;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.PictureBox picture_board;
        private System.Windows.Forms.PictureBox picture_remote;
        private System.Windows.Forms.PictureBox picture_shop;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel index_panel;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox picture_repair;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btn_LoadBook;
        private System.Windows.Forms.TextBox txt_LoadBarcode;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Column1 is the only check-box column declared. SetBookListAllCheck writes bools into
        /// cell 0, which expects a check-box column in that position.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn PUBYEAR;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;

        /// <summary>
        /// Writes the same check value into cell 0 of every row. When called from a worker thread
        /// it re-enters itself through Invoke with chk boxed in an object array, so the loop only
        /// ever runs on the UI thread.
        /// </summary>
        public void SetBookListAllCheck(bool chk)
        {
            if (booklist.InvokeRequired)
            {
                SetBookListAllCheckCallback d = new SetBookListAllCheckCallback(SetBookListAllCheck);
                // Invoke blocks until the UI thread has run the call. For example,
                // SetBookListAllCheck(false) from a background job has cleared every row by the
                // time Invoke returns.
                this.Invoke(d, new object[] { chk });
            }
            else
            {
                // Rows are visited in display order; an empty grid makes this a no-op.
                foreach (DataGridViewRow row in booklist.Rows)
                {
                    row.Cells[0].Value = chk;
                }
            }
        }

        /// <summary>
        /// Recolours every row using the rules that BookListColor applies to the last row alone.
        /// Rows edited after they were first coloured therefore get their colour re-evaluated here.
        /// </summary>
        public void ChangeAllListColor()
        {
            if (booklist.InvokeRequired)
            {
                ChangeAllListColorCallback d = new ChangeAllListColorCallback(ChangeAllListColor);
                this.Invoke(d);
            }
            else
            {
                foreach (DataGridViewRow row in booklist.Rows)
                {
                    // A row counts as incomplete when any of cells 2, 5, 6, 9 or 10 is blank after
                    // trimming; for example "  " in cell 9 trims to "" and marks the row Bisque.
                    // These five cells need a non-null Value because ToString is called on them
                    // directly. BookListAdd meets this by storing "" in every column from 2 up.
                    if (row.Cells[2].Value.ToString().Trim() == "" || row.Cells[5].Value.ToString().Trim() == "" || row.Cells[6].Value.ToString().Trim() == "" || row.Cells[9].Value.ToString().Trim() == "" || row.Cells[10].Value.ToString().Trim() == "")
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        // Only rows with all five required cells filled reach this branch, where
                        // cell 17 chooses between grey and the default colour.
                        string exchange = string.Empty;
                        // The try turns a null Value or a missing column 17 into a blank string,
                        // so such a row is treated like one with an empty cell 17 instead of
                        // throwing.
                        try
                        {
                            exchange = row.Cells[17].Value.ToString().Trim();
                        }
                        catch
                        {
                            exchange = "";
                        }

                        // A blank cell 17 gives LightGray. Any non-blank text gives Color.Empty,
                        // which clears the row's own back colour so the grid's inherited default
                        // shows. For example, cells 2, 5, 6, 9 and 10 filled with cell 17 holding
                        // "   " ends here as LightGray.
                        if (exchange == "")
                        {
                            row.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                            row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        }
                        else
                        {
                            row.DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                            row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the trimmed cell 2 text of every row in row order, so list position i
        /// corresponds to row index i as used by BookListDelete and BookListInsertDataSelect. Off
        /// the UI thread, Invoke returns the list as object and the cast restores its type.
        /// </summary>
        public List<string> GetBookcodeList()
        {
            if (booklist.InvokeRequired)
            {
                GetBookcodeListCallback d = new GetBookcodeListCallback(GetBookcodeList);
                return (List<string>)this.Invoke(d);
            }
            else
            {
                List<string> codeList = new List<string>();
                foreach (DataGridViewRow row in booklist.Rows)
                {
                    // A null cell becomes "" here, so unlike CompareBarcode this method does not
                    // throw on rows whose cell 2 was never set.
                    string code = row.Cells[2].Value == null ? "" : row.Cells[2].Value.ToString().Trim();
                    codeList.Add(code);
                }
                return codeList;
            }
        }

        /// <summary>
        /// Stores the table in dt and binds the grid to that same instance, so edits made in the
        /// grid and reads through dt see one table.
        /// </summary>
        public void SetBooklistSource(DataTable _dt)
        {
            if (booklist.InvokeRequired)
            {
                SetBooklistSourceCallback d = new SetBooklistSourceCallback(SetBooklistSource);
                this.Invoke(d, new object[] { _dt });
            }
            else
            {
                dt = _dt;
                // Once the grid is data-bound, Rows.Add throws InvalidOperationException, so
                // BookListAdd only works while DataSource is null.
                booklist.DataSource = dt;
            }
        }

        /// <summary>
        /// Reads the bound table back and overwrites dt with it as a side effect.
        /// </summary>
        public DataTable GetBooklistSource()
        {
            if (booklist.InvokeRequired)
            {
                GetBooklistSourceCallback d = new GetBooklistSourceCallback(GetBooklistSource);
                return (DataTable)this.Invoke(d);
            }
            else
            {
                // If the grid is unbound the cast yields null. If DataSource is some object other
                // than a DataTable, such as a BindingSource, the cast throws InvalidCastException.
                dt = (DataTable)booklist.DataSource;
                return dt;
            }
        }

        /// <summary>
        /// Writes into txt_booknamenum, the same box BookNameNum writes, so the two calls have the
        /// same effect.
        /// </summary>
        public void BookNumFn(string data)
        {
            if (txt_booknamenum.InvokeRequired)
            {
                BookNumFnCallback d = new BookNumFnCallback(BookNumFn);
                this.Invoke(d, new object[] { data });
            }
            else
            {
                txt_booknamenum.Text = data;
            }
        }

        /// <summary>
        /// Sets the text of txt_copy, passed to the UI thread the same way as the other
        /// single-control setters.
        /// </summary>
        public void CopyNumFn(string data)
        {
            if (txt_copy.InvokeRequired)
            {
                CopyNumFnCallback d = new CopyNumFnCallback(CopyNumFn);
                this.Invoke(d, new object[] { data });
            }
            else
            {
                txt_copy.Text = data;
            }
        }

        /// <summary>
        /// Removes the row at index, which must lie between 0 and Rows.Count - 1 or RemoveAt throws
        /// ArgumentOutOfRangeException. Column 1 numbers are not rewritten afterwards. Deleting the
        /// middle of three rows numbered 1, 2, 3 leaves 1 and 3, and a following BookListAdd
        /// numbers its row 3 again because it uses the new count.
        /// </summary>
        public void BookListDelete(int index)
        {
            if (booklist.InvokeRequired)
            {
                BookListDeleteCallback d = new BookListDeleteCallback(BookListDelete);
                this.Invoke(d, new object[] { index });
            }
            else
            {
                booklist.Rows.RemoveAt(index);
            }
        }

        /// <summary>
        /// Appends one row and prepares it for BookListInsertData and BookListColor, which both
        /// address the last row.
        /// </summary>
        public void BookListAdd()
        {
            if (booklist.InvokeRequired)
            {
                BookListAddCallBack d = new BookListAddCallBack(BookListAdd);
                this.Invoke(d);
            }
            else
            {
                booklist.Rows.Add();
                // Starts at column 2, leaving cell 0's check value and cell 1 alone. The empty
                // strings keep ToString in the colouring methods from meeting a null.
                for (int i = 2; i < booklist.Columns.Count; i++)
                {
                    booklist.Rows[booklist.Rows.Count - 1].Cells[i].Value = "";
                }
                // Numbers the row with the grid's count after the add, so a grid that had two rows
                // gives its new third row "3".
                booklist[1, booklist.Rows.Count - 1].Value = booklist.Rows.Count.ToString();
                // Scrolls so that the new row is the first one displayed.
                booklist.FirstDisplayedScrollingRowIndex = booklist.Rows.Count - 1;
            }
        }

        /// <summary>
        /// Writes data into column col of the last row only, so it must follow the BookListAdd for
        /// the intended row. For example, BookListAdd then BookListInsertData(2, "B001") places
        /// B001 in the cell that GetBookcodeList and CompareBarcode read. On an empty grid the row
        /// index is -1 and the indexer throws.
        /// </summary>
        public void BookListInsertData(int col, string data)
        {
            if (booklist.InvokeRequired)
            {
                BoookListInsertDataCallBack d = new BoookListInsertDataCallBack(BookListInsertData);
                this.Invoke(d, new object[] { col, data });
            }
            else
            {
                booklist[col, booklist.Rows.Count - 1].Value = data;
            }
        }

        /// <summary>
        /// Writes to any existing cell. The DataGridView indexer takes the column first and the row
        /// second, the reverse of this method's parameter order.
        /// </summary>
        public void BookListInsertDataSelect(int row, int col, string data)
        {
            if (booklist.InvokeRequired)
            {
                BookListInsertDataSelectCallBack d = new BookListInsertDataSelectCallBack(BookListInsertDataSelect);
                this.Invoke(d, new object[] { row, col, data });
            }
            else
            {
                booklist[col, row].Value = data;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose cell 2 text equals Barcode exactly, or -1 when
        /// none does. The comparison is ordinal and untrimmed, so "B001 " does not match "B001",
        /// whereas GetBookcodeList trims. It reads the grid without an InvokeRequired check, so it
        /// must run on the UI thread, and a row with a null cell 2 throws NullReferenceException.
        /// </summary>
        public int CompareBarcode(string Barcode)
        {
            foreach (DataGridViewRow row in booklist.Rows)
            {
                if (row.Cells[2].Value.ToString() == Barcode)
                {
                    return row.Index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Passes the last row index first to SelectMarc and then to BookListSelect, in that order,
        /// inside one UI-thread call. With no rows the index passed is -1.
        /// </summary>
        public void SelectLastBookList()
        {
            if (booklist.InvokeRequired)
            {
                SelectLastBookListCallBack d = new SelectLastBookListCallBack(SelectLastBookList);
                this.Invoke(d);
            }
            else
            {
                int lastIndex = booklist.Rows.Count - 1;
                SelectMarc(lastIndex);
                BookListSelect(lastIndex);
            }
        }

        /// <summary>
        /// Fill makes the columns share the grid's width. BookListNoneSetAutoSize switches back to
        /// None, where each column keeps its own width.
        /// </summary>
        public void BookListSetAutoSize()
        {
            if (booklist.InvokeRequired)
            {
                BookListSetAutoSizeCallBack d = new BookListSetAutoSizeCallBack(BookListSetAutoSize);
                this.Invoke(d);
            }
            else
            {
                booklist.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }

        public void BookListNoneSetAutoSize()
        {
            if (booklist.InvokeRequired)
            {
                BookListNoneSetAutoSizeCallBack d = new BookListNoneSetAutoSizeCallBack(BookListNoneSetAutoSize);
                this.Invoke(d);
            }
            else
            {
                booklist.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            }
        }

        /// <summary>
        /// Colours only the last row, by the rules described for ChangeAllListColor, so it belongs
        /// after the BookListAdd and BookListInsertData calls that filled that row; rows added
        /// earlier keep their colour. On an empty grid index is -1 and Rows[-1] throws.
        /// </summary>
        public void BookListColor()
        {
            if (booklist.InvokeRequired)
            {
                BookListColorCallBack d = new BookListColorCallBack(BookListColor);
                this.Invoke(d);
            }
            else
            {
                int index = booklist.Rows.Count - 1;
                if (booklist.Rows[index].Cells[2].Value.ToString().Trim() == "" || booklist.Rows[index].Cells[5].Value.ToString().Trim() == "" || booklist.Rows[index].Cells[6].Value.ToString().Trim() == "" || booklist.Rows[index].Cells[9].Value.ToString().Trim() == "" || booklist.Rows[index].Cells[10].Value.ToString().Trim() == "")
                {
                    booklist.Rows[index].DefaultCellStyle.BackColor = System.Drawing.Color.Bisque;
                    booklist.Rows[index].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Reached only when cells 2, 5, 6, 9 and 10 are all non-blank. A null or
                    // missing cell 17 falls to the catch and counts as blank.
                    string exchange = string.Empty;
                    try
                    {
                        exchange = booklist.Rows[index].Cells[17].Value.ToString().Trim();
                    }
                    catch
                    {
                        exchange = "";
                    }

                    if (exchange == "")
                    {
                        booklist.Rows[index].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        booklist.Rows[index].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        booklist.Rows[index].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
                        booklist.Rows[index].DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Selects by position. -1 clears the selection, and any other value outside 0 to
        /// Items.Count - 1 makes SelectedIndex throw ArgumentOutOfRangeException.
        /// ChangeBookLocation and ChangeBookState follow the same rule for their combos.
        /// </summary>
        public void ChangeBookIn(int code)
        {
            if (combo_bookin.InvokeRequired)
            {
                ChangeBookInCallback d = new ChangeBookInCallback(ChangeBookIn);
                this.Invoke(d, new object[] { code });
            }
            else
            {
                combo_bookin.SelectedIndex = code;
            }
        }

        /// <summary>
        /// Sets the combo by display text instead of position. An editable combo shows any text
        /// even if no item has it, while a DropDownList combo selects the item whose text matches.
        /// </summary>
        public void ChangeBookInText(string text)
        {
            if (combo_bookin.InvokeRequired)
            {
                ChangeBookInTextCallback d = new ChangeBookInTextCallback(ChangeBookInText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_bookin.Text = text;
            }
        }

        /// <summary>
        /// Index setter for combo_bookLocation, with the same range rules as ChangeBookIn.
        /// </summary>
        public void ChangeBookLocation(int code)
        {
            if (combo_bookLocation.InvokeRequired)
            {
                ChangeBookLocationCallback d = new ChangeBookLocationCallback(ChangeBookLocation);
                this.Invoke(d, new object[] { code });
            }
            else
            {
                combo_bookLocation.SelectedIndex = code;
            }
        }

        /// <summary>
        /// Text setter for combo_bookLocation, which handles text as ChangeBookInText does.
        /// </summary>
        public void ChangeBookLocationText(string text)
        {
            if (combo_bookLocation.InvokeRequired)
            {
                ChangeBookLocationTextCallback d = new ChangeBookLocationTextCallback(ChangeBookLocationText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_bookLocation.Text = text;
            }
        }

        /// <summary>
        /// Index setter for combo_bookstate, with the same range rules as ChangeBookIn.
        /// </summary>
        public void ChangeBookState(int code)
        {
            if (combo_bookstate.InvokeRequired)
            {
                ChangeBookStateCallback d = new ChangeBookStateCallback(ChangeBookState);
                this.Invoke(d, new object[] { code });
            }
            else
            {
                combo_bookstate.SelectedIndex = code;
            }
        }

        /// <summary>
        /// Text setter for combo_bookstate, which handles text as ChangeBookInText does.
        /// </summary>
        public void ChangeBookStateText(string text)
        {
            if (combo_bookstate.InvokeRequired)
            {
                ChangeBookStateTextCallback d = new ChangeBookStateTextCallback(ChangeBookStateText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_bookstate.Text = text;
            }
        }

        /// <summary>
        /// From here on each method writes one string into the Text of a single control, passed to
        /// the UI thread exactly like the setters above. They differ only in which control they
        /// write and which delegate type they build, so a new field of this kind can follow the
        /// same pattern.
        /// </summary>
        public void RecordState(string text)
        {
            if (combo_recordState.InvokeRequired)
            {
                RecordStateCallback d = new RecordStateCallback(RecordState);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_recordState.Text = text;
            }
        }

        public void RecordForm(string text)
        {
            if (combo_recordForm.InvokeRequired)
            {
                RecordFormCallback d = new RecordFormCallback(RecordForm);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_recordForm.Text = text;
            }
        }

        public void BookLevel(string text)
        {
            if (combo_bookLevel.InvokeRequired)
            {
                BookLevelCallback d = new BookLevelCallback(BookLevel);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_bookLevel.Text = text;
            }
        }

        public void InLevel(string text)
        {
            if (combo_inLevel.InvokeRequired)
            {
                InLevelCallback d = new InLevelCallback(InLevel);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_inLevel.Text = text;
            }
        }

        public void WLevel(string text)
        {
            if (combo_WLevel.InvokeRequired)
            {
                WLevelCallback d = new WLevelCallback(WLevel);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_WLevel.Text = text;
            }
        }

        public void Relation(string text)
        {
            if (combo_relation.InvokeRequired)
            {
                RelationCallback d = new RelationCallback(Relation);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_relation.Text = text;
            }
        }

        /// <summary>
        /// The delegate type YearTyoeCallback is used as it stands. Its signature must match this
        /// void(string) method or the delegate construction does not compile.
        /// </summary>
        public void YearType(string text)
        {
            if (combo_yearType.InvokeRequired)
            {
                YearTyoeCallback d = new YearTyoeCallback(YearType);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_yearType.Text = text;
            }
        }

        /// <summary>
        /// Year1 and Year2 write two separate boxes, txt_year1 and txt_year2, while Publi_Year
        /// writes txt_year.
        /// </summary>
        public void Year1(string text)
        {
            if (txt_year1.InvokeRequired)
            {
                Year1Callback d = new Year1Callback(Year1);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_year1.Text = text;
            }
        }

        public void Year2(string text)
        {
            if (txt_year2.InvokeRequired)
            {
                Year2Callback d = new Year2Callback(Year2);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_year2.Text = text;
            }
        }

        public void Nation(string text)
        {
            if (combo_nation.InvokeRequired)
            {
                NationCallback d = new NationCallback(Nation);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_nation.Text = text;
            }
        }

        public void University(string text)
        {
            if (combo_university.InvokeRequired)
            {
                UniversityCallback d = new UniversityCallback(University);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_university.Text = text;
            }
        }

        public void RecordModify(string text)
        {
            if (combo_record_modify.InvokeRequired)
            {
                RecordModifyCallback d = new RecordModifyCallback(RecordModify);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_record_modify.Text = text;
            }
        }

        public void Annex(string text)
        {
            if (combo_annex.InvokeRequired)
            {
                AnnexCallback d = new AnnexCallback(Annex);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_annex.Text = text;
            }
        }

        /// <summary>
        /// Like the other setters, it checks InvokeRequired on the control it writes and then calls
        /// this.Invoke on the form, which passes the call to the thread that owns the form's
        /// handle.
        /// </summary>
        public void Language(string text)
        {
            if (combo_language.InvokeRequired)
            {
                LanguageCallback d = new LanguageCallback(Language);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_language.Text = text;
            }
        }

        public void Corp(string text)
        {
            if (combo_corp.InvokeRequired)
            {
                CorpCallback d = new CorpCallback(Corp);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_corp.Text = text;
            }
        }

        public void PictureType(string text)
        {
            if (combo_picture.InvokeRequired)
            {
                PictureTypeCallback d = new PictureTypeCallback(PictureType);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_picture.Text = text;
            }
        }

        public void Target(string text)
        {
            if (combo_target.InvokeRequired)
            {
                TargetCallback d = new TargetCallback(Target);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_target.Text = text;
            }
        }

        public void DataSection(string text)
        {
            if (combo_dataSection.InvokeRequired)
            {
                DataSectionCallback d = new DataSectionCallback(DataSection);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_dataSection.Text = text;
            }
        }

        public void ConType(string text)
        {
            if (combo_con_type.InvokeRequired)
            {
                ConTypeCallback d = new ConTypeCallback(ConType);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_con_type.Text = text;
            }
        }

        public void Commite(string text)
        {
            if (combo_commite.InvokeRequired)
            {
                CommiteCallback d = new CommiteCallback(Commite);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_commite.Text = text;
            }
        }

        public void Paper(string text)
        {
            if (combo_paper.InvokeRequired)
            {
                PaperCallback d = new PaperCallback(Paper);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_paper.Text = text;
            }
        }

        public void Index(string text)
        {
            if (combo_index.InvokeRequired)
            {
                IndexCallback d = new IndexCallback(Index);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_index.Text = text;
            }
        }

        public void Liter(string text)
        {
            if (combo_liter_type.InvokeRequired)
            {
                LiterCallback d = new LiterCallback(Liter);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_liter_type.Text = text;
            }
        }

        public void Life(string text)
        {
            if (combo_life.InvokeRequired)
            {
                LifeCallback d = new LifeCallback(Life);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                combo_life.Text = text;
            }
        }

        /// <summary>
        /// Writes txt_isbn. txt_isbnSearch is a different box that none of these setters touch.
        /// </summary>
        public void ISBN(string text)
        {
            if (txt_isbn.InvokeRequired)
            {
                ISBNCallback d = new ISBNCallback(ISBN);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_isbn.Text = text;
            }
        }

        public void TotalName(string text)
        {
            if (txt_totalname.InvokeRequired)
            {
                TOTALNAMECallback d = new TOTALNAMECallback(TotalName);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_totalname.Text = text;
            }
        }

        public void BookName(string text)
        {
            if (txt_bookname.InvokeRequired)
            {
                BOOKNAMECallback d = new BOOKNAMECallback(BookName);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_bookname.Text = text;
            }
        }

        /// <summary>
        /// Same effect as BookNumFn apart from the delegate type it builds.
        /// </summary>
        public void BookNameNum(string text)
        {
            if (txt_booknamenum.InvokeRequired)
            {
                BOOKNAMENUMCallback d = new BOOKNAMENUMCallback(BookNameNum);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_booknamenum.Text = text;
            }
        }

        public void Author(string text)
        {
            if (txt_author.InvokeRequired)
            {
                AUTHORCallback d = new AUTHORCallback(Author);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_author.Text = text;
            }
        }

        /// <summary>
        /// Writes the text box txt_location, not combo_bookLocation, which ChangeBookLocation and
        /// ChangeBookLocationText handle.
        /// </summary>
        public void Publi_Location(string text)
        {
            if (txt_location.InvokeRequired)
            {
                LOCATIONCallback d = new LOCATIONCallback(Publi_Location);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_location.Text = text;
            }
        }

        public void Publi_Year(string text)
        {
            if (txt_year.InvokeRequired)
            {
                YEARCallback d = new YEARCallback(Publi_Year);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_year.Text = text;
            }
        }

        public void Publish(string text)
        {
            if (txt_publish.InvokeRequired)
            {
                PUBLISHCallback d = new PUBLISHCallback(Publish);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_publish.Text = text;
            }
        }

        public void Page(string text)
        {
            if (txt_page.InvokeRequired)
            {
                PAGECallback d = new PAGECallback(Page);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_page.Text = text;
            }
        }

        public void BookSize(string text)
        {
            if (txt_size.InvokeRequired)
            {
                SIZECallback d = new SIZECallback(BookSize);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_size.Text = text;
            }
        }

        /// <summary>
        /// Stores the text as given, with no numeric parsing or formatting, so callers supply the
        /// exact string to display.
        /// </summary>
        public void Price(string text)
        {
            if (txt_price.InvokeRequired)
            {
                PRICECallback d = new PRICECallback(Price);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_price.Text = text;
            }
        }

        public void Attach(string text)
        {
            if (txt_attach.InvokeRequired)
            {
                ATTACHCallback d = new ATTACHCallback(Attach);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_attach.Text = text;
            }
        }

        /// <summary>
        /// Writes txt_exCate, which is separate from txt_category set by Category.
        /// </summary>
        public void ExCate(string text)
        {
            if (txt_exCate.InvokeRequired)
            {
                EXCATECallback d = new EXCATECallback(ExCate);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_exCate.Text = text;
            }
        }

        /// <summary>
        /// The this qualifier binds the same instance method that the other setters bind without
        /// it.
        /// </summary>
        public void Category(string text)
        {
            if (txt_category.InvokeRequired)
            {
                CATEGORYCallback d = new CATEGORYCallback(this.Category);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_category.Text = text;
            }
        }

        /// <summary>
        /// Writes txt_booknum, a different box from the txt_booknamenum that BookNumFn and
        /// BookNameNum write despite the similar names.
        /// </summary>
        public void BookNum(string text)
        {
            if (txt_booknum.InvokeRequired)
            {
                BOOKNUMCallback d = new BOOKNUMCallback(BookNum);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                txt_booknum.Text = text;
            }
        }
    }
}
