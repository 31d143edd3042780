/*
 * Counting columns in the statistics grids are sorted as integers, and a background worker's
 * DoWork routes to a search routine picked by the form's radio buttons and combo boxes.
 * SearchSumNumber builds a SQL count over RENTAL_HISTORY from the same controls, counting distinct
 * users or books per day. It fills numbercnt_Grid with one row per month or day, or a single row
 * for the whole range, and puts a sum row on top. Helpers resize grid columns and release the
 * form's components.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.STATS
{
	public partial class Lent_ReturnStats : Form
	{
		/// <summary>
		/// Every SortCompare handler calls SortToInt only for columns that hold counts; all other
		/// columns keep the grid's default text comparison.
		/// </summary>
		private void detaillist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{//일련번호 숫자로만 보이도록..
			if(e.Column.Index == 0)	SortToInt(e);
		}

		private void totallist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			SortToInt(e);
		}

		private void monthlist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			SortToInt(e);
		}

		private void bookTotallist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if(e.Column.HeaderText == "대출" || e.Column.HeaderText == "반납" || e.Column.HeaderText == "연체") SortToInt(e);
		}

		/// <summary>
		/// When lending is selected with the first combo_lent option, only the 대출 and 반납 columns
		/// are numeric. In every other mode, each column after the first three is compared as a
		/// number.
		/// </summary>
		private void bookMonthlist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if(radio_Lent.Checked)
			{
				if(combo_lent.SelectedIndex == 0)
				{
					if(e.Column.HeaderText == "대출" || e.Column.HeaderText == "반납") SortToInt(e);
				}
				else
				{
					if(e.Column.Index > 2) SortToInt(e);
				}
			}
			else
			{
				if(e.Column.Index > 2) SortToInt(e);
			}
		}

		private void userTotallist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if(e.Column.HeaderText == "대출" || e.Column.HeaderText == "반납" || e.Column.HeaderText == "연체") SortToInt(e);
		}

		private void userMonthlist_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if(radio_Lent.Checked)
			{
				if(combo_lent.SelectedIndex == 0)
				{
					if(e.Column.HeaderText == "대출" || e.Column.HeaderText == "반납") SortToInt(e);
				}
				else
				{
					if(e.Column.Index > 2) SortToInt(e);
				}
			}
			else
			{
				if(e.Column.Index > 2) SortToInt(e);
			}
		}

		/// <summary>
		/// Compares cells as integers, so "9" sorts before "10", whereas as text "10" would come
		/// first. If a value is null or not an integer, the exception is swallowed and SortResult
		/// keeps its incoming value. Handled is still set in finally, so the grid never falls back
		/// to its own comparison for these columns.
		/// </summary>
		private void SortToInt(DataGridViewSortCompareEventArgs e)
		{
			try
			{
				int aa = int.Parse(e.CellValue1.ToString());
				int bb = int.Parse(e.CellValue2.ToString());
				e.SortResult = aa.CompareTo(bb);
			}
			catch
			{}
			finally
			{
				e.Handled = true;
			}
		}

		private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread, so the control reads and grid filling are marshalled to
			// the UI thread.
			this.Invoke((MethodInvoker)delegate
			{
			// The detail view ignores combo_period and combo_index; only summary mode routes on
			// them.
			if(radio_summary.Checked)
			{
				if(combo_period.SelectedIndex == 0)
				{//총계일때
					if(combo_index.SelectedIndex == 0) SearchTotal(radio_Lent.Checked);
					else if(combo_index.SelectedIndex == 1) BookTotal(radio_Lent.Checked);
					else UserTotal(radio_Lent.Checked);
				}
				else if(combo_period.SelectedIndex == 1)
				{//월별일때
					if(combo_index.SelectedIndex == 0) SearchMonth(radio_Lent.Checked);
					else if(combo_index.SelectedIndex == 1) BookMonth(radio_Lent.Checked);
					else UserMonth(radio_Lent.Checked);
				}
				else
				{//일별일때
					if(combo_index.SelectedIndex == 0) SearchDate(radio_Lent.Checked);
					else if(combo_index.SelectedIndex == 1) BookDate(radio_Lent.Checked);
					else UserDate(radio_Lent.Checked);
				}
			}
			else
			{
				SearchDetail(radio_Lent.Checked);
			}
			});
		}

		private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
		}

		private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{

		}

		private void Lent_ReturnStats_VisibleChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Both radio handlers run the same check, so combo_view is enabled only while the summary
		/// view is selected.
		/// </summary>
		private void radio_summary_Click(object sender, EventArgs e)
		{
			if(radio_summary.Checked) combo_view.Enabled = true;
			else combo_view.Enabled = false;
		}

		private void radio_detail_Click(object sender, EventArgs e)
		{
			if(radio_summary.Checked) combo_view.Enabled = true;
			else combo_view.Enabled = false;
		}

		private void SearchSumNumber()
		{
			numbercnt_Grid.Rows.Clear();
			
			string dbCommand = string.Empty;
			string sqlMemType = string.Empty;

			string tmpsql1 = string.Empty;
			string searchItem = string.Empty;

			string loandateSql = string.Empty;

			// Index 1 counts users and any other index counts books. The inner query keeps one row
			// per code per day, so a user with three loans on one day counts once, but counts
			// twice across two days.
			if(combo_view.SelectedIndex == 1)
			{
				numbercnt_Grid.Columns[1].HeaderText = "이용자 수";

				// Placeholders: {0} is the grouping expression, {1} the BOOK_STATE filter, and {2}
				// and {3} the inclusive bounds compared against the day string.
				tmpsql1 = "select count(*), {0:G} from (select user_code, substring(REG_DATE,1,10) as rd from RENTAL_HISTORY ";
				tmpsql1 += "where {1:G} group by substring(reg_date, 1, 10), user_code) as a ";
				tmpsql1 += "where a.rd >= '{2:G}' and a.rd <= '{3:G}' group by {0:G} order by {0:G}";

				loandateSql = "select count(*) from (select user_code, substring(REG_DATE,1,10) as rd from RENTAL_HISTORY ";
				loandateSql += "where {0:G} group by substring(reg_date, 1, 10), user_code) as a ";
				loandateSql += "where a.rd >= '{1:G}' and a.rd <= '{2:G}'";
			}
			else
			{
				numbercnt_Grid.Columns[1].HeaderText = "이용 도서 수";

				tmpsql1 = "select count(*), {0:G} from (select book_code, substring(REG_DATE,1,10) as rd from RENTAL_HISTORY ";
				tmpsql1 += "where {1:G} group by substring(reg_date, 1, 10), book_code) as a ";
				tmpsql1 += "where a.rd >= '{2:G}' and a.rd <= '{3:G}' group by {0:G} order by {0:G}";

				loandateSql = "select count(*) from (select book_code, substring(REG_DATE,1,10) as rd from RENTAL_HISTORY ";
				loandateSql += "where {0:G} group by substring(reg_date, 1, 10), book_code) as a ";
				loandateSql += "where a.rd >= '{1:G}' and a.rd <= '{2:G}'";
			}

			// Monthly mode groups on the first 7 characters (year-month) of the day string, and
			// daily mode on all 10.
			if(combo_period.SelectedIndex == 1)
			{
				sqlMemType = "SUBSTRING(A.RD,1,7)";
			}
			else if(combo_period.SelectedIndex == 2)
			{
				sqlMemType = "SUBSTRING(A.RD,1,10)";
			}

			if(radio_Lent.Checked)
			{
				// The three combo_lent options filter BOOK_STATE to 0 or 1, to 1 only, or to 0
				// only; return mode filters BOOK_STATE 3.
				if(combo_lent.SelectedIndex == 0) searchItem = "BOOK_STATE IN (0,1)";
				else if(combo_lent.SelectedIndex == 1) searchItem = "BOOK_STATE IN (1)";
				else if(combo_lent.SelectedIndex == 2) searchItem = "BOOK_STATE IN (0)";
			}
			else
			{
				searchItem = "BOOK_STATE =3";
			}

			DateTime sDate = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month, dateTimePicker1.Value.Day);
			DateTime eDate = new DateTime(dateTimePicker2.Value.Year, dateTimePicker2.Value.Month, dateTimePicker2.Value.Day);
			string searchSdate = string.Empty;
			string searchEdate = string.Empty;
			
			if(combo_period.SelectedIndex == 0)
			{
				searchSdate = sDate.ToString(@"yyyy-MM-dd");
				searchEdate = eDate.ToString(@"yyyy-MM-dd");
			}
			else if(combo_period.SelectedIndex == 1)
			{
				// The day strings are compared as text, and a yyyy-MM-dd value sorts after its own
				// yyyy-MM prefix. The start bound therefore includes its whole month, and the
				// next-month end bound takes in every day of the end month but none of the next
				// month.
				searchSdate = sDate.ToString(@"yyyy-MM");
				searchEdate = eDate.AddMonths(1).ToString(@"yyyy-MM");
			}
			else if(combo_period.SelectedIndex == 2)
			{
				searchSdate = sDate.ToString(@"yyyy-MM-dd");
				searchEdate = eDate.ToString(@"yyyy-MM-dd");
			}
			

			// Total mode runs the ungrouped query and returns one row. The extra arguments given
			// to the grouped template are unused by its placeholders.
			if(combo_period.SelectedIndex == 0)
				dbCommand = string.Format(loandateSql, searchItem, searchSdate, searchEdate);
			else
				dbCommand = string.Format(tmpsql1, sqlMemType, searchItem, searchSdate, searchEdate, sqlMemType, sqlMemType);
			

			// If the database cannot be opened, the method returns with the grid already cleared.
			if(!SQLDB.DBOpen()) return;
			DbCommand sqlComm = SQLDB.GetCmd();
			sqlComm.CommandText = dbCommand;
			DbDataReader reader = sqlComm.ExecuteReader();
			
			int rowCnt = 0;
			while(reader.Read())
			{
				numbercnt_Grid.Rows.Add();

				// Total mode labels its single row with the picked date range. Grouped rows show
				// the month or day key from reader column 1.
				if(combo_period.SelectedIndex == 0)
				{
					numbercnt_Grid.Rows[rowCnt].Cells[0].Value = sDate.ToString("yyyy-MM-dd") + "~" + eDate.ToString("yyyy-MM-dd");
					numbercnt_Grid.Rows[rowCnt].Cells[1].Value = reader[0].ToString();
				}
				else
				{
					numbercnt_Grid.Rows[rowCnt].Cells[0].Value = reader[1].ToString();
					numbercnt_Grid.Rows[rowCnt].Cells[1].Value = reader[0].ToString();
				}
				
				rowCnt++;
			}
			reader.Close();

			// The sum is taken before the row is inserted at index 0, so the sum row never counts
			// itself.
			if(combo_period.SelectedIndex != 0)
			{
				int sum = 0;
				foreach(DataGridViewRow dr in numbercnt_Grid.Rows)
				{
					sum += Convert.ToInt32(dr.Cells[1].Value.ToString());
				}
				numbercnt_Grid.Rows.Insert(0,1);

				numbercnt_Grid.Rows[0].Cells[0].Value = "합   계";
				numbercnt_Grid.Rows[0].Cells[1].Value = sum.ToString();
			}
			

			numbercnt_Grid.Visible = true;
		}

		/// <summary>
		/// 조회된 리스트의 컬럼 크기를 내용에 맞춤
		/// </summary>
		private void ChageListColumnSize()
		{
			// Only grids placed directly on the form are resized; grids inside container controls
			// are not reached.
			foreach(Control c in this.Controls)
			{
				DataGridView grid = c as DataGridView;
				if(grid == null) continue;
				grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
			}
		}

		/// <summary>
		/// Column 1 holds the counts; column 0 holds period labels or the 합   계 sum row.
		/// </summary>
		private void numbercnt_Grid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
		{
			if(e.Column.Index == 1) SortToInt(e);
		}

		private void Lent_ReturnStats_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Releases the components container when disposing, then lets the base Form release its
		/// own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}
}
