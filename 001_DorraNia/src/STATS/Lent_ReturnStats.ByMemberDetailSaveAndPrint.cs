/*
 * Fills statistics grids from the RENTAL_HISTORY, USERS and BOOK tables, and sends whichever grid
 * is visible to a file or a printer. UserMonth rebuilds per-month columns through AddMonth and
 * then adds grouped counts into them. UserDate lists counts per user per day. SearchDetail lists
 * single history rows with book details. All three read the same date pickers, the lent-mode
 * combo, the keyword box split on ';' and the code-or-name combo, and each returns at once when
 * SQLDB.DBOpen fails. Saving and printing both take the first visible DataGridView among the
 * form's controls; printing keeps its row cursor and column layout in form fields that BeginPrint
 * resets and PrintPage advances page by page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DorraNia.Common;

namespace DorraNia.STATS
{
	public partial class Lent_ReturnStats : Form
	{
		/// <summary>
		/// Builds one row per user whose DELETE_YN is 'N' and one column per month in the picked
		/// range, then adds grouped history counts into those month cells and into the total
		/// columns 3 and 4. With bLent false only state 3 rows are counted; otherwise combo_lent
		/// index 0, 1 or other picks states 0 and 1 together, 1 alone, or 0 alone.
		/// </summary>
		private void UserMonth(bool bLent)
		{
			if (!SQLDB.DBOpen())
			{
				return;
			}
			System.Data.Common.DbCommand command = SQLDB.GetCmd();
			string query = string.Empty;
			// Month columns are rebuilt first, so the names the second query looks up by yyyy-MM
			// text already exist; columns 0 to 4 stay fixed.
			AddMonth(userMonthlist, "Usser");
			string bookState = string.Empty;
			// Time of day is dropped, and only the year and month of these values reach the
			// queries below.
			DateTime dt1 = new DateTime(this.dateTimePicker1.Value.Year, this.dateTimePicker1.Value.Month, this.dateTimePicker1.Value.Day);
			DateTime dt2 = new DateTime(this.dateTimePicker2.Value.Year, this.dateTimePicker2.Value.Month, this.dateTimePicker2.Value.Day);
			if (bLent)
			{
				if (combo_lent.SelectedIndex == 0)
				{
					userMonthlist.Columns[3].HeaderText = "대출";
					userMonthlist.Columns[4].HeaderText = "반납";
					userMonthlist.Columns[3].Visible = true;
					userMonthlist.Columns[4].Visible = true;
					// bookState is pasted into an IN list by string.Format later, so it holds bare
					// numbers separated by commas.
					bookState = "0,1";
				}
				else if (combo_lent.SelectedIndex == 1)
				{
					userMonthlist.Columns[3].HeaderText = "대출";
					userMonthlist.Columns[4].HeaderText = "반납";
					userMonthlist.Columns[3].Visible = true;
					userMonthlist.Columns[4].Visible = false;
					bookState = "1";
				}
				else
				{
					userMonthlist.Columns[3].HeaderText = "대출";
					userMonthlist.Columns[4].HeaderText = "반납";
					userMonthlist.Columns[3].Visible = false;
					userMonthlist.Columns[4].Visible = true;
					bookState = "0";
				}
			}
			else
			{
				userMonthlist.Columns[3].HeaderText = "연체";
				userMonthlist.Columns[3].Visible = true;
				userMonthlist.Columns[4].Visible = false;
				bookState = "3";
			}

			// The third column is the level label taken from CODE_SUB rows whose CODE_NUMBER is
			// '000' and whose SUB_CODE equals the user's level.
			query = "SELECT A.USER_CODE, A.USER_NAME, (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.USER_LEVEL) FROM USERS AS A WHERE A.DELETE_YN='N'";
			if (txt_keyword.Text.Trim() != "")
				{
					// Each ';'-separated term becomes one OR branch inside a single parenthesised
					// AND group, so the text 'a;b' yields AND ( cond(a)OR cond(b)).
					string[] node_ = txt_keyword.Text.Split(';');
					for (int i = 0; i < node_.Length; i++)
					{
						if (i == 0)
						{
							query += " AND (";
						}
						else
						{
							query += "OR";
						}

						// Index 0 matches the code exactly after upper-casing and removing spaces
						// on both sides; any other index does a contains match on the name with
						// spaces removed. Single quotes are doubled so a term stays inside its
						// literal.
						if (combo_index2.SelectedIndex == 0)
						{
							query += " REPLACE(UPPER(A.USER_CODE),' ','')='" + node_[i].Trim().ToUpper().Replace(" ","").Replace("'", "''") + "'";
						}
						else
						{
							// Mode 0 puts N before the pattern so it is sent as a Unicode string
							// literal; the other mode sends a plain literal.
							if (SQLDB.mode == 0)
							{
								query += " REPLACE(A.USER_NAME,' ','') like N'%" + node_[i].Trim().Replace(" ", "").Replace("'", "''") + "%'";
							}
							else
							{
								query += " REPLACE(A.USER_NAME,' ','') like '%" + node_[i].Trim().Replace(" ", "").Replace("'", "''") + "%'";
							}
						}
					}
					query += ")";
				}

				query += " ORDER BY A.USER_CODE";

				command.CommandText = query;
				System.Data.Common.DbDataReader rev = command.ExecuteReader();

				// arrStr gets codes in the same order the rows are added, so an index into arrStr
				// is also the row index in userMonthlist.
				userMonthlist.Rows.Clear();
				int iRowCnt = 0;
				List<string> arrStr = new List<string>();
				while (rev.Read())
				{
					userMonthlist.Rows.Add();
					userMonthlist.Rows[iRowCnt].Cells[0].Value = rev[0].ToString();
					arrStr.Add(rev[0].ToString());
					userMonthlist.Rows[iRowCnt].Cells[1].Value = rev[1].ToString();
					userMonthlist.Rows[iRowCnt].Cells[2].Value = rev[2].ToString();
					userMonthlist.Rows[iRowCnt].Cells[3].Value = "0";
					userMonthlist.Rows[iRowCnt].Cells[4].Value = "0";
					// Month cells start at zero; in combined mode, index 0, each holds two numbers
					// as 'lent/returned', starting as '0/0'.
					for (int i = 5; i < userMonthlist.Columns.Count; i++)
					{
						if (bLent)
						{
							if (combo_lent.SelectedIndex == 0)
							{
								userMonthlist.Rows[iRowCnt].Cells[i].Value = "0/0";
							}
							else
							{
								userMonthlist.Rows[iRowCnt].Cells[i].Value = "0";
							}

						}
						else
						{
							userMonthlist.Rows[iRowCnt].Cells[i].Value = "0";
						}
					}
					iRowCnt++;
				}
				rev.Close();

				// With no matching users the grid stays empty and the count query is skipped.
				if (arrStr.Count <= 0)
				{
					userMonthlist.Visible = true;
					return;
				}
				// The month is the first seven characters of REG_DATE, compared as text against
				// yyyy-MM values; placeholders 0, 1 and 2 are filled by string.Format below.
				query = "SELECT USER_CODE, BOOK_STATE, SUBSTRING(REG_DATE,1,7), COUNT(*) FROM RENTAL_HISTORY WHERE SUBSTRING(REG_DATE,1,7) >= '{0:G}' AND SUBSTRING(REG_DATE,1,7) <= '{1:G}' AND BOOK_STATE IN ({2:G}) ";

				// Only a keyword search narrows the counts to the listed codes; without one, every
				// user's history is counted and codes not in arrStr are dropped by the inx1 check
				// below.
				if (txt_keyword.Text.Trim() != "")
				{
					string strIn = string.Empty;
					strIn = "REPLACE(UPPER(USER_CODE),' ','') IN (";
					for (int i = 0; i < arrStr.Count; i ++)
					{
						strIn += "'" + arrStr[i].Replace("'", "''") + "'";
						if (i != arrStr.Count - 1)
						{
							strIn += ",";
						}
					}
					strIn += ") ";
					// Braces are doubled so string.Format keeps any brace inside a user code as a
					// literal character.
					query += "AND " + strIn.Replace("{", "{{").Replace("}", "}}");
				}

				// GROUP BY is appended after formatting, so it needs no escaping; the text before
				// it already ends in a space.
				query = string.Format(query, dt1.ToString("yyyy-MM"), dt2.ToString("yyyy-MM"), bookState);
				query += "GROUP BY USER_CODE, BOOK_STATE, SUBSTRING(REG_DATE,1,7) ORDER BY USER_CODE, SUBSTRING(REG_DATE,1,7)";
				command.CommandText = query;
				rev = command.ExecuteReader();

				while (rev.Read())
				{
					// Each reader row is one user, state and month, with its count in field 3.
					int inx1 = arrStr.IndexOf(rev[0].ToString());
					int iState = Convert.ToInt32(rev[1].ToString());
					if (inx1 > -1)
					{
						// The month text read back names a column AddMonth created, because the
						// query keeps only months between the same pickers' yyyy-MM values.
						int inx2 = userMonthlist.Columns[rev[2].ToString()].Index;
						if (bLent)
						{
							if (combo_lent.SelectedIndex == 0)
							{
								// For example, a month cell holding '2/1' that gets a state 0
								// count of 3 becomes '2/4' and adds 3 to the total in column 4; a
								// state 1 count raises the left number and column 3 instead.
								string[] count2 = userMonthlist.Rows[inx1].Cells[inx2].Value.ToString().Split('/');
								if (iState == 1)
								{
									int count1 = Convert.ToInt32(userMonthlist.Rows[inx1].Cells[3].Value.ToString());
									userMonthlist.Rows[inx1].Cells[3].Value = count1 + Convert.ToInt32(rev[3].ToString());
									count1 = Convert.ToInt32(count2[0]);
									userMonthlist.Rows[inx1].Cells[inx2].Value = (count1 + Convert.ToInt32(rev[3].ToString())).ToString() + "/" + count2[1].ToString();
								}
								else if (iState == 0)
								{
									int count1 = Convert.ToInt32(userMonthlist.Rows[inx1].Cells[4].Value.ToString());
									userMonthlist.Rows[inx1].Cells[4].Value = (count1 + Convert.ToInt32(rev[3].ToString()));
									count1 = Convert.ToInt32(count2[1]);
									userMonthlist.Rows[inx1].Cells[inx2].Value = count2[0] + "/" + (count1 + Convert.ToInt32(rev[3].ToString())).ToString();
								}
							}
							else if (combo_lent.SelectedIndex == 1)
							{
								// Single-state modes keep plain integers in the month cells and
								// add the count to both the cell and the matching total column.
								if (iState == 1)
								{
									int count1 = Convert.ToInt32(userMonthlist.Rows[inx1].Cells[3].Value.ToString());
									userMonthlist.Rows[inx1].Cells[3].Value = count1 + Convert.ToInt32(rev[3].ToString());
									count1 = Convert.ToInt32(userMonthlist.Rows[inx1].Cells[inx2].Value.ToString()) + Convert.ToInt32(rev[3].ToString());
									userMonthlist.Rows[inx1].Cells[inx2].Value = count1;
								}
							}
							else
							{
								if (iState == 0)
								{
									int count1 = Convert.ToInt32(userMonthlist.Rows[inx1].Cells[4].Value.ToString());
									userMonthlist.Rows[inx1].Cells[4].Value = count1 + Convert.ToInt32(rev[3].ToString());
									count1 = Convert.ToInt32(userMonthlist.Rows[inx1].Cells[inx2].Value.ToString()) + Convert.ToInt32(rev[3].ToString());
									userMonthlist.Rows[inx1].Cells[inx2].Value = count1;
								}
							}
						}
						else
						{
							// Overdue mode adds state 3 counts into column 3, the only total
							// column left visible.
							if (iState == 3)
							{
								int count1 = Convert.ToInt32(userMonthlist.Rows[inx1].Cells[3].Value.ToString());
								userMonthlist.Rows[inx1].Cells[3].Value = count1 + Convert.ToInt32(rev[3].ToString());
								count1 = Convert.ToInt32(userMonthlist.Rows[inx1].Cells[inx2].Value.ToString()) + Convert.ToInt32(rev[3].ToString());
								userMonthlist.Rows[inx1].Cells[inx2].Value = count1;
							}
						}
					}
				}
				rev.Close();
				ChageListColumnSize();
				userMonthlist.Visible = true;
		}

		/// <summary>
		/// Lists one row per date and user, with the count for each selected state computed by
		/// correlated subqueries that match the same user and the same first ten characters of
		/// REG_DATE.
		/// </summary>
		private void UserDate(bool bLent)
		{
			if (!SQLDB.DBOpen())
			{
				return;
			}
			System.Data.Common.DbCommand command = SQLDB.GetCmd();
			string query = string.Empty;
			string bookState = string.Empty;

			DateTime dt1 = new DateTime(this.dateTimePicker1.Value.Year, this.dateTimePicker1.Value.Month, this.dateTimePicker1.Value.Day);
			DateTime dt2 = new DateTime(this.dateTimePicker2.Value.Year, this.dateTimePicker2.Value.Month, this.dateTimePicker2.Value.Day);

			// The select order is date, user code, user name, then one or two counts; the fill
			// loop below relies on it matching the visible columns from index 1.
			query = "SELECT SUBSTRING(A.REG_DATE,1,10), B.USER_CODE,(SELECT USER_NAME FROM USERS WHERE DELETE_YN='N' AND USER_CODE=A.USER_CODE),";
			if (bLent)
			{
				if (combo_lent.SelectedIndex == 0)
				{
					userDatelist.Columns[4].HeaderText = "대출";
					userDatelist.Columns[5].HeaderText = "반납";
					userDatelist.Columns[4].Visible = true;
					userDatelist.Columns[5].Visible = true;
					query += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X WHERE SUBSTRING(X.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10) AND X.BOOK_STATE=1 AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE),";
					query += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X WHERE SUBSTRING(X.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10) AND X.BOOK_STATE=0 AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE) ";
					// Here bookState is a WHERE fragment, unlike in UserMonth where it is an IN
					// list.
					bookState += " AND (A.BOOK_STATE=0 OR A.BOOK_STATE=1)";
				}
				else if (combo_lent.SelectedIndex == 1)
				{
					userDatelist.Columns[4].HeaderText = "대출";
					userDatelist.Columns[5].HeaderText = "반납";
					userDatelist.Columns[4].Visible = true;
					userDatelist.Columns[5].Visible = false;
					query += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X WHERE SUBSTRING(X.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10) AND X.BOOK_STATE=1 AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE) ";
					bookState += " AND A.BOOK_STATE=1";
				}
				else
				{
					userDatelist.Columns[4].HeaderText = "대출";
					userDatelist.Columns[5].HeaderText = "반납";
					userDatelist.Columns[4].Visible = false;
					userDatelist.Columns[5].Visible = true;
					query += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X WHERE SUBSTRING(X.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10) AND X.BOOK_STATE=0 AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE) ";
					bookState += " AND A.BOOK_STATE=0";
				}
			}
			else
			{
				userDatelist.Columns[4].HeaderText = "연체";
				userDatelist.Columns[4].Visible = true;
				userDatelist.Columns[5].Visible = false;
				query += "(SELECT COUNT(*) FROM RENTAL_HISTORY AS X WHERE SUBSTRING(X.REG_DATE,1,10)=SUBSTRING(A.REG_DATE,1,10) AND X.BOOK_STATE=3 AND B.DELETE_YN='N' AND X.USER_CODE=B.USER_CODE) ";
				bookState += " AND A.BOOK_STATE=3";
			}
			// The joins keep only history rows whose user and book, the book matched on BARCODE,
			// have DELETE_YN 'N'; dates compare as yyyy-MM-dd text.
			query += "FROM RENTAL_HISTORY AS A, USERS AS B, BOOK AS C WHERE SUBSTRING(A.REG_DATE,1,10) >= @SDATE AND SUBSTRING(A.REG_DATE,1,10) <= @EDATE AND B.DELETE_YN='N' AND A.USER_CODE=B.USER_CODE AND C.DELETE_YN='N' AND A.BOOK_CODE=C.BARCODE";
			query += bookState;
			if (txt_keyword.Text.Trim() != "")
			{
				string[] node_ = txt_keyword.Text.Split(';');
				for (int i = 0; i < node_.Length; i++)
				{
					if (i == 0)
					{
						query += " AND (";
					}
					else
					{
						query += "OR";
					}

					if (combo_index2.SelectedIndex == 0)
					{
						// Code search checks A.USER_CODE, and name search checks B.USER_NAME from
						// the joined user row.
						query += " REPLACE(UPPER(A.USER_CODE),' ','')='" + node_[i].Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "'";
					}
					else
					{
						if (SQLDB.mode == 0)
						{
							query += " REPLACE(B.USER_NAME,' ','') like N'%" + node_[i].Trim().Replace(" ", "").Replace("'", "''") + "%'";
						}
						else
						{
							query += " REPLACE(B.USER_NAME,' ','') like '%" + node_[i].Trim().Replace(" ", "").Replace("'", "''") + "%'";
						}
					}
				}
				query += ")";
			}
			// Grouping by date and user folds several history rows of the same day into one line,
			// whose counts come from the subqueries.
			query += " GROUP BY SUBSTRING(A.REG_DATE,1,10), A.USER_CODE, B.USER_CODE, B.DELETE_YN ORDER BY SUBSTRING(A.REG_DATE,1,10)";

			// The values are then set through command.Parameters by name, so these lookups expect
			// the parameters to be on the command GetCmd returned.
			SQLDB.AddParameter("@SDATE", 0);
			SQLDB.AddParameter("@EDATE", 0);
			command.Parameters["@SDATE"].Value = dt1.ToString("yyyy-MM-dd");
			command.Parameters["@EDATE"].Value = dt2.ToString("yyyy-MM-dd");

			command.CommandText = query;
			System.Data.Common.DbDataReader rev = command.ExecuteReader();

			userDatelist.Rows.Clear();
			int iRowCnt = 0;
			while (rev.Read())
			{
				userDatelist.Rows.Add();
				// Column 0 is a running number; each visible column after it takes the next reader
				// field, so hidden count columns use no field. With only column 5 hidden, columns
				// 1 to 4 take fields 0 to 3.
				userDatelist.Rows[iRowCnt].Cells[0].Value = (iRowCnt + 1).ToString();
				int inx = 0;
				for (int i = 1; i < userDatelist.Columns.Count; i++)
				{
					if (userDatelist.Columns[i].Visible)
					{
						userDatelist.Rows[iRowCnt].Cells[i].Value = rev[inx].ToString();
						inx++;
					}
				}
				iRowCnt++;
			}
			rev.Close();
			ChageListColumnSize();
			userDatelist.Visible = true;
		}

		/// <summary>
		/// Lists each matching history row with its book, category and state labels, optionally
		/// filtered by book when combo_index is 1 or by user when it is 2.
		/// </summary>
		private void SearchDetail(bool bLent)
		{
			if (!SQLDB.DBOpen())
			{
				return;
			}
			System.Data.Common.DbCommand command = SQLDB.GetCmd();
			string query = string.Empty;
			DateTime dt1 = new DateTime(this.dateTimePicker1.Value.Year, this.dateTimePicker1.Value.Month, this.dateTimePicker1.Value.Day);
			DateTime dt2 = new DateTime(this.dateTimePicker2.Value.Year, this.dateTimePicker2.Value.Month, this.dateTimePicker2.Value.Day);
			// The inner select is wrapped as derived table D, so an outer ORDER BY on D.SEQ can be
			// appended for the second run.
			query += "SELECT * FROM (";
            query += "SELECT A.REG_DATE, A.USER_CODE, (SELECT USER_NAME FROM USERS WHERE DELETE_YN='N' AND USER_CODE=A.USER_CODE) AS USERNAME,A.BOOK_CODE, ";
            query += "B.BOOKNAME,";
			// Categories are compared as text in bands of 100; for example '512.3' is at least
			// '500' and below '600', so it gets the sixth label. Values outside '000' to
			// '999.999999999', and NULL, get the ELSE label.
			query +="(CASE WHEN B.CATEGORY >= '000' AND B.CATEGORY < '100' THEN '총류' WHEN B.CATEGORY >= '100' AND B.CATEGORY < '200' THEN '철학' WHEN B.CATEGORY >= '200' AND B.CATEGORY < '300' THEN '종교' WHEN B.CATEGORY >= '300' AND B.CATEGORY < '400' THEN '사회과학' WHEN B.CATEGORY >= '400' AND B.CATEGORY < '500' THEN '자연과학' WHEN B.CATEGORY >= '500' AND B.CATEGORY < '600' THEN '기술과학' WHEN B.CATEGORY >= '600' AND B.CATEGORY < '700' THEN '예술' WHEN B.CATEGORY >= '700' AND B.CATEGORY < '800' THEN '언어' WHEN B.CATEGORY >= '800' AND B.CATEGORY < '900' THEN '문학' WHEN B.CATEGORY >= '900' AND B.CATEGORY <= '999.999999999' THEN '역사' ELSE '기타' END) AS CATEGORY,";
            // States 0 and 1 have their own labels, and every other state, 3 included, shows the
            // third. The reader fields end with SEQ as 7 and BOOKNUM as 8.
            query += "(CASE A.BOOK_STATE WHEN 0 THEN '반납' WHEN 1 THEN '대출' ELSE '연체' END) AS LENT, A.SEQ, B.BOOKNUM ";
            query += "FROM RENTAL_HISTORY AS A, BOOK AS B ";
			// Every branch below starts strFind with its own WHERE clause, so the later filters
			// can begin with AND.
			string strFind = string.Empty;
			if (bLent)
			{
				if (combo_lent.SelectedIndex == 0)
				{
					strFind += " WHERE (A.BOOK_STATE=0 OR A.BOOK_STATE=1) AND A.BOOK_CODE = B.BARCODE AND B.DELETE_YN = 'N' ";
					strFind += " AND SUBSTRING(A.REG_DATE, 1, 10) >= @SDATE AND SUBSTRING(A.REG_DATE, 1, 10) <= @EDATE";
				}
				else if (combo_lent.SelectedIndex == 1)
				{
					strFind += " WHERE A.BOOK_STATE=1 AND A.BOOK_CODE = B.BARCODE AND B.DELETE_YN = 'N' ";
					strFind += " AND SUBSTRING(A.REG_DATE, 1, 10) >= @SDATE AND SUBSTRING(A.REG_DATE, 1, 10) <= @EDATE";
				}
				else
				{
					strFind += " WHERE A.BOOK_STATE=0 AND A.BOOK_CODE = B.BARCODE AND B.DELETE_YN = 'N' ";
					strFind += " AND SUBSTRING(A.REG_DATE, 1, 10) >= @SDATE AND SUBSTRING(A.REG_DATE, 1, 10) <= @EDATE";
				}
			}
			else
			{
				strFind += " WHERE A.BOOK_STATE=3 AND A.BOOK_CODE = B.BARCODE AND B.DELETE_YN = 'N' ";
				strFind += " AND SUBSTRING(A.REG_DATE, 1, 10) >= @SDATE AND SUBSTRING(A.REG_DATE, 1, 10) <= @EDATE";
			}

			// Without combo_index 1 or 2 the keyword is ignored and only the state and date
			// filters apply.
			if (combo_index.SelectedIndex == 1)
			{
				if (txt_keyword.Text.Trim() != "")
				{
					string[] node_ = txt_keyword.Text.Split(';');

					for (int i = 0; i < node_.Length; i++)
					{
						if (i == 0)
						{
							strFind += " AND (";
						}
						else
						{
							strFind += "OR";
						}

						if (combo_index2.SelectedIndex == 0)
						{
                            strFind += " REPLACE(UPPER(A.BOOK_CODE),' ','')='" + node_[i].Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "'";
						}
						else
						{
							if (SQLDB.mode == 0)
							{
								// Name matching here upper-cases both the column and the term,
								// which the user-name matches in UserMonth and UserDate do not.
								strFind += " UPPER(REPLACE(B.BOOKNAME,' ','')) like N'%" + node_[i].Trim().Replace(" ", "").ToUpper().Replace("'", "''") + "%'";
							}
							else
							{
								strFind += " UPPER(REPLACE(B.BOOKNAME,' ','')) like '%" + node_[i].Trim().Replace(" ", "").ToUpper().Replace("'", "''") + "%'";
							}
						}
					}
					strFind += ")";
				}
			}
			else if (combo_index.SelectedIndex == 2)
			{
				// Adds USERS as C to the FROM list; this works because strFind is appended to
				// query only afterwards.
				query += ",USERS AS C";
				strFind += " AND C.DELETE_YN='N' AND A.USER_CODE=C.USER_CODE ";
				if (txt_keyword.Text.Trim() != "")
				{
					string[] node_ = txt_keyword.Text.Split(';');

					for (int i = 0; i < node_.Length; i++)
					{
						if (i == 0)
						{
							strFind += " AND (";
						}
						else
						{
							strFind += "OR";
						}

						if (combo_index2.SelectedIndex == 0)
						{
							strFind += " REPLACE(UPPER(A.USER_CODE),' ','')='" + node_[i].Trim().ToUpper().Replace(" ", "").Replace("'", "''") + "'";
						}
						else
						{
							if (SQLDB.mode == 0)
							{
								strFind += " UPPER(REPLACE(C.USER_NAME,' ','')) like N'%" + node_[i].Trim().Replace(" ", "").ToUpper().Replace("'", "''") + "%'";
							}
							else
							{
								strFind += " UPPER(REPLACE(C.USER_NAME,' ','')) like '%" + node_[i].Trim().Replace(" ", "").ToUpper().Replace("'", "''") + "%'";
							}
						}
					}
					strFind += ")";
				}
			}

			query += strFind;
			query += " ORDER BY A.REG_DATE";
			query += ") AS D";
			SQLDB.AddParameter("@SDATE", 0);
			SQLDB.AddParameter("@EDATE", 0);
			command.Parameters["@SDATE"].Value = dt1.ToString("yyyy-MM-dd");
			command.Parameters["@EDATE"].Value = dt2.ToString("yyyy-MM-dd");
			command.CommandText = query;
			System.Data.Common.DbDataReader rev = command.ExecuteReader();

            detaillist.Rows.Clear();

			// The first run only tests whether any row matches. If one does, the query is run
			// again with the same parameters and sorted by D.SEQ; otherwise the grid stays
			// cleared.
			if (rev.HasRows)
			{
				rev.Close();
                query += " ORDER BY D.SEQ";
				command.CommandText = query;
				rev = command.ExecuteReader();
				int iRowCnt = 0;
				while (rev.Read())
				{
					detaillist.Rows.Add();
					detaillist.Rows[iRowCnt].Cells[0].Value = (iRowCnt + 1).ToString();
					for (int i = 1; i < detaillist.Columns.Count; i++)
					{
						// Column 5 shows the book name followed by '. ' and BOOKNUM when BOOKNUM
						// is not blank. Every other column i takes field i-1, so column 6 shows
						// the category label from field 5.
						if (i == 5)
						{
							detaillist.Rows[iRowCnt].Cells[i].Value = (rev[8].ToString().Trim() == "") ? rev[4].ToString(): rev[4].ToString() + ". " + rev[8].ToString();
						}
						else
						{
							detaillist.Rows[iRowCnt].Cells[i].Value = rev[i - 1].ToString();
						}
					}
					iRowCnt++;
				}
			}
			rev.Close();
			detaillist.Visible = true;
			ChageListColumnSize();
		}

		/// <summary>
		/// Drops every column after the first five, then adds one column per month from the start
		/// picker's month to the end picker's. Each is named yyyy-MM with a display header, and the
		/// month count is returned.
		/// </summary>
		private int AddMonth(DataGridView dgGrid, string name)
		{
			if (dgGrid.Columns.Count > 5)
			{
				while (dgGrid.Columns.Count > 5)
				{
					dgGrid.Columns.RemoveAt(dgGrid.Columns.Count - 1);
				}
			}
			string st = dateTimePicker1.Value.ToString("yyyy-MM");
			string ed = dateTimePicker2.Value.ToString("yyyy-MM");

			// In yyyy-MM text, positions 0 to 3 hold the year and positions 5 and 6 the month.
			int iSYear = Convert.ToInt32(st.Substring(0, 4));
			int iSMonth = Convert.ToInt32(st.Substring(5, 2));
			int iEYear = Convert.ToInt32(ed.Substring(0, 4));
			int iEMonth = Convert.ToInt32(ed.Substring(5, 2));
			int iYear = iEYear - iSYear;
			int period = 0;
			DateTime dClone = dateTimePicker1.Value;
			if (iYear >= 0)
			{
				// For example, start month 11 and end month 2 of the next year give iYear 1 and a
				// period of 2 - 11 + 12 = 3, so four columns are added and 4 is returned. An end
				// year before the start year adds nothing and returns 1.
				period = iEMonth - iSMonth + (iYear * 12);
				for (int i = 0; i <= period; i++)
				{
					// AddMonths from the start picker's value keeps the month names consecutive
					// across year ends.
					dgGrid.Columns.Add(dClone.AddMonths(i).ToString("yyyy-MM"), dClone.AddMonths(i).ToString("yyyy년 MM월"));
				}
			}
			return period + 1;
		}

		private void btn_save_Click(object sender, EventArgs e)
		{
			// Starts with an empty grid so that, when no grid is visible, the zero-row check below
			// shows the no-data message.
			DataGridView dgGrid = new DataGridView();
			foreach (Control li in Controls)
			{
				if (li.GetType() == typeof(DataGridView) && li.Visible)
				{
					dgGrid = (DataGridView)li;
					break;
				}
			}
			if (dgGrid.Rows.Count <= 0)
			{
				MessageBox.Show("저장할 데이터가 없습니다.");
				return;
			}
			SaveFileDialog dlg = new SaveFileDialog();
			// If setting the two-type filter throws, a message is shown and the dialog falls back
			// to a CSV-only filter.
			try
			{
				dlg.Filter = "엑셀 파일 (*.xls,*.xlsx)|*.xls;*.xlsx|csv 파일 (*.csv)|*.csv";
			}
			catch
			{
				MessageBox.Show("Microsoft Excel이 설치되지 않아 CSV파일로 저장됩니다.");
				dlg.Filter = "csv 파일 (*.csv)|*.csv";
			}
			
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				string fileName = dlg.FileName;
				// TotalProgerssDlg writes the file from the grid and the chosen path; it is shown
				// modally, so this handler waits until it closes.
				TotalProgerssDlg progress = new TotalProgerssDlg("파일저장", dgGrid, fileName, 2);
				progress.ShowDialog();
			}
		}

		/// <summary>
		/// Wraps a value in double quotes when it has a comma after its first character, so a CSV
		/// reader keeps it as one field; a value whose only comma is at index 0 comes back
		/// unchanged.
		/// </summary>
		private string CheckComma(string data)
		{
			if (data.IndexOf(',') > 0)
			{
				data = "\"" + data + "\"";
			}
			return data;
		}

		private void btn_print_Click(object sender, EventArgs e)
		{
			// The preview runs printDocument1, whose BeginPrint and PrintPage handlers do the
			// layout and drawing.
			CoolPrintPreviewDialog printPrvDlg = new CoolPrintPreviewDialog();
			printPrvDlg.Document = printDocument1;
			printPrvDlg.ShowDialog();
		}

		/// <summary>
		/// Resets the shared print state before each print or preview run, so a new run starts at
		/// row 0 and recomputes column positions on its first page.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
		{
			try
			{
				// Uses the same first-visible-grid rule as saving, so the grid printed is the one
				// being shown.
				foreach (Control li in Controls)
				{
					if (li.GetType() == typeof(DataGridView) && li.Visible)
					{
						printGrid = (DataGridView)li;
						break;
					}
				}
				// strFormat centres text and trims it with an ellipsis; PrintPage draws header and
				// cell text with it.
				strFormat = new StringFormat();
				strFormat.Alignment = StringAlignment.Center;
				strFormat.LineAlignment = StringAlignment.Center;
				strFormat.Trimming = StringTrimming.EllipsisCharacter;

				strFormat2 = new StringFormat();
				strFormat2.Alignment = StringAlignment.Center;
				strFormat2.LineAlignment = StringAlignment.Near;
				strFormat2.Trimming = StringTrimming.None;

				arrColumnLefts.Clear();
				arrColumnWidths.Clear();
				iCellHeight = 0;
				iRow = 0;
				bFirstPage = true;
				bNewPage = true;

				// Calculate the total width of the grid.
				iTotalWidth = 0;
				// Only visible columns are summed, matching the columns PrintPage lays out.
				foreach (DataGridViewColumn dgvGridCol in printGrid.Columns)
				{
					if (dgvGridCol.Visible)
					{
						iTotalWidth += dgvGridCol.Width;
					}
				}
				printDocument1.DefaultPageSettings.Landscape = true;
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}
		}

		private void printDocument1_EndPrint(object sender, PrintEventArgs e)
		{
		}

		/// <summary>
		/// Draws as many rows as fit on one page starting at iRow, repeats the header on each page,
		/// and sets HasMorePages when rows remain.
		/// </summary>
		void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			var fn = new Font("굴림", 9, FontStyle.Regular);
			var String_Format = new StringFormat();
			String_Format.Alignment = StringAlignment.Far;
			try
			{
				// Establish the margins. The rectangle outlines the outside edges
				// of the margins.
				int iLeftMargin = e.MarginBounds.Left;
				int iTopMargin = e.MarginBounds.Top;
				bool bMorePagesToPrint = false;
				int iTmpWidth = 0;

				// Column positions are computed on the first page only and reused afterwards,
				// since bFirstPage is cleared when a page fills up.
				if (bFirstPage)
				{
					foreach (DataGridViewColumn GridCol in printGrid.Columns)
					{
						if (GridCol.Visible)
						{
							// The expression reduces to column width times margin width over total
							// width, floored; visible widths 100 and 300 with a margin width of
							// 1000 give 250 and 750.
							iTmpWidth = Convert.ToInt32(Math.Floor(Convert.ToDouble(((double)GridCol.Width / (double)iTotalWidth * (double)iTotalWidth) * ((double)e.MarginBounds.Width / (double)iTotalWidth))));
							// The header height keeps only the value measured for the last visible
							// column, measured in the font the header is drawn with.
							iHeaderHeight = (int)e.Graphics.MeasureString(GridCol.HeaderText, fn, iTmpWidth).Height + 11;
							arrColumnLefts.Add(iLeftMargin);
							arrColumnWidths.Add(iTmpWidth);
							iLeftMargin += iTmpWidth;
						}
					}
				}
				while (iRow <= printGrid.Rows.Count - 1)
				{
					DataGridViewRow GridRow = printGrid.Rows[iRow];
					iCellHeight = GridRow.Height;
					int iCount = 0;
					// A row that would reach the bottom margin ends this page without advancing
					// iRow, and bNewPage makes the next page start with a header.
					if (iTopMargin + iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
					{
						bNewPage = true;
						bFirstPage = false;
						bMorePagesToPrint = true;
						break;
					}
					else
					{
						if (bNewPage)
						{
							// Draw Header
							iTopMargin = e.MarginBounds.Top;
							foreach (DataGridViewColumn GridCol in printGrid.Columns)
							{
								if (GridCol.Visible)
								{
									e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));

									e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));


									e.Graphics.DrawString(GridCol.HeaderText, fn, new SolidBrush(GridCol.HeaderCell.InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight), strFormat);
									iCount++;
								}
							}
							bNewPage = false;
							iTopMargin += iHeaderHeight;
						}
						// iCount counts visible cells only, so it indexes the left and width lists
						// built from the visible columns in the same order.
						iCount = 0;
						// Draw Columns Contents
						foreach (DataGridViewCell Cel in GridRow.Cells)
						{

							if (Cel.Visible)
							{
								if (Cel.Value != null)
								{
									e.Graphics.DrawString(Cel.Value.ToString(), fn, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight), strFormat);
								}
								e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight));
								iCount++;
							}
						}
					}
					// iRow is a form field, so the row reached here is where the next page
					// resumes.
					iRow++;
					iTopMargin += iCellHeight;
				}

				if (bMorePagesToPrint)
					e.HasMorePages = true;
				else
					e.HasMorePages = false;
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{

		}

		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{

		}

		private void Lent_ReturnStats_Deactivate(object sender, EventArgs e)
		{

		}

		private void Lent_ReturnStats_FormClosing(object sender, FormClosingEventArgs e)
		{

		}

		private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{

		}

		/// <summary>
		/// Opens a book lookup for combo_index 1 or a user lookup for combo_index 2, passing the
		/// code-or-name choice. It copies the dialog's statsData into the keyword box, which the
		/// search methods split on ';'; other indexes do nothing.
		/// </summary>
		private void btn_search_Click(object sender, EventArgs e)
		{
			if (combo_index.SelectedIndex == 1)
			{
				SearchBooks dlg = new SearchBooks(true, combo_index2.SelectedIndex);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					txt_keyword.Text = dlg.statsData;
				}
			}
			else if (combo_index.SelectedIndex == 2)
			{
				UserSearch dlg = new UserSearch(true, combo_index2.SelectedIndex);
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					txt_keyword.Text = dlg.statsData;
				}
			}
		}

		/// <summary>
		/// Only the first column, the running number, gets custom comparison through SortToInt;
		/// other columns keep the grid's default sort.
		/// </summary>
		private void bookDatelist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if (e.Column.Index == 0)
			{
				SortToInt(e);
			}
		}

		private void userDatelist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if (e.Column.Index == 0)
			{
				SortToInt(e);
			}
			else if (e.Column.HeaderText == "대출" || e.Column.HeaderText == "반납" || e.Column.HeaderText == "연체")
			{
				SortToInt(e);
			}
		}
	}
}
