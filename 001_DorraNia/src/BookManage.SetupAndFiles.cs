/*
 * Serves as the thread-safe gateway to the book-entry form's controls, loads the form's code lists
 * and RFID setting, keeps the layout in step with resizing and the detail toggle, and starts MARC
 * and Excel import and export. Worker code reads and writes the text boxes, combos and grid
 * through the accessor methods, which hop onto the UI thread with Control.Invoke when needed. The
 * constructor creates the BookIn, BookLocation and BookState lists before Loading_Config fills
 * them from the CODE_SUB table and Set_Combo binds them to the three combos. The fWidth baseline,
 * bView and panel_H are shared between BookManage_SizeChanged and the detail toggle, so the two
 * must agree on where panels sit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DorraNia
{
    public partial class BookManage : Form, FormInterface
    {
        

        //Delegate 선언

        public void BookAuthorCode(string text)
        {
            // Every accessor below that checks InvokeRequired works the same way: called from a
            // worker thread, it wraps itself in a delegate, and Control.Invoke runs that delegate
            // synchronously on the UI thread. The caller therefore blocks until the control has
            // been touched. On that second pass InvokeRequired is false, so the else branch runs.
            // Here the author-code box is overwritten with the given text.
            if (this.txt_authorcode.InvokeRequired) // InvokeRequired가 true이면 다른 Thread에서 권한이 있다는 의미
            {
                AUTHORCallback cb = new AUTHORCallback(BookAuthorCode);
                this.Invoke(cb, new object[] { text }); // Callback함수 수행명령에 인자도 넘김. (Parameter 여러개는 object[] {a, b, c, ... n} 이런식으로
            }
            else
            {
                this.txt_authorcode.Text = text;
            }
        }
        /// <summary>
        /// Replaces the copy-number box's text outright; unlike AddExpertMarc, nothing of the old
        /// value is kept.
        /// </summary>
        public void CopyNum(string text)
        {
            if (this.txt_copy.InvokeRequired) // InvokeRequired가 true이면 다른 Thread에서 권한이 있다는 의미
            {
                COPYNUMCallback cb = new COPYNUMCallback(CopyNum);
                this.Invoke(cb, new object[] { text }); // Callback함수 수행명령에 인자도 넘김. (Parameter 여러개는 object[] {a, b, c, ... n} 이런식으로
            }
            else
            {
                this.txt_copy.Text = text;
                
            }
        }

        /// <summary>
        /// Overwrites the barcode box, the same box that SetBookInfo("BARCODE", ...) writes and
        /// GetBookInfo("BARCODE") reads back trimmed.
        /// </summary>
        public void Barcode(string text)
        {
            if (this.txt_barcode.InvokeRequired) // InvokeRequired가 true이면 다른 Thread에서 권한이 있다는 의미
            {
                BARCODECallback cb = new BARCODECallback(Barcode);
                this.Invoke(cb, new object[] { text }); // Callback함수 수행명령에 인자도 넘김. (Parameter 여러개는 object[] {a, b, c, ... n} 이런식으로
            }
            else
            {
                this.txt_barcode.Text = text;
            }
        }

        /// <summary>
        /// Invoke is called with no argument array because this delegate takes no parameters.
        /// AddExpertMarc only ever appends, so this is the step that resets the MARC box before new
        /// text is built up in pieces.
        /// </summary>
        public void EmptyExpertMarc()
        {
            if (this.txt_marc.InvokeRequired) // InvokeRequired가 true이면 다른 Thread에서 권한이 있다는 의미
            {
                EmptyExpertMarcCallback cb = new EmptyExpertMarcCallback(EmptyExpertMarc);
                this.Invoke(cb);
            }
            else
            {
                this.txt_marc.Text = "";
            }
        }

        /// <summary>
        /// Appends with += and inserts no separator: after EmptyExpertMarc, calls with "A" and then
        /// "B" leave "AB", so any line breaks must already be in the text passed in. Each call
        /// reassigns the whole Text, so the work grows with the box's length.
        /// </summary>
        public void AddExpertMarc(string text)
        {
            if (this.txt_marc.InvokeRequired) // InvokeRequired가 true이면 다른 Thread에서 권한이 있다는 의미
            {
                AddExpertMarcCallback cb = new AddExpertMarcCallback(AddExpertMarc);
                this.Invoke(cb, new object[] { text }); // Callback함수 수행명령에 인자도 넘김. (Parameter 여러개는 object[] {a, b, c, ... n} 이런식으로
            }
            else
            {
                this.txt_marc.Text += text;
            }
        }

        /// <summary>
        /// Invoke returns object, so the string produced by the UI-thread pass is cast back to
        /// String. The trimmed result equals what GetBookInfo("CATEGORY") returns.
        /// </summary>
        public String GetCategory()
        {
            if (this.txt_category.InvokeRequired)
            {
                GetCategoryCallback cb = new GetCategoryCallback(GetCategory);
                return (String)this.Invoke(cb);
            }

            return this.txt_category.Text.Trim();
        }

        /// <summary>
        /// Returns the state combo's displayed text untrimmed; its items are the BookState list
        /// loaded by Loading_Config.
        /// </summary>
        public String GetBookStateText()
        {
            if (this.combo_bookstate.InvokeRequired)
            {
                GetBookStateTextCallback cb = new GetBookStateTextCallback(GetBookStateText);
                return (String)this.Invoke(cb);
            }
            return this.combo_bookstate.Text;
        }

        /// <summary>
        /// Returns a position in BookState, not a stored code: index 0 is the first row in SUB_CODE
        /// order, because that query sorts by SUB_CODE. SelectedIndex is -1 when nothing is
        /// selected. The boxed int from Invoke is unboxed with the (int) cast.
        /// </summary>
        public int GetBookStateCode()
        {
            if (this.combo_bookstate.InvokeRequired)
            {
                GetBOokStateCodeCallback cb = new GetBOokStateCodeCallback(GetBookStateCode);
                return (int)this.Invoke(cb);
            }

            return this.combo_bookstate.SelectedIndex;

        }

        /// <summary>
        /// Returns the location combo's displayed text, one of the BookLocation entries.
        /// </summary>
        public String GetBookLocationText()
        {
            if (this.combo_bookLocation.InvokeRequired)
            {
                GetBookLocationTextCallback cb = new GetBookLocationTextCallback(GetBookLocationText);
                return (String)this.Invoke(cb);
            }

            return this.combo_bookLocation.Text;
        }

        /// <summary>
        /// Returns a position in BookLocation. That list's query has no ORDER BY, so the index
        /// follows whatever row order the database returned the last time Loading_Config ran. The
        /// value is -1 when nothing is selected.
        /// </summary>
        public int GetBookLocationCode()
        {
            if (this.combo_bookLocation.InvokeRequired)
            {
                GetBookLocationCodeCallback cb = new GetBookLocationCodeCallback(GetBookLocationCode);
                return (int)this.Invoke(cb);
            }

            return this.combo_bookLocation.SelectedIndex;
        }

        /// <summary>
        /// Returns the intake combo's displayed text, one of the BookIn entries.
        /// </summary>
        public String GetBookInText()
        {
            if (this.combo_bookin.InvokeRequired)
            {
                GetBookInTextCallback cb = new GetBookInTextCallback(GetBookInText);
                return (String)this.Invoke(cb);
            }

            return this.combo_bookin.Text;
        }

        /// <summary>
        /// Returns a position in BookIn, loaded without ORDER BY like BookLocation. The value is -1
        /// when nothing is selected.
        /// </summary>
        public int GetBookInCode()
        {
            if (this.combo_bookin.InvokeRequired)
            {
                GetBookInCodeCallback cb = new GetBookInCodeCallback(GetBookInCode);
                return (int)this.Invoke(cb);
            }

            return this.combo_bookin.SelectedIndex;
        }

        /// <summary>
        /// Colours the currently selected grid row. The Color is boxed into the argument array so
        /// the UI-thread pass receives the same value.
        /// </summary>
        public void ChangeBookListColor(Color color)
        {
            if(this.booklist.InvokeRequired)
            {
                ChageBookListColorCallback cb = new ChageBookListColorCallback(ChangeBookListColor);
                this.Invoke(cb, new object[] { color });
            }
            else
            {
                // Needs at least one selected row, or indexing SelectedRows throws. When several
                // rows are selected, only the one at position 0 of SelectedRows is coloured.
                int row = this.booklist.SelectedRows[0].Index;
                Color forecolor;
                // Every branch picks black, so the text stays black whatever background is passed.
                // Empty, Bisque and LightGray are tested separately but give the same result.
                if (color == Color.Empty)
                {
                    forecolor = Color.Black;
                }
                else if (color == Color.Bisque)
                {
                    forecolor = Color.Black;
                }
                else if (color == Color.LightGray)
                {
                    forecolor = Color.Black;
                }
                else
                {
                    forecolor = Color.Black;
                }
                // Setting BackColor to Color.Empty clears the row's own background, so the row
                // falls back to the grid's inherited cell style.
                this.booklist.Rows[row].DefaultCellStyle.BackColor = color;
                this.booklist.Rows[row].DefaultCellStyle.ForeColor = forecolor;
            }
        }

        /// <summary>
        /// A null cell comes back as "", so callers can compare strings without null checks. A row
        /// or column index outside the grid throws. Both ints are boxed into the argument array for
        /// the UI-thread pass.
        /// </summary>
        public String GetBooklistValue(int row, int col)
        {
            if(this.booklist.InvokeRequired)
            {
                GetBooklistValueCallback cb = new GetBooklistValueCallback(GetBooklistValue);
                return (String)this.Invoke(cb, new object[] { row, col});

            }
            else
            {
                if (this.booklist.Rows[row].Cells[col].Value == null)
                {
                    return "";
                }
                else
                {
                    return this.booklist.Rows[row].Cells[col].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Columns.Count includes hidden columns too. Together with GetBooklistColumnHeader it lets
        /// a caller walk indexes 0 to count-1 from any thread.
        /// </summary>
        public int GetBooklistColumnsCount()
        {
            if(this.booklist.InvokeRequired)
            {
                GetBooklistColumnsCountCallback cb = new GetBooklistColumnsCountCallback(GetBooklistColumnsCount);
                return (int)this.Invoke(cb);
            }
            else
            {
                return this.booklist.Columns.Count;
            }
        }

        /// <summary>
        /// HeaderText is the caption shown in the grid, which need not match the column's Name.
        /// </summary>
        public String GetBooklistColumnHeader(int index)
        {
            if (this.booklist.InvokeRequired)
            {
                GetBooklistColumnHeaderCallback cb = new GetBooklistColumnHeaderCallback(GetBooklistColumnHeader);
                return (String)this.Invoke(cb, new object[] { index });
            }
            else
            {
                return this.booklist.Columns[index].HeaderText;
            }
        }

        /// <summary>
        /// Maps a fixed, case-sensitive key to one text box and returns that box's trimmed text;
        /// for example, a box holding " 123 " gives "123". An unknown or null key returns ""
        /// without touching the UI thread. Some keys differ from the dt column names: PUBLISH and
        /// PUBLISHER, AUTHORCODE and AUTHOR_CODE, COPY and COPYNUM.
        /// </summary>
        public String GetBookInfo(String ctlName)
        {
            if(ctlName == "BARCODE")
            {
                if(this.txt_barcode.InvokeRequired)
                {
                    // The same key is passed back in, so the UI-thread pass lands in this same
                    // branch and reaches the else part.
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_barcode.Text.Trim();
                }
            }
            else if (ctlName == "BOOKNAME")
            {
                if (this.txt_bookname.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_bookname.Text.Trim();
                }
            }
            else if (ctlName == "AUTHOR")
            {
                if (this.txt_author.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_author.Text.Trim();
                }
            }
            else if (ctlName == "BOOKNAMENUM")
            {
                if (this.txt_booknamenum.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_booknamenum.Text.Trim();
                }
            }
            else if (ctlName == "TOTALNAME")
            {
                if (this.txt_totalname.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_totalname.Text.Trim();
                }
            }
            else if (ctlName == "AUTHORCODE")
            {
                if (this.txt_authorcode.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_authorcode.Text.Trim();
                }
            }
            else if (ctlName == "EX_CATE")
            {
                if (this.txt_exCate.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_exCate.Text.Trim();
                }
            }
            else if (ctlName == "CATEGORY")
            {
                if (this.txt_category.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_category.Text.Trim();
                }
            }
            else if (ctlName == "BOOKNUM")
            {
                if (this.txt_booknum.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_booknum.Text.Trim();
                }
            }
            else if (ctlName == "COPY")
            {
                if (this.txt_copy.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_copy.Text.Trim();
                }
            }
            else if (ctlName == "ISBN")
            {
                if (this.txt_isbn.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_isbn.Text.Trim();
                }
            }
            else if (ctlName == "ATTACH")
            {
                if (this.txt_attach.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_attach.Text.Trim();
                }
            }
            else if (ctlName == "PUBLISH")
            {
                if (this.txt_publish.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_publish.Text.Trim();
                }
            }
            else if (ctlName == "YEAR")
            {
                if (this.txt_year.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_year.Text.Trim();
                }
            }
            else if (ctlName == "LOCATION")
            {
                if (this.txt_location.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_location.Text.Trim();
                }
            }
            else if (ctlName == "PAGE")
            {
                if (this.txt_page.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_page.Text.Trim();
                }
            }
            else if (ctlName == "SIZE")
            {
                if (this.txt_size.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_size.Text.Trim();
                }
            }
            else if (ctlName == "PRICE")
            {
                if (this.txt_price.InvokeRequired)
                {
                    GetBookInfoCallback cb = new GetBookInfoCallback(GetBookInfo);
                    return (String)this.Invoke(cb, new object[] { ctlName });
                }
                else
                {
                    return this.txt_price.Text.Trim();
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Counterpart of GetBookInfo over the same 18 keys. The text is stored as given, without
        /// trimming, so a value set with surrounding spaces comes back shorter from GetBookInfo. An
        /// unknown key is silently ignored.
        /// </summary>
        public void SetBookInfo(String ctlName, String text)
        {
            if (ctlName == "BARCODE")
            {
                if (this.txt_barcode.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_barcode.Text = text;
                }
            }
            else if(ctlName == "BOOKNAME")
            {
                if (this.txt_bookname.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_bookname.Text = text;
                }
            }
            else if (ctlName == "AUTHOR")
            {
                if (this.txt_author.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_author.Text = text;
                }
            }
            else if (ctlName == "BOOKNAMENUM")
            {
                if (this.txt_booknamenum.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_booknamenum.Text = text;
                }
            }
            else if (ctlName == "TOTALNAME")
            {
                if (this.txt_totalname.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_totalname.Text = text;
                }
            }
            else if (ctlName == "AUTHORCODE")
            {
                if (this.txt_authorcode.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_authorcode.Text = text;
                }
            }
            else if (ctlName == "EX_CATE")
            {
                if (this.txt_exCate.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_exCate.Text = text;
                }
            }
            else if (ctlName == "CATEGORY")
            {
                if (this.txt_category.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_category.Text = text;
                }
            }
            else if (ctlName == "BOOKNUM")
            {
                if (this.txt_booknum.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_booknum.Text = text;
                }
            }
            else if (ctlName == "COPY")
            {
                if (this.txt_copy.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_copy.Text = text;
                }
            }
            else if (ctlName == "ISBN")
            {
                if (this.txt_isbn.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_isbn.Text = text;
                }
            }
            else if (ctlName == "ATTACH")
            {
                if (this.txt_attach.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_attach.Text = text;
                }
            }
            else if (ctlName == "PUBLISH")
            {
                if (this.txt_publish.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_publish.Text = text;
                }
            }
            else if (ctlName == "YEAR")
            {
                if (this.txt_year.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_year.Text = text;
                }
            }
            else if (ctlName == "LOCATION")
            {
                if (this.txt_location.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_location.Text = text;
                }
            }
            else if (ctlName == "PAGE")
            {
                if (this.txt_page.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_page.Text = text;
                }
            }
            else if (ctlName == "SIZE")
            {
                if (this.txt_size.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_size.Text = text;
                }
            }
            else if (ctlName == "PRICE")
            {
                if (this.txt_price.InvokeRequired)
                {
                    SetBookInfoCallback cb = new SetBookInfoCallback(SetBookInfo);
                    this.Invoke(cb, new object[] { ctlName, text });
                }
                else
                {
                    this.txt_price.Text = text;
                }
            }

        }

        /// <summary>
        /// Shows or hides the grid from any thread. ReadToMarcFile and ReadToExcelFile toggle
        /// booklist.Visible directly, since they run on the UI thread.
        /// </summary>
        public void ChangeBookListVisible(bool visible)
        {
            if(this.booklist.InvokeRequired)
            {
                ChangeBookListVisibleCallback cb = new ChangeBookListVisibleCallback(ChangeBookListVisible);
                this.Invoke(cb, new object[] { visible });
            }
            else
            {
                this.booklist.Visible = visible;
            }
        }

        /// <summary>
        /// Table of 20 columns built in the constructor; CHK is a bool and all the others are
        /// strings. Its DefaultView's ListChanged event is hooked to DefaultView_ListChanged.
        /// </summary>
        DataTable dt = new DataTable();
        //초기화
        public BookManage(interface_Main _frm)
        {
            // InitializeComponent must come first, because the next lines read this.Width and
            // touch booklist. fWidth and fHeight are the baseline that BookManage_SizeChanged
            // subtracts from. panel_H is the height the detail panel gets when shown, and bView
            // false means the form starts with the panel collapsed.
            InitializeComponent();
            panel_H = 165;
            fWidth = this.Width;
            fHeight = this.Height;
            bView = false;
            booklist.Rows.Clear();
            bSelectRow = false;
            // The three lists must exist before Loading_Config runs. It calls Clear on
            // BookLocation and BookState without a null check, so moving these lines below it
            // would throw NullReferenceException.
            BookLocation = new List<String>();
            BookIn = new List<String>();
            BookState = new List<String>();
            // Loading_Config opens the configuration again and overwrites this field.
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            Loading_Config();
            bAllCheck = false;
            // frm is assigned only after Loading_Config, so everything that method runs, Set_Combo
            // and EnableRFID included, happens while frm is still unset.
            frm = _frm;
            // Create column and add to bookDataTable.

            dt.Columns.Add("CHK", typeof(bool));
            // The order of Add calls fixes the column positions: CHK is 0, NO is 1 and BOOKCODE is
            // 2.
            dt.Columns.Add("NO", typeof(String));
            dt.Columns.Add("BOOKCODE", typeof(String));
            dt.Columns.Add("UID", typeof(String));
            dt.Columns.Add("STATE", typeof(String));
            dt.Columns.Add("BOOKNAME", typeof(String));
            dt.Columns.Add("AUTHOR", typeof(String));
            dt.Columns.Add("PUBLISHER", typeof(String));
            dt.Columns.Add("CATEGORY", typeof(String));
            dt.Columns.Add("AUTHOR_CODE", typeof(String));
            dt.Columns.Add("BOOKNUM", typeof(String));
            dt.Columns.Add("COPYNUM", typeof(String));
            dt.Columns.Add("EX_CATE", typeof(String));
            dt.Columns.Add("ISBN", typeof(String));
            dt.Columns.Add("LOCATION", typeof(String));
            dt.Columns.Add("BOOKIN", typeof(String));
            dt.Columns.Add("REGDATE", typeof(String));
            dt.Columns.Add("MODDATE", typeof(String));
            dt.Columns.Add("MARC", typeof(String));
            dt.Columns.Add("SEQ", typeof(String));



            dt.DefaultView.ListChanged += DefaultView_ListChanged;

            this.DoubleBuffered = true;
            // DoubleBuffered is protected on Control. The form sets its own directly, but the
            // grid's can only be reached through reflection with NonPublic and SetProperty. Double
            // buffering cuts flicker when many rows repaint.
            typeof(DataGridView).InvokeMember("DoubleBuffered",
            BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, booklist, new object[] { true });

        }

        private void DefaultView_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        //로드
        private void BookManage_Load(object sender, EventArgs e)
        {
            // Removing the control box takes away the title-bar minimize, maximize and close
            // buttons. The 70-pixel shrink raises SizeChanged, which lays the controls out again;
            // the width is unchanged, so Comp_W is 0 in that pass.
            ControlBox = false;
            this.Height -= 70;
            this.BringToFront();
        }

        //일반적인 Config 불러오기
        public void Loading_Config()
        {

            //도서입고구분 DataGridView 설정
            if (BookIn != null)
            {
                BookIn.Clear();
            }

            // Reloads the three code lists, rebinds the combos and applies the RFID setting. If
            // the database cannot be opened, it returns before any of that. BookIn is then already
            // cleared, BookLocation and BookState keep their previous contents, the combos are not
            // rebound and EnableRFID is not called.
            if (!SQLDB.DBOpen()) return;

            // One command object serves all three queries, and each reader is closed before the
            // command runs the next query.
            DbCommand cmd = SQLDB.GetCmd();
            String sql = "Select SUB_NAME from CODE_SUB where CODE_NUMBER='004'";
            cmd.CommandText = sql;
            DbDataReader rs = cmd.ExecuteReader();

            while (rs.Read())
            {
                // rs[0] is the single SUB_NAME column. A database null turns into "" through
                // ToString, leaving an empty combo entry.
                BookIn.Add(rs[0].ToString());
            }
            rs.Close();

            BookLocation.Clear();
            sql = "Select SUB_NAME from CODE_SUB where CODE_NUMBER='002'";
            cmd.CommandText = sql;
            rs = cmd.ExecuteReader();
            while (rs.Read())
            {
                BookLocation.Add(rs[0].ToString());
            }
            rs.Close();

            BookState.Clear();
            // Only this query is sorted, by SUB_CODE, which is what ties GetBookStateCode's index
            // to SUB_CODE order.
            sql = "select sub_name from CODE_SUB where CODE_NUMBER = '001' order by SUB_CODE";
            cmd.CommandText = sql;
            rs = cmd.ExecuteReader();

            while (rs.Read())
            {
                this.BookState.Add(rs[0].ToString());
            }

            rs.Close();

            #region 초기화 작업
            
            // Rebinding happens only after all three lists are refilled, so every combo shows
            // complete lists.
            Set_Combo();          

            #endregion

            // The configuration is reopened on every call rather than reusing the instance from
            // the constructor.
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // A missing key makes Settings[...] null, and .Value then throws
            // NullReferenceException; a non-numeric value throws FormatException. ENABLE is parsed
            // as an int and then made a bool: 0 gives false and any other number gives true, so
            // "1" or "2" both enable.
            int type = Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value);
            bool rfid_enable = Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["ENABLE"].Value));

            // Only TYPE 1 or 2 lets ENABLE decide. For example, TYPE=2 with ENABLE=1 calls
            // EnableRFID(true), while TYPE=3 disables RFID whatever ENABLE says.
            if (type == 1 || type == 2)
            {
                EnableRFID(rfid_enable);
            }
            else
            {
                EnableRFID(false);
            }

        }

        /// <summary>
        /// DataSource is set to null before Items.Clear, because a combo whose Items are bound to a
        /// data source cannot be cleared directly.
        /// </summary>
        private void Set_Combo()
        {
            combo_bookLocation.DataSource = null;
            combo_bookLocation.Items.Clear();
            combo_bookin.DataSource = null;
            combo_bookstate.DataSource = null;
            
            // A List<String> raises no change notifications, so each combo is bound again and
            // shows the list as it stands now.
            combo_bookin.DataSource = BookIn;
            combo_bookLocation.DataSource = BookLocation;
            combo_bookstate.DataSource = BookState;
        }

        //16진수를 Char로 변환
        private char ConvertToHex(String code)
        {
            // Convert.ToUInt32 in base 16 accepts an optional "0x" prefix. So "0x0a" becomes 10,
            // which Convert.ToChar turns into a line feed, and "0x0d" becomes 13, a carriage
            // return. A value above 0xFFFF makes Convert.ToChar throw OverflowException.
            return Convert.ToChar(Convert.ToUInt32(code, 16));
        }

        //크기변경 이벤트
        private void BookManage_SizeChanged(object sender, EventArgs e)
        {
            //Resize

            this.SuspendLayout();
            // Comp_W is the width change since the last resize: positive when widening and
            // negative when narrowing. The right-side controls are shifted by it so they keep
            // their distance from the right edge. For example, going from fWidth 1200 to 1300
            // gives Comp_W = 100, and panel1, the buttons, panel6 and tabControl1 all move 100
            // pixels right.
            int Comp_W = this.Width - fWidth;


            // The detail panel's height follows bView here as well, so resizing never reopens a
            // panel the user collapsed.
            if (bView == true)
            {
                panel1.Height = panel_H;
            }

            else
            {
                panel1.Height = 0;
            }

            // The vertical stack is rebuilt from the top down. btn_detailView sits right under
            // panel1; panel_button, panel6 and tabControl1 then follow, each 5 pixels below the
            // one above.
            btn_detailView.Location = new Point(btn_detailView.Location.X, panel1.Location.Y + panel1.Height);
            panel1.Location = new Point(panel1.Location.X + Comp_W, panel1.Location.Y);

            btn_detailView.Location = new Point(btn_detailView.Location.X + Comp_W, btn_detailView.Location.Y);
            panel_button.Location = new Point(panel_button.Location.X + Comp_W, btn_detailView.Location.Y + btn_detailView.Height + 5);

            panel6.Location = new Point(panel6.Location.X + Comp_W, panel_button.Location.Y + panel_button.Height + 5);
            tabControl1.Location = new Point(tabControl1.Location.X + Comp_W, panel6.Location.Y + panel6.Height + 5);
            // tab_normal is resized only when it is taller than 349 pixels; otherwise it keeps its
            // current height.
            if (tab_normal.Height > 349)
            {
                tab_normal.Height = tabControl1.Height - 26;
            }
            // Both tab pages are kept 26 pixels shorter than tabControl1, and the MARC box fills
            // the space above its button panel. For example, tab_expert 474 high with a 40-pixel
            // panel_marcbtn puts the panel at Y = 474-5-40 = 429. A txt_marc at Y 10 then gets a
            // height of 474-10-40-10 = 414.
            tab_expert.Height = tabControl1.Height - 26;
            panel_marcbtn.Location = new Point(panel_marcbtn.Location.X, tab_expert.Height - 5 - panel_marcbtn.Height);
            txt_marc.Height = tab_expert.Height - txt_marc.Location.Y - panel_marcbtn.Height - 10;
            // panel2 is centred horizontally under tabControl1 and placed 70 pixels above the
            // form's bottom edge.
            panel2.Location = new Point(tabControl1.Location.X + (tabControl1.Width - panel2.Width) / 2, this.Height - 70);


            index_panel.Location = new Point(index_panel.Location.X, this.Height - 5 - index_panel.Height);
            // The grid takes the width left of the tab control, minus 15 pixels. Its height is
            // index_panel's Y minus 50, and index_panel itself is pinned 5 pixels above the form's
            // bottom.
            booklist.Width = this.Width - tabControl1.Width - 15;
            booklist.Height = index_panel.Location.Y - 50;

            btn_new.Location = new Point(btn_new.Location.X + Comp_W, btn_new.Location.Y);
            btn_batchSave.Location = new Point(btn_batchSave.Location.X + Comp_W, btn_batchSave.Location.Y);
            btn_batchDel.Location = new Point(btn_batchDel.Location.X + Comp_W, btn_batchDel.Location.Y);

            // The baseline is updated last, so the next event measures only its own change.
            // Without this, every resize would shift the controls again by the whole difference
            // from the original width.
            fWidth = this.Width;
            fHeight = this.Height;

            // ResumeLayout(false) lifts the suspension without forcing an immediate layout pass.
            this.ResumeLayout(false);

        }

        //버튼 이벤트 리스너 - 상세보기
        private void btn_detailView_Click_1(object sender, EventArgs e)
        {
            // The toggle moves everything by panel_H (165) relative to its current position.
            // Showing the panel moves the stack down and shrinks tabControl1 by 165, so the
            // control's bottom edge stays put: for example, Y=300 and height 500 become Y=465 and
            // height 335. Hiding reverses this, so shows and hides must alternate, which the bView
            // flip ensures.
            bView = !bView;
            if (bView == true)
            {
                panel1.Height = panel_H;
                btn_detailView.Location = new Point(btn_detailView.Location.X, panel1.Location.Y + panel1.Height);
                panel_button.Location = new Point(panel_button.Location.X, panel_button.Location.Y + panel_H);
                panel6.Location = new Point(panel6.Location.X, panel_button.Location.Y + panel_button.Height + 5);
                tabControl1.Location = new Point(tabControl1.Location.X, tabControl1.Location.Y + panel_H);
                tabControl1.Height -= panel_H;
                tab_expert.Height = tabControl1.Height - 26;
                panel_marcbtn.Location = new Point(panel_marcbtn.Location.X, tab_expert.Height - 5 - panel_marcbtn.Height);
                // The MARC box and its buttons are refitted to the new tab height with the same
                // formula BookManage_SizeChanged uses.
                txt_marc.Height = tab_expert.Height - txt_marc.Location.Y - panel_marcbtn.Height - 10;


            }
            else
            {
                panel1.Height = 0;
                btn_detailView.Location = new Point(btn_detailView.Location.X, panel1.Location.Y + panel1.Height);
                panel_button.Location = new Point(panel_button.Location.X, panel_button.Location.Y - panel_H);
                panel6.Location = new Point(panel6.Location.X, panel_button.Location.Y + panel_button.Height + 5);

                tabControl1.Location = new Point(tabControl1.Location.X, tabControl1.Location.Y - panel_H);
                tabControl1.Height += panel_H;
                tab_expert.Height = tabControl1.Height - 26;
                panel_marcbtn.Location = new Point(panel_marcbtn.Location.X, tab_expert.Height - 5 - panel_marcbtn.Height);
                txt_marc.Height = tab_expert.Height - txt_marc.Location.Y - panel_marcbtn.Height - 10;

            }

        }

        /// <summary>
        /// Opens SearchMarc as a modal dialog, passing this form, and returns only when the dialog
        /// closes.
        /// </summary>
        public void ReadDatabase()
        {
            SearchMarc sm = new SearchMarc(this);
            sm.ShowDialog();
        }

        public void ReadToMarcFile(String FileName)
        {

            // The file is decoded with Encoding.Default, the system's default code page, not with
            // encoding detection.
            StreamReader sr = new StreamReader(FileName, Encoding.Default);
            // Every CR and LF is removed, so the whole file becomes one string with no line
            // breaks, either inside or between records. ConvertToHex yields those same two
            // characters, so they are stripped again.
            String Line = sr.ReadToEnd().Replace("\r", "").Replace("\n", "").Replace("\r\n", "").Replace(ConvertToHex("0x0a").ToString(), "").Replace(ConvertToHex("0x0d").ToString(), "");
            sr.Close();

            Encoding value = Encoding.GetEncoding("ks_c_5601-1987");

            // The grid is hidden while the import adds rows, so it does not repaint after each
            // one. RunProcess is called before the modal ShowDialog, and control returns here only
            // after the dialog closes.
            booklist.Visible = false;

            MarcReadProcess mrprocess = new MarcReadProcess(Line, this);
            mrprocess.RunProcess();

         
            mrprocess.ShowDialog();

            booklist.Visible = true;
            // Scrolls so the last row is the first one displayed, bringing the newly appended rows
            // into view.
            booklist.FirstDisplayedScrollingRowIndex = booklist.Rows.Count - 1;

        }

        private Encoding GetTextEncoding(String path)
        {
            // Passing true asks the reader to detect the encoding from a byte order mark. Peek
            // forces the first read, so CurrentEncoding reflects any mark found; a file without
            // one reports the reader's UTF-8 default.
            StreamReader sr = new StreamReader(path, true);
            sr.Peek();

            Encoding type = sr.CurrentEncoding;
            sr.Close();

            return type;
        }

        public void ReadToExcelFile(String FileName)
        {
            // The grid is shown again even when RunFileOpen returns false and the dialog never
            // opens.
            Book.ExcelOpenDlg ExcelDlg = new Book.ExcelOpenDlg(this);
            booklist.Visible = false;
            if (ExcelDlg.RunFileOpen(FileName))
            {
                ExcelDlg.ShowDialog();
            }

            booklist.Visible = true;
            booklist.FirstDisplayedScrollingRowIndex = booklist.Rows.Count - 1;
        }

        public void SaveMarcFile()
        {
            // Switches to the first tab before saving. SaveMarcFile passes 0 and SaveExcelFile
            // passes 1 to SaveFileProcess; the two methods are otherwise identical. The progress
            // dialog is shown only when RunThread returns true.
            tabControl1.SelectedIndex = 0;
            Book.SaveFile.SaveFileProcess sfProcess = new Book.SaveFile.SaveFileProcess(this, 0);
            if (sfProcess.RunThread())
            {
                sfProcess.ShowDialog();
            }
        }

        public void SaveExcelFile()
        {
            tabControl1.SelectedIndex = 0;
            Book.SaveFile.SaveFileProcess sfProcess = new Book.SaveFile.SaveFileProcess(this, 1);
            if (sfProcess.RunThread())
            {
                sfProcess.ShowDialog();
            }
        }

        //booklist 체크박스가 선택된 갯수 확인.
        public int CheckBookList()
        {
            // Counts rows whose column 0 (CHK) converts to true. Convert.ToBoolean(null) is false,
            // so rows never ticked count as unchecked, and an empty grid gives 0.
            int count = 0;
            for (int i = 0; i < booklist.Rows.Count; i++)
            {
                if (Convert.ToBoolean(booklist.Rows[i].Cells[0].Value) == true)
                {
                    count++;
                }
            }
            return count;
        }
        //booklist 책정보를 배치등록
        public List<String> CheckBookCode(int copy_num)
        {
            // Adds each checked row's column 2 value (BOOKCODE) copy_num times, skipping rows
            // whose code is null or blank. For example, two checked rows with codes A and B and
            // copy_num 3 give A, A, A, B, B, B. A copy_num of 0 or less gives an empty list. Codes
            // are added untrimmed, even though the blank test trims them.
            List<String> temp = new List<String>();

            for (int i = 0; i < booklist.Rows.Count; i++)
            {
                if (Convert.ToBoolean(booklist.Rows[i].Cells[0].Value) == true && booklist.Rows[i].Cells[2].Value != null && booklist.Rows[i].Cells[2].Value.ToString().Trim() != "")
                {
                    for (int j = 0; j < copy_num; j++)
                    {
                        temp.Add(booklist.Rows[i].Cells[2].Value.ToString());
                    }
                }
            }

            return temp;
        }
    }
}
