/*
 * Writes a book's barcode to an RFID tag, or clears it when bDelete is set, then reads the tag
 * back, turns its security flag on or off, and passes the read-back values to frm2. iReader picks
 * the backend on every step, so the write, the read and the security call all go to the same
 * reader. The popup's DialogResult becomes OK only after every step succeeds, and most failures
 * show a message and set Cancel.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using DorraNia.Common;

namespace DorraNia.Book.RFID
{
    public partial class RFID_Popup : Form
    {
        /// <summary>
        /// Supplies the reader calls when iReader is neither 0 nor 1.
        /// </summary>
        private interface_Main frm;
        /// <summary>
        /// Receives the tagging record once the tag has been written, read back and secured.
        /// </summary>
        private TaggingInterface frm2;
        /// <summary>
        /// 0 uses Drabezo_RFID, 1 makes no reader call, and any other value goes through frm. With 1
        /// the result stays empty, so each step counts as not "OK".
        /// </summary>
        private int iReader;

        /// <summary>
        /// Leaves frm and frm2 unset and iReader at 0, so reader calls go to Drabezo_RFID.
        /// </summary>
        public RFID_Popup()
        {
            InitializeComponent();
        }
        public RFID_Popup(interface_Main _frm, TaggingInterface _frm2, int _iReader)
        {
            InitializeComponent();
            this.frm = _frm;
            this.frm2 = _frm2;
            this.iReader = _iReader;
        }

        /// <summary>
        /// The steps run in a fixed order: database check (only when adding), write, read-back,
        /// security flag, then the record. Each failing step ends the method, so no later step runs
        /// after an earlier one has failed.
        /// </summary>
        public void Input_Barcode(string barcode, string uid, Boolean bDelete)
        {
           
            string sResult = string.Empty;
            // If the database cannot be opened, the method returns without touching DialogResult,
            // so DialogResult keeps whatever value it had.
            if (!SQLDB.DBOpen()) return;


            /*1. 입력되시 바코드 정보 체크*/
            if (!bDelete)
            {
                /*바코드 입력시만 체크*/
                DbCommand dbCommand2 = SQLDB.GetCmd();
                DbDataReader Reader2;
                // Only books not marked deleted count as registered. The lookup runs only when
                // adding, so clearing goes ahead without it. A null barcode is matched as an empty
                // string.
                string Query = "SELECT * FROM BOOK where BARCODE=@BARCODE and DELETE_YN='N'";
                dbCommand2.CommandText = Query;
                DbParameter barcodeParam = dbCommand2.CreateParameter();
                barcodeParam.ParameterName = "@BARCODE";
                barcodeParam.Value = barcode ?? string.Empty;
                dbCommand2.Parameters.Add(barcodeParam);
                Reader2 = dbCommand2.ExecuteReader();
                if (!Reader2.HasRows)
                {
                    MessageBox.Show("등록되지 않은 도서입니다.");
                    Reader2.Close();
                    this.DialogResult = DialogResult.Cancel;
                    return;
                }
                Reader2.Close();


                // The two backends take the same values in opposite order: Drabezo_RFID gets uid
                // first, and frm gets barcode first.
                if (iReader == 0) //기존 드라이버
                { 
                    sResult = Drabezo_RFID.WriteBookNo(uid, barcode);
                }
                else if (iReader == 1) //크로스웹
                {

                }
                else //서누
                {
                    sResult = frm.RFID_WriteBook_Select(barcode, uid);     
                }

            }
            
            else
            {
                /*바코드 삭제 시*/
                if (iReader == 0) //기존 드라이버
                {   
                    // Clearing writes an empty string as the book number.
                    sResult = Drabezo_RFID.WriteBookNo(uid, "");
                }
                else if (iReader == 1) //크로스웹
                {
                }
                else
                {                    
                    sResult = frm.RFID_WriteBook_Select("", uid); 
                }
            }


            /*데이터 입력 오류*/
            if (sResult != "OK")
            {
                // Results other than OK, -1, -2 and -3 cancel with no message.
                if (sResult == "-1")
                    MessageBox.Show("리더기 연결이 잘못되었습니다.");
                else if (sResult == "-2")
                    MessageBox.Show("태그가 없거나 불량입니다.");
                else if (sResult == "-3")
                    MessageBox.Show("태그가 두 개 이상 있습니다.");
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // Cleared so that the read-back result is judged on its own. With iReader 1 it stays
            // empty.
            sResult = string.Empty;
              
            if (iReader == 0) //기존 드라이버
            {                
                sResult = Drabezo_RFID.ReadBookNo();
            }
            else if (iReader == 1) //크로스웹
            {

            }
            else
            {                
                sResult = frm.RFID_GetBookData_Single();         
            }
    
            // These branches only show a message and set Cancel. An error code holds no '|', so
            // the parse below then returns.
            if (sResult == "-1")
            {
                MessageBox.Show("RFID가 정상적으로 연결되지 않았습니다.");
                this.DialogResult = DialogResult.Cancel;
            }
            else if (sResult == "-2")
            {
                MessageBox.Show("RFID 태그가 없거나 불량입니다.");
                this.DialogResult = DialogResult.Cancel;
            }
            else if (sResult == "-3")
            {
                MessageBox.Show("UID 또는 등록번호 값이 잘못되었습니다.");
                this.DialogResult = DialogResult.Cancel;
            }

            // The read-back holds its values between the first two '|' characters. For example,
            // "x|ABC,123|y" gives iStart 1, iEnd 9 and the value "ABC,123".
            int iStart = sResult.IndexOf("|", 0);
            int iEnd = sResult.IndexOf("|", iStart + 1);
            if (iStart < 0 || iEnd < 0)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            sResult = sResult.Substring(iStart + 1, iEnd - iStart - 1);

            // strCheck[0] goes to the security call and is the second argument of
            // InsertTaggingData. strCheck[1] is its first argument.
            string[] strCheck = sResult.Split(',');
            
            /*보안 설정*/
            sResult = string.Empty;
            // Makes up to three tries and stops at the first OK, so a failure followed by OK makes
            // two calls. With iReader 1 no call is made, and all three passes do nothing.
            for (int i = 0; sResult != "OK" && i < 3; i++)
            {
                if (bDelete)
                {
                    if (iReader == 0) //기존 드라이버
                    {
                        sResult = Drabezo_RFID.SetUnsecured(strCheck[0]);
                    }
                    else if (iReader == 1) //크로스웹
                    {
                    }
                    else
                    {
                        sResult = frm.RFID_ResetEAS(strCheck[0]);
                    }
                }
                else
                {
                    if (iReader == 0) //기존 드라이버
                    {
                        sResult = Drabezo_RFID.SetSecured(strCheck[0]);
                    }
                    else if (iReader == 1) //크로스웹
                    {
                    }
                    else
                    {
                        sResult = frm.RFID_SetEAS(strCheck[0]);
                    }
                }
            }

            if (sResult != "OK")
            {
                MessageBox.Show("보안 설정에 실패하였습니다.\r\n태깅을 다시 시도해주세요.");
                this.DialogResult = DialogResult.Cancel;
                return;
            }

            // Reached only after the write, the read-back and the security call have all
            // succeeded. bDelete tells frm2 whether the tag was cleared.
            frm2.InsertTaggingData(strCheck[1], strCheck[0], bDelete);
            this.DialogResult = DialogResult.OK;
        }

        private void RFID_Popup_Shown(object sender, EventArgs e)
        {
           
        }
    }
}
