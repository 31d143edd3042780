/*
 * Modal dialog that collects a range for a tagging-history search. With the first combo entry it
 * takes two upper-cased text values; with the second it takes two dates from short-format pickers
 * that sit over the text boxes. The Load button or Enter copies the chosen index and both values
 * into the public fields and closes with OK, and Cancel or Escape closes with Cancel. Nothing is
 * validated, so blank boxes yield empty strings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorraNia.Book.RFID
{
	public partial class SearchRFID : Form
	{
         public SearchRFID()
		{
			InitializeComponent();

             combo_index.SelectedIndex = 0;

             // The pickers take the text boxes' positions, so whichever pair SwitchIndex shows
             // appears in the same place.
             dateTimePicker1.Location = new System.Drawing.Point(txt_sBarcode.Location.X, txt_sBarcode.Location.Y);
             dateTimePicker2.Location = new System.Drawing.Point(txt_eBarcode.Location.X, txt_eBarcode.Location.Y);

             // Sets visibility explicitly for the initial index 0, which shows the text boxes and
             // hides the pickers.
             SwitchIndex();

		}

        #region 변수선언(Dllimport & declaration)
        
        /// <summary>
        /// Combo index at the moment of confirming: 0 means sData and eData hold text values, and 1
        /// means they hold picker dates.
        /// </summary>
        public int index;
        public string sData = string.Empty;
        public string eData = string.Empty;
        #endregion
        #region 이벤트 핸들러 (Event handler)
        /// <summary>
        /// Re-asserts Latin input mode on every keystroke.
        /// </summary>
        private void txt_sBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            txt_sBarcode.ImeMode = ImeMode.Alpha;
        }

        private void txt_eBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            txt_eBarcode.ImeMode = ImeMode.Alpha;
        }

        private void btn_load_Click(object sender, System.EventArgs e)
        {
            index = combo_index.SelectedIndex;
            if ( combo_index.SelectedIndex == 0 )
            {
                 sData = txt_sBarcode.Text.Trim();
                 eData = txt_eBarcode.Text.Trim();
            }
            else
            {
                // Picker Text is the date as displayed in the current culture's short format, so a
                // date range comes back as formatted strings, not DateTime values.
                sData = dateTimePicker1.Text.Trim();
                eData = dateTimePicker2.Text.Trim();
            }

            DialogResult = DialogResult.OK;
        }

        private void btn_cancle_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region 함수선언(Function declaration)
        private void SwitchIndex()
        {
            if (combo_index.SelectedIndex == 0)
            {
                txt_eBarcode.Visible = true;
                txt_sBarcode.Visible = true;
                dateTimePicker1.Visible = false;
                dateTimePicker2.Visible = false;
            }
            else
            {
                txt_eBarcode.Visible = false;
                txt_sBarcode.Visible = false;
                dateTimePicker1.Visible = true;
                dateTimePicker2.Visible = true;
            }
        }

        private void combo_index_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SwitchIndex();
        }

        /// <summary>
        /// Receives keys before the focused control because KeyPreview is set. The Enter branch
        /// repeats btn_load_Click's capture and has to be kept in step with it.
        /// </summary>
        private void SearchRFID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                index = combo_index.SelectedIndex;
                if (combo_index.SelectedIndex == 0)
                {
                    sData = txt_sBarcode.Text.Trim();
                    eData = txt_eBarcode.Text.Trim();
                }
                else
                {
                    sData = dateTimePicker1.Text.Trim();
                    eData = dateTimePicker2.Text.Trim();
                }

                DialogResult = DialogResult.OK;
            }
            else if (e.KeyCode == Keys.Escape )
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion
    }
}
