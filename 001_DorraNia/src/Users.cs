/*
 * Runs the member-management screen: a grid of members on the left and an edit panel, member-card
 * preview and print and export tools on the right. Searches by code or name fill the grid from the
 * USERS table, clicking or arrowing to a row calls SelectUser to load that member into the fields,
 * and the save and delete paths write back and then patch the matching grid row. UserLevel and
 * UserLevelCode are parallel lists filled by Loading_Config, which must run before any level index
 * is used. Export and batch delete run on backgroundWorker1 while the shared processDlg shows
 * progress modally. The public accessors check InvokeRequired so batch dialogs can drive the grid
 * and fields from other threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Versioning;
using System.Text;
using System.Windows.Forms;

namespace DorraNia
{
	/// <summary>
	/// Grid cell indexes are fixed throughout: 0 check box, 1 sequence number, 2 member code, 3
	/// name, 4 level, 5 state, 6 phone, 7 address, 8 email, 9 loan period, 10 loan limit, 11
	/// reservation limit, 12 registration date.
	/// </summary>
	public class Users : Form, FormInterface2
	{
		/// <summary>
		/// These delegate types let the public accessors below re-enter themselves through Invoke
		/// when they are called off the UI thread.
		/// </summary>
		private delegate void DeleteUserListCallback(int index, long num);

		private delegate bool GetCheckUserCallback(int index);

		private delegate string GetCheckUserCodeCallback(int index);

		private delegate string GetUserPictureCallback();

		private delegate string GetUserlistInfoCallback(string NAME, int index);

		private delegate void SetUserCheckCallback(int index, bool bCheck);

		private delegate void SetUserInfoCallback(string NAME, string text);

		private delegate void SetUserLevelCallback(int code);

		private delegate void SetUserStateCallback(int code);

		/// <summary>
		/// Holds the form width from the last resize, so Users_SizeChanged can move controls by the
		/// change in width rather than by the absolute size.
		/// </summary>
		private int fWidth;

		/// <summary>
		/// Holds the form height from the last resize, used the same way for vertical moves.
		/// </summary>
		private int fHeight;

		/// <summary>
		/// The executable's configuration, read for the USERCODE numbering switch; Loading_Config
		/// opens it again on every reload.
		/// </summary>
		private Configuration config;

		/// <summary>
		/// Tracks the grid's check-all state: true after AllSelect last checked every row, false
		/// after it last cleared them.
		/// </summary>
		private bool bAllsel;

		/// <summary>
		/// Level names in code_number order. UserLevelCode holds the matching codes at the same
		/// positions, so a combo index or an IndexOf result on this list also indexes that list.
		/// </summary>
		private List<string> UserLevel = new List<string>();

		/// <summary>
		/// State names ordered by sub_code and bound to combo_UserState; the selected index of that
		/// combo is what the save methods write as USER_STATE.
		/// </summary>
		private List<string> UserStat = new List<string>();

		/// <summary>
		/// Level code numbers parallel to UserLevel.
		/// </summary>
		private List<int> UserLevelCode = new List<int>();

		/// <summary>
		/// Number of application-form pages still to print. PrintPage counts it down and EndPrint
		/// resets it to 0.
		/// </summary>
		private int print_num;

		/// <summary>
		/// Text layout for the printed library name. BeginPrint creates it before the first page.
		/// </summary>
		private StringFormat strFormat;

		/// <summary>
		/// Library name shown on the member card and printed on the forms. It starts with a default
		/// and Loading_Config replaces it when the library table has a non-blank name.
		/// </summary>
		private string LIBRARY = "OOOO 도서관";

		/// <summary>
		/// Main window, used to open the board view.
		/// </summary>
		private interface_Main frm;

		/// <summary>
		/// Progress dialog shared by the export and batch-delete jobs. The worker reports into it,
		/// and completion, closing, deactivation and hiding all close it.
		/// </summary>
		private global::DorraNia.Common.SaveProgress processDlg;

		private System.ComponentModel.IContainer components;

		private Panel userpanel;

		private Label label1;

		private DataGridView userlist;

		private Panel controlpanel;

		private GroupBox groupBox1;

		private Button btn_userSearch;

		private TextBox txt_memo;

		private Label label9;

		private Label label8;

		private TextBox txt_maxreserve;

		private Label label7;

		private TextBox txt_lentmax;

		private Label label6;

		private TextBox txt_phone;

		private Label label5;

		private TextBox txt_username;

		private Label label4;

		private TextBox txt_usercode;

		private Label label3;

		private Label label2;

		private ComboBox combo_Userlevel;

		private Button btn_New;

		private ComboBox combo_UserState;

		private Button btn_batch;

		private Button btn_UserDelete;

		private Button btn_UserSave;

		private GroupBox groupBox2;

		private TextBox txt_folder;

		private Label label10;

		private Button btn_folder;

		private Panel panel1;

		private Label label_library;

		private PictureBox pictureBox1;

		private Label label12;

		private Label label_barcode;

		private Label label_date;

		private Label label13;

		private Label label_name;

		private PictureBox picture_barcode;

		private TextBox txt_address;

		private Label label11;

		private TextBox txt_email;

		private Label label14;

		private Button btn_AllSel;

		private ContextMenuStrip contextMenu_UserList;

		private ToolStripMenuItem 전체체크ToolStripMenuItem;

		private ToolStripMenuItem 전체해제ToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem 선택체크ToolStripMenuItem;

		private ToolStripMenuItem 선택해제ToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem 회원등급수정ToolStripMenuItem;

		private ToolStripMenuItem 회원상태수정ToolStripMenuItem;

		private Button btn_filesave;

		private Label label15;

		private Button btn_joinPrint;

		private Label label16;

		private System.Drawing.Printing.PrintDocument printDocument1;

		private Button btn_batchDelete;

		private System.ComponentModel.BackgroundWorker backgroundWorker1;

		private Button btn_initValue;

		private Label label18;

		private TextBox txt_charge;

		private Label label17;

		private Button btn_charge;

		private PictureBox picture_board;

		private PictureBox picture_remote;

		private PictureBox picture_shop;

		private DataGridViewCheckBoxColumn Column1;

		private DataGridViewTextBoxColumn Column2;

		private DataGridViewTextBoxColumn Column3;

		private DataGridViewTextBoxColumn Column4;

		private DataGridViewTextBoxColumn Column5;

		private DataGridViewTextBoxColumn Column6;

		private DataGridViewTextBoxColumn Column7;

		private DataGridViewTextBoxColumn Column8;

		private DataGridViewTextBoxColumn Column9;

		private DataGridViewTextBoxColumn Column10;

		private DataGridViewTextBoxColumn Column11;

		private DataGridViewTextBoxColumn Column12;

		private DataGridViewTextBoxColumn Column13;

		private TextBox txt_diable_date;

		private Label label19;

		private Button btn_userstats;

		private PictureBox picture_repair;

		/// <summary>
		/// The order of steps matters: the controls must exist before the size is recorded and
		/// Loading_Config fills the combos. Setting both combos to index 0 afterwards requires that
		/// at least one level and one state were loaded.
		/// </summary>
		public Users(interface_Main _frm)
		{
			InitializeComponent();
			fWidth = Width;
			fHeight = Height;
			config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			Loading_Config();
			combo_Userlevel.SelectedIndex = 0;
			combo_UserState.SelectedIndex = 0;
			label_library.Text = LIBRARY;
			bAllsel = false;
			frm = _frm;
			Convert.ToInt32(config.AppSettings.Settings["TYPE"].Value.ToString());
		}

		/// <summary>
		/// Removes one grid row and closes the gap in the sequence column. Every row whose number
		/// is greater than num drops by one. For example, deleting number 3 of 5 turns 4 and 5 into
		/// 3 and 4.
		/// </summary>
		public void DeleteUserList(int index, long num)
		{
			if (userlist.InvokeRequired)
			{
				DeleteUserListCallback method = DeleteUserList;
				// Invoke blocks until the UI thread has removed the row, so a worker caller such
				// as BatchDeleteUser sees the new row count as soon as this returns.
				Invoke(method, index, num);
			}
			else
			{
				userlist.Rows.RemoveAt(index);
				foreach (DataGridViewRow row in (IEnumerable)userlist.Rows)
				{
					if (Convert.ToInt64(row.Cells[1].Value) > num)
					{
						row.Cells[1].Value = (Convert.ToInt64(row.Cells[1].Value) - 1).ToString();
					}
				}
			}
		}

		/// <summary>
		/// Appends a member from a list item unless its code (sub-item 2) is already in grid column
		/// 2. A new row gets sequence count + 1.
		/// </summary>
		public void InsertList(ListViewItem item)
		{
			int count = userlist.Rows.Count;
			bool flag = false;
			for (int i = 0; i < count; i++)
			{
				if (userlist.Rows[i].Cells[2].Value.ToString() == item.SubItems[2].Text)
				{
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				userlist.Rows.Add();
				userlist.Rows[count].Cells[1].Value = (count + 1).ToString();
				// Sub-items 2 to 11 go to the cells with the same index. Cell 12 takes sub-item 13
				// instead, so sub-item 12 of the source item is skipped.
				for (int j = 2; j < 13; j++)
				{
					if (j != 12)
					{
						userlist.Rows[count].Cells[j].Value = item.SubItems[j].Text.Trim();
					}
					else
					{
						userlist.Rows[count].Cells[j].Value = item.SubItems[j + 1].Text.Trim();
					}
				}
			}
		}

		/// <summary>
		/// Counts every grid row, whether checked or not.
		/// </summary>
		public int GetUserTotalCount()
		{
			return userlist.Rows.Count;
		}

		/// <summary>
		/// Counts checked rows. It has no Invoke path, so it must be called on the UI thread.
		/// </summary>
		public int GetCheckUserList()
		{
			int num = 0;
			for (int i = 0; i < userlist.Rows.Count; i++)
			{
				if (Convert.ToBoolean(userlist.Rows[i].Cells[0].Value))
				{
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Returns the trimmed member code of a checked row and an empty string for an unchecked
		/// row, so callers can skip a row when the result is empty.
		/// </summary>
		public string GetCheckUserCode(int index)
		{
			if (userlist.InvokeRequired)
			{
				GetCheckUserCodeCallback method = GetCheckUserCode;
				return (string)Invoke(method, index);
			}
			if (Convert.ToBoolean(userlist.Rows[index].Cells[0].Value))
			{
				return userlist.Rows[index].Cells[2].Value.ToString().Trim();
			}
			return "";
		}

		/// <summary>
		/// Sets or clears the check box of one row, marshalling to the UI thread when needed.
		/// </summary>
		public void SetUserCheck(int index, bool bCheck)
		{
			if (userlist.InvokeRequired)
			{
				SetUserCheckCallback method = SetUserCheck;
				Invoke(method, index, bCheck);
			}
			else
			{
				userlist.Rows[index].Cells[0].Value = bCheck;
			}
		}

		/// <summary>
		/// The argument is a combo position, not a level code number. Changing the position fires
		/// combo_Userlevel_SelectedIndexChanged, which refreshes the limit boxes.
		/// </summary>
		public void SetUserLevel(int code)
		{
			if (combo_Userlevel.InvokeRequired)
			{
				SetUserLevelCallback method = SetUserLevel;
				Invoke(method, code);
			}
			else
			{
				combo_Userlevel.SelectedIndex = code;
			}
		}

		/// <summary>
		/// Also takes a combo position. Since the save methods store SelectedIndex as USER_STATE,
		/// this position is the state value that gets saved.
		/// </summary>
		public void SetUserState(int code)
		{
			if (combo_UserState.InvokeRequired)
			{
				SetUserStateCallback method = SetUserState;
				Invoke(method, code);
			}
			else
			{
				combo_UserState.SelectedIndex = code;
			}
		}

		/// <summary>
		/// Reads one row's check box. A null cell converts to false.
		/// </summary>
		public bool GetCheckUser(int index)
		{
			if (userlist.InvokeRequired)
			{
				GetCheckUserCallback method = GetCheckUser;
				return (bool)Invoke(method, index);
			}
			return Convert.ToBoolean(userlist.Rows[index].Cells[0].Value);
		}

		/// <summary>
		/// "CODE" reads column 2 and "NAME" reads column 3. Any other key returns the first 10
		/// characters of the registration date in column 12, which for the "yyyy-MM-dd, HH:mm:ss"
		/// values written by the save methods is the yyyy-MM-dd part. A null cell gives an empty
		/// string.
		/// </summary>
		public string GetUserlistInfo(string NAME, int index)
		{
			if (userlist.InvokeRequired)
			{
				GetUserlistInfoCallback method = GetUserlistInfo;
				return (string)Invoke(method, NAME, index);
			}
			if (NAME == "CODE")
			{
				if (userlist.Rows[index].Cells[2].Value != null)
				{
					return userlist.Rows[index].Cells[2].Value.ToString();
				}
				return "";
			}
			if (NAME == "NAME")
			{
				if (userlist.Rows[index].Cells[3].Value != null)
				{
					return userlist.Rows[index].Cells[3].Value.ToString();
				}
				return "";
			}
			if (userlist.Rows[index].Cells[12].Value != null)
			{
				return userlist.Rows[index].Cells[12].Value.ToString().Substring(0, 10);
			}
			return "";
		}

		/// <summary>
		/// Returns the trimmed picture path from the image field.
		/// </summary>
		public string GetUserPicture()
		{
			if (txt_folder.InvokeRequired)
			{
				GetUserPictureCallback method = GetUserPicture;
				return (string)Invoke(method);
			}
			return txt_folder.Text.Trim();
		}

		/// <summary>
		/// Writes one edit field picked by key. Each branch marshals to the UI thread separately,
		/// and an unknown key does nothing.
		/// </summary>
		public void SetUserInfo(string NAME, string text)
		{
			if (NAME == "CODE")
			{
				if (txt_usercode.InvokeRequired)
				{
					SetUserInfoCallback method = SetUserInfo;
					Invoke(method, NAME, text);
				}
				else
				{
					txt_usercode.Text = text;
				}
				return;
			}
			if (NAME == "NAME")
			{
				if (txt_username.InvokeRequired)
				{
					SetUserInfoCallback method2 = SetUserInfo;
					Invoke(method2, NAME, text);
				}
				else
				{
					txt_username.Text = text;
				}
				return;
			}
			if (NAME == "LEVEL")
			{
				if (combo_Userlevel.InvokeRequired)
				{
					SetUserInfoCallback method3 = SetUserInfo;
					Invoke(method3, NAME, text);
				}
				else
				{
					// With a DropDownList combo, assigning Text selects the item with that text.
					// This also fires the level-change handler.
					combo_Userlevel.Text = text;
				}
				return;
			}
			if (NAME == "ADDRESS")
			{
				if (txt_address.InvokeRequired)
				{
					SetUserInfoCallback method4 = SetUserInfo;
					Invoke(method4, NAME, text);
				}
				else
				{
					txt_address.Text = text;
				}
				return;
			}
			if (NAME == "PHONE")
			{
				if (txt_phone.InvokeRequired)
				{
					SetUserInfoCallback method5 = SetUserInfo;
					Invoke(method5, NAME, text);
				}
				else
				{
					txt_phone.Text = text;
				}
				return;
			}
			if (NAME == "EMAIL")
			{
				if (txt_email.InvokeRequired)
				{
					SetUserInfoCallback method6 = SetUserInfo;
					Invoke(method6, NAME, text);
				}
				else
				{
					txt_email.Text = text;
				}
				return;
			}
			if (NAME == "STATE")
			{
				if (combo_UserState.InvokeRequired)
				{
					SetUserInfoCallback method7 = SetUserInfo;
					Invoke(method7, NAME, text);
				}
				else
				{
					// For "STATE" the text must be a numeric combo position. Non-numeric text
					// throws a FormatException.
					combo_UserState.SelectedIndex = Convert.ToInt32(text);
				}
				return;
			}
			if (NAME == "IMAGE")
			{
				if (txt_folder.InvokeRequired)
				{
					SetUserInfoCallback method8 = SetUserInfo;
					Invoke(method8, NAME, text);
				}
				else
				{
					txt_folder.Text = text;
				}
			}
		}

		/// <summary>
		/// Clears the edit panel and card preview. The code box is cleared before the level combo
		/// is reset, so the handler fired by that reset sees a blank code and shows 0 for the
		/// current loan and reservation counts. The fee and suspension boxes are left as they are.
		/// </summary>
		private void InitValue()
		{
			txt_usercode.Text = string.Empty;
			txt_username.Text = string.Empty;
			txt_phone.Text = string.Empty;
			txt_address.Text = string.Empty;
			txt_email.Text = string.Empty;
			txt_lentmax.Text = string.Empty;
			txt_maxreserve.Text = string.Empty;
			txt_memo.Text = string.Empty;
			txt_folder.Text = string.Empty;
			label_barcode.Text = string.Empty;
			label_date.Text = string.Empty;
			label_name.Text = string.Empty;
			picture_barcode.Image = null;
			pictureBox1.Image = null;
			combo_Userlevel.SelectedIndex = 0;
			combo_UserState.SelectedIndex = 0;
			userlist.ClearSelection();
		}

		/// <summary>
		/// Moves controls by the size change since the last call. The list panel is sized from the
		/// absolute form size, the right-hand panel shifts by the width change, and the bottom
		/// pictures shift by the height change. picture_shop moves first and the other three copy
		/// its new Y. The stored size is updated last, so the next resize is measured from this
		/// one.
		/// </summary>
		private void Users_SizeChanged(object sender, EventArgs e)
		{
			SuspendLayout();
			int num = Width - fWidth;
			int num2 = Height - fHeight;
			userpanel.Width = Width - 530;
			userpanel.Height = Height - 15;
			userlist.Width = userpanel.Width - 25;
			userlist.Height = userpanel.Height - 40;
			btn_AllSel.Location = new Point(btn_AllSel.Location.X + num, btn_AllSel.Location.Y);
			btn_filesave.Location = new Point(btn_filesave.Location.X + num, btn_filesave.Location.Y);
			controlpanel.Location = new Point(controlpanel.Location.X + num, controlpanel.Location.Y);
			controlpanel.Height = Height - 10;
			picture_shop.Location = new Point(picture_shop.Location.X, picture_shop.Location.Y + num2);
			picture_remote.Location = new Point(picture_remote.Location.X, picture_shop.Location.Y);
			picture_board.Location = new Point(picture_board.Location.X, picture_shop.Location.Y);
			picture_repair.Location = new Point(picture_repair.Location.X, picture_shop.Location.Y);
			fWidth = Width;
			fHeight = Height;
			ResumeLayout(false);
		}

		/// <summary>
		/// Sets column 1 to 50 px and every column from 2 on to a quarter of the grid width less
		/// 70. For example, a 470 px grid gives 100 px columns.
		/// </summary>
		private void List_SizeChanged()
		{
			int num = (userlist.Width - 70) / 4;
			userlist.Columns[1].Width = 50;
			for (int i = 2; i < userlist.Columns.Count; i++)
			{
				userlist.Columns[i].Width = num;
			}
		}

		/// <summary>
		/// Reloads the program config (USERCODE, the member numbering), and the level names with
		/// their codes, the state names, the library name and the fee option from the database.
		/// UserLevel and UserLevelCode are filled in the same order, so a combo index also indexes
		/// the code list. If the database cannot be opened, the lists stay
		/// empty and the combos are not refilled.
		/// </summary>
		public void Loading_Config()
		{
			// Reopening the configuration picks up a changed USERCODE setting, which NewUser
			// reads.
			config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			if (UserLevel != null)
			{
				UserLevel.Clear();
			}
			if (UserStat != null)
			{
				UserStat.Clear();
			}
			if (UserLevelCode != null)
			{
				UserLevelCode.Clear();
			}
			// If the database cannot be opened, the method returns here after the three lists have
			// been cleared.
			if (!SQLDB.DBOpen())
			{
				return;
			}
			DbCommand cmd = SQLDB.GetCmd();
			// Joins code group 000 of code_sub to user_level on sub_code. Ordering by code_number
			// keeps the name and code lists aligned.
			string commandText = "select b.code_number, a.sub_name, b.classify from code_sub as a, user_level as b";
			commandText += " where a.code_number='000' and b.code_number=a.sub_code order by b.code_number";
			cmd.CommandText = commandText;
			DbDataReader dbDataReader = cmd.ExecuteReader();
			while (dbDataReader.Read())
			{
				UserLevel.Add(dbDataReader[1].ToString().Trim());
				UserLevelCode.Add(Convert.ToInt32(dbDataReader[0].ToString()));
			}
			dbDataReader.Close();
			commandText = "select * from code_sub where code_number='003' order by sub_code";
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			while (dbDataReader.Read())
			{
				// Takes the third column of each code_sub row in group 003 as the state name.
				UserStat.Add(dbDataReader[2].ToString());
			}
			dbDataReader.Close();
			commandText = "select NAME from library";
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			// HasRows is checked after Read, so an empty library table keeps the current name, and
			// a blank name falls back to the default.
			dbDataReader.Read();
			if (dbDataReader.HasRows)
			{
				if (dbDataReader[0].ToString().Trim() == "")
				{
					LIBRARY = "OOOO 도서관";
				}
				else
				{
					LIBRARY = dbDataReader[0].ToString().Trim();
				}
			}
			dbDataReader.Close();
			commandText = "select delay from lent_option";
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			int num = 0;
			// A missing row or a non-numeric delay leaves num at 0, which hides the fee controls.
			try
			{
				num = Convert.ToInt32(dbDataReader[0]);
			}
			catch
			{
			}
			dbDataReader.Close();
			// When the lent_option delay value is 2 or more, the memo box is narrowed to make room
			// for the fee box and the fee-paid button. Otherwise the memo takes the full width.
			if (num >= 2)
			{
				txt_memo.Width = 237;
				label17.Visible = true;
				label18.Visible = true;
				txt_charge.Visible = true;
				btn_charge.Visible = true;
			}
			else
			{
				txt_memo.Width = 395;
				label17.Visible = false;
				label18.Visible = false;
				txt_charge.Visible = false;
				btn_charge.Visible = false;
			}
			combo_Userlevel.Items.Clear();
			foreach (string item in UserLevel)
			{
				combo_Userlevel.Items.Add(item.Trim());
			}
			// Resetting the index here fires combo_Userlevel_SelectedIndexChanged, which needs the
			// database and UserLevelCode loaded above.
			combo_Userlevel.SelectedIndex = 0;
			combo_UserState.DataSource = UserStat;
			label_library.Text = LIBRARY;
		}

		/// <summary>
		/// Fills the two limit boxes as "current/max", for example "2/5" for two active loans
		/// against a limit of five. The current counts come from book_lent and reservation for the
		/// code in the box, or are 0 when the box is blank. The maxima come from the user_level row
		/// of the selected level.
		/// </summary>
		private void combo_Userlevel_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!SQLDB.DBOpen())
			{
				return;
			}
			DbCommand cmd = SQLDB.GetCmd();
			string empty = string.Empty;
			string empty2 = string.Empty;
			string commandText = "select count(*) from book_lent where delete_yn='n' and users=@USERCODE";
			if (txt_usercode.Text.Trim() == "")
			{
				empty = "0";
				empty2 = "0";
			}
			else
			{
				SQLDB.AddParameter("@USERCODE", 0);
				cmd.Parameters["@USERCODE"].Value = txt_usercode.Text.Trim();
				cmd.CommandText = commandText;
				DbDataReader dbDataReader = cmd.ExecuteReader();
				dbDataReader.Read();
				if (dbDataReader.HasRows)
				{
					empty = dbDataReader[0].ToString();
				}
				else
				{
					empty = "0";
				}
				dbDataReader.Close();
				commandText = "select count(*) from reservation where user_code=@USERCODE";
				cmd.CommandText = commandText;
				dbDataReader = cmd.ExecuteReader();
				dbDataReader.Read();
				if (dbDataReader.HasRows)
				{
					empty2 = dbDataReader[0].ToString();
				}
				else
				{
					empty2 = "0";
				}
				dbDataReader.Close();
			}
			// The selected name is looked up in UserLevel to find its position in UserLevelCode. A
			// name that is not found falls back to the first level.
			int num = UserLevel.IndexOf(combo_Userlevel.SelectedItem.ToString().Trim());
			if (num < 0)
			{
				num = 0;
			}
			commandText = "select rental_max, reserve_max from user_level where code_number='" + UserLevelCode[num] + "'";
			cmd.CommandText = commandText;
			DbDataReader dbDataReader2 = cmd.ExecuteReader();
			dbDataReader2.Read();
			if (dbDataReader2.HasRows)
			{
				txt_lentmax.Text = empty + "/" + dbDataReader2[0];
				txt_maxreserve.Text = empty2 + "/" + dbDataReader2[1];
			}
			dbDataReader2.Close();
		}

		/// <summary>
		/// Proposes the next member code for the selected level. The level's CLASSIFY text is used
		/// as a prefix. When the USERCODE setting is non-zero or the prefix is blank, numbering
		/// runs over all codes. Otherwise it runs only over codes that start with the prefix.
		/// </summary>
		private void NewUser()
		{
			// The selected index is saved because InitValue resets the level combo to 0, and it is
			// put back straight away.
			int selectedIndex = combo_Userlevel.SelectedIndex;
			InitValue();
			combo_Userlevel.SelectedIndex = selectedIndex;
			if (!SQLDB.DBOpen())
			{
				return;
			}
			DbCommand cmd = SQLDB.GetCmd();
			string commandText = "SELECT CLASSIFY FROM USER_LEVEL WHERE CODE_NUMBER=@CODE_NUMBER";
			SQLDB.AddParameter("@CODE_NUMBER", 1);
			cmd.Parameters["@CODE_NUMBER"].Value = UserLevelCode[selectedIndex];
			cmd.CommandText = commandText;
			DbDataReader dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			if (!dbDataReader.HasRows)
			{
				MessageBox.Show("회원등급이 잘못되었습니다.");
				dbDataReader.Close();
				return;
			}
			string text = dbDataReader[0].ToString().Trim();
			dbDataReader.Close();
			// Convert.ToBoolean of the setting is true for any non-zero number, so any non-zero
			// value selects numbering over all codes.
			if (Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["USERCODE"].Value)) || !(text != ""))
			{
				// Mode 0 uses SQL Server functions (ISNUMERIC, CONVERT, LEN), and the other mode
				// uses CAST and LENGTH. Column 1 comes back as "0" when the highest code is
				// treated as non-numeric.
				if (SQLDB.mode == 0)
				{
					commandText = "SELECT MAX(USER_CODE),ISNUMERIC(MAX(USER_CODE)) FROM USERS";
				}
				else
				{
					commandText = "SELECT MAX(USER_CODE),ABS(MAX(USER_CODE)) FROM USERS";
				}
				cmd.CommandText = commandText;
				dbDataReader = cmd.ExecuteReader();
				dbDataReader.Read();
				string text2 = dbDataReader[0].ToString();
				string text3 = dbDataReader[1].ToString();
				dbDataReader.Close();
				// An empty USERS table starts numbering at "00000001".
				if (text2 == "")
				{
					txt_usercode.Text = "00000001";
				}
				else
				{
					text3 = Convert.ToInt32(text3).ToString();
					if (text3 == "0")
					{
						commandText = "SELECT MAX(USER_CODE) FROM USERS";
						cmd.CommandText = commandText;
						dbDataReader = cmd.ExecuteReader();
						dbDataReader.Read();
						string text4 = dbDataReader[0].ToString();
						dbDataReader.Close();
						int num = 0;
						bool flag = false;
						// Finds the index of the first digit in the highest code. A Hangul
						// syllable or jamo met before that digit replaces the working code with
						// the prefix plus "00000001".
						for (int i = 0; i < text4.Length; i++)
						{
							char c = text4[i];
							if ('가' <= c && c <= '힣' || 'ㄱ' <= c && c <= 'ㅎ')
							{
								text4 = text + "00000001";
							}
							if ('0' <= c && c <= '9')
							{
								num = i;
								flag = true;
								break;
							}
						}
						if (flag)
						{
							// Letters after the first digit also reset the working code to the
							// prefix plus "00000001".
							for (int j = num; j < text4.Length - num; j++)
							{
								char c2 = text4[j];
								if ('a' <= c2 && c2 <= 'z' || 'A' <= c2 && c2 <= 'Z')
								{
									text4 = text + "00000001";
									break;
								}
							}
						}
						// Splits the code into the head before the first digit and a numeric tail,
						// increments the tail, and pads it back to its old width. For example,
						// "AB0099" splits at index 2, 99 becomes 100, one zero pads it to width 4,
						// and the result is "AB0100". A tail that cannot be parsed counts as 0 and
						// becomes 1.
						int num2 = text4.Length - num;
						long num3 = 0L;
						try
						{
							num3 = Convert.ToInt64(text4.Substring(num, text4.Length - num));
						}
						catch
						{
						}
						text4 = text4.Remove(num, text4.Length - num);
						num3++;
						for (int k = 0; k < num2 - num3.ToString().Length; k++)
						{
							text4 += "0";
						}
						text4 += num3.ToString();
						txt_usercode.Text = text4;
					}
					else
					{
						if (SQLDB.mode == 0)
						{
							// For numeric codes, reads the highest numeric value and the stored
							// length of the code holding it. The new code is that value + 1,
							// zero-padded to the length less the prefix length. For example,
							// "000041" with no prefix gives width 6, and 42 becomes "000042".
							commandText = "select (select max(convert(decimal,user_code)) from users),";
							commandText += "(SELECT LEN(USER_CODE) FROM USERS WHERE CONVERT(DECIMAL,USER_CODE) = A.USERCODE) AS CODELEN ";
							commandText += "FROM (SELECT CONVERT(DECIMAL,MAX(USER_CODE)) AS USERCODE";
							commandText += " FROM USERS) AS A";
						}
						else
						{
							commandText = "select (select max(cast(user_code as integer)) from users),";
							commandText += "(SELECT LENGTH(USER_CODE) FROM USERS WHERE CAST(USER_CODE AS INTEGER) = A.USERCODE) AS CODELEN ";
							commandText += "FROM (SELECT CAST(MAX(USER_CODE) AS INTEGER) AS USERCODE";
							commandText += " FROM USERS) AS A";
						}
						cmd.CommandText = commandText;
						dbDataReader = cmd.ExecuteReader();
						dbDataReader.Read();
						string text5 = dbDataReader[0].ToString().Trim();
						int num4 = Convert.ToInt32(dbDataReader[1].ToString()) - text.Length;
						int num5 = Convert.ToInt32(text5) + 1;
						int length = num5.ToString().Length;
						string text6 = "";
						for (int l = 0; l < num4 - length; l++)
						{
							text6 += "0";
						}
						txt_usercode.Text = text6 + num5;
					}
				}
				dbDataReader.Close();
				return;
			}
			// From here on, numbering only looks at codes whose first prefix-length characters
			// equal the level's CLASSIFY text.
			SQLDB.AddParameter("@CLASSIFY", 0);
			cmd.Parameters["@CLASSIFY"].Value = text;
			if (SQLDB.mode == 0)
			{
				commandText = "SELECT MAX(USER_CODE),ISNUMERIC(MAX(USER_CODE)) FROM USERS WHERE SUBSTRING(USER_CODE,1," + text.Length + ") = @CLASSIFY";
			}
			else
			{
				commandText = "SELECT MAX(USER_CODE),ABS(MAX(USER_CODE)) FROM USERS WHERE SUBSTRING(USER_CODE,1," + text.Length + ") = @CLASSIFY";
			}
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			string text7 = dbDataReader[0].ToString();
			string text8 = dbDataReader[1].ToString();
			dbDataReader.Close();
			// When no code carries this prefix yet, numbering for the prefix starts at prefix +
			// "00000001".
			if (text7 == "")
			{
				txt_usercode.Text = text + "00000001";
				return;
			}
			text8 = Convert.ToInt32(text8).ToString();
			// With a prefix the full code is normally non-numeric, so the query takes the numeric
			// maximum of the part after the prefix together with the full length of that code. For
			// example, prefix "S" with highest code "S00041" gives length 6, a width of 5 after
			// the prefix, and 42 padded to "S00042".
			if (text8 == "0")
			{
				if (SQLDB.mode == 0)
				{
					commandText = "SELECT *, " + "(SELECT LEN(USER_CODE) FROM USERS WHERE CONVERT(DECIMAL,SUBSTRING(USER_CODE," + (text.Length + 1) + ",LEN(USER_CODE)-" + text.Length + ")) = A.USERCODE and SUBSTRING(USER_CODE,1," + text.Length + ") = @CLASSIFY) AS CODELEN " + "FROM (SELECT MAX(CONVERT(DECIMAL,SUBSTRING(USER_CODE," + (text.Length + 1) + ",LEN(USER_CODE)-" + text.Length + "))) AS USERCODE" + " FROM USERS WHERE SUBSTRING(USER_CODE,1," + text.Length + ") = @CLASSIFY) AS A";
				}
				else
				{
					commandText = "SELECT *, " + "(SELECT LENGTH(USER_CODE) FROM USERS WHERE CAST(SUBSTRING(USER_CODE," + (text.Length + 1) + ",LENGTH(USER_CODE)-" + text.Length + ") AS INTEGER) = A.USERCODE and SUBSTRING(USER_CODE,1," + text.Length + ") = @CLASSIFY) AS CODELEN " + "FROM (SELECT MAX(CAST(SUBSTRING(USER_CODE," + (text.Length + 1) + ",LENGTH(USER_CODE)-" + text.Length + ") AS INTEGER)) AS USERCODE" + " FROM USERS WHERE SUBSTRING(USER_CODE,1," + text.Length + ") = @CLASSIFY) AS A";
				}
				cmd.CommandText = commandText;
				dbDataReader = cmd.ExecuteReader();
				dbDataReader.Read();
				string text9 = dbDataReader[0].ToString().Trim();
				int num6 = Convert.ToInt32(dbDataReader[1].ToString()) - text.Length;
				int num7 = Convert.ToInt32(text9) + 1;
				int length2 = num7.ToString().Length;
				string text10 = "";
				for (int m = 0; m < num6 - length2; m++)
				{
					text10 += "0";
				}
				txt_usercode.Text = text + text10 + num7;
				dbDataReader.Close();
				return;
			}
			// Handles prefixes whose codes are numeric as a whole. The prefix is stripped from the
			// maximum only when the maximum starts with it. For example, prefix "9" with highest
			// "90041" leaves "0041", 41 + 1 = 42, and the width of 4 gives "90042".
			if (SQLDB.mode == 0)
			{
				commandText = "SELECT *, ";
				commandText += "(SELECT LEN(USER_CODE) FROM USERS WHERE CONVERT(DECIMAL,USER_CODE) = A.USERCODE) AS CODELEN ";
				commandText += "FROM (SELECT CONVERT(DECIMAL,MAX(USER_CODE)) AS USERCODE";
				commandText = commandText + " FROM USERS WHERE SUBSTRING(USER_CODE,1," + text.Length + ") = @CLASSIFY) AS A";
			}
			else
			{
				commandText = "SELECT *, ";
				commandText += "(SELECT LENGTH(USER_CODE) FROM USERS WHERE CAST(USER_CODE AS INTEGER) = A.USERCODE) AS CODELEN ";
				commandText += "FROM (SELECT CAST(MAX(USER_CODE) AS INTERGER) AS USERCODE";
				commandText = commandText + " FROM USERS WHERE SUBSTRING(USER_CODE,1," + text.Length + ") = @CLASSIFY) AS A";
			}
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			string text11 = ((!(dbDataReader[0].ToString().Trim().Substring(0, text.Length) == text)) ? dbDataReader[0].ToString().Trim() : dbDataReader[0].ToString().Trim().Remove(0, text.Length));
			int num8 = Convert.ToInt32(dbDataReader[1].ToString()) - text.Length;
			int num9 = Convert.ToInt32(text11) + 1;
			int length3 = num9.ToString().Length;
			dbDataReader.Close();
			string text12 = "";
			for (int n = 0; n < num8 - length3; n++)
			{
				text12 += "0";
			}
			txt_usercode.Text = text + text12 + num9;
		}

		/// <summary>
		/// Any failure while generating a code reconnects the database and asks the user to type
		/// the code by hand.
		/// </summary>
		private void btn_New_Click(object sender, EventArgs e)
		{
			try
			{
				NewUser();
			}
			catch
			{
				SQLDB.ReConnect();
				MessageBox.Show("회원번호 자동생성 중 오류가 발생하였습니다.\r\n회원번호를 직접 입력해주시기 바랍니다.");
			}
		}

		/// <summary>
		/// The interactive save: prompts are on and an existing code may be overwritten once the
		/// user agrees.
		/// </summary>
		private void btn_UserSave_Click(object sender, EventArgs e)
		{
			if (SaveUsers(bBatch: false, bOverlap: true) == "SUCCESS")
			{
				MessageBox.Show("회원이 저장되었습니다.");
			}
		}

		/// <summary>
		/// Scans the code only up to its first digit. A Hangul character before that point rejects
		/// the code, so "가123" fails while "A1가" passes. A code with no digits is checked in full.
		/// </summary>
		private bool CheckUserCode(bool bBatch)
		{
			string text = txt_usercode.Text.Trim();
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if ('가' <= c && c <= '힣' || 'ㄱ' <= c && c <= 'ㅎ')
				{
					if (!bBatch)
					{
						MessageBox.Show("회원번호는 영어와 숫자만 가능합니다.");
					}
					return false;
				}
				if ('0' <= c && c <= '9')
				{
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// Saves the edit fields as an insert or update and returns a status string: NAME, CODE,
		/// CODE_ERROR, DATABASE, LEVEL, DELETE_CODE, FAIL, OVERLAP or SUCCESS. With bBatch set, no
		/// message boxes appear and questions get fixed answers. bOverlap decides whether a batch
		/// save may update an existing active member.
		/// </summary>
		public string SaveUsers(bool bBatch, bool bOverlap)
		{
			if (txt_username.Text.Trim() == "")
			{
				if (!bBatch)
				{
					MessageBox.Show("회원명을 입력해주세요.");
				}
				return "NAME";
			}
			if (txt_usercode.Text.Trim() == "")
			{
				if (!bBatch)
				{
					MessageBox.Show("회원번호를 입력해주세요.");
				}
				return "CODE";
			}
			if (!CheckUserCode(bBatch))
			{
				return "CODE_ERROR";
			}
			Convert.ToBoolean(Convert.ToInt32(config.AppSettings.Settings["USERCODE"].Value));
			// This timestamp format is what SelectUser splits on the comma and GetUserlistInfo
			// cuts to 10 characters.
			var dateText = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
			if (!SQLDB.DBOpen())
			{
				return "DATABASE";
			}
			DbCommand cmd = SQLDB.GetCmd();
			string USERLEVEL = "";
			// The level name is read through Invoke so the combo is accessed on the UI thread.
			Invoke(new System.Action(() => {
				USERLEVEL = combo_Userlevel.Text.Trim();
			}));
			SQLDB.AddParameter("@USERLEVEL", 0);
			cmd.Parameters["@USERLEVEL"].Value = USERLEVEL;
			string commandText = "SELECT CODE_NUMBER, RENTAL_DATE, RENTAL_MAX, RESERVE_MAX FROM USER_LEVEL";
			if (SQLDB.mode == 0)
			{
				commandText = commandText + " WHERE CODE_NUMBER=(SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_NAME=@USERLEVEL)";
			}
			else
			{
				commandText = commandText + " WHERE CODE_NUMBER=(SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_NAME=@USERLEVEL)";
			}
			cmd.CommandText = commandText;
			var dbDataReader = cmd.ExecuteReader();
			// A failure while reading the level row is reported as LEVEL, and so is a level name
			// that matches no row.
			try
			{
				dbDataReader.Read();
			}
			catch
			{
				if (!bBatch)
				{
					MessageBox.Show("회원등급설정이 잘못되었습니다.\r\n[회원등급설정]을 확인해주세요.");
				}
				dbDataReader.Close();
				return "LEVEL";
			}
			if (!dbDataReader.HasRows)
			{
				if (!bBatch)
				{
					MessageBox.Show("회원등급이 잘못되었습니다.");
				}
				dbDataReader.Close();
				return "LEVEL";
			}
			// The level's code, loan period and both limits are kept for the USERS row and the
			// grid row.
			int num = Convert.ToInt32(dbDataReader["CODE_NUMBER"].ToString());
			int num2 = Convert.ToInt32(dbDataReader["RENTAL_DATE"].ToString());
			int num3 = Convert.ToInt32(dbDataReader["RENTAL_MAX"].ToString());
			int num4 = Convert.ToInt32(dbDataReader["RESERVE_MAX"].ToString());
			dbDataReader.Close();
			SQLDB.AddParameter("@USER_CODE", 0);
			cmd.Parameters["@USER_CODE"].Value = txt_usercode.Text.Trim();
			// Checks whether this code belongs to a soft-deleted member. Interactively the user
			// may choose to purge that record and reuse the code. A batch save always stops with
			// DELETE_CODE.
			commandText = "SELECT COUNT(*) FROM USERS WHERE DELETE_YN='Y' AND USER_CODE=@USER_CODE";
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			bool flag = false;
			if (Convert.ToInt32(dbDataReader[0].ToString()) > 0)
			{
				if (!bBatch)
				{
					if (MessageBox.Show("삭제된 회원번호입니다.\r\n이전 기록을 삭제 후 사용하시겠습니까?\r\n※ 이전 기록을 삭제 후 회원번호를 재사용하는 경우,\r\n삭제된 기록은 복구할 수 없습니다.", "회원번호 재사용", MessageBoxButtons.YesNo) == DialogResult.No)
					{
						dbDataReader.Close();
						return "DELETE_CODE";
					}
					flag = true;
				}
				else
				{
					dbDataReader.Close();
					return "DELETE_CODE";
				}
			}
			dbDataReader.Close();
			// The purge permanently removes the soft-deleted USERS rows and every RENTAL_HISTORY
			// row for the code before the new record is written.
			if (flag)
			{
				commandText = "DELETE FROM USERS WHERE DELETE_YN='Y' AND USER_CODE=@USER_CODE";
				cmd.CommandText = commandText;
				cmd.ExecuteNonQuery();
				commandText = "DELETE FROM RENTAL_HISTORY WHERE USER_CODE=@USER_CODE";
				cmd.CommandText = commandText;
				cmd.ExecuteNonQuery();
			}
			// This reader stays open while the picture is copied below, and its HasRows result is
			// used afterwards to choose between update and insert.
			commandText = "select * from users where user_code=@USER_CODE AND DELETE_YN='N'";
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			string text = string.Empty;
			// Copies the chosen picture to UserImage/<code><extension> under the startup folder,
			// creating the folder and overwriting any existing file, and stores that path. No copy
			// is made when the field already holds that path. A blank or missing file saves an
			// empty USER_IMAGE.
			if (txt_folder.Text.Trim() != "")
			{
				FileInfo fileInfo = new FileInfo(txt_folder.Text.Trim());
				if (fileInfo.Exists)
				{
					text = Application.StartupPath + "/UserImage/" + txt_usercode.Text.Trim() + fileInfo.Extension;
					if (text != txt_folder.Text.Trim())
					{
						pictureBox1.BackgroundImage = null;
						DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath + "/UserImage/");
						if (!directoryInfo.Exists)
						{
							directoryInfo.Create();
						}
						fileInfo.CopyTo(text, overwrite: true);
					}
				}
			}
			// An active member with the same code already exists. Interactively the user confirms
			// an overwrite. A batch save without bOverlap stops with OVERLAP, and one with
			// bOverlap updates without asking.
			if (dbDataReader.HasRows)
			{
				if (!bBatch)
				{
					if (MessageBox.Show("동일한 회원번호가 이미 존재합니다.\r\n덮어쓰겠습니까?", "회원번호중복", MessageBoxButtons.YesNo) == DialogResult.No)
					{
						dbDataReader.Close();
						return "FAIL";
					}
				}
				else if (!bOverlap)
				{
					dbDataReader.Close();
					return "OVERLAP";
				}
				dbDataReader.Close();
				if (bOverlap)
				{
					SQLDB.AddParameter("@USER_NAME", 0);
					SQLDB.AddParameter("@PHONE_NUMBER", 0);
					SQLDB.AddParameter("@ADDRESS", 0);
					SQLDB.AddParameter("@EMAIL", 0);
					SQLDB.AddParameter("@USER_LEVEL", 1);
					SQLDB.AddParameter("@USER_STATE", 1);
					SQLDB.AddParameter("@NOTICE", 0);
					SQLDB.AddParameter("@USER_IMAGE", 0);
					SQLDB.AddParameter("@MOD_DATE", 0);
					SQLDB.AddParameter("@DELAY_CHARGE", 1);
					cmd.Parameters["@USER_NAME"].Value = txt_username.Text.Trim();
					cmd.Parameters["@PHONE_NUMBER"].Value = txt_phone.Text.Trim();
					cmd.Parameters["@ADDRESS"].Value = txt_address.Text.Trim();
					cmd.Parameters["@EMAIL"].Value = txt_email.Text.Trim();
					cmd.Parameters["@USER_LEVEL"].Value = num;
					cmd.Parameters["@USER_STATE"].Value = combo_UserState.SelectedIndex;
					cmd.Parameters["@NOTICE"].Value = txt_memo.Text.Trim();
					cmd.Parameters["@USER_IMAGE"].Value = text;
					cmd.Parameters["@MOD_DATE"].Value = dateText;
					try
					{
						// A fee that is blank or not a number is saved as 0.
						cmd.Parameters["@DELAY_CHARGE"].Value = Convert.ToInt32(txt_charge.Text);
					}
					catch
					{
						cmd.Parameters["@DELAY_CHARGE"].Value = 0;
					}
					commandText = "update USERS set USER_NAME=@USER_NAME, PHONE_NUMBER=@PHONE_NUMBER, ADDRESS=@ADDRESS, EMAIL=@EMAIL, USER_LEVEL=@USER_LEVEL, DELAY_CHARGE=@DELAY_CHARGE,";
					// State index 0 also clears DISABLE_DATE. Any other state leaves the stored
					// date as it is.
					if (combo_UserState.SelectedIndex == 0)
					{
						SQLDB.AddParameter("@DISABLE_DATE", 0);
						cmd.Parameters["@DISABLE_DATE"].Value = "";
						commandText += "USER_STATE=@USER_STATE, NOTICE=@NOTICE, USER_IMAGE=@USER_IMAGE, DISABLE_DATE=@DISABLE_DATE, MOD_DATE=@MOD_DATE where USER_CODE=@USER_CODE AND DELETE_YN='N'";
					}
					else
					{
						commandText += "USER_STATE=@USER_STATE, NOTICE=@NOTICE, USER_IMAGE=@USER_IMAGE, MOD_DATE=@MOD_DATE where USER_CODE=@USER_CODE AND DELETE_YN='N'";
					}
					cmd.CommandText = commandText;
					cmd.ExecuteNonQuery();
				}
			}
			else
			{
				dbDataReader.Close();
				// SEQ is one more than the current maximum, or 1 when the table is empty.
				commandText = "select MAX(SEQ) from users";
				cmd.CommandText = commandText;
				dbDataReader = cmd.ExecuteReader();
				dbDataReader.Read();
				int num5 = 1;
				num5 = ((!(dbDataReader[0].ToString().Trim() == "")) ? (Convert.ToInt32(dbDataReader[0].ToString()) + 1) : 1);
				dbDataReader.Close();
				SQLDB.AddParameter("@SEQ", 1);
				SQLDB.AddParameter("@USER_NAME", 0);
				SQLDB.AddParameter("@PHONE_NUMBER", 0);
				SQLDB.AddParameter("@ADDRESS", 0);
				SQLDB.AddParameter("@EMAIL", 0);
				SQLDB.AddParameter("@USER_LEVEL", 1);
				SQLDB.AddParameter("@USER_STATE", 1);
				SQLDB.AddParameter("@NOTICE", 0);
				SQLDB.AddParameter("@USER_IMAGE", 0);
				SQLDB.AddParameter("@REG_DATE", 0);
				SQLDB.AddParameter("@DELAY_CHARGE", 1);
				cmd.Parameters["@SEQ"].Value = num5;
				cmd.Parameters["@USER_NAME"].Value = txt_username.Text.Trim();
				cmd.Parameters["@PHONE_NUMBER"].Value = txt_phone.Text.Trim();
				cmd.Parameters["@ADDRESS"].Value = txt_address.Text.Trim();
				cmd.Parameters["@EMAIL"].Value = txt_email.Text.Trim();
				cmd.Parameters["@USER_LEVEL"].Value = num;
				cmd.Parameters["@USER_STATE"].Value = combo_UserState.SelectedIndex;
				cmd.Parameters["@NOTICE"].Value = txt_memo.Text.Trim();
				cmd.Parameters["@USER_IMAGE"].Value = text;
				cmd.Parameters["@REG_DATE"].Value = dateText;
				try
				{
					cmd.Parameters["@DELAY_CHARGE"].Value = Convert.ToInt32(txt_charge.Text);
				}
				catch
				{
					cmd.Parameters["@DELAY_CHARGE"].Value = 0;
				}
				commandText = "insert into USERS (SEQ,USER_CODE,USER_NAME,PHONE_NUMBER,ADDRESS,EMAIL,USER_LEVEL,USER_STATE,NOTICE,USER_IMAGE,DISABLE_DATE,DELAY_DAY,DELAY_CHARGE,REG_DATE,MOD_DATE,DELETE_YN) values ";
				// New rows start with an empty DISABLE_DATE and MOD_DATE, DELAY_DAY 0 and
				// DELETE_YN 'N'.
				commandText += "(@SEQ,@USER_CODE,@USER_NAME,@PHONE_NUMBER,@ADDRESS,@EMAIL,@USER_LEVEL,@USER_STATE,@NOTICE,@USER_IMAGE,'',0,@DELAY_CHARGE,@REG_DATE,'','N')";
				cmd.CommandText = commandText;
				cmd.ExecuteNonQuery();
			}
			// Finds the grid row for this code. If none exists, a row is appended with the next
			// sequence number and the save time as its registration date. Existing rows keep their
			// number and date, and the remaining cells are rewritten.
			int num6 = userlist.Rows.Count;
			bool flag2 = true;
			foreach (DataGridViewRow row in (IEnumerable)userlist.Rows)
			{
				if (txt_usercode.Text.Trim() == row.Cells[2].Value.ToString().Trim())
				{
					flag2 = false;
					num6 = row.Index;
					break;
				}
			}
			if (flag2)
			{
				userlist.Rows.Add();
				userlist.Rows[num6].Cells[1].Value = (num6 + 1).ToString();
				userlist.Rows[num6].Cells[2].Value = txt_usercode.Text.Trim();
				userlist.Rows[num6].Cells[12].Value = dateText;
			}
			userlist.Rows[num6].Cells[3].Value = txt_username.Text.Trim();
			userlist.Rows[num6].Cells[4].Value = combo_Userlevel.GetItemText(combo_Userlevel.SelectedItem).Trim();
			userlist.Rows[num6].Cells[5].Value = combo_UserState.GetItemText(combo_UserState.SelectedItem).Trim();
			userlist.Rows[num6].Cells[6].Value = txt_phone.Text.Trim();
			userlist.Rows[num6].Cells[7].Value = txt_address.Text.Trim();
			userlist.Rows[num6].Cells[8].Value = txt_email.Text.Trim();
			userlist.Rows[num6].Cells[9].Value = num2.ToString();
			userlist.Rows[num6].Cells[10].Value = num3.ToString();
			userlist.Rows[num6].Cells[11].Value = num4.ToString();
			userlist.ClearSelection();
			// Scrolls to the row, selects it and reloads it through SelectUser, so the panel shows
			// what was stored, including the copied picture path.
			userlist.FirstDisplayedScrollingRowIndex = num6;
			userlist.Rows[num6].Selected = true;
			SelectUser(num6);
			return "SUCCESS";
		}

		/// <summary>
		/// The panel is cleared whether or not the delete went ahead.
		/// </summary>
		private void btn_UserDelete_Click(object sender, EventArgs e)
		{
			if (DeleteUsers(bBatch: false))
			{
				MessageBox.Show("삭제되었습니다.");
			}
			InitValue();
		}

		/// <summary>
		/// Soft-deletes the member whose code is in the code box and removes the selected grid row,
		/// so the two must refer to the same member. SelectUser keeps them in step. The delete is
		/// refused while the member has active loans, reservations or attached items on loan.
		/// </summary>
		private bool DeleteUsers(bool bBatch)
		{
			if (userlist.SelectedRows.Count <= 0)
			{
				return false;
			}
			if (!bBatch && MessageBox.Show(string.Format("해당 회원을 삭제하시겠습니까?\r\n회원번호 : {0:G}\r\n회원명 : {1:G}\r\n※ 회원을 삭제하면 해당 대출기록은 조회되지 않습니다.", txt_usercode.Text, txt_username.Text), "회원삭제", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return false;
			}
			string text = txt_usercode.Text.Trim();
			if (!SQLDB.DBOpen())
			{
				return false;
			}
			DbCommand cmd = SQLDB.GetCmd();
			string commandText = "SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=@USERCODE";
			SQLDB.AddParameter("@USERCODE", 0);
			cmd.Parameters["@USERCODE"].Value = text;
			cmd.CommandText = commandText;
			DbDataReader dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			if (Convert.ToInt32(dbDataReader[0].ToString()) > 0)
			{
				if (!bBatch)
				{
					MessageBox.Show("현재 대출중인 도서가 있습니다.\r\n도서를 반납 후 삭제해주세요.");
				}
				dbDataReader.Close();
				return false;
			}
			dbDataReader.Close();
			commandText = "SELECT COUNT(*) FROM RESERVATION WHERE USER_CODE=@USERCODE";
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			if (Convert.ToInt32(dbDataReader[0].ToString()) > 0)
			{
				if (!bBatch)
				{
					MessageBox.Show("현재 예약중인 도서가 있습니다.\r\n예약을 취소 후 삭제해주세요.");
				}
				dbDataReader.Close();
				return false;
			}
			dbDataReader.Close();
			commandText = "SELECT COUNT(*) FROM BOOK_LENT WHERE ATTACH_USER=@USERCODE";
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			if (Convert.ToInt32(dbDataReader[0].ToString()) > 0)
			{
				if (!bBatch)
				{
					MessageBox.Show("현재 대출중인 딸림자료가 있습니다.\r\n자료를 반납 후 삭제해주세요.");
				}
				dbDataReader.Close();
				return false;
			}
			dbDataReader.Close();
			string text2 = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
			// A soft delete: DELETE_YN becomes 'Y' and MOD_DATE is set. Afterwards the member's
			// code is cleared from any book's RESERVE_USER and the member's reservations are
			// deleted.
			commandText = "UPDATE USERS SET DELETE_YN='Y',MOD_DATE='" + text2 + "' WHERE USER_CODE=@USERCODE AND DELETE_YN='N'";
			cmd.CommandText = commandText;
			cmd.ExecuteNonQuery();
			commandText = "UPDATE BOOK_LENT SET RESERVE_USER='' WHERE RESERVE_USER=@USERCODE";
			cmd.CommandText = commandText;
			cmd.ExecuteNonQuery();
			commandText = "DELETE FROM RESERVATION WHERE USER_CODE=@USERCODE";
			cmd.CommandText = commandText;
			cmd.ExecuteNonQuery();
			// The row's sequence number goes to DeleteUserList so the rows below it can be
			// renumbered.
			int index = userlist.SelectedRows[0].Index;
			long num = Convert.ToInt64(userlist.SelectedRows[0].Cells[1].Value);
			if (index < 0)
			{
				return false;
			}
			DeleteUserList(index, num);
			return true;
		}

		private void btn_userSearch_Click(object sender, EventArgs e)
		{
			UserSearchDlg();
		}

		/// <summary>
		/// The search dialog gets this form so it can fill the grid and fields through the public
		/// accessors.
		/// </summary>
		public void UserSearchDlg()
		{
			UserSearch userSearch = new UserSearch(this);
			userSearch.ShowDialog();
		}

		/// <summary>
		/// Previews the chosen picture scaled to fit pictureBox1. The longer side fills the box and
		/// the shorter side keeps the ratio. For example, a 200×100 image in the 44×44 box becomes
		/// 44×22. A square image fills the box with stretch layout.
		/// </summary>
		private void btn_folder_Click(object sender, EventArgs e)
		{
			FileDialog fileDialog = new OpenFileDialog();
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				txt_folder.Text = fileDialog.FileName;
				if (new FileInfo(txt_folder.Text).Exists)
				{
					Bitmap bitmap = new Bitmap(txt_folder.Text);
					double num = (double)pictureBox1.Height / (double)bitmap.Height;
					double num2 = (double)pictureBox1.Width / (double)bitmap.Width;
					if (bitmap.Height > bitmap.Width)
					{
						num2 = (double)bitmap.Width * num;
						num = pictureBox1.Height;
					}
					else if (bitmap.Width > bitmap.Height)
					{
						num = (double)bitmap.Height * num2;
						num2 = pictureBox1.Width;
					}
					else
					{
						num2 = pictureBox1.Width;
						num = pictureBox1.Height;
						pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
					}
					Bitmap backgroundImage = new Bitmap(bitmap, new Size((int)num2, (int)num));
					pictureBox1.BackgroundImage = backgroundImage;
				}
				else
				{
					pictureBox1.BackgroundImage = null;
				}
			}
		}

		/// <summary>
		/// Loads one member from the database into the edit panel and card preview. The code comes
		/// from grid column 2 of the given row and must belong to an active member, because the
		/// reader is used straight after Read.
		/// </summary>
		public void SelectUser(int index)
		{
			string text = userlist.Rows[index].Cells[2].Value.ToString().Trim();
			if (!SQLDB.DBOpen())
			{
				return;
			}
			DbCommand cmd = SQLDB.GetCmd();
			SQLDB.AddParameter("@USERCODE", 0);
			cmd.Parameters["@USERCODE"].Value = text;
			string commandText = "select USER_CODE, USER_NAME, ";
			commandText += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,";
			commandText += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,";
			commandText += "PHONE_NUMBER, ADDRESS, EMAIL,";
			commandText += "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE,";
			commandText += "(SELECT COUNT(*) FROM BOOK_LENT WHERE DELETE_YN='N' AND USERS=A.USER_CODE) AS RENTAL_COUNT,";
			commandText += "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX,";
			commandText += "(SELECT COUNT(*) FROM RESERVATION WHERE DELETE_YN='N' AND USER_CODE=A.USER_CODE) AS RESERVE_COUNT,";
			commandText += "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX,";
			commandText += "NOTICE, USER_IMAGE, REG_DATE, DELAY_CHARGE, DISABLE_DATE from users AS A where A.DELETE_YN='N' AND A.USER_CODE=@USERCODE";
			cmd.CommandText = commandText;
			DbDataReader dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			txt_usercode.Text = dbDataReader["USER_CODE"].ToString();
			txt_username.Text = dbDataReader["USER_NAME"].ToString();
			txt_phone.Text = dbDataReader["PHONE_NUMBER"].ToString();
			txt_address.Text = dbDataReader["ADDRESS"].ToString();
			txt_email.Text = dbDataReader["EMAIL"].ToString();
			txt_lentmax.Text = dbDataReader["RENTAL_COUNT"].ToString() + "/" + dbDataReader["RENTAL_MAX"].ToString();
			txt_maxreserve.Text = dbDataReader["RESERVE_COUNT"].ToString() + "/" + dbDataReader["RESERVE_MAX"].ToString();
			txt_memo.Text = dbDataReader["NOTICE"].ToString();
			txt_folder.Text = dbDataReader["USER_IMAGE"].ToString();
			if (dbDataReader["DELAY_CHARGE"].ToString() == "")
			{
				txt_charge.Text = "0";
			}
			else
			{
				txt_charge.Text = dbDataReader["DELAY_CHARGE"].ToString();
			}
			txt_diable_date.Text = dbDataReader["DISABLE_DATE"].ToString();
			pictureBox1.BackgroundImageLayout = ImageLayout.Center;
			label_name.Text = dbDataReader["USER_NAME"].ToString();
			// REG_DATE is cut at the comma, and the date part is shortened to at most 10
			// characters for the card.
			string[] array = dbDataReader["REG_DATE"].ToString().Split(',');
			if (array[0].Length > 10)
			{
				label_date.Text = array[0].Substring(0, 10);
			}
			else
			{
				label_date.Text = array[0];
			}
			label_barcode.Text = dbDataReader["USER_CODE"].ToString();
			if (dbDataReader["USER_IMAGE"].ToString().Trim() != "")
			{
				if (new FileInfo(dbDataReader["USER_IMAGE"].ToString().Trim()).Exists)
				{
					// Reading the bytes into a MemoryStream leaves the picture file itself
					// unlocked, so a later save can overwrite it with CopyTo.
					Bitmap bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(dbDataReader["USER_IMAGE"].ToString())));
					double num = (double)pictureBox1.Height / (double)bitmap.Height;
					double num2 = (double)pictureBox1.Width / (double)bitmap.Width;
					if (bitmap.Height > bitmap.Width)
					{
						num2 = (double)bitmap.Width * num;
						num = pictureBox1.Height;
					}
					else if (bitmap.Width > bitmap.Height)
					{
						num = (double)bitmap.Height * num2;
						num2 = pictureBox1.Width;
					}
					else
					{
						num2 = pictureBox1.Width;
						num = pictureBox1.Height;
						pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
					}
					Bitmap backgroundImage = new Bitmap(bitmap, new Size((int)num2, (int)num));
					pictureBox1.BackgroundImage = backgroundImage;
				}
				else
				{
					pictureBox1.BackgroundImage = null;
				}
			}
			else
			{
				pictureBox1.BackgroundImage = null;
			}
			// The member code is drawn as a barcode and shown centred on the card.
			Bitmap bitmap2 = Barcode39.DrawBarcode(dbDataReader["USER_CODE"].ToString().Trim());
			double num3 = (double)picture_barcode.Height / (double)bitmap2.Height;
			double num4 = (double)picture_barcode.Width / (double)bitmap2.Width;
			if (bitmap2.Height > bitmap2.Width)
			{
				num4 = (double)bitmap2.Width * num3;
				num3 = picture_barcode.Height;
			}
			else if (bitmap2.Width > bitmap2.Height)
			{
				num3 = (double)bitmap2.Height * num4;
				num4 = picture_barcode.Width;
			}
			else
			{
				num4 = pictureBox1.Width;
				num3 = pictureBox1.Height;
			}
			picture_barcode.BackgroundImageLayout = ImageLayout.Center;
			picture_barcode.BackgroundImage = bitmap2;
			// Level and state names are read before the reader closes. Assigning them selects the
			// matching combo items, and the level assignment also fires the handler that rewrites
			// the two limit boxes.
			string text2 = dbDataReader["ULEVEL"].ToString();
			string text3 = dbDataReader["USTATE"].ToString();
			dbDataReader.Close();
			combo_Userlevel.Text = text2;
			combo_UserState.Text = text3;
		}

		/// <summary>
		/// Right clicks are ignored so the context menu opens without reloading the panel. A click
		/// in column 0 toggles the check box by hand, since that column is read-only. A click in
		/// any other column loads the member.
		/// </summary>
		private void userlist_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				if (e.RowIndex >= 0 && e.ColumnIndex == 0)
				{
					if (Convert.ToBoolean(userlist[e.ColumnIndex, e.RowIndex].Value))
					{
						userlist[e.ColumnIndex, e.RowIndex].Value = false;
					}
					else
					{
						userlist[e.ColumnIndex, e.RowIndex].Value = true;
					}
				}
				if (e.RowIndex >= 0 && e.ColumnIndex != 0)
				{
					SelectUser(e.RowIndex);
				}
			}
		}

		/// <summary>
		/// After keyboard movement, loads the first selected row into the panel.
		/// </summary>
		private void userlist_KeyUp(object sender, KeyEventArgs e)
		{
			if (userlist.SelectedRows.Count > 0)
			{
				SelectUser(userlist.SelectedRows[0].Index);
			}
		}

		/// <summary>
		/// Asks for a new level and runs the batch over the checked rows, with mode 0 meaning
		/// level. The progress dialog is only shown when RunBatch reports true.
		/// </summary>
		public void BatchUserLevel()
		{
			global::DorraNia.User.Batch.UserBatchDlg userBatchDlg = new global::DorraNia.User.Batch.UserBatchDlg(0);
			userBatchDlg.ShowDialog();
			if (userBatchDlg.DialogResult == DialogResult.OK)
			{
				global::DorraNia.User.Batch.BatchProcess batchProcess = new global::DorraNia.User.Batch.BatchProcess(this, 0, userBatchDlg.code);
				if (batchProcess.RunBatch())
				{
					batchProcess.ShowDialog();
				}
			}
		}

		/// <summary>
		/// The same flow as BatchUserLevel with mode 1, meaning state.
		/// </summary>
		public void BatchUserState()
		{
			global::DorraNia.User.Batch.UserBatchDlg userBatchDlg = new global::DorraNia.User.Batch.UserBatchDlg(1);
			userBatchDlg.ShowDialog();
			if (userBatchDlg.DialogResult == DialogResult.OK)
			{
				global::DorraNia.User.Batch.BatchProcess batchProcess = new global::DorraNia.User.Batch.BatchProcess(this, 1, userBatchDlg.code);
				if (batchProcess.RunBatch())
				{
					batchProcess.ShowDialog();
				}
			}
		}

		private void btn_AllSel_Click(object sender, EventArgs e)
		{
			AllSelect();
		}

		/// <summary>
		/// Flips the check-all state, relabels the button and applies the new state to every row.
		/// Both "check all" and "clear all" menu items call this toggle.
		/// </summary>
		private void AllSelect()
		{
			if (!bAllsel)
			{
				btn_AllSel.Text = "선택해제";
				bAllsel = true;
			}
			else
			{
				btn_AllSel.Text = "전체선택";
				bAllsel = false;
			}
			foreach (DataGridViewRow row in (IEnumerable)userlist.Rows)
			{
				row.Cells[0].Value = bAllsel;
			}
		}

		private void 전체체크ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AllSelect();
		}

		private void 전체해제ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AllSelect();
		}

		/// <summary>
		/// Checks every selected row without touching the others.
		/// </summary>
		private void 선택체크ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (userlist.SelectedRows.Count > 0)
			{
				for (int i = 0; i < userlist.SelectedRows.Count; i++)
				{
					userlist.Rows[userlist.SelectedRows[i].Index].Cells[0].Value = true;
				}
			}
		}

		/// <summary>
		/// Clears the check box of every selected row.
		/// </summary>
		private void 선택해제ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (userlist.SelectedRows.Count > 0)
			{
				for (int i = 0; i < userlist.SelectedRows.Count; i++)
				{
					userlist.Rows[userlist.SelectedRows[i].Index].Cells[0].Value = false;
				}
			}
		}

		private void 회원등급수정ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BatchUserLevel();
		}

		private void 회원상태수정ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			BatchUserState();
		}

		/// <summary>
		/// On Enter, replaces the grid with active members whose code, uppercased with spaces
		/// removed, ends in the typed text. The leading "%" makes this a suffix match, so "41"
		/// finds "000041" and "S00041". The query returns 12 columns, which fill grid cells 1 to
		/// 12.
		/// </summary>
		private void txt_usercode_KeyDown(object sender, KeyEventArgs e)
		{
			// The input mode is forced to alphanumeric on every key press.
			txt_usercode.ImeMode = ImeMode.Alpha;
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			if (txt_usercode.Text.Trim() == string.Empty)
			{
				return;
			}
			int length = txt_usercode.Text.Trim().Length;
			userlist.Rows.Clear();
			if (!SQLDB.DBOpen())
			{
				return;
			}
			DbCommand cmd = SQLDB.GetCmd();
			string empty = string.Empty;
			string commandText = "select ROW_NUMBER() OVER (ORDER BY USER_CODE) AS ROW_NUM, USER_CODE, USER_NAME, ";
			commandText += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,";
			commandText += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,";
			commandText += "PHONE_NUMBER, ADDRESS, EMAIL,";
			commandText += "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE,";
			commandText += "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX,";
			commandText += "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX,";
			commandText += "REG_DATE from users AS A where DELETE_YN='N' and REPLACE(UPPER(USER_CODE),' ','') LIKE @USERCODE ";
			commandText += "ORDER BY USER_CODE";
			SQLDB.AddParameter("@USERCODE", 0);
			cmd.Parameters["@USERCODE"].Value = "%" + txt_usercode.Text.Trim().ToUpper();
			cmd.CommandText = commandText;
			DbDataReader dbDataReader = cmd.ExecuteReader();
			while (dbDataReader.Read())
			{
				int count = userlist.Rows.Count;
				userlist.Rows.Add();
				for (int i = 0; i < dbDataReader.FieldCount; i++)
				{
					userlist.Rows[count].Cells[i + 1].Value = dbDataReader[i].ToString();
				}
			}
			dbDataReader.Close();
		}

		/// <summary>
		/// Opens the card-print or code-print window without blocking, chosen by the selection
		/// dialog.
		/// </summary>
		public void UserCardPrint()
		{
			global::DorraNia.User.SelectUserCard selectUserCard = new global::DorraNia.User.SelectUserCard();
			if (selectUserCard.ShowDialog() == DialogResult.OK)
			{
				if (selectUserCard.bCard)
				{
					global::DorraNia.Print.UserCardPrint userCardPrint = new global::DorraNia.Print.UserCardPrint(this);
					userCardPrint.Show();
				}
				else
				{
					global::DorraNia.Print.UserCodePrint userCodePrint = new global::DorraNia.Print.UserCodePrint(this);
					userCodePrint.Show();
				}
			}
		}

		/// <summary>
		/// The bulk-entry dialog gets this form and saves members through its public methods.
		/// </summary>
		private void btn_batch_Click(object sender, EventArgs e)
		{
			global::DorraNia.User.Batch.BatchInput batchInput = new global::DorraNia.User.Batch.BatchInput(this);
			batchInput.ShowDialog();
		}

		/// <summary>
		/// Exports the checked rows. A file name ending in "csv" is written as CSV (format 0) and
		/// anything else goes to the Excel writer (format 1). Argument slot 0 selects the export
		/// job in DoWork, and the progress dialog stays modal until RunWorkerCompleted closes it.
		/// </summary>
		private void btn_filesave_Click(object sender, EventArgs e)
		{
			int num = 0;
			foreach (DataGridViewRow row in (IEnumerable)userlist.Rows)
			{
				if (Convert.ToBoolean(Convert.ToInt32(row.Cells[0].Value)))
				{
					num++;
				}
			}
			if (num <= 0)
			{
				MessageBox.Show("선택된 회원이 없습니다.");
				return;
			}
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			try
			{
				saveFileDialog.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
			}
			catch
			{
				MessageBox.Show("Microsoft Excel이 설치되지 않아 CSV파일로 저장됩니다.");
				saveFileDialog.Filter = "csv 파일 (*.csv)|*.csv";
			}
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (saveFileDialog.FileName.Substring(saveFileDialog.FileName.Length - 3, 3) == "csv")
				{
					processDlg = new global::DorraNia.Common.SaveProgress("저장중...");
					backgroundWorker1.RunWorkerAsync(new object[4] { 0, 0, saveFileDialog.FileName, userlist });
					processDlg.ShowDialog();
				}
				else
				{
					processDlg = new global::DorraNia.Common.SaveProgress("저장중...");
					backgroundWorker1.RunWorkerAsync(new object[4] { 0, 1, saveFileDialog.FileName, userlist });
					processDlg.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Runs on the worker thread. It builds one table with a column per grid column from 1 on,
		/// with parentheses and percent signs taken out of the headers, and adds only the checked
		/// rows. Progress counts exported rows against a maximum of all rows.
		/// </summary>
		private void SaveFile(string FileName, DataGridView dgGrid)
		{
			int num = 0;
			for (int i = 0; i < dgGrid.Rows.Count; i++)
			{
			}
			processDlg.SetMaxValue(dgGrid.Rows.Count);
			processDlg.SetProgressValue(0);
			System.Data.DataSet dataSet = new System.Data.DataSet();
			dataSet.Tables.Add();
			for (int j = 1; j < dgGrid.Columns.Count; j++)
			{
				dataSet.Tables[0].Columns.Add(dgGrid.Columns[j].HeaderText.Replace("(", "").Replace(")", "").Replace("%", ""));
			}
			foreach (DataGridViewRow row in (IEnumerable)dgGrid.Rows)
			{
				if (Convert.ToBoolean(row.Cells[0].Value))
				{
					dataSet.Tables[0].Rows.Add();
					for (int k = 1; k < row.Cells.Count; k++)
					{
						dataSet.Tables[0].Rows[num].SetField(k - 1, row.Cells[k].Value.ToString());
					}
					backgroundWorker1.ReportProgress(num + 1);
					num++;
				}
			}
			global::DorraNia.Common.ExcelFIle.SaveExcel(FileName, dataSet, true, false);
			MessageBox.Show("엑셀파일로 저장하였습니다.");
		}

		/// <summary>
		/// Wraps a value in double quotes when it contains a comma after its first character. A
		/// value that starts with a comma, or has no comma, is returned as it is.
		/// </summary>
		private string CheckComma(string data)
		{
			if (data.IndexOf(',') > 0)
			{
				data = "\"" + data + "\"";
			}
			return data;
		}

		/// <summary>
		/// Builds the whole CSV in memory from visible columns 1 onward, then writes it in the
		/// system's default ANSI code page. Progress is reported for every row, checked or not.
		/// </summary>
		private void SaveCSVFile(string FileName, DataGridView dgGrid)
		{
			StreamWriter streamWriter = new StreamWriter(new FileStream(FileName, FileMode.Create), Encoding.Default);
			string empty = string.Empty;
			int count = dgGrid.Columns.Count;
			processDlg.SetMaxValue(dgGrid.Rows.Count);
			processDlg.SetProgressValue(0);
			for (int i = 1; i < count; i++)
			{
				if (dgGrid.Columns[i].Visible)
				{
					if (i < count - 1)
					{
						empty = empty + dgGrid.Columns[i].HeaderText + ",";
					}
					else
					{
						empty = empty + dgGrid.Columns[i].HeaderText + "\r\n";
					}
				}
			}
			for (int j = 0; j < dgGrid.Rows.Count; j++)
			{
				if (Convert.ToBoolean(Convert.ToInt32(dgGrid.Rows[j].Cells[0].Value)))
				{
					for (int k = 1; k < count; k++)
					{
						if (dgGrid.Columns[k].Visible)
						{
							if (k < count - 1)
							{
								empty = empty + CheckComma(dgGrid.Rows[j].Cells[k].Value.ToString()) + ",";
							}
							else
							{
								empty = empty + CheckComma(dgGrid.Rows[j].Cells[k].Value.ToString()) + "\r\n";
							}
						}
					}
				}
				backgroundWorker1.ReportProgress(j + 1);
			}
			streamWriter.Write(empty);
			streamWriter.Flush();
			streamWriter.Close();
			MessageBox.Show("저장되었습니다.");
		}

		/// <summary>
		/// The form dialog supplies the page count, and the printer dialog then prints that many
		/// copies of the application form.
		/// </summary>
		private void btn_joinPrint_Click(object sender, EventArgs e)
		{
			global::DorraNia.Print.JoinPrint joinPrint = new global::DorraNia.Print.JoinPrint();
			if (joinPrint.ShowDialog() == DialogResult.OK)
			{
				print_num = joinPrint.num;
				PrintDialog printDialog = new PrintDialog();
				printDialog.Document = printDocument1;
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					printDocument1.Print();
				}
			}
		}

		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Center;
			strFormat.LineAlignment = StringAlignment.Near;
			strFormat.Trimming = StringTrimming.EllipsisCharacter;
		}

		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			print_num = 0;
		}

		/// <summary>
		/// Draws the Join.jpg template stretched over the paper size, then switches to millimetres
		/// and writes the library name centred in a 210 mm band at 75 mm and again at 210 mm down
		/// the page. Counting down print_num gives one page per count: with 2, the first page
		/// leaves 1 and asks for more, and the second leaves 0 and stops.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Font font = new Font("HY견고딕", 15f);
			e.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
			e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			e.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
			Size size = new Size(printDocument1.DefaultPageSettings.PaperSize.Width, printDocument1.DefaultPageSettings.PaperSize.Height);
			Bitmap bitmap = new Bitmap(Application.StartupPath + "/Sample/Join.jpg");
			new Bitmap(bitmap, size);
			e.Graphics.DrawImage(bitmap, new Rectangle(0, 0, printDocument1.DefaultPageSettings.PaperSize.Width, printDocument1.DefaultPageSettings.PaperSize.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel);
			e.Graphics.PageUnit = GraphicsUnit.Millimeter;
			Rectangle layoutRectangle = new Rectangle(0, 75, 210, 20);
			e.Graphics.DrawString(LIBRARY, font, Brushes.Black, layoutRectangle, strFormat);
			layoutRectangle = new Rectangle(0, 210, 210, 20);
			e.Graphics.DrawString(LIBRARY, font, Brushes.Black, layoutRectangle, strFormat);
			print_num--;
			if (print_num > 0)
			{
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}
		}

		/// <summary>
		/// Slot 0 of the argument picks the job: 0 is export (slot 1 is the format, slot 2 the
		/// file, slot 3 the grid), and anything else is batch delete.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			object[] array = (object[])e.Argument;
			if ((int)array[0] == 0)
			{
				int num = (int)array[1];
				string fileName = (string)array[2];
				DataGridView dgGrid = (DataGridView)array[3];
				if (num == 0)
				{
					SaveCSVFile(fileName, dgGrid);
				}
				else
				{
					SaveFile(fileName, dgGrid);
				}
			}
			else
			{
				BatchDeleteUser();
			}
		}

		/// <summary>
		/// Runs on the worker thread. For each checked row, the UI thread first loads and selects
		/// the member so DeleteUsers acts on the right code and row. A successful delete removes
		/// the row, so i and the bound are both decreased to look at the row that moved up. For
		/// example, deleting index 1 brings the old index 2 to 1, which is checked next.
		/// </summary>
		private void BatchDeleteUser()
		{
			processDlg.SetMaxValue(userlist.Rows.Count);
			processDlg.SetProgressValue(0);
			int num = 0;
			int num2 = userlist.Rows.Count;
			for (int i = 0; i < num2; i++)
			{
				if (Convert.ToBoolean(userlist.Rows[i].Cells[0].Value))
				{
					// Invoke runs synchronously, so the lambda sees the current value of i.
					Invoke(new System.Action(() => {
						userlist.ClearSelection();
						SelectUser(i);
						userlist.Rows[i].Selected = true;
					}));
					if (DeleteUsers(true))
					{
						i--;
						num2--;
					}
				}
				num++;
				backgroundWorker1.ReportProgress(num);
			}
		}

		/// <summary>
		/// Raised on the UI thread, so the progress dialog can be updated here directly.
		/// </summary>
		private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			processDlg.SetProgressValue(e.ProgressPercentage);
		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (processDlg != null)
			{
				processDlg.Close();
			}
		}

		/// <summary>
		/// Any answer other than No starts the batch delete. Slot 0 holds 1, which routes DoWork to
		/// BatchDeleteUser.
		/// </summary>
		private void btn_batchDelete_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("선택한 회원을 삭제하시겠습니까?\r\n※ 현재 대출중, 연체중, 예약중인 회원은 삭제되지 않습니다.\r\n※ 삭제된 회원의 대출기록은 조회되지 않습니다.", "회원삭제", MessageBoxButtons.YesNo) != DialogResult.No)
			{
				processDlg = new global::DorraNia.Common.SaveProgress("삭제중..");
				backgroundWorker1.RunWorkerAsync(new object[2] { 1, 2 });
				processDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Closes any open progress dialog when the form is closing.
		/// </summary>
		private void Users_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (processDlg != null)
			{
				processDlg.Close();
			}
		}

		/// <summary>
		/// Closes any open progress dialog when the form loses activation.
		/// </summary>
		private void Users_Deactivate(object sender, EventArgs e)
		{
			if (processDlg != null)
			{
				processDlg.Close();
			}
		}

		/// <summary>
		/// Column 1 is sorted as numbers, so "10" comes after "9". Other columns keep the default
		/// comparison. A blank value in column 1 makes int.Parse throw.
		/// </summary>
		private void userlist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if (e.Column.Index == 1)
			{
				int num = int.Parse(e.CellValue1.ToString());
				int num2 = int.Parse(e.CellValue2.ToString());
				e.SortResult = num.CompareTo(num2);
				e.Handled = true;
			}
		}

		/// <summary>
		/// On Enter, replaces the grid with active members whose name, with spaces removed,
		/// contains the typed text. The text is uppercased and single quotes are doubled before it
		/// is put into the SQL literal, and mode 0 uses an N'' Unicode literal.
		/// </summary>
		private void txt_username_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			if (txt_username.Text.Trim() == string.Empty)
			{
				return;
			}
			userlist.Rows.Clear();
			if (!SQLDB.DBOpen())
			{
				return;
			}
			DbCommand cmd = SQLDB.GetCmd();
			string empty = string.Empty;
			string commandText = "select ROW_NUMBER() OVER (ORDER BY USER_CODE) AS ROW_NUM, USER_CODE, USER_NAME, ";
			commandText += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) AS ULEVEL,";
			commandText += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='003' AND SUB_CODE=A.USER_STATE) AS USTATE,";
			commandText += "PHONE_NUMBER, ADDRESS, EMAIL,";
			commandText += "(SELECT RENTAL_DATE FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_DATE,";
			commandText += "(SELECT RENTAL_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RENTAL_MAX,";
			commandText += "(SELECT RESERVE_MAX FROM USER_LEVEL WHERE CODE_NUMBER=A.USER_LEVEL) AS RESERVE_MAX,";
			if (SQLDB.mode == 0)
			{
				commandText = commandText + "REG_DATE from users AS A where DELETE_YN='N' and REPLACE(USER_NAME,' ','') like N'%" + txt_username.Text.Trim().ToUpper().Replace("'", "''") + "%' ";
			}
			else
			{
				commandText = commandText + "REG_DATE from users AS A where DELETE_YN='N' and REPLACE(USER_NAME,' ','') like '%" + txt_username.Text.Trim().ToUpper().Replace("'", "''") + "%' ";
			}
			commandText += "ORDER BY USER_CODE";
			cmd.CommandText = commandText;
			DbDataReader dbDataReader = cmd.ExecuteReader();
			while (dbDataReader.Read())
			{
				int count = userlist.Rows.Count;
				userlist.Rows.Add();
				for (int i = 0; i < dbDataReader.FieldCount; i++)
				{
					userlist.Rows[count].Cells[i + 1].Value = dbDataReader[i].ToString();
				}
			}
			dbDataReader.Close();
		}

		/// <summary>
		/// Clears the grid and every text box, resets combos to their first item, and blanks the
		/// card labels except the two caption labels (label12, label13) and the picture
		/// backgrounds. Loading_Config then restores the library name and reloads the lists.
		/// </summary>
		private void btn_initValue_Click(object sender, EventArgs e)
		{
			userlist.Rows.Clear();
			foreach (Control control in groupBox1.Controls)
			{
				if (control.GetType() == typeof(TextBox))
				{
					control.Text = "";
				}
				else if (control.GetType() == typeof(ComboBox))
				{
					((ComboBox)control).SelectedIndex = 0;
				}
			}
			foreach (Control control2 in groupBox2.Controls)
			{
				if (control2.GetType() == typeof(TextBox))
				{
					control2.Text = "";
				}
				else if (control2.GetType() == typeof(Label))
				{
					if (control2.Name != "label12" && control2.Name != "label13")
					{
						control2.Text = "";
					}
				}
				else if (control2.GetType() == typeof(PictureBox))
				{
					control2.BackgroundImage = null;
				}
			}
			foreach (Control control3 in panel1.Controls)
			{
				if (control3.GetType() == typeof(TextBox))
				{
					control3.Text = "";
				}
				else if (control3.GetType() == typeof(Label))
				{
					if (control3.Name != "label12" && control3.Name != "label13")
					{
						control3.Text = "";
					}
				}
				else if (control3.GetType() == typeof(PictureBox))
				{
					control3.BackgroundImage = null;
				}
			}
			Loading_Config();
		}

		/// <summary>
		/// An update-only save for a code that already has an active member. It checks and writes
		/// the same fields as SaveUsers, but always sets USER_IMAGE to empty, leaves the fee and
		/// DISABLE_DATE alone, and does not reload the panel afterwards. It returns the same status
		/// strings.
		/// </summary>
		public string SaveOverlapUser(bool bBatch)
		{
			if (txt_username.Text.Trim() == "")
			{
				if (!bBatch)
				{
					MessageBox.Show("회원명을 입력해주세요.");
				}
				return "NAME";
			}
			if (txt_usercode.Text.Trim() == "")
			{
				if (!bBatch)
				{
					MessageBox.Show("회원번호를 입력해주세요.");
				}
				return "CODE";
			}
			if (!CheckUserCode(bBatch))
			{
				return "CODE_ERROR";
			}
			string text = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
			if (!SQLDB.DBOpen())
			{
				return "DATABASE";
			}
			DbCommand cmd = SQLDB.GetCmd();
			SQLDB.AddParameter("@USERLEVEL", 0);
			cmd.Parameters["@USERLEVEL"].Value = combo_Userlevel.Text.Trim();
			string commandText = "SELECT CODE_NUMBER, RENTAL_DATE, RENTAL_MAX, RESERVE_MAX FROM USER_LEVEL";
			commandText = commandText + " WHERE CODE_NUMBER=(SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_NAME=@USERLEVEL)";
			cmd.CommandText = commandText;
			DbDataReader dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			if (!dbDataReader.HasRows)
			{
				if (!bBatch)
				{
					MessageBox.Show("회원등급이 잘못되었습니다.");
				}
				dbDataReader.Close();
				return "LEVEL";
			}
			int num = Convert.ToInt32(dbDataReader["CODE_NUMBER"].ToString());
			int num2 = Convert.ToInt32(dbDataReader["RENTAL_DATE"].ToString());
			int num3 = Convert.ToInt32(dbDataReader["RENTAL_MAX"].ToString());
			int num4 = Convert.ToInt32(dbDataReader["RESERVE_MAX"].ToString());
			dbDataReader.Close();
			SQLDB.AddParameter("@USER_CODE", 0);
			SQLDB.AddParameter("@USER_NAME", 0);
			SQLDB.AddParameter("@PHONE_NUMBER", 0);
			SQLDB.AddParameter("@ADDRESS", 0);
			SQLDB.AddParameter("@EMAIL", 0);
			SQLDB.AddParameter("@USER_LEVEL", 1);
			SQLDB.AddParameter("@USER_STATE", 1);
			SQLDB.AddParameter("@NOTICE", 0);
			SQLDB.AddParameter("@USER_IMAGE", 0);
			SQLDB.AddParameter("@MOD_DATE", 0);
			cmd.Parameters["@USER_CODE"].Value = txt_usercode.Text.Trim();
			cmd.Parameters["@USER_NAME"].Value = txt_username.Text.Trim();
			cmd.Parameters["@PHONE_NUMBER"].Value = txt_phone.Text.Trim();
			cmd.Parameters["@ADDRESS"].Value = txt_address.Text.Trim();
			cmd.Parameters["@EMAIL"].Value = txt_email.Text.Trim();
			cmd.Parameters["@USER_LEVEL"].Value = num;
			cmd.Parameters["@USER_STATE"].Value = combo_UserState.SelectedIndex;
			cmd.Parameters["@NOTICE"].Value = txt_memo.Text.Trim();
			cmd.Parameters["@USER_IMAGE"].Value = "";
			cmd.Parameters["@MOD_DATE"].Value = text;
			commandText = "update USERS set USER_NAME=@USER_NAME, PHONE_NUMBER=@PHONE_NUMBER, ADDRESS=@ADDRESS, EMAIL=@EMAIL, USER_LEVEL=@USER_LEVEL,";
			commandText += "USER_STATE=@USER_STATE, NOTICE=@NOTICE, USER_IMAGE=@USER_IMAGE, MOD_DATE=@MOD_DATE where USER_CODE=@USER_CODE AND DELETE_YN='N'";
			cmd.CommandText = commandText;
			cmd.ExecuteNonQuery();
			// Finds or appends the grid row in the same way as SaveUsers.
			int num5 = userlist.Rows.Count;
			bool flag = true;
			foreach (DataGridViewRow row in (IEnumerable)userlist.Rows)
			{
				if (txt_usercode.Text.Trim() == row.Cells[2].Value.ToString().Trim())
				{
					flag = false;
					num5 = row.Index;
					break;
				}
			}
			if (flag)
			{
				userlist.Rows.Add();
				userlist.Rows[num5].Cells[1].Value = (num5 + 1).ToString();
				userlist.Rows[num5].Cells[2].Value = txt_usercode.Text.Trim();
				userlist.Rows[num5].Cells[12].Value = text;
			}
			userlist.Rows[num5].Cells[3].Value = txt_username.Text.Trim();
			userlist.Rows[num5].Cells[4].Value = combo_Userlevel.GetItemText(combo_Userlevel.SelectedItem).Trim();
			userlist.Rows[num5].Cells[5].Value = combo_UserState.GetItemText(combo_UserState.SelectedItem).Trim();
			userlist.Rows[num5].Cells[6].Value = txt_phone.Text.Trim();
			userlist.Rows[num5].Cells[7].Value = txt_address.Text.Trim();
			userlist.Rows[num5].Cells[8].Value = txt_email.Text.Trim();
			userlist.Rows[num5].Cells[9].Value = num2.ToString();
			userlist.Rows[num5].Cells[10].Value = num3.ToString();
			userlist.Rows[num5].Cells[11].Value = num4.ToString();
			userlist.ClearSelection();
			userlist.FirstDisplayedScrollingRowIndex = num5;
			userlist.Rows[num5].Selected = true;
			return "SUCCESS";
		}

		/// <summary>
		/// After confirmation, sets the fee to 0, sets the state to index 1 when the member still
		/// has a book_lent row with stats '3' and to 0 otherwise, and saves silently. The save
		/// result is not shown.
		/// </summary>
		private void btn_charge_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("연체금을 완납처리 하시겠습니까?", "연체금관리", MessageBoxButtons.YesNo) != DialogResult.No)
			{
				txt_charge.Text = "0";
				if (!SQLDB.DBOpen())
				{
					return;
				}
				DbCommand cmd = SQLDB.GetCmd();
				SQLDB.AddParameter("@USERCODE", 0);
				cmd.Parameters["@USERCODE"].Value = txt_usercode.Text.Trim();
				cmd.CommandText = "select count(*) from book_lent where delete_yn='N' and stats='3' and users=@USERCODE";
				DbDataReader dbDataReader = cmd.ExecuteReader();
				dbDataReader.Read();
				int num = Convert.ToInt32(dbDataReader[0].ToString());
				dbDataReader.Close();
				if (num <= 0)
				{
					combo_UserState.SelectedIndex = 0;
				}
				else
				{
					combo_UserState.SelectedIndex = 1;
				}
				SaveUsers(bBatch: true, bOverlap: true);
			}
		}

		private void picture_kyobo_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://click.linkprice.com/click.php?m=kbbook&a=AFFILIATE_ID&l=0001&u_id=");
		}

		/// <summary>
		/// Opens the shop page in the default browser.
		/// </summary>
		private void picture_shop_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.library-shop.example");
		}

		/// <summary>
		/// Checks the remote session before showing the remote-support dialog modally.
		/// </summary>
		private void picture_remote_Click(object sender, EventArgs e)
		{
			global::DorraNia.Remote remote = new global::DorraNia.Remote();
			remote.CheckRemoteSession();
			remote.ShowDialog();
		}

		/// <summary>
		/// The board is opened by the main window.
		/// </summary>
		private void picture_board_Click(object sender, EventArgs e)
		{
			frm.BoardClick();
		}

		/// <summary>
		/// Closes any open progress dialog when the form is hidden.
		/// </summary>
		private void Users_VisibleChanged(object sender, EventArgs e)
		{
			if (!Visible && processDlg != null)
			{
				processDlg.Close();
			}
		}

		/// <summary>
		/// Opens a video playlist in the default browser.
		/// </summary>
		private void picture_repair_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("https://www.youtube.com/playlist?list=PLAYLIST_ID");
		}

		/// <summary>
		/// Looks up the typed code (uppercased, quotes doubled) against stored codes with spaces
		/// removed, and opens the usage statistics only when an active member matches.
		/// </summary>
		private void btn_userstats_Click(object sender, EventArgs e)
		{
			if (txt_usercode.Text.Trim() == string.Empty)
			{
				MessageBox.Show("조회할 회원번호를 입력해주세요.");
				return;
			}
			if (!SQLDB.DBOpen())
			{
				return;
			}
			DbCommand cmd = SQLDB.GetCmd();
			string cmdText;
			string text2 = (cmdText = txt_usercode.Text.Trim().ToUpper().Replace("'", "''"));
			cmdText = string.Format("SELECT COUNT(*) FROM USERS WHERE DELETE_YN='N' AND UPPER(REPLACE(USER_CODE,' ','')) = '{0:G}'", text2);
			cmd.CommandText = cmdText;
			DbDataReader dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			int num = Convert.ToInt32(dbDataReader[0].ToString());
			dbDataReader.Close();
			if (num <= 0)
			{
				MessageBox.Show("해당하는 회원이 없습니다.");
				return;
			}
			global::DorraNia.STATS.UserLentStats userLentStats = new global::DorraNia.STATS.UserLentStats(text2);
			global::DorraNia.Common.MessageFrm messageFrm = new global::DorraNia.Common.MessageFrm("조회중입니다...");
			messageFrm.StartPosition = FormStartPosition.Manual;
			messageFrm.Width = Width;
			messageFrm.Height = Height;
			// Places the "loading" message form, sized like this form, at the bottom-right of the
			// parent form, inset by 7 px.
			int num2 = ParentForm.Width - messageFrm.Width;
			int num3 = ParentForm.Height - messageFrm.Height;
			int x = ParentForm.DesktopLocation.X + num2 - 7;
			int y = ParentForm.DesktopLocation.Y + num3 - 7;
			messageFrm.Location = new Point(x, y);
			messageFrm.Show();
			try
			{
				Cursor = Cursors.WaitCursor;
				userLentStats.LoadUserStats();
				Cursor = Cursors.Default;
			}
			catch
			{
				messageFrm.Close();
				MessageBox.Show("조회에 실패했습니다.");
			}
			finally
			{
				// The finally block closes the message form and shows the statistics dialog
				// whether or not loading succeeded.
				messageFrm.Close();
				userLentStats.ShowDialog();
			}
		}

		private void Users_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Reuses a soft-deleted member's code without asking. It purges the deleted USERS rows and
		/// that code's RENTAL_HISTORY, then inserts a fresh record with an empty picture path and
		/// an empty fee. It returns the same status strings as SaveUsers.
		/// </summary>
		public string SaveDeleteUser(bool bBatch)
		{
			if (txt_username.Text.Trim() == "")
			{
				if (!bBatch)
				{
					MessageBox.Show("회원명을 입력해주세요.");
				}
				return "NAME";
			}
			if (txt_usercode.Text.Trim() == "")
			{
				if (!bBatch)
				{
					MessageBox.Show("회원번호를 입력해주세요.");
				}
				return "CODE";
			}
			if (!CheckUserCode(bBatch))
			{
				return "CODE_ERROR";
			}
			string text = DateTime.Now.ToString("yyyy-MM-dd, HH:mm:ss");
			if (!SQLDB.DBOpen())
			{
				return "DATABASE";
			}
			DbCommand cmd = SQLDB.GetCmd();
			SQLDB.AddParameter("@USERLEVEL", 0);
			cmd.Parameters["@USERLEVEL"].Value = combo_Userlevel.Text.Trim();
			string commandText = "SELECT CODE_NUMBER, RENTAL_DATE, RENTAL_MAX, RESERVE_MAX FROM USER_LEVEL";
			commandText = commandText + " WHERE CODE_NUMBER=(SELECT SUB_CODE FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_NAME=@USERLEVEL)";
			cmd.CommandText = commandText;
			DbDataReader dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			if (!dbDataReader.HasRows)
			{
				if (!bBatch)
				{
					MessageBox.Show("회원등급이 잘못되었습니다.");
				}
				dbDataReader.Close();
				return "LEVEL";
			}
			int num = Convert.ToInt32(dbDataReader["CODE_NUMBER"].ToString());
			int num2 = Convert.ToInt32(dbDataReader["RENTAL_DATE"].ToString());
			int num3 = Convert.ToInt32(dbDataReader["RENTAL_MAX"].ToString());
			int num4 = Convert.ToInt32(dbDataReader["RESERVE_MAX"].ToString());
			dbDataReader.Close();
			SQLDB.AddParameter("@USER_CODE", 0);
			cmd.Parameters["@USER_CODE"].Value = txt_usercode.Text.Trim();
			commandText = "DELETE FROM USERS WHERE DELETE_YN='Y' AND USER_CODE=@USER_CODE";
			cmd.CommandText = commandText;
			cmd.ExecuteNonQuery();
			commandText = "DELETE FROM RENTAL_HISTORY WHERE USER_CODE=@USER_CODE";
			cmd.CommandText = commandText;
			cmd.ExecuteNonQuery();
			commandText = "select MAX(SEQ) from users";
			cmd.CommandText = commandText;
			dbDataReader = cmd.ExecuteReader();
			dbDataReader.Read();
			int num5 = 1;
			num5 = ((!(dbDataReader[0].ToString().Trim() == "")) ? (Convert.ToInt32(dbDataReader[0].ToString()) + 1) : 1);
			dbDataReader.Close();
			SQLDB.AddParameter("@SEQ", 1);
			SQLDB.AddParameter("@USER_NAME", 0);
			SQLDB.AddParameter("@PHONE_NUMBER", 0);
			SQLDB.AddParameter("@ADDRESS", 0);
			SQLDB.AddParameter("@EMAIL", 0);
			SQLDB.AddParameter("@USER_LEVEL", 1);
			SQLDB.AddParameter("@USER_STATE", 1);
			SQLDB.AddParameter("@NOTICE", 0);
			SQLDB.AddParameter("@USER_IMAGE", 0);
			SQLDB.AddParameter("@REG_DATE", 0);
			cmd.Parameters["@SEQ"].Value = num5;
			cmd.Parameters["@USER_NAME"].Value = txt_username.Text.Trim();
			cmd.Parameters["@PHONE_NUMBER"].Value = txt_phone.Text.Trim();
			cmd.Parameters["@ADDRESS"].Value = txt_address.Text.Trim();
			cmd.Parameters["@EMAIL"].Value = txt_email.Text.Trim();
			cmd.Parameters["@USER_LEVEL"].Value = num;
			cmd.Parameters["@USER_STATE"].Value = combo_UserState.SelectedIndex;
			cmd.Parameters["@NOTICE"].Value = txt_memo.Text.Trim();
			cmd.Parameters["@USER_IMAGE"].Value = "";
			cmd.Parameters["@REG_DATE"].Value = text;
			commandText = "insert into USERS (SEQ,USER_CODE,USER_NAME,PHONE_NUMBER,ADDRESS,EMAIL,USER_LEVEL,USER_STATE,NOTICE,USER_IMAGE,DISABLE_DATE,DELAY_DAY,DELAY_CHARGE,REG_DATE,MOD_DATE,DELETE_YN) values ";
			commandText += "(@SEQ,@USER_CODE,@USER_NAME,@PHONE_NUMBER,@ADDRESS,@EMAIL,@USER_LEVEL,@USER_STATE,@NOTICE,@USER_IMAGE,'',0,'',@REG_DATE,'','N')";
			cmd.CommandText = commandText;
			cmd.ExecuteNonQuery();
			// Finds or appends the grid row in the same way as SaveUsers.
			int num6 = userlist.Rows.Count;
			bool flag = true;
			foreach (DataGridViewRow row in (IEnumerable)userlist.Rows)
			{
				if (txt_usercode.Text.Trim() == row.Cells[2].Value.ToString().Trim())
				{
					flag = false;
					num6 = row.Index;
					break;
				}
			}
			if (flag)
			{
				userlist.Rows.Add();
				userlist.Rows[num6].Cells[1].Value = (num6 + 1).ToString();
				userlist.Rows[num6].Cells[2].Value = txt_usercode.Text.Trim();
				userlist.Rows[num6].Cells[12].Value = text;
			}
			userlist.Rows[num6].Cells[3].Value = txt_username.Text.Trim();
			userlist.Rows[num6].Cells[4].Value = combo_Userlevel.GetItemText(combo_Userlevel.SelectedItem).Trim();
			userlist.Rows[num6].Cells[5].Value = combo_UserState.GetItemText(combo_UserState.SelectedItem).Trim();
			userlist.Rows[num6].Cells[6].Value = txt_phone.Text.Trim();
			userlist.Rows[num6].Cells[7].Value = txt_address.Text.Trim();
			userlist.Rows[num6].Cells[8].Value = txt_email.Text.Trim();
			userlist.Rows[num6].Cells[9].Value = num2.ToString();
			userlist.Rows[num6].Cells[10].Value = num3.ToString();
			userlist.Rows[num6].Cells[11].Value = num4.ToString();
			userlist.ClearSelection();
			userlist.FirstDisplayedScrollingRowIndex = num6;
			userlist.Rows[num6].Selected = true;
			return "SUCCESS";
		}

		/// <summary>
		/// Disposes the designer components before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. The order in which the grid columns are added sets the cell indexes
		/// used everywhere else, and the event wiring here connects every handler in this class.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::DorraNia.Users));
			this.userpanel = new System.Windows.Forms.Panel();
			this.btn_initValue = new System.Windows.Forms.Button();
			this.btn_batchDelete = new System.Windows.Forms.Button();
			this.btn_filesave = new System.Windows.Forms.Button();
			this.btn_AllSel = new System.Windows.Forms.Button();
			this.userlist = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenu_UserList = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.전체체크ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.전체해제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.선택체크ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.선택해제ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.회원등급수정ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.회원상태수정ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label1 = new System.Windows.Forms.Label();
			this.controlpanel = new System.Windows.Forms.Panel();
			this.picture_repair = new System.Windows.Forms.PictureBox();
			this.picture_board = new System.Windows.Forms.PictureBox();
			this.picture_remote = new System.Windows.Forms.PictureBox();
			this.picture_shop = new System.Windows.Forms.PictureBox();
			this.btn_joinPrint = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.picture_barcode = new System.Windows.Forms.PictureBox();
			this.label_barcode = new System.Windows.Forms.Label();
			this.label_date = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label_name = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label_library = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btn_folder = new System.Windows.Forms.Button();
			this.txt_folder = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btn_userstats = new System.Windows.Forms.Button();
			this.txt_diable_date = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.btn_charge = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.txt_charge = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txt_email = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txt_address = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.btn_batch = new System.Windows.Forms.Button();
			this.btn_UserDelete = new System.Windows.Forms.Button();
			this.btn_UserSave = new System.Windows.Forms.Button();
			this.btn_New = new System.Windows.Forms.Button();
			this.combo_UserState = new System.Windows.Forms.ComboBox();
			this.combo_Userlevel = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_userSearch = new System.Windows.Forms.Button();
			this.txt_memo = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txt_maxreserve = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txt_lentmax = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txt_phone = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txt_username = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txt_usercode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.userpanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.userlist)).BeginInit();
			this.contextMenu_UserList.SuspendLayout();
			this.controlpanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picture_repair)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_board)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_remote)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_shop)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picture_barcode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// userpanel
			// 
			this.userpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.userpanel.Controls.Add(this.btn_initValue);
			this.userpanel.Controls.Add(this.btn_batchDelete);
			this.userpanel.Controls.Add(this.btn_filesave);
			this.userpanel.Controls.Add(this.btn_AllSel);
			this.userpanel.Controls.Add(this.userlist);
			this.userpanel.Controls.Add(this.label1);
			this.userpanel.Location = new System.Drawing.Point(3, 4);
			this.userpanel.Name = "userpanel";
			this.userpanel.Size = new System.Drawing.Size(479, 526);
			this.userpanel.TabIndex = 4;
			// 
			// btn_initValue
			// 
			this.btn_initValue.Location = new System.Drawing.Point(72, 4);
			this.btn_initValue.Name = "btn_initValue";
			this.btn_initValue.Size = new System.Drawing.Size(93, 22);
			this.btn_initValue.TabIndex = 5;
			this.btn_initValue.Text = "화면지우기";
			this.btn_initValue.UseVisualStyleBackColor = true;
			this.btn_initValue.Click += new System.EventHandler(this.btn_initValue_Click);
			// 
			// btn_batchDelete
			// 
			this.btn_batchDelete.Location = new System.Drawing.Point(176, 4);
			this.btn_batchDelete.Name = "btn_batchDelete";
			this.btn_batchDelete.Size = new System.Drawing.Size(93, 22);
			this.btn_batchDelete.TabIndex = 4;
			this.btn_batchDelete.Text = "일괄삭제";
			this.btn_batchDelete.UseVisualStyleBackColor = true;
			this.btn_batchDelete.Click += new System.EventHandler(this.btn_batchDelete_Click);
			// 
			// btn_filesave
			// 
			this.btn_filesave.Location = new System.Drawing.Point(272, 4);
			this.btn_filesave.Name = "btn_filesave";
			this.btn_filesave.Size = new System.Drawing.Size(93, 22);
			this.btn_filesave.TabIndex = 3;
			this.btn_filesave.Text = "파일로 저장";
			this.btn_filesave.UseVisualStyleBackColor = true;
			this.btn_filesave.Click += new System.EventHandler(this.btn_filesave_Click);
			// 
			// btn_AllSel
			// 
			this.btn_AllSel.Location = new System.Drawing.Point(375, 4);
			this.btn_AllSel.Name = "btn_AllSel";
			this.btn_AllSel.Size = new System.Drawing.Size(93, 22);
			this.btn_AllSel.TabIndex = 2;
			this.btn_AllSel.Text = "전체선택";
			this.btn_AllSel.UseVisualStyleBackColor = true;
			this.btn_AllSel.Click += new System.EventHandler(this.btn_AllSel_Click);
			// 
			// userlist
			// 
			this.userlist.AllowUserToAddRows = false;
			this.userlist.AllowUserToDeleteRows = false;
			this.userlist.AllowUserToResizeRows = false;
			this.userlist.BackgroundColor = System.Drawing.Color.White;
			this.userlist.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.userlist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.userlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.userlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13});
			this.userlist.ContextMenuStrip = this.contextMenu_UserList;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.userlist.DefaultCellStyle = dataGridViewCellStyle2;
			this.userlist.Location = new System.Drawing.Point(13, 30);
			this.userlist.Name = "userlist";
			this.userlist.ReadOnly = true;
			this.userlist.RowHeadersVisible = false;
			this.userlist.RowTemplate.Height = 23;
			this.userlist.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.userlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.userlist.Size = new System.Drawing.Size(455, 493);
			this.userlist.TabIndex = 1;
			this.userlist.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.userlist_CellMouseClick);
			this.userlist.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.userlist_SortCompare);
			this.userlist.KeyUp += new System.Windows.Forms.KeyEventHandler(this.userlist_KeyUp);
			// 
			// Column1
			// 
			this.Column1.HeaderText = "";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column1.Width = 30;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "순번";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			// 
			// Column3
			// 
			this.Column3.HeaderText = "회원번호";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			// 
			// Column4
			// 
			this.Column4.HeaderText = "회원명";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			// 
			// Column5
			// 
			this.Column5.HeaderText = "회원등급";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			// 
			// Column6
			// 
			this.Column6.HeaderText = "회원상태";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			// 
			// Column7
			// 
			this.Column7.HeaderText = "전화번호";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			// 
			// Column8
			// 
			this.Column8.HeaderText = "주소";
			this.Column8.Name = "Column8";
			this.Column8.ReadOnly = true;
			// 
			// Column9
			// 
			this.Column9.HeaderText = "이메일";
			this.Column9.Name = "Column9";
			this.Column9.ReadOnly = true;
			// 
			// Column10
			// 
			this.Column10.HeaderText = "대출기간";
			this.Column10.Name = "Column10";
			this.Column10.ReadOnly = true;
			// 
			// Column11
			// 
			this.Column11.HeaderText = "최대대출권수";
			this.Column11.Name = "Column11";
			this.Column11.ReadOnly = true;
			// 
			// Column12
			// 
			this.Column12.HeaderText = "최대예약권수";
			this.Column12.Name = "Column12";
			this.Column12.ReadOnly = true;
			// 
			// Column13
			// 
			this.Column13.HeaderText = "등록일";
			this.Column13.Name = "Column13";
			this.Column13.ReadOnly = true;
			// 
			// contextMenu_UserList
			// 
			this.contextMenu_UserList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.전체체크ToolStripMenuItem,
            this.전체해제ToolStripMenuItem,
            this.toolStripSeparator1,
            this.선택체크ToolStripMenuItem,
            this.선택해제ToolStripMenuItem,
            this.toolStripSeparator2,
            this.회원등급수정ToolStripMenuItem,
            this.회원상태수정ToolStripMenuItem});
			this.contextMenu_UserList.Name = "contextMenu_UserList";
			this.contextMenu_UserList.Size = new System.Drawing.Size(151, 148);
			// 
			// 전체체크ToolStripMenuItem
			// 
			this.전체체크ToolStripMenuItem.Name = "전체체크ToolStripMenuItem";
			this.전체체크ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.전체체크ToolStripMenuItem.Text = "전체체크";
			this.전체체크ToolStripMenuItem.Click += new System.EventHandler(this.전체체크ToolStripMenuItem_Click);
			// 
			// 전체해제ToolStripMenuItem
			// 
			this.전체해제ToolStripMenuItem.Name = "전체해제ToolStripMenuItem";
			this.전체해제ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.전체해제ToolStripMenuItem.Text = "전체해제";
			this.전체해제ToolStripMenuItem.Click += new System.EventHandler(this.전체해제ToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(147, 6);
			// 
			// 선택체크ToolStripMenuItem
			// 
			this.선택체크ToolStripMenuItem.Name = "선택체크ToolStripMenuItem";
			this.선택체크ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.선택체크ToolStripMenuItem.Text = "선택체크";
			this.선택체크ToolStripMenuItem.Click += new System.EventHandler(this.선택체크ToolStripMenuItem_Click);
			// 
			// 선택해제ToolStripMenuItem
			// 
			this.선택해제ToolStripMenuItem.Name = "선택해제ToolStripMenuItem";
			this.선택해제ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.선택해제ToolStripMenuItem.Text = "선택해제";
			this.선택해제ToolStripMenuItem.Click += new System.EventHandler(this.선택해제ToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(147, 6);
			// 
			// 회원등급수정ToolStripMenuItem
			// 
			this.회원등급수정ToolStripMenuItem.Name = "회원등급수정ToolStripMenuItem";
			this.회원등급수정ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.회원등급수정ToolStripMenuItem.Text = "회원등급 수정";
			this.회원등급수정ToolStripMenuItem.Click += new System.EventHandler(this.회원등급수정ToolStripMenuItem_Click);
			// 
			// 회원상태수정ToolStripMenuItem
			// 
			this.회원상태수정ToolStripMenuItem.Name = "회원상태수정ToolStripMenuItem";
			this.회원상태수정ToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.회원상태수정ToolStripMenuItem.Text = "회원상태 수정";
			this.회원상태수정ToolStripMenuItem.Click += new System.EventHandler(this.회원상태수정ToolStripMenuItem_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label1.Location = new System.Drawing.Point(3, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "회원목록";
			// 
			// controlpanel
			// 
			this.controlpanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.controlpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.controlpanel.Controls.Add(this.picture_repair);
			this.controlpanel.Controls.Add(this.picture_board);
			this.controlpanel.Controls.Add(this.picture_remote);
			this.controlpanel.Controls.Add(this.picture_shop);
			this.controlpanel.Controls.Add(this.btn_joinPrint);
			this.controlpanel.Controls.Add(this.label16);
			this.controlpanel.Controls.Add(this.label15);
			this.controlpanel.Controls.Add(this.groupBox2);
			this.controlpanel.Controls.Add(this.groupBox1);
			this.controlpanel.Location = new System.Drawing.Point(488, 4);
			this.controlpanel.Name = "controlpanel";
			this.controlpanel.Size = new System.Drawing.Size(511, 585);
			this.controlpanel.TabIndex = 6;
			// 
			// picture_repair
			// 
			this.picture_repair.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_repair.BackgroundImage")));
			this.picture_repair.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picture_repair.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picture_repair.Location = new System.Drawing.Point(12, 518);
			this.picture_repair.Name = "picture_repair";
			this.picture_repair.Size = new System.Drawing.Size(120, 60);
			this.picture_repair.TabIndex = 68;
			this.picture_repair.TabStop = false;
			this.picture_repair.Click += new System.EventHandler(this.picture_repair_Click);
			// 
			// picture_board
			// 
			this.picture_board.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_board.BackgroundImage")));
			this.picture_board.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picture_board.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picture_board.Location = new System.Drawing.Point(384, 518);
			this.picture_board.Name = "picture_board";
			this.picture_board.Size = new System.Drawing.Size(120, 60);
			this.picture_board.TabIndex = 67;
			this.picture_board.TabStop = false;
			this.picture_board.Click += new System.EventHandler(this.picture_board_Click);
			// 
			// picture_remote
			// 
			this.picture_remote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_remote.BackgroundImage")));
			this.picture_remote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picture_remote.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picture_remote.Location = new System.Drawing.Point(260, 518);
			this.picture_remote.Name = "picture_remote";
			this.picture_remote.Size = new System.Drawing.Size(120, 60);
			this.picture_remote.TabIndex = 66;
			this.picture_remote.TabStop = false;
			this.picture_remote.Click += new System.EventHandler(this.picture_remote_Click);
			// 
			// picture_shop
			// 
			this.picture_shop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picture_shop.BackgroundImage")));
			this.picture_shop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picture_shop.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picture_shop.Location = new System.Drawing.Point(136, 518);
			this.picture_shop.Name = "picture_shop";
			this.picture_shop.Size = new System.Drawing.Size(120, 60);
			this.picture_shop.TabIndex = 65;
			this.picture_shop.TabStop = false;
			this.picture_shop.Click += new System.EventHandler(this.picture_shop_Click);
			// 
			// btn_joinPrint
			// 
			this.btn_joinPrint.Location = new System.Drawing.Point(281, 466);
			this.btn_joinPrint.Name = "btn_joinPrint";
			this.btn_joinPrint.Size = new System.Drawing.Size(80, 25);
			this.btn_joinPrint.TabIndex = 23;
			this.btn_joinPrint.Text = "출력";
			this.btn_joinPrint.UseVisualStyleBackColor = true;
			this.btn_joinPrint.Click += new System.EventHandler(this.btn_joinPrint_Click);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(24, 494);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(440, 12);
			this.label16.TabIndex = 41;
			this.label16.Text = "※ 기본적인 양식만 출력되니 필요시 별도로 양식 사용해주시기 바랍니다.";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label15.Location = new System.Drawing.Point(24, 472);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(251, 12);
			this.label15.TabIndex = 23;
			this.label15.Text = "회원 가입신청서 및 개인정보 동의서 출력";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel1);
			this.groupBox2.Controls.Add(this.btn_folder);
			this.groupBox2.Controls.Add(this.txt_folder);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.groupBox2.Location = new System.Drawing.Point(11, 283);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(490, 181);
			this.groupBox2.TabIndex = 22;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "회원증";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.picture_barcode);
			this.panel1.Controls.Add(this.label_barcode);
			this.panel1.Controls.Add(this.label_date);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.label_name);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.label_library);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Location = new System.Drawing.Point(126, 49);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(239, 124);
			this.panel1.TabIndex = 22;
			this.panel1.TabStop = true;
			// 
			// picture_barcode
			// 
			this.picture_barcode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picture_barcode.Location = new System.Drawing.Point(12, 74);
			this.picture_barcode.Name = "picture_barcode";
			this.picture_barcode.Size = new System.Drawing.Size(216, 27);
			this.picture_barcode.TabIndex = 7;
			this.picture_barcode.TabStop = false;
			// 
			// label_barcode
			// 
			this.label_barcode.Location = new System.Drawing.Point(9, 103);
			this.label_barcode.Name = "label_barcode";
			this.label_barcode.Size = new System.Drawing.Size(220, 14);
			this.label_barcode.TabIndex = 6;
			this.label_barcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_date
			// 
			this.label_date.AutoSize = true;
			this.label_date.Location = new System.Drawing.Point(126, 53);
			this.label_date.Name = "label_date";
			this.label_date.Size = new System.Drawing.Size(0, 12);
			this.label_date.TabIndex = 5;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(65, 53);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(59, 12);
			this.label13.TabIndex = 4;
			this.label13.Text = "등록일 : ";
			// 
			// label_name
			// 
			this.label_name.AutoSize = true;
			this.label_name.Location = new System.Drawing.Point(114, 34);
			this.label_name.Name = "label_name";
			this.label_name.Size = new System.Drawing.Size(0, 12);
			this.label_name.TabIndex = 3;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(65, 34);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(46, 12);
			this.label12.TabIndex = 2;
			this.label12.Text = "성명 : ";
			// 
			// label_library
			// 
			this.label_library.Location = new System.Drawing.Point(13, 5);
			this.label_library.Name = "label_library";
			this.label_library.Size = new System.Drawing.Size(220, 22);
			this.label_library.TabIndex = 1;
			this.label_library.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBox1.Location = new System.Drawing.Point(13, 28);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(44, 44);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// btn_folder
			// 
			this.btn_folder.Location = new System.Drawing.Point(368, 20);
			this.btn_folder.Name = "btn_folder";
			this.btn_folder.Size = new System.Drawing.Size(80, 25);
			this.btn_folder.TabIndex = 16;
			this.btn_folder.Text = "파일찾기";
			this.btn_folder.UseVisualStyleBackColor = true;
			this.btn_folder.Click += new System.EventHandler(this.btn_folder_Click);
			// 
			// txt_folder
			// 
			this.txt_folder.Location = new System.Drawing.Point(124, 22);
			this.txt_folder.Name = "txt_folder";
			this.txt_folder.ReadOnly = true;
			this.txt_folder.Size = new System.Drawing.Size(232, 21);
			this.txt_folder.TabIndex = 15;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label10.Location = new System.Drawing.Point(27, 26);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(91, 13);
			this.label10.TabIndex = 4;
			this.label10.Text = "사진불러오기";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btn_userstats);
			this.groupBox1.Controls.Add(this.txt_diable_date);
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.btn_charge);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.txt_charge);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.txt_email);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.txt_address);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.btn_batch);
			this.groupBox1.Controls.Add(this.btn_UserDelete);
			this.groupBox1.Controls.Add(this.btn_UserSave);
			this.groupBox1.Controls.Add(this.btn_New);
			this.groupBox1.Controls.Add(this.combo_UserState);
			this.groupBox1.Controls.Add(this.combo_Userlevel);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.btn_userSearch);
			this.groupBox1.Controls.Add(this.txt_memo);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.txt_maxreserve);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.txt_lentmax);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txt_phone);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txt_username);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txt_usercode);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.groupBox1.Location = new System.Drawing.Point(11, 9);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(490, 256);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "회원정보";
			// 
			// btn_userstats
			// 
			this.btn_userstats.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.btn_userstats.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_userstats.Location = new System.Drawing.Point(373, 132);
			this.btn_userstats.Name = "btn_userstats";
			this.btn_userstats.Size = new System.Drawing.Size(105, 25);
			this.btn_userstats.TabIndex = 31;
			this.btn_userstats.Text = "이용내역 조회";
			this.btn_userstats.UseVisualStyleBackColor = false;
			this.btn_userstats.Click += new System.EventHandler(this.btn_userstats_Click);
			// 
			// txt_diable_date
			// 
			this.txt_diable_date.ForeColor = System.Drawing.Color.Red;
			this.txt_diable_date.Location = new System.Drawing.Point(83, 135);
			this.txt_diable_date.Name = "txt_diable_date";
			this.txt_diable_date.ReadOnly = true;
			this.txt_diable_date.Size = new System.Drawing.Size(110, 21);
			this.txt_diable_date.TabIndex = 30;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label19.Location = new System.Drawing.Point(13, 140);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(63, 13);
			this.label19.TabIndex = 29;
			this.label19.Text = "대출정지";
			// 
			// btn_charge
			// 
			this.btn_charge.Location = new System.Drawing.Point(376, 189);
			this.btn_charge.Name = "btn_charge";
			this.btn_charge.Size = new System.Drawing.Size(99, 25);
			this.btn_charge.TabIndex = 28;
			this.btn_charge.Text = "연체금 완납";
			this.btn_charge.UseVisualStyleBackColor = true;
			this.btn_charge.Click += new System.EventHandler(this.btn_charge_Click);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label18.Location = new System.Drawing.Point(457, 165);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(21, 13);
			this.label18.TabIndex = 27;
			this.label18.Text = "원";
			// 
			// txt_charge
			// 
			this.txt_charge.Location = new System.Drawing.Point(376, 161);
			this.txt_charge.Name = "txt_charge";
			this.txt_charge.Size = new System.Drawing.Size(78, 21);
			this.txt_charge.TabIndex = 26;
			this.txt_charge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label17.Location = new System.Drawing.Point(326, 165);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(49, 13);
			this.label17.TabIndex = 25;
			this.label17.Text = "연체금";
			// 
			// txt_email
			// 
			this.txt_email.Location = new System.Drawing.Point(329, 81);
			this.txt_email.Name = "txt_email";
			this.txt_email.Size = new System.Drawing.Size(149, 21);
			this.txt_email.TabIndex = 6;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label14.Location = new System.Drawing.Point(276, 85);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(49, 13);
			this.label14.TabIndex = 24;
			this.label14.Text = "이메일";
			// 
			// txt_address
			// 
			this.txt_address.Location = new System.Drawing.Point(84, 81);
			this.txt_address.Name = "txt_address";
			this.txt_address.Size = new System.Drawing.Size(187, 21);
			this.txt_address.TabIndex = 5;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label11.Location = new System.Drawing.Point(41, 85);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(35, 13);
			this.label11.TabIndex = 22;
			this.label11.Text = "주소";
			// 
			// btn_batch
			// 
			this.btn_batch.Location = new System.Drawing.Point(16, 222);
			this.btn_batch.Name = "btn_batch";
			this.btn_batch.Size = new System.Drawing.Size(102, 25);
			this.btn_batch.TabIndex = 11;
			this.btn_batch.Text = "회원일괄입력";
			this.btn_batch.UseVisualStyleBackColor = true;
			this.btn_batch.Click += new System.EventHandler(this.btn_batch_Click);
			// 
			// btn_UserDelete
			// 
			this.btn_UserDelete.Location = new System.Drawing.Point(276, 222);
			this.btn_UserDelete.Name = "btn_UserDelete";
			this.btn_UserDelete.Size = new System.Drawing.Size(80, 25);
			this.btn_UserDelete.TabIndex = 13;
			this.btn_UserDelete.Text = "삭제";
			this.btn_UserDelete.UseVisualStyleBackColor = true;
			this.btn_UserDelete.Click += new System.EventHandler(this.btn_UserDelete_Click);
			// 
			// btn_UserSave
			// 
			this.btn_UserSave.Location = new System.Drawing.Point(157, 222);
			this.btn_UserSave.Name = "btn_UserSave";
			this.btn_UserSave.Size = new System.Drawing.Size(80, 25);
			this.btn_UserSave.TabIndex = 12;
			this.btn_UserSave.Text = "저장";
			this.btn_UserSave.UseVisualStyleBackColor = true;
			this.btn_UserSave.Click += new System.EventHandler(this.btn_UserSave_Click);
			// 
			// btn_New
			// 
			this.btn_New.Location = new System.Drawing.Point(410, 22);
			this.btn_New.Name = "btn_New";
			this.btn_New.Size = new System.Drawing.Size(68, 25);
			this.btn_New.TabIndex = 2;
			this.btn_New.Text = "신규";
			this.btn_New.UseVisualStyleBackColor = true;
			this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
			// 
			// combo_UserState
			// 
			this.combo_UserState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_UserState.FormattingEnabled = true;
			this.combo_UserState.Location = new System.Drawing.Point(83, 109);
			this.combo_UserState.Name = "combo_UserState";
			this.combo_UserState.Size = new System.Drawing.Size(94, 20);
			this.combo_UserState.TabIndex = 7;
			// 
			// combo_Userlevel
			// 
			this.combo_Userlevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.combo_Userlevel.FormattingEnabled = true;
			this.combo_Userlevel.Location = new System.Drawing.Point(83, 25);
			this.combo_Userlevel.Name = "combo_Userlevel";
			this.combo_Userlevel.Size = new System.Drawing.Size(110, 20);
			this.combo_Userlevel.TabIndex = 0;
			this.combo_Userlevel.SelectedIndexChanged += new System.EventHandler(this.combo_Userlevel_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label2.Location = new System.Drawing.Point(13, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 13);
			this.label2.TabIndex = 15;
			this.label2.Text = "회원등급";
			// 
			// btn_userSearch
			// 
			this.btn_userSearch.Location = new System.Drawing.Point(395, 222);
			this.btn_userSearch.Name = "btn_userSearch";
			this.btn_userSearch.Size = new System.Drawing.Size(80, 25);
			this.btn_userSearch.TabIndex = 14;
			this.btn_userSearch.Text = "회원검색";
			this.btn_userSearch.UseVisualStyleBackColor = true;
			this.btn_userSearch.Click += new System.EventHandler(this.btn_userSearch_Click);
			// 
			// txt_memo
			// 
			this.txt_memo.Location = new System.Drawing.Point(83, 162);
			this.txt_memo.Multiline = true;
			this.txt_memo.Name = "txt_memo";
			this.txt_memo.Size = new System.Drawing.Size(237, 50);
			this.txt_memo.TabIndex = 10;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label9.Location = new System.Drawing.Point(41, 165);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 13);
			this.label9.TabIndex = 12;
			this.label9.Text = "메모";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label8.Location = new System.Drawing.Point(13, 113);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(63, 13);
			this.label8.TabIndex = 10;
			this.label8.Text = "회원상태";
			// 
			// txt_maxreserve
			// 
			this.txt_maxreserve.Location = new System.Drawing.Point(437, 108);
			this.txt_maxreserve.Name = "txt_maxreserve";
			this.txt_maxreserve.ReadOnly = true;
			this.txt_maxreserve.Size = new System.Drawing.Size(41, 21);
			this.txt_maxreserve.TabIndex = 9;
			this.txt_maxreserve.TabStop = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label7.Location = new System.Drawing.Point(333, 113);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(98, 13);
			this.label7.TabIndex = 8;
			this.label7.Text = "예약/가능권수";
			// 
			// txt_lentmax
			// 
			this.txt_lentmax.Location = new System.Drawing.Point(284, 108);
			this.txt_lentmax.Name = "txt_lentmax";
			this.txt_lentmax.ReadOnly = true;
			this.txt_lentmax.Size = new System.Drawing.Size(41, 21);
			this.txt_lentmax.TabIndex = 8;
			this.txt_lentmax.TabStop = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label6.Location = new System.Drawing.Point(183, 113);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(98, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "대출/가능권수";
			// 
			// txt_phone
			// 
			this.txt_phone.Location = new System.Drawing.Point(278, 53);
			this.txt_phone.Name = "txt_phone";
			this.txt_phone.Size = new System.Drawing.Size(200, 21);
			this.txt_phone.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label5.Location = new System.Drawing.Point(208, 58);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(63, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "전화번호";
			// 
			// txt_username
			// 
			this.txt_username.Location = new System.Drawing.Point(84, 53);
			this.txt_username.Name = "txt_username";
			this.txt_username.Size = new System.Drawing.Size(110, 21);
			this.txt_username.TabIndex = 3;
			this.txt_username.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_username_KeyDown);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label4.Location = new System.Drawing.Point(27, 58);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(49, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "회원명";
			// 
			// txt_usercode
			// 
			this.txt_usercode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txt_usercode.ImeMode = System.Windows.Forms.ImeMode.Alpha;
			this.txt_usercode.Location = new System.Drawing.Point(278, 25);
			this.txt_usercode.Name = "txt_usercode";
			this.txt_usercode.Size = new System.Drawing.Size(126, 21);
			this.txt_usercode.TabIndex = 1;
			this.txt_usercode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_usercode_KeyDown);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("굴림", 3.3F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Millimeter, ((byte)(129)));
			this.label3.Location = new System.Drawing.Point(208, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(63, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "회원번호";
			// 
			// printDocument1
			// 
			this.printDocument1.DocumentName = "가입신청서";
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// Users
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(1004, 601);
			this.Controls.Add(this.controlpanel);
			this.Controls.Add(this.userpanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimumSize = new System.Drawing.Size(1004, 576);
			this.Name = "Users";
			this.Text = "[회원관리]";
			this.Deactivate += new System.EventHandler(this.Users_Deactivate);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Users_FormClosing);
			this.Load += new System.EventHandler(this.Users_Load);
			this.SizeChanged += new System.EventHandler(this.Users_SizeChanged);
			this.VisibleChanged += new System.EventHandler(this.Users_VisibleChanged);
			this.userpanel.ResumeLayout(false);
			this.userpanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.userlist)).EndInit();
			this.contextMenu_UserList.ResumeLayout(false);
			this.controlpanel.ResumeLayout(false);
			this.controlpanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picture_repair)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_board)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_remote)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture_shop)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picture_barcode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
