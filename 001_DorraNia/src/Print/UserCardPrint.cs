/*
 * Shows a dialog for printing library member cards, each a 150 by 45 mm strip with the member's
 * details on the left half and a notice on the right half. The constructors call LoadSetting to
 * fill the margins and outline choice from the app config, and the library name and notice text
 * from the LIBRARY table. Printing saves the settings, asks FormInterface2 how many users there
 * are and how many are checked, then opens a preview that drives the PrintDocument events.
 * BeginPrint resets the shared counters, and PrintPage walks the user list across pages.
 * SaveSetting runs again on close.
 */
using System;
using System.Windows.Forms;
using System.Configuration;
using DorraNia.Common;
using System.IO;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Text;
using GenCode128;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using DorraNia;

namespace DorraNia.Print
{
    public partial class UserCardPrint : Form
    {
        #region Variable...

        /// <summary>
        /// Opened once per form; SaveSetting writes the margins and outline choice back through
        /// this same object.
        /// </summary>
        private Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        /// <summary>
        /// Library name read from the NAME column and printed at the top of each card's left half.
        /// It is separate from txt_library, which is the footer of the right half.
        /// </summary>
        private string LIBRARY = string.Empty;
        
        /// <summary>
        /// Set when the LIBRARY table returned no rows, so the next SaveSetting uses INSERT instead
        /// of UPDATE; SaveSetting clears it again.
        /// </summary>
        bool bInsertInfo = false;

        #endregion

        #region Print Variable...
        /// <summary>
        /// Card slot (0–3) on the sheet where the first card of the first page goes; PrintPage sets
        /// it back to 0 so later pages start at the top slot.
        /// </summary>
        int printLocation = 0;
        FormInterface2 frm = null;
        /// <summary>
        /// Total user count from frm, the upper bound for index in PrintPage.
        /// </summary>
        int totalCnt = 0;
        /// <summary>
        /// Checked cards still to print; PrintPage uses it to decide HasMorePages.
        /// </summary>
        int print_num = 0;

        /// <summary>
        /// index is the user cursor, kept between PrintPage calls so each page continues where the
        /// last one stopped; chkCnt is the checked-user count.
        /// </summary>
        int index = 0, chkCnt = 0;

        StringFormat strFormat;
        StringFormat strFormat2;
        #endregion
        
        /// <summary>
        /// Leaves frm null; the user list that printing reads comes only through the other
        /// constructor.
        /// </summary>
        public UserCardPrint()
        {
            InitializeComponent();

            LoadSetting();

            // Set before the text is filled in, so it applies to the current insertion point of
            // the rich text box.
            txt_InfoDetail.SelectionCharOffset = 13;

            // Supplies a default notice only when LoadSetting left the detail box empty.
            if (txt_InfoDetail.Text.Trim() == "")
            {
                txt_InfoDetail.Text = "1. 도서 대출/반납시에는 회원증을 지참한다.\r\n";
                txt_InfoDetail.Text += "2. 도서대출은 1인 3권 7일간으로 한다.\r\n";
                txt_InfoDetail.Text += "3. 본 증은 타인에게 양도할 수 없다.\r\n";
                txt_InfoDetail.Text += "4. 열람증 분실시에는 본 도서관 (000-000-0000)으로 신고한다";
            }

        }

        public UserCardPrint(FormInterface2 _frm)
        {
            InitializeComponent();

            LoadSetting();

            this.frm = _frm;

            txt_InfoDetail.SelectionCharOffset = 13;

            if (txt_InfoDetail.Text.Trim() == "")
            {
                txt_InfoDetail.Text = "1. 도서 대출/반납시에는 회원증을 지참한다.\r\n";
                txt_InfoDetail.Text += "2. 도서대출은 1인 3권 7일간으로 한다.\r\n";
                txt_InfoDetail.Text += "3. 본 증은 타인에게 양도할 수 없다.\r\n";
                txt_InfoDetail.Text += "4. 열람증 분실시에는 본 도서관 (000-000-0000)으로 신고한다";
            }

        }

        /// <summary>
        /// Parses a hex string, with or without the 0x prefix, into a char; "0x09" yields the tab
        /// that separates the notice fields.
        /// </summary>
        private char ConvertToHex(string code)
        {
            return Convert.ToChar(Convert.ToUInt32(code, 16));
        }

        /// <summary>
        /// Blank config values fall back to a left margin of 20 mm and a top margin of 35 mm.
        /// CARD_OUTLINE is stored as "0" or "1" and goes through ToInt32 then ToBoolean, so any
        /// nonzero number turns the outline on.
        /// </summary>
        private void LoadSetting()
        {
            //FOR CONFIG...
            int nLeft = config.AppSettings.Settings["CARD_LEFTMARGIN"].Value.ToString().Trim() == "" ? 20 : Convert.ToInt32(config.AppSettings.Settings["CARD_LEFTMARGIN"].Value);
            int nTop = config.AppSettings.Settings["CARD_TOPMARGIN"].Value.ToString().Trim() == "" ? 35 : Convert.ToInt32(config.AppSettings.Settings["CARD_TOPMARGIN"].Value);
            bool nOutLine = config.AppSettings.Settings["CARD_OUTLINE"].Value.ToString().Trim() == "" ? false : Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["CARD_OUTLINE"].Value));
            txt_leftmargin.Text = nLeft.ToString();
            txt_topmargin.Text = nTop.ToString();            

            if (nOutLine)
                radio_Outline1.Checked = true;
            else
                radio_Outline0.Checked = true;
            //FOR DATABASE...
            if (!SQLDB.DBOpen())
                return;

            // If the database can't be opened, the text boxes keep their designer defaults and
            // LIBRARY stays empty.
            DbCommand cmd = SQLDB.GetCmd();

            DbDataReader db;

            string sql;

            sql = "SELECT NOTICE FROM LIBRARY";

            //도서관 이름 Select...
            sql = "SELECT NAME FROM LIBRARY";
            cmd.CommandText = sql;
            db = cmd.ExecuteReader();
            db.Read();
            // When the table has no rows, LIBRARY stays empty and the notice query below runs
            // anyway.
            if (db.HasRows)
            {
                if (db[0].ToString().Trim() == "")
                {
                    LIBRARY = "OOOO 도서관";
                    db.Close();
                    // Returning here skips the notice query, so the right half keeps its designer
                    // text and bInsertInfo stays false.
                    return;
                }
                LIBRARY = db[0].ToString().Trim();
            }
            db.Close();

            //열람증내용 Select...
            sql = "SELECT NOTICE FROM LIBRARY";
            cmd.CommandText = sql;
            db = cmd.ExecuteReader();

            db.Read();

            if (db.HasRows)
            {
                try
                {
                    // SaveSetting writes five spaces for each blank field, and Trim also strips
                    // tabs, so a notice saved with all three fields blank lands here.
                    if (db[0].ToString().Trim() == "")
                    {
                        txt_library.Text = LIBRARY;
                        db.Close();
                        return;
                    }

                    // SaveSetting ends every field with a tab, so "A\tB\tC\t" splits into four
                    // parts with an empty last one; only the first three are used.
                    string[] strMsg = db[0].ToString().Split((char)ConvertToHex("0x09"));

                    txt_UseInfo.Text = strMsg[0];
                    txt_InfoDetail.Text = strMsg[1];
                    txt_library.Text = strMsg[2];
                }
                catch
                {
                    // Reached when fewer than three parts exist, for example a notice with no tab:
                    // index 1 is out of range, the heading has already been set from part 0, and
                    // the detail is cleared.
                    txt_library.Text = LIBRARY;
                    txt_InfoDetail.Text = "";
                }
            }
            else
            {
                txt_library.Text = LIBRARY;
                bInsertInfo = true;
            }
            db.Close();
        }

        #region Radio Button Event...
        /// <summary>
        /// BeginPrint derives printLocation again from the Checked states, so these handlers only
        /// matter until printing starts.
        /// </summary>
        private void radio_location1_CheckedChanged(object sender, EventArgs e)
        {
            printLocation = 0;
        }

        private void radio_location2_CheckedChanged(object sender, EventArgs e)
        {
            printLocation = 1;
        }

        private void radio_location3_CheckedChanged(object sender, EventArgs e)
        {
            printLocation = 2;
        }

        private void radio_location4_CheckedChanged(object sender, EventArgs e)
        {
            printLocation = 3;
        }

        #endregion

        private void btn_print_Click(object sender, EventArgs e)
        {
            // Saves first, so the notice and margins being printed are also the ones stored.
            SaveSetting();

            totalCnt = frm.GetUserTotalCount();

            if (totalCnt <= 0)
            {
                MessageBox.Show("회원 목록이 비어있습니다.");
                return;
            }

            chkCnt = frm.GetCheckUserList();

            if (chkCnt <= 0)
            {
                MessageBox.Show("선택된 회원이 없습니다.");
                return;
            }

            // The form is TopMost, so this is turned off while the modal preview is open, letting
            // the preview appear above it.
            this.TopMost = false;
            PrintUserCard();
            this.TopMost = true;
        }

        private void PrintUserCard()
        {
            // The preview drives printDocument1, which raises BeginPrint, PrintPage and EndPrint.
            CoolPrintPreviewDialog frmprint = new CoolPrintPreviewDialog();

            frmprint.Document = printDocument1;
            frmprint.ShowDialog();
        }

        /// <summary>
        /// Close also raises FormClosing, which saves again; that second save takes the UPDATE path
        /// because bInsertInfo is already cleared.
        /// </summary>
        private void btn_cancle_Click(object sender, EventArgs e)
        {
            SaveSetting();

            this.Close();
        }

        /// <summary>
        /// Lets only digits and backspace reach the margin box. An emptied box is saved as empty,
        /// and LoadSetting later turns it back into the default.
        /// </summary>
        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool b = Char.IsDigit(e.KeyChar);
            if (!b && e.KeyChar != '\b')
                e.Handled = true;
        }

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool b = Char.IsDigit(e.KeyChar);
            if (!b && e.KeyChar != '\b')
                e.Handled = true;
        }

        /// <summary>
        /// The margin text is stored exactly as typed, and the outline choice is stored as "0" or
        /// "1", matching what LoadSetting parses.
        /// </summary>
        private void SaveSetting()
        {
            //FOR CONFIG...
            config.AppSettings.Settings["CARD_LEFTMARGIN"].Value = txt_leftmargin.Text;
            config.AppSettings.Settings["CARD_TOPMARGIN"].Value = txt_topmargin.Text;

            if (radio_Outline0.Checked)
                config.AppSettings.Settings["CARD_OUTLINE"].Value = "0";
            else
                config.AppSettings.Settings["CARD_OUTLINE"].Value = "1";

            config.Save();

            //FOR DATABAE...
            string notice = "";

            // Each field is trimmed and followed by a tab, and a blank field becomes five spaces,
            // so the stored string always has three tab-terminated fields, for example
            // "Notice\tRules\tLibrary\t".
            if (txt_UseInfo.Text.Trim() == "")
                notice = "     " + ConvertToHex("0x09").ToString();
            else
                notice = txt_UseInfo.Text.Trim() + ConvertToHex("0x09").ToString();

            if (txt_InfoDetail.Text.Trim() == "")
                notice += "     " + ConvertToHex("0x09").ToString();
            else
                notice += txt_InfoDetail.Text.Trim() + ConvertToHex("0x09").ToString();

            if (txt_library.Text.Trim() == "")
                notice += "     " + ConvertToHex("0x09").ToString();
            else
                notice += txt_library.Text.Trim() + ConvertToHex("0x09").ToString();

            if (!SQLDB.DBOpen())
                return;

            DbCommand cmd = SQLDB.GetCmd();

            string sql;

            // Without a WHERE clause, the UPDATE writes NOTICE into every row of LIBRARY.
            if (bInsertInfo)
                sql = "INSERT INTO LIBRARY (NAME,PHONE,ADDRESS,EMAIL,PASSWORD,NOTICE) VALUES ('','','','','',@NOTICE)";
            else
                sql = "UPDATE LIBRARY SET NOTICE=@NOTICE";

            // Adds the parameter through SQLDB and then sets its value through cmd, so this relies
            // on cmd being the command that SQLDB adds parameters to.
            SQLDB.AddParameter("@NOTICE", 0);
            cmd.Parameters["@NOTICE"].Value = notice;

            cmd.CommandText = sql;

            cmd.ExecuteNonQuery();

            bInsertInfo = false;
        }

        /// <summary>
        /// strFormat centres text in both directions; strFormat2 left-aligns and centres
        /// vertically. Both trim overflow with an ellipsis.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                strFormat2 = new StringFormat();
                strFormat2.Alignment = StringAlignment.Near;
                strFormat2.LineAlignment = StringAlignment.Center;
                strFormat2.Trimming = StringTrimming.EllipsisCharacter;

                // Resets the cursors so each print run, including the one that follows the
                // preview, starts from the first user.
                print_num = chkCnt;
                index = 0;

                // Picks the start slot from the buttons themselves instead of trusting the value
                // left by CheckedChanged.
                if (radio_location1.Checked)
                    printLocation = 0;
                else if (radio_location2.Checked)
                    printLocation = 1;
                else if (radio_location3.Checked)
                    printLocation = 2;
                else if (radio_location4.Checked)
                    printLocation = 3;

                
                printDocument1.DefaultPageSettings.Landscape = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            return;

        }

        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            index = 0;
            return;
        }

        /// <summary>
        /// Each call fills one page with up to four cards, advancing index past unchecked users and
        /// stopping after slot 3. For example, with printLocation 2 and five checked users, page
        /// one fills slots 2 and 3, and page two fills slots 0 to 2.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Font printFont = new Font("중고딕", 12, FontStyle.Bold);    //LIBRARY
            Font printFont2 = new Font("고딕", 10, FontStyle.Bold);     
            Font printFont3 = new Font("고딕", 8, FontStyle.Regular);
            Font printFont4 = new Font("고딕", 11, FontStyle.Bold);     //이름, 등록일, User Code

            PrivateFontCollection fontcol = new PrivateFontCollection();
            fontcol.AddFontFile("BarcodeFont/Code39.ttf");
            Font BarcodeFont = new Font(fontcol.Families[0], 12);

            // Margins are read from the text boxes as millimetres because PageUnit is set to
            // Millimeter below.
            int nLeftRow = Convert.ToInt32(txt_leftmargin.Text.Trim());
            int nTopRow = Convert.ToInt32(txt_topmargin.Text.Trim());

            // The card is 150 mm wide with 75 mm per half, 45 mm high, and placed on a 60 mm
            // pitch, so with a top margin of 35 mm, slot 2 starts at 35 + 60 × 2 = 155 mm.
            int nWidthRow = 150;                                                    //항상 '150'
            int nHeightRow = 45;
            int nIncHeightRow = nHeightRow + 15;
            
            int nCenterxRow = nLeftRow + nWidthRow / 2;

            int nHTopRow = 0;

            Bitmap bmpBarcode = null;
            Bitmap bmpPicture = null;

            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            Rectangle rect;

            Pen p = new Pen(Color.Black, 0.2f);

            int k = printLocation;

            while (index < totalCnt)
            {
                if (frm.GetCheckUser(index) == true)
                {
                    // SelectUser runs before the drawing; GetUserPicture below is called without
                    // an index.
                    frm.SelectUser(index);
                    nHTopRow = nTopRow + nIncHeightRow * k;

                    //LEFT PAGE
                    
                    if (radio_Outline1.Checked)
                    {
                        rect = new Rectangle(nLeftRow, nHTopRow, nWidthRow / 2, nHeightRow);
                        e.Graphics.DrawRectangle(p, rect);

                        rect = new Rectangle(nCenterxRow, nHTopRow, nWidthRow / 2, nHeightRow);
                        e.Graphics.DrawRectangle(p, rect);                   
                    }


                    #region LEFT PAGE-------------------------------------------------------------------------------------
                    rect = new Rectangle(nLeftRow, nHTopRow + 3, nWidthRow / 2, 5);
                    e.Graphics.DrawString(LIBRARY, printFont, System.Drawing.Brushes.Black, rect, strFormat);

                    // Name and date start 30 mm in, leaving the left part of the front for the
                    // photo box.
                    rect = new Rectangle(nLeftRow + 30, nHTopRow + 14, nWidthRow / 2 - 30, 5);
                    e.Graphics.DrawString("성  명 : " + frm.GetUserlistInfo("NAME", index), printFont4, System.Drawing.Brushes.Black, rect, strFormat2);
                    rect = new Rectangle(nLeftRow + 30, nHTopRow + 20, nWidthRow / 2 - 30, 5);
                    e.Graphics.DrawString("등록일 : " + frm.GetUserlistInfo("DATE", index), printFont4, System.Drawing.Brushes.Black, rect, strFormat2);

                    rect = new Rectangle(nLeftRow, nHTopRow + 38, nWidthRow / 2, 5);
                    e.Graphics.DrawString(frm.GetUserlistInfo("CODE", index), printFont4, System.Drawing.Brushes.Black, rect, strFormat);
                    bmpBarcode = Barcode128.DrawBarcode(frm.GetUserlistInfo("CODE", index));

                    e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    int xmargin = 0;
                    // Codes longer than 10 characters get a 45 mm barcode starting at 15 mm;
                    // shorter codes get 40 mm starting at 17 mm.
                    if (frm.GetUserlistInfo("CODE", index).Length > 10)
                    {
                        xmargin = 45;
                        e.Graphics.DrawImage(bmpBarcode, nLeftRow + 15, nHTopRow + 29, xmargin, 8);
                    }
                    else
                    {
                        xmargin = 40;
                        e.Graphics.DrawImage(bmpBarcode, nLeftRow + 17, nHTopRow + 29, xmargin, 8);
                    }

                    if (frm.GetUserPicture().Trim() != "" && new FileInfo(frm.GetUserPicture()).Exists)
                    {
                        bmpPicture = new Bitmap(frm.GetUserPicture());

                        // Fits the photo into a 20 mm box while keeping its aspect ratio. For a
                        // 300 × 400 px image the height scale is 20/400 = 0.05, so the width is
                        // 300 × 0.05 = 15 mm and the height is 20 mm.
                        double nHeight = 20.0 / bmpPicture.Height;
                        double nWidth = 20.0 / bmpPicture.Width;
                        if (bmpPicture.Height > bmpPicture.Width)
                        {
                            nWidth = (double)bmpPicture.Width * nHeight;
                            nHeight = 20;
                        }
                        else if (bmpPicture.Width > bmpPicture.Height)
                        {
                            nHeight = (double)bmpPicture.Height * nWidth;
                            nWidth = 20;
                        }
                        else
                        {
                            nWidth = 20;
                            nHeight = 20;
                        }

                        // The leftover space in the box goes before the photo, so the photo sits
                        // against the box's right and bottom edges; in the example, xMargin is 5
                        // and yMargin is 0.
                        int xMargin = 20 - (int)nWidth;
                        int yMargin = 20 - (int)nHeight;

                        //리사이즈 ...
                        Bitmap bmpRotate = new Bitmap((int)(nWidth), (int)(nHeight));
                        Graphics g = Graphics.FromImage(bmpRotate);

                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                        g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        g.DrawImage(bmpPicture, new Rectangle(0, 0, (int)nWidth, (int)nHeight), 0, 0, bmpPicture.Width, bmpPicture.Height, GraphicsUnit.Pixel);


                        // Draws the loaded image scaled into nWidth × nHeight millimetres at the
                        // offset computed above.
                        e.Graphics.DrawImage(bmpPicture, nLeftRow + 5 + xMargin, nHTopRow + 8 + yMargin, (int)nWidth, (int)nHeight);
                    }
                    #endregion LEFT PAGE-------------------------------------------------------------------------------------
                    
                    // The back half prints the edited text box contents, not the copy stored in
                    // the database.
                    rect = new Rectangle(nCenterxRow, nHTopRow + 3, nWidthRow / 2, 7);
                    e.Graphics.DrawString(txt_UseInfo.Text.Trim(), printFont, System.Drawing.Brushes.Black, rect, strFormat);

                    rect = new Rectangle(nCenterxRow + 5, nHTopRow + 10, nWidthRow / 2 - 5, 26);
                    e.Graphics.DrawString(txt_InfoDetail.Text.Trim(), printFont3, System.Drawing.Brushes.Black, rect, strFormat2);

                    rect = new Rectangle(nCenterxRow, nHTopRow + 38, nWidthRow / 2, 5);
                    e.Graphics.DrawString(txt_library.Text.Trim(), printFont2, System.Drawing.Brushes.Black, rect, strFormat);

                    print_num--;

                    k++;
                }

                // After slot 3 the page is full, so index still advances past the current user
                // before the loop exits.
                if (k > 3)
                {
                    index++;
                    break;
                }

                index++;
            }

            // Later pages start at the top slot whatever the chosen start position was.
            printLocation = 0;

            // The page count comes from the remaining checked cards, not from index, so printing
            // ends once every checked user has been drawn.
            if (print_num > 0)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;

            return;
        }


        /// <summary>
        /// Saves the settings whenever the form closes, including through the title bar.
        /// </summary>
        private void UserCardPrint_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSetting();
        }

    }
}
