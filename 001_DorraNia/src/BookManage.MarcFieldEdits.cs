/*
 * Keeps a line-based MARC record held in expertMarc in step with the form's cataloguing controls.
 * Element 0 is the leader, patched by character position. From index 2 on, each line starts with a
 * three-character tag, holds subfields opened by "▼" and a one-character code, and ends in
 * "▲\r\n". Text-box handlers go through ModifyExpertEdit to rewrite one subfield of a variable
 * field, while combo-box and year handlers go through ModifyLeader_Fixed to overwrite fixed
 * positions in the leader or the 008 line. Each editing method ends the same way: it calls
 * EmptyExpertMarc, then AddExpertMarc with all lines joined in list order.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using Excel = Microsoft.Office.Interop.Excel;
using System.Text.RegularExpressions;

namespace DorraNia
{
	public partial class BookManage : Form, FormInterface
	{
		private void ModifyExpertEdit(string tag, string data, string indicate, string index)
		{
			// Nothing to edit before a record is loaded, and no rebuild happens in that case.
			if (this.expertMarc == null)
			{
				return;
			}
			int num = 0;
			int num2 = 0;
			bool flag = false;
			bool flag2 = false;
			for (int num3 = 2; num3 < this.expertMarc.Count; num3++)
			{
				// The first three characters are trimmed before comparing. Only the first matching
				// line is edited; later lines with the same tag are left alone.
				if (this.expertMarc[num3].Substring(0, 3).Trim() == tag)
				{
					string text = this.expertMarc[num3];
					flag = true;
					// The value begins two characters after this position, past "▼" and the
					// one-character code; -1 means the subfield is absent from the line.
					num2 = text.IndexOf("▼" + index);
					try
					{
						// When the tag is numeric above 009, the subfield sits past column 7 and
						// no other "▼" comes before it, everything between the tag and the
						// subfield is replaced by " __ ", giving the "ttt __ ▼" layout with blank
						// indicators. For instance "245 0_  ▼a" (two spaces) becomes "245 __ ▼a".
						// A non-numeric tag makes Convert.ToInt32 throw, and the empty catch skips
						// this step.
						if (Convert.ToInt32(tag) > 9 && num2 > 7 && text.LastIndexOf("▼", num2 - 1) < 0)
						{
							text = text.Remove(3, num2 - 3);
							text = text.Insert(3, " __ ");
							num2 = text.IndexOf("▼" + index);
						}
					}
					catch
					{
					}
					// The old value runs from num2 + 2 up to the next "▼", or up to "▲" for the
					// last subfield. Example: in "020 __ ▼a111▼c9000▲\r\n" with index "a", num2 is
					// 7 and the next marker is at 12. So num4 = 12 - 9 = 3, "111" is removed and
					// data is inserted in its place; the other subfields keep their text.
					int num4 = 0;
					if (num2 > 0)
					{
						flag2 = true;
						num = text.IndexOf("▼", num2 + 2);
						if (num > 0)
						{
							num4 = num - (num2 + 2);
						}
						else
						{
							num4 = text.IndexOf("▲", num2 + 2) - (num2 + 2);
						}
						text = text.Remove(num2 + 2, num4);
						text = text.Insert(num2 + 2, data);
						// The line is written back only when the subfield was found. A found field
						// without the subfield is handled after the loop.
						this.expertMarc[num3] = text;
					}
					// From here num2 holds the matched line's list index, which the append branch
					// below uses.
					num2 = num3;
					break;
				}
			}
			// A missing field is inserted before the first line whose numeric tag is equal or
			// higher, or last when there is none, so lines stay in ascending tag order. The new line
			// carries the given indicators and only this subfield.
			if (!flag)
			{
				string text = tag + " " + indicate + " ▼" + index + data + "▲\r\n";
				int num5 = this.expertMarc.Count;
				for (int num3 = 2; num3 < this.expertMarc.Count; num3++)
				{
					// Tags are compared as integers here, so "049" sorts before "056" and "440".
					// Every line scanned from index 2 must begin with three digits, or
					// Convert.ToInt32 throws at this point.
					if (Convert.ToInt32(this.expertMarc[num3].Substring(0, 3)) >= Convert.ToInt32(tag))
					{
						num5 = num3;
						break;
					}
				}
				this.expertMarc.Insert(num5, text);
			}
			// The field exists but lacks the subfield. Its closing "▲\r\n" is stripped, and the
			// new subfield is appended with a fresh terminator, so it lands after all existing
			// subfields. An empty data still adds the bare "▼" and code.
			if (flag && !flag2)
			{
				string text = "▼" + index + data + "▲\r\n";
				this.expertMarc[num2] = this.expertMarc[num2].Replace("▲\r\n", "");
				this.expertMarc[num2] += text;
			}
			// Clearing subfield a of 440 drops 440 lines from the list instead of leaving an empty
			// subfield. This runs after the write above, so a 440 line just edited or created is
			// among those removed.
			if (tag == "440" && index == "a" && data.Trim() == "")
			{
				for (int num3 = 2; num3 < this.expertMarc.Count; num3++)
				{
					if (this.expertMarc[num3].Substring(0, 3).Trim() == tag)
					{
						this.expertMarc.RemoveAt(num3);
					}
				}
			}
			this.EmptyExpertMarc();
			string text2 = string.Empty;
			for (int num3 = 0; num3 < this.expertMarc.Count; num3++)
			{
				text2 += this.expertMarc[num3];
			}
			this.AddExpertMarc(text2);
		}

		/// <summary>
		/// Stamps the first line tagged exactly "005" with the current local time as fourteen
		/// digits (yyyyMMddHHmmss), discarding whatever that line held. It then rebuilds the same
		/// way as ModifyExpertEdit. With no 005 line the list is unchanged but is still passed
		/// through EmptyExpertMarc and AddExpertMarc.
		/// </summary>
		private void ModifyDate()
		{
			if (this.expertMarc == null)
			{
				return;
			}
			for (int num = 2; num < this.expertMarc.Count; num++)
			{
				// Unlike ModifyExpertEdit, the tag is not trimmed here, so the line must begin
				// with exactly "005".
				if (this.expertMarc[num].Substring(0, 3) == "005")
				{
					string str = DateTime.Now.ToString("yyyyMMddHHmmss");
					string text = this.expertMarc[num];
					// Remove(0) drops the entire string, including the old stamp and terminator.
					// The line is then rebuilt from "005 ", the new stamp and "▲\r\n".
					text = text.Remove(0);
					text = text.Insert(0, str);
					text = "005 " + text + "▲\r\n";
					this.expertMarc[num] = text;
					break;
				}
			}
			this.EmptyExpertMarc();
			string text2 = string.Empty;
			for (int num = 0; num < this.expertMarc.Count; num++)
			{
				text2 += this.expertMarc[num];
			}
			this.AddExpertMarc(text2);
		}

		/// <summary>
		/// Overwrites data.Length characters starting at index, so the line keeps its length. Mode
		/// 0 targets element 0 of expertMarc and counts from its first character. Any other mode
		/// targets the first line tagged "008" and counts from the first character after its
		/// four-character "008 " prefix. Callers here use mode 0 for offsets 5, 6, 7, 17, 18 and
		/// 19, and mode 1 for 008 offsets 6 to 35. Example: ModifyLeader_Fixed(1, "kor", 35) turns
		/// body characters 35 to 37 into "kor".
		/// </summary>
		private void ModifyLeader_Fixed(int mode, string data, int index)
		{
			if (this.expertMarc == null)
			{
				return;
			}
			if (mode == 0)
			{
				// Element 0 must be at least index + data.Length characters long; otherwise Remove
				// throws to the calling handler.
				this.expertMarc[0] = this.expertMarc[0].Remove(index, data.Length);
				this.expertMarc[0] = this.expertMarc[0].Insert(index, data);
			}
			else
			{
				int num = 2;
				// Only the first 008 line is touched. Without a 008 line the loop ends with no
				// change, and the rebuild still runs.
				while (num < this.expertMarc.Count)
				{
					if (this.expertMarc[num].Substring(0, 3) == "008")
					{
						string text = this.expertMarc[num];
						try
						{
							text = text.Remove(0, 4);
							text = text.Remove(index, data.Length);
							text = text.Insert(index, data);
						}
						catch
						{
							if (text.Length < 4)
							{
								text = string.Empty;
								text = DateTime.Now.ToString("yyMMdd") + "s        ulka          000a  kor  ▲\r\n";
							}
							if (text.Length < 40 || text.Length > 40)
							{
								text = string.Empty;
								text = DateTime.Now.ToString("yyMMdd") + "s        ulka          000a  kor  ▲\r\n";
							}
						}
						// The prefix is put back on every path, so the stored line always starts
						// with "008 ".
						text = "008 " + text;
						this.expertMarc[num] = text;
						break;
					}
					else
					{
						num++;
					}
				}
			}
			this.EmptyExpertMarc();
			string text2 = string.Empty;
			for (int num = 0; num < this.expertMarc.Count; num++)
			{
				text2 += this.expertMarc[num];
			}
			this.AddExpertMarc(text2);
		}

		/// <summary>
		/// Each text-box handler writes the box's current text into a fixed tag/subfield pair on
		/// every text change. The indicator string matters only when the field line does not exist
		/// yet. This one feeds 020 ▼a.
		/// </summary>
		private void txt_isbn_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("020", textBox.Text, "__", "a");
		}

		private void txt_totalname_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// Subfield a is written first; an empty value removes the 440 field inside
			// ModifyExpertEdit.
			this.ModifyExpertEdit("440", textBox.Text, "00", "a");
			// The number goes into 440 ▼v only while both boxes have text. This matches
			// txt_booknum_TextChanged, which writes 440 ▼v only when this box is non-empty.
			if (textBox.Text.Trim() != "" && this.txt_booknum.Text != "")
			{
				this.ModifyExpertEdit("440", this.txt_booknum.Text, "00", "v");
			}
		}

		private void txt_bookname_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("245", textBox.Text, "0_", "a");
		}

		private void txt_booknamenum_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("245", textBox.Text, "0_", "n");
		}

		private void txt_author_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// One entry feeds two fields: 100 ▼a and then 245 ▼d. RemoveCommonAuthor runs only
			// after both writes.
			this.ModifyExpertEdit("100", textBox.Text, "1_", "a");
			this.ModifyExpertEdit("245", textBox.Text, "0_", "d");
			this.RemoveCommonAuthor();
		}

		private void txt_location_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("260", textBox.Text, "__", "a");
		}

		private void txt_year_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// Besides 260 ▼c, the year box drives the 008 date boxes.
			this.ModifyExpertEdit("260", textBox.Text, "__", "c");
			// Only digits survive, and at most the first four are kept: "ab12345cd" gives "12345",
			// then "1234".
			string text = Regex.Replace(textBox.Text, "\\D", "");
			if (text.Length > 4)
			{
				text = text.Remove(4, text.Length - 4);
			}
			// Type "s" fills txt_year1, type "n" fills neither, and any other type fills
			// txt_year2. Assigning Text raises that box's TextChanged, which writes the digits
			// into the 008 line at offset 7 or 11.
			if (this.combo_yearType.Text == "s")
			{
				this.txt_year1.Text = text;
				return;
			}
			if (this.combo_yearType.Text != "n")
			{
				this.txt_year2.Text = text;
			}
		}

		private void txt_publish_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("260", textBox.Text, "__", "b");
		}

		private void txt_page_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("300", textBox.Text, "__", "a");
		}

		private void txt_size_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("300", textBox.Text, "__", "c");
		}

		private void txt_price_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// The price lands in two places, 020 ▼c and 950 ▼b.
			this.ModifyExpertEdit("020", textBox.Text, "__", "c");
			this.ModifyExpertEdit("950", textBox.Text, "0_", "b");
		}

		private void txt_attach_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("300", textBox.Text, "__", "e");
		}

		private void txt_exCate_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("049", textBox.Text, "0_", "f");
		}

		private void txt_category_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			// The same value is copied to 056 ▼a and 090 ▼a. txt_authorcode and txt_booknum fill
			// 090 ▼b and ▼c.
			this.ModifyExpertEdit("056", textBox.Text, "__", "a");
			this.ModifyExpertEdit("090", textBox.Text, "__", "a");
		}

		private void txt_authorcode_TextChanged(object sender, EventArgs e)
		{
			TextBox textBox = (TextBox)sender;
			this.ModifyExpertEdit("090", textBox.Text, "__", "b");
		}

        private void txt_booknum_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Writes 049 ▼v and 090 ▼c.
            this.ModifyExpertEdit("049", textBox.Text, "0_", "v");
            this.ModifyExpertEdit("090", textBox.Text, "__", "c");

            // Writes 440 ▼v only when txt_totalname has text, the same condition
            // txt_totalname_TextChanged checks against this box.
            if (this.txt_totalname.Text != "")
            {
                this.ModifyExpertEdit("440", textBox.Text, "00", "v");
            }
        }

        private void txt_copy_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            this.ModifyExpertEdit("049", textBox.Text, "0_", "c");
        }

        private void txt_barcode_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // After writing 049 ▼l, looks the barcode up in BARCODE_UID. It shows column 1 of the
            // first matching row in txt_UID, or clears txt_UID when no row matches.
            this.ModifyExpertEdit("049", textBox.Text, "0_", "l");
            //UID저장
            if (!SQLDB.DBOpen()) return;
            System.Data.Common.DbCommand cmd = SQLDB.GetCmd();
            System.Data.Common.DbDataReader rdr;
            string sql;
            // The table name is a constant formatted into the SQL. The barcode goes in as the
            // @barcode parameter, after any parameters already on the command from SQLDB.GetCmd
            // are cleared.
            sql = string.Format("SELECT * FROM {0} where BARCODE=@barcode", "BARCODE_UID");
            cmd.CommandText = (sql);
            cmd.Parameters.Clear();
            System.Data.Common.DbParameter param = cmd.CreateParameter();
            param.ParameterName = "@barcode";
            param.Value = textBox.Text;
            cmd.Parameters.Add(param);
            rdr = cmd.ExecuteReader();
            //우리 도서관에 등록이 됐을 경우
            if (rdr.HasRows)
            {
                rdr.Read();
                // Index 1 is the second column of SELECT *, so the result depends on the table's
                // column order. Only the first row is read.
                txt_UID.Text = rdr[1].ToString();

            }
            else
            {
                txt_UID.Text = "";
            }
            rdr.Close();

        }

        /// <summary>
        /// Leader handlers come in pairs with identical bodies: SelectedIndexChanged for a pick
        /// from the list and TextUpdate for typed text. The text is trimmed back into the box. A
        /// value longer than one character only raises a warning and changes nothing. An empty
        /// value becomes a single space, written both into the box and into the record. This pair
        /// writes leader offset 5.
        /// </summary>
        private void combo_recordState_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 5);
        }

        /// <summary>
        /// Typed-input twin of the handler above, with the same checks and offset.
        /// </summary>
        private void combo_recordState_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 5);
        }
        /// <summary>
        /// This pair writes leader offset 6; the bookLevel pair below writes offset 7.
        /// </summary>
        private void combo_recordForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 6);
        }

        private void combo_recordForm_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 6);
        }

        private void combo_bookLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 7);
        }

        private void combo_bookLevel_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 7);
        }
        /// <summary>
        /// The inLevel, WLevel and relation pairs write leader offsets 17, 18 and 19, following the
        /// rules described for recordState.
        /// </summary>
        private void combo_inLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 17);
        }

        private void combo_inLevel_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 17);
        }

        private void combo_WLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 18);
        }

        private void combo_WLevel_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 18);
        }

        private void combo_relation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 19);
        }

        private void combo_relation_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리만 입력할 수 있습니다.");
                return;
            }
            if (comboBox.Text.Length == 0)
            {
                comboBox.Text = " ";
            }
            this.ModifyLeader_Fixed(0, comboBox.Text, 19);
        }
        /// <summary>
        /// The 008 pairs differ from the leader ones: padding and the single-space fallback go into
        /// a local copy only, and the box keeps the trimmed text. Here the value is right-padded
        /// with spaces to three characters, so "ko" is written as "ko " over 008 offsets 15 to 17.
        /// Longer input is refused with a warning.
        /// </summary>
        private void combo_nation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 3)
            {
                MessageBox.Show("3자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = text.Length; i < 3; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 15);
        }

        /// <summary>
        /// Typed-input twin writing 008 offset 15, with the same three-character limit.
        /// </summary>
        private void combo_nation_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 3)
            {
                MessageBox.Show("3자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = 0; i < 3 - text.Length; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 15);
        }

        /// <summary>
        /// Writes the single character at 008 offset 6. txt_year_TextChanged reads this box to
        /// choose between txt_year1 and txt_year2.
        /// </summary>
        private void combo_yearType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 6);
        }

        private void combo_yearType_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 6);
        }

        /// <summary>
        /// Writes up to four characters at 008 offsets 7 to 10, right-padded with spaces, so "123"
        /// becomes "123 ". Assigning the trimmed text back raises TextChanged again whenever
        /// trimming changed it, so the write can run twice with the same value.
        /// </summary>
        private void txt_year1_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            textBox.Text = textBox.Text.Trim();
            string text = textBox.Text;
            if (text.Length > 4)
            {
                MessageBox.Show("4자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = text.Length; i < 4; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 7);
        }

        /// <summary>
        /// Same as txt_year1_TextChanged, but for 008 offsets 11 to 14. txt_year_TextChanged fills
        /// this box for every year type except "s" and "n".
        /// </summary>
        private void txt_year2_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            textBox.Text = textBox.Text.Trim();
            string text = textBox.Text;
            if (text.Length > 4)
            {
                MessageBox.Show("4자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = text.Length; i < 4; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 11);
        }

        /// <summary>
        /// Writes at 008 offset 18, with input over three characters refused with a warning.
        /// </summary>
        private void combo_picture_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 3)
            {
                MessageBox.Show("3자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = 0; i < 3 - text.Length; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 18);
        }

        private void combo_picture_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 3)
            {
                MessageBox.Show("3자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = 0; i < 3 - text.Length; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 18);
        }

        /// <summary>
        /// Single-character 008 pair at offset 22, with the same trim, length check and space
        /// fallback as the other one-character handlers.
        /// </summary>
        private void combo_target_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (comboBox.Text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 22);
        }

        private void combo_target_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 22);
        }

        private void combo_dataSection_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 23);
        }

        private void combo_dataSection_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 23);
        }

        /// <summary>
        /// Two characters at 008 offsets 24 and 25, right-padded with spaces when shorter, so "a"
        /// is written as "a ". The university pair follows at offset 26.
        /// </summary>
        private void combo_con_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 2)
            {
                MessageBox.Show("2자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = text.Length; i < 2; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 24);
        }

        private void combo_con_type_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 2)
            {
                MessageBox.Show("2자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = 0; i < 2 - text.Length; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 24);
        }

        private void combo_university_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 2)
            {
                MessageBox.Show("2자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = 0; i < 2 - text.Length; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 26);
        }

        private void combo_university_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 2)
            {
                MessageBox.Show("2자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = 0; i < 2 - text.Length; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 26);
        }
        /// <summary>
        /// From here the one-character 008 pairs write consecutive offsets 28 to 34, one offset per
        /// control. All share the trim, the length check and the single-space fallback.
        /// </summary>
        private void combo_record_modify_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 28);
        }

        private void combo_record_modify_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 28);
        }

        private void combo_commite_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 29);
        }

        private void combo_commite_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 29);
        }

        private void combo_paper_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 30);
        }

        private void combo_paper_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 30);
        }
        private void combo_index_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 31);
        }

        private void combo_index_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 31);
        }

        private void combo_annex_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 32);
        }

        private void combo_annex_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 32);
        }
        private void combo_liter_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 33);
        }

        private void combo_liter_type_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 33);
        }
        private void combo_life_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 34);
        }

        private void combo_life_TextUpdate(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 1)
            {
                MessageBox.Show("1자리까지만 입력할 수 있습니다.");
                return;
            }
            if (text.Length == 0)
            {
                text = " ";
            }
            this.ModifyLeader_Fixed(1, text, 34);
        }

        /// <summary>
        /// Writes at 008 offset 35, the highest offset this file touches. Input over three
        /// characters is refused with a warning.
        /// </summary>
        private void combo_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            comboBox.Text = comboBox.Text.Trim();
            string text = comboBox.Text;
            if (text.Length > 3)
            {
                MessageBox.Show("3자리까지만 입력할 수 있습니다.");
                return;
            }
            for (int i = 0; i < 3 - text.Length; i++)
            {
                text += " ";
            }
            this.ModifyLeader_Fixed(1, text, 35);
        }
    }
}
