/*
 * Runs a book search screen. The user picks a search category and enters text, or asks for the
 * whole catalogue. A BackgroundWorker passes the request back to the UI thread, where BookSearch
 * builds SQL through DBQuery, runs it through SQLDB and fills the booklist grid one row at a time.
 * For combo index 6 the SQL takes no search text; instead AnalysisYear parses each row's
 * MARC_DATA, and only rows whose extracted four characters equal the search text are kept. A
 * one-second timer counts idle seconds in the shared time field, which the mouse and key handlers
 * reset, and calls frm.Home once the count reaches 120; showing or hiding the form clears the
 * inputs and starts or stops that timer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BraviTec
{
    public partial class SearchBook : Form
    {
        /// <summary>
        /// Owner form whose Home method both the home picture and the idle timeout call; only the
        /// MainForm constructor sets it.
        /// </summary>
        private MainForm frm;
        /// <summary>
        /// Idle counter in timer ticks (Interval 1000 ms, so seconds). It is reset by input events,
        /// by InitializeValue and by every row read in BookSearch.
        /// </summary>
        int time = 0;

        /// <summary>
        /// Leaves frm null, so pic_home_MouseDown and timer1_Tick rely on the MainForm overload
        /// being used instead.
        /// </summary>
        public SearchBook()
        {
            InitializeComponent();            
        }

        public SearchBook(MainForm _frm)
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            // DataGridView.DoubleBuffered is not public, so it is set through reflection on the
            // booklist instance to reduce flicker while rows are added.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, booklist, new object[] { true });

            frm = _frm;

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent; 
            this.UpdateStyles();
        }

        /// <summary>
        /// Making the picture boxes transparent and parenting them to the form lets the form's
        /// background show through behind their images.
        /// </summary>
        private void SearchBook_Load(object sender, EventArgs e)
        {
            pic_title.BackColor = Color.Transparent;
            pic_title.Parent = this;
            pic_home.BackColor = Color.Transparent;
            pic_home.Parent = this;
        }                      

        /// <summary>
        /// Only the left button navigates, and the screen is cleared before handing control back to
        /// the owner.
        /// </summary>
        private void pic_home_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                InitializeValue();
                frm.Home();
            }
        }

        /// <summary>
        /// Also called on every visibility change, so the screen always reappears with empty text,
        /// the first category (index 0) selected and no rows.
        /// </summary>
        public void InitializeValue()
        {
            time = 0;
            txt_search.Text = "";
            comboBox1.SelectedIndex = 0;
            booklist.Rows.Clear();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            time++;

            if (time >= 120) // 2분동안 조작을 하지 않으면 홈으로 보낸다
            {
                frm.Home();
            }
        }

        /// <summary>
        /// InitializeValue runs on both show and hide, so results never survive leaving the screen,
        /// and the timer only counts while the form is visible.
        /// </summary>
        private void SearchBook_VisibleChanged(object sender, EventArgs e)
        {
            InitializeValue();

            if (this.Visible)
            {
                timer1.Start();
            }
            else
            {
                timer1.Stop();
            }            
        }

        private void SearchBook_MouseDown(object sender, MouseEventArgs e)
        {
            time = 0;
        }

        private void SearchBook_MouseMove(object sender, MouseEventArgs e)
        {
            time = 0;
        }

        private void SearchBook_MouseUp(object sender, MouseEventArgs e)
        {
            time = 0;
        }

        private void SearchBook_KeyDown(object sender, KeyEventArgs e)
        {
            time = 0;
        }

        private void SearchBook_KeyPress(object sender, KeyPressEventArgs e)
        {
            time = 0;
        }

        private void SearchBook_KeyUp(object sender, KeyEventArgs e)
        {
            time = 0;
        }
        
        /// <summary>
        /// Lays out right to left from the form width. Worked example with Width 1143 and the
        /// designer sizes: btn_totalSearch X = 1143-20-179 = 944 and btn_search X = 944-10-179 =
        /// 755. txt_search gets 1143-(149+193+179+60+179) = 383 wide at X 352. The grid sits 20
        /// below the text box and spans Width-20.
        /// </summary>
        private void SearchBook_SizeChanged(object sender, EventArgs e)
        {
            pic_home.Location = new Point(this.Width - pic_home.Width - 30, pic_home.Location.Y);
            btn_totalSearch.Location = new Point(this.Width - 20 - btn_totalSearch.Width, btn_totalSearch.Location.Y);
            btn_search.Location = new Point(btn_totalSearch.Location.X - 10 - btn_search.Width, btn_search.Location.Y);

            int searchTextWidth = this.Width - (comboBox1.Location.X + comboBox1.Width + btn_search.Width + 60 + btn_totalSearch.Width);
            txt_search.Width = searchTextWidth;
            txt_search.Location = new Point(comboBox1.Location.X + comboBox1.Width + 10, txt_search.Location.Y);

            booklist.Width = this.Width - 20;
            booklist.Height = this.Height - (txt_search.Location.Y + txt_search.Height + 40);
            booklist.Location = new Point(10, txt_search.Location.Y + txt_search.Height + 20);

            // Column widths depend on the grid width just set, so this must come after the grid is
            // resized.
            ChangeListWidth();
        }

        /// <summary>
        /// Columns 0, 1, 2, 4, 5 and 6 get fixed widths, and columns 7 to 9 keep their own. Column
        /// 3 absorbs what remains after a 20-pixel margin but never drops below its MinimumWidth.
        /// For example, if the other nine total 1100 and the grid is 1600 wide, column 3 gets 480.
        /// </summary>
        private void ChangeListWidth()
        {
            booklist.Columns[0].Width = 80;
            booklist.Columns[1].Width = 100;
            booklist.Columns[2].Width = 150;
            booklist.Columns[4].Width = 150;
            booklist.Columns[5].Width = 150;
            booklist.Columns[6].Width = 150;

            int fixWidth = 0;
            foreach (DataGridViewColumn c in booklist.Columns)
            {
                if (c.Index != 3)
                    fixWidth += c.Width;
            }
            fixWidth = booklist.Width - 20 - fixWidth;

            booklist.Columns[3].Width = Math.Max(fixWidth, booklist.Columns[3].MinimumWidth);
        }

        delegate void ClearBookListCallback();
        /// <summary>
        /// This and the two helpers below marshal to the UI thread with a synchronous Invoke when
        /// called off it. When BookSearch runs through DoWork's Invoke they are already on the UI
        /// thread and take the direct branch.
        /// </summary>
        public void ClearBookList()
        {
            if (booklist.InvokeRequired)
            {
                ClearBookListCallback readerDel = new ClearBookListCallback(ClearBookList);
                this.Invoke(readerDel);

                return;
            }
            booklist.Rows.Clear();
        }

        delegate void InsertBookListRowCallback();
        public void InsertBookListRow()
        {
            if (booklist.InvokeRequired)
            {
                InsertBookListRowCallback readerDel = new InsertBookListRowCallback(InsertBookListRow);
                this.Invoke(readerDel);

                return;
            }
            booklist.Rows.Add();
        }

        delegate void InsertBookListValueCallback(int row, int column, string value);
        /// <summary>
        /// The row must already exist, so InsertBookListRow has to run before the values for that
        /// index are written.
        /// </summary>
        public void InsertBookListValue(int row, int column, string value)
        {
            if (booklist.InvokeRequired)
            {
                InsertBookListValueCallback readerDel = new InsertBookListValueCallback(InsertBookListValue);
                this.Invoke(readerDel, new object[] { row, column, value });

                return;
            }
            booklist.Rows[row].Cells[column].Value = value;
        }


        /// <summary>
        /// The argument false means a search filtered by the chosen category and the text. The
        /// empty-text check keeps whitespace-only input from reaching the query.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            if (txt_search.Text.Trim() == "")
            {
                MessageBox.Show("검색어를 입력해주세요.");
                return;
            }

            if (backgroundWorker1.IsBusy)                   // 쓰레드 중복으로 인한 오류
            {
                MessageBox.Show("아직 검색이 진행중입니다.");
                return;
            }

            backgroundWorker1.RunWorkerAsync(new object[] { false });
        }

        private void txt_search_KeyDown(object sender, KeyEventArgs e)
        {
            time = 0;
                        
            // Enter in the text box repeats exactly the checks and start-up done by
            // btn_search_Click.
            if (e.KeyCode == Keys.Return)
            {
                if (txt_search.Text.Trim() == "")
                {
                    MessageBox.Show("검색어를 입력해주세요.");
                    return;
                }

                if (backgroundWorker1.IsBusy)                   // 쓰레드 중복으로 인한 오류
                {
                    MessageBox.Show("아직 검색이 진행중입니다.");
                    return;
                }

                backgroundWorker1.RunWorkerAsync(new object[] { false });
            }
        }

        
        private void txt_search_KeyPress(object sender, KeyPressEventArgs e)
        {
            time = 0;
        }

        private void txt_search_KeyUp(object sender, KeyEventArgs e)
        {
            time = 0;
        }

        /// <summary>
        /// Runs on the UI thread. It sets wait cursors, opens the database, picks a query by bTotal
        /// or the combo index, then streams the reader into the grid, numbering rows from 1.
        /// </summary>
        private void BookSearch(bool bTotal)
        {
            DbCommand cmd;
            DbDataReader reader;

            foreach (Control c in this.Controls)
            {
                c.Cursor = Cursors.WaitCursor;
            }
            this.Cursor = Cursors.WaitCursor;

            if (!SQLDB.DBOpen()) return;

            cmd = SQLDB.GetCmd();
            reader = null;

            string sql = string.Empty;
            // Spaces are removed, single quotes doubled for SQL string literals and the text
            // uppercased: "o'brien x" becomes "O''BRIENX".
            string strSearch = txt_search.Text.Trim().Replace(" ", "").Replace("'", "''");
            strSearch = strSearch.ToUpper();

            if (bTotal)
            {
                sql = DBQuery.SearchTotal();
            }
            else if (comboBox1.SelectedIndex == 0)
            {
                sql = DBQuery.SearchTotal(strSearch);
            }
            else if (comboBox1.SelectedIndex == 1)
            {
                sql = DBQuery.SearchBookName(strSearch);
            }
            else if (comboBox1.SelectedIndex == 2)
            {
                sql = DBQuery.SearchAuthor(strSearch);
            }
            else if (comboBox1.SelectedIndex == 3)
            {
                sql = DBQuery.SearchPublish(strSearch);
            }
            else if (comboBox1.SelectedIndex == 4)
            {
                sql = DBQuery.SearchBookCode(strSearch);
            }
            else if (comboBox1.SelectedIndex == 5)
            {
                sql = DBQuery.SearchTotalName(strSearch);
            }
            else
            {
                // Index 6 (and anything above) fetches without the search text; the match against
                // strSearch happens below, row by row.
                sql = DBQuery.SearchYear();
            }
            cmd.CommandText = sql;

            try
            {
                reader = cmd.ExecuteReader();

                ClearBookList();

                int count = 0;

                if (reader.HasRows)
                {
                    booklist.SuspendLayout();

                    while (reader.Read())
                    {
                        time = 0;

                        // The single | is evaluated as a plain boolean OR here. The whole
                        // catalogue and indexes 0 to 5 add every returned row.
                        if (comboBox1.SelectedIndex < 6 | bTotal)
                        {
                            InsertBookListRow();

                            InsertBookListValue(count, 0, (count + 1).ToString());
                            InsertBookListValue(count, 1, reader["STAT"].ToString());
                            InsertBookListValue(count, 2, reader["BARCODE"].ToString());
                            string str = reader["BOOKNAME"].ToString();
                            string sn = reader["BOOKNUM"].ToString();

                            if (sn.Trim() != "")
                            {
                                // A non-blank BOOKNUM is appended to the title with a dot, e.g.
                                // "History" and "2" give "History.2".
                                str = str + "." + sn;
                            }
                            InsertBookListValue(count, 3, str);
                            InsertBookListValue(count, 4, reader["AUTHOR"].ToString());
                            InsertBookListValue(count, 5, reader["PUBLISH"].ToString());
                            InsertBookListValue(count, 6, reader["LOC"].ToString());
                            InsertBookListValue(count, 7, AnalysisYear(reader["MARC_DATA"].ToString()));
                            InsertBookListValue(count, 8, reader["CLAIM"].ToString());
                            InsertBookListValue(count, 9, reader["RETURN_DATE"].ToString());

                            count++;
                        }
                        else if (comboBox1.SelectedIndex == 6 && !bTotal)
                        {
                            string strTemp = AnalysisYear(reader["MARC_DATA"].ToString());

                            if (strTemp == strSearch)
                            {
                                InsertBookListRow();

                                InsertBookListValue(count, 0, (count + 1).ToString());
                                InsertBookListValue(count, 1, reader["STAT"].ToString());
                                InsertBookListValue(count, 2, reader["BARCODE"].ToString());
                                string str = reader["BOOKNAME"].ToString();
                                string sn = reader["BOOKNUM"].ToString();

                                if (sn.Trim() != "")
                                {
                                    str = str + "." + sn;
                                }
                                InsertBookListValue(count, 3, str);
                                InsertBookListValue(count, 4, reader["AUTHOR"].ToString());
                                InsertBookListValue(count, 5, reader["PUBLISH"].ToString());
                                InsertBookListValue(count, 6, reader["LOC"].ToString());
                                InsertBookListValue(count, 7, strTemp);
                                InsertBookListValue(count, 8, reader["CLAIM"].ToString());
                                InsertBookListValue(count, 9, reader["RETURN_DATE"].ToString());

                                count++;
                            }
                        }
                    }
                    booklist.ResumeLayout();
                    booklist.ClearSelection();
                }
                else
                {
                    // Shown only when the query returns no rows at all. A year search whose rows
                    // all fail the filter leaves the grid empty without this message.
                    MessageBox.Show("검색 결과가 없습니다.");
                }

                reader.Close();
            }
            catch (Exception ex)
            {
                // The reader may be null if ExecuteReader itself threw, hence the check before
                // closing.
                if (reader != null && !reader.IsClosed)
                {
                    reader.Close();
                }

                MessageBox.Show(ex.Message);
            }

            foreach (Control c in this.Controls)
            {
                c.Cursor = Cursors.Default;
            }
            // Restores the special cursors the designer gave these two controls, which the loop
            // above overwrote.
            txt_search.Cursor = Cursors.IBeam;
            pic_home.Cursor = Cursors.Hand;
            this.Cursor = Cursors.Default;
        }



        /// <summary>
        /// The worker thread only calls Invoke, which blocks until BookSearch finishes on the UI
        /// thread. IsBusy therefore stays true for the whole search, which is what the
        /// duplicate-start guards rely on.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] obj = (object[])e.Argument;

            this.Invoke(new Action(() =>
            {
                BookSearch((bool)obj[0]);
            }));
        }

        private void btn_totalSearch_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1.IsBusy)                   // 쓰레드 중복으로 인한 오류
            {
                MessageBox.Show("아직 검색이 진행중입니다.");
                return;
            }

            // true selects DBQuery.SearchTotal() with no search text, so no empty-text check is
            // needed here.
            backgroundWorker1.RunWorkerAsync(new object[] {true});
        }

        /// <summary>
        /// Column 0 always holds integers written by BookSearch and is compared numerically. Column
        /// 2 is compared as integers when both cells parse and as strings otherwise. All other
        /// columns fall back to the grid's default sort.
        /// </summary>
        private void booklist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == 0)
            {
                int v1, v2;
                v1 = int.Parse(e.CellValue1.ToString());
                v2 = int.Parse(e.CellValue2.ToString());
                e.SortResult = v1.CompareTo(v2);
                e.Handled = true;
            }
            if (e.Column.Index == 2)
            {
                try
                {
                    int v1, v2;
                    v1 = int.Parse(e.CellValue1.ToString());
                    v2 = int.Parse(e.CellValue2.ToString());
                    e.SortResult = v1.CompareTo(v2);
                    e.Handled = true;
                }
                catch
                {
                    string v1, v2;
                    v1 = e.CellValue1.ToString();
                    v2 = e.CellValue2.ToString();
                    e.SortResult = v1.CompareTo(v2);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Returns "" on any parse failure. The first 5 characters must be numeric, and the 5 at
        /// index 12 give pos, where the data starts. The characters from 24 up to pos-1 are split
        /// into 12-character directory entries and the data from pos on is kept. For example, pos =
        /// 61 gives 36 characters, that is three entries.
        /// </summary>
        public string AnalysisYear(string strMarc)
        {
            Encoding encode = Encoding.GetEncoding("ks_c_5601-1987");

            int pos;
            string strLine;
            try
            {
                Convert.ToInt32(strMarc.Substring(0, 5));
                pos = Convert.ToInt32(strMarc.Substring(12, 5));

                strLine = strMarc.Substring(24, pos - 25);

                strMarc = strMarc.Remove(0, pos);
            }
            catch
            {
                return "";
            }

            // The data part is also encoded to bytes for RecordData, which works with byte
            // positions.
            byte[] byteMarc = encode.GetBytes(strMarc);

            strLine = strLine.Trim();

            int qPos = 0;

            // qPos follows the data fields in directory order: each entry moves it past the next
            // 0x1E character in strMarc, so the 008 entry is paired with its own slice of text.
            while (strLine.Length != 0)
            {
                try
                {
                    // Each entry must be 12 digits; a non-numeric entry ends the search with "".
                    Convert.ToInt64(strLine.Substring(0, 12));

                    if (strLine.Substring(0, 3) == "008")
                    {
                        string str;
                        int pos1 = 0;

                        pos1 = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), qPos) + 1;
                        if (pos1 > 0)
                        {
                            str = RecordData(byteMarc, strLine, strMarc.Substring(qPos, pos1 - qPos));

                            qPos = pos1;
                        }
                        else
                        {
                            str = RecordData(byteMarc, strLine);
                        }

                        // Only an 008 result of at least 40 characters is used; its characters 7
                        // to 10 become the value shown in grid column 7.
                        if (str.Length >= 40)
                        {
                            return str.Substring(7, 4);
                        }
                    }
                    else
                    {
                        qPos = strMarc.IndexOf(ConvertToHex("0x1e").ToString(), qPos) + 1;
                    }

                    if (strLine.Length >= 12)
                        strLine = strLine.Remove(0, 12);
                    else
                        strLine = strLine.Remove(0, strLine.Length);
                }
                catch
                {
                    if (strLine.Length >= 12)
                        strLine = strLine.Remove(0, 12);
                    else
                        strLine = strLine.Remove(0, strLine.Length);

                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Parses the hex text into a code point and returns that char; "0x1e" gives the character
        /// with value 30.
        /// </summary>
        private char ConvertToHex(string code)
        {
            return Convert.ToChar(Convert.ToUInt32(code, 16));
        }

        /// <summary>
        /// Reads two numbers from a directory entry: the four digits at 3 to 6 and the five at 7 to
        /// 11. If their sum passes the end of buf, offset is moved past a found 0x1E, or else to
        /// buf.Length minus length, before bytes are decoded with the Korean code page.
        /// </summary>
        private string RecordData(byte[] buf, string strDir)
        {
            Encoding encode = Encoding.GetEncoding("ks_c_5601-1987");

            int length = Convert.ToInt32(strDir.Substring(7, 5));
            int offset = Convert.ToInt32(strDir.Substring(3, 4));

            if (offset + length > buf.Length)
            {
                int pos = Array.IndexOf(buf, ConvertToHex("0x1e"), length);

                if (pos > 0)
                    offset = pos + 1;
                else
                    offset = buf.Length - length;
            }

            // Any 0x1E and 0x1D characters are stripped, then exactly one 0x1E is appended.
            return encode.GetString(buf, length, offset).Replace(ConvertToHex("0x1e").ToString(), "").Replace(ConvertToHex("0x1d").ToString(), "") + ConvertToHex("0x1e");
        }

        /// <summary>
        /// Decodes like the two-argument overload, but both branches end up returning the text of
        /// orgStr. AnalysisYear's length check therefore works on the field slice cut from strMarc.
        /// Exceptions thrown here are caught by AnalysisYear's loop and give "".
        /// </summary>
        private string RecordData(byte[] buf, string strDir, string orgStr)
        {
            Encoding encode = Encoding.GetEncoding("ks_c_5601-1987");

            string strData, retData;
            int length = Convert.ToInt32(strDir.Substring(7, 5));
            int offset = Convert.ToInt32(strDir.Substring(3, 4));

            if (offset + length > buf.Length)
            {
                int pos = Array.IndexOf(buf, ConvertToHex("0x1e"), length);

                if (pos > 0)
                    offset = pos + 1;
                else
                    offset = buf.Length - length;
            }

            strData = encode.GetString(buf, length, offset);

            if (strData == orgStr)
            {
                retData = strData;
            }
            else
            {
                retData = orgStr;
            }

            retData = retData.Replace(ConvertToHex("0x1e").ToString(), "");
            retData = retData.Replace(ConvertToHex("0x1d").ToString(), "");
            retData = retData + ConvertToHex("0x1e");

            return retData;
        }

        /// <summary>
        /// Finds 0x1F followed by findStr. index skips two characters, the 0x1F and one more. For
        /// "\x1Fa Title\x1Fb", findStr "a" gives index 2 and dataLen 6, since the next 0x1F is at
        /// 8. Without the next 0x1F the length runs to a 0x1E or to the end of str.
        /// </summary>
        private void MarcDataLen(string str, string findStr, out int index, out int dataLen)
        {
            index = 0; dataLen = 0;

            index = str.IndexOf(ConvertToHex("0x1f").ToString() + findStr) + 2;
            // A miss makes IndexOf return -1, so index becomes 1 and dataLen stays 0.
            if (index > 1)
            {
                int qPos = str.IndexOf(ConvertToHex("0x1f"), index);
                if (qPos > 0)
                {
                    dataLen = qPos - index;
                }
                else
                {
                    qPos = str.IndexOf(ConvertToHex("0x1e"), index);
                    if (qPos > 0)
                    {
                        dataLen = qPos - index;
                    }
                    else
                    {
                        dataLen = str.Length - index;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing happens on completion; BookSearch itself shows messages and restores the cursors
        /// before the worker finishes.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
    }
}
