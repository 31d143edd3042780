/*
 * Loads the lending rules, closed weekdays, closed dates, yearly public holidays and per-level
 * loan limits into the dialog's controls when it is built. The user edits the two holiday lists in
 * memory, and the database is written only when OK is pressed. LoadOption and SaveOption each take
 * one command from SQLDB and run their statements in sequence, closing each reader or clearing
 * parameters before the next statement. Saving first refuses seven closed weekdays and non-numeric
 * level cells, so rejected input writes nothing. Cancel closes without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;

namespace DorraNia.Lent_Return.Option
{
    /// <summary>
    /// [대출환경설정] 대출/반납 규칙(LENT_OPTION), 휴관일(REST_WEEK, REST_DATE, PUBLIC_RESTDATE),
    /// 회원등급별 대출조건(USER_LEVEL)을 읽어 보여주고 [저장] 하면 다시 쓴다.
    /// 값의 뜻은 대출/반납/예약 화면이 읽는 그대로이다.
    /// </summary>
    public partial class LentOptionDlg : Form
    {
        public LentOptionDlg()
        {
            InitializeComponent();
            // Loading in the constructor means the controls already hold the stored values when
            // the form is shown. If the database cannot be opened, the designer defaults stay.
            LoadOption();
        }

        #region 읽기

        private void LoadOption()
        {
            if (!SQLDB.DBOpen()) return;
            DbCommand cmd = SQLDB.GetCmd();

            cmd.CommandText = "SELECT LENTDATE, EXTEND, EXTEND_DAY, EXTEND_MAX, DELAY, DELAYDATE, DELAY_CHARGE, DELAY_MAX, DISABLE_CHK, RESERVE, RESERVE_MAX, RESERVE_DAY, RE_LENT, RELENT_ENABLE, RELENT_DAY, DELAY_LENT, ATTACH FROM LENT_OPTION";
            // Each reader is closed before the shared command runs its next query. A missing
            // LENT_OPTION row leaves every control at its designer default.
            DbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                chk_lentdate.Checked = ToInt(reader["LENTDATE"], 0) != 0;
                // The stored value is clamped to indexes 0 to 2, so a stored 5 selects the third
                // entry instead of setting an index the combo cannot take.
                combo_extend.SelectedIndex = Clamp(ToInt(reader["EXTEND"], 0), 0, 2);
                SetNum(num_extendday, ToInt(reader["EXTEND_DAY"], 0));
                SetNum(num_extendmax, ToInt(reader["EXTEND_MAX"], 0));
                combo_delay.SelectedIndex = Clamp(ToInt(reader["DELAY"], 0), 0, 2);
                chk_delaydate.Checked = ToInt(reader["DELAYDATE"], 0) != 0;
                SetNum(num_delaycharge, ToInt(reader["DELAY_CHARGE"], 0));
                SetNum(num_delaymax, ToInt(reader["DELAY_MAX"], 0));
                chk_disable.Checked = ToInt(reader["DISABLE_CHK"], 0) != 0;
                chk_reserve.Checked = ToInt(reader["RESERVE"], 0) != 0;
                // A blank RESERVE_MAX or RESERVE_DAY shows as 3, not 0.
                SetNum(num_reservemax, ToInt(reader["RESERVE_MAX"], 3));
                SetNum(num_reserveday, ToInt(reader["RESERVE_DAY"], 3));
                // 빈 값은 대출 화면과 같이 읽는다 (RE_LENT 1, RELENT_ENABLE 0, RELENT_DAY 0, DELAY_LENT 0)
                chk_relent.Checked = ToInt(reader["RE_LENT"], 1) != 0;
                chk_relentenable.Checked = ToInt(reader["RELENT_ENABLE"], 0) != 0;
                SetNum(num_relentday, ToInt(reader["RELENT_DAY"], 0));
                chk_delaylent.Checked = ToInt(reader["DELAY_LENT"], 0) != 0;
                chk_attach.Checked = ToInt(reader["ATTACH"], 1) != 0;
            }
            reader.Close();

            cmd.CommandText = "SELECT SUN, MON, TUE, WED, THU, FRI, SAT FROM REST_WEEK";
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                CheckBox[] week = WeekChecks();
                for (int i = 0; i < 7; i++)
                    week[i].Checked = ToInt(reader[i], 0) != 0;
            }
            reader.Close();

            list_restdate.Items.Clear();
            cmd.CommandText = "SELECT RESTDATE FROM REST_DATE ORDER BY RESTDATE";
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Closed dates are kept as trimmed text, so they compare as strings when the add
                // button checks for duplicates.
                list_restdate.Items.Add(reader[0].ToString().Trim());
            }
            reader.Close();

            list_public.Items.Clear();
            cmd.CommandText = "SELECT DATE, REST FROM PUBLIC_RESTDATE ORDER BY DATE";
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                ListViewItem item = new ListViewItem(reader[0].ToString().Trim());
                // Only REST exactly 1 checks the item. A blank, 0 or 2 leaves it unchecked.
                item.Checked = ToInt(reader[1], 0) == 1;
                list_public.Items.Add(item);
            }
            reader.Close();

            grid_level.Rows.Clear();
            // The level name comes from CODE_SUB group '000'. When no row matches, the null reads
            // back as an empty string.
            cmd.CommandText = "SELECT A.CODE_NUMBER, (SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=A.CODE_NUMBER) AS LEVEL_NAME, A.RENTAL_MAX, A.RENTAL_DATE, A.RESERVE_MAX FROM USER_LEVEL AS A ORDER BY A.CODE_NUMBER";
            reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Cells are filled as strings in this order: code, name, rental max, rental days,
                // reserve max. SaveOption reads them back by index 0, 2, 3 and 4.
                grid_level.Rows.Add(reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString());
            }
            reader.Close();
        }

        private CheckBox[] WeekChecks()
        {
            // REST_WEEK 와 DayOfWeek 의 순서 (일요일이 0)
            return new CheckBox[] { chk_sun, chk_mon, chk_tue, chk_wed, chk_thu, chk_fri, chk_sat };
        }

        /// <summary>
        /// Returns blank for null, DBNull or whitespace-only values. Any other text goes through
        /// Convert.ToInt32, so " 7 " gives 7 and non-numeric text throws FormatException.
        /// </summary>
        private static int ToInt(object value, int blank)
        {
            if (value == null || value == DBNull.Value || value.ToString().Trim() == "") return blank;
            return Convert.ToInt32(value.ToString());
        }

        private static int Clamp(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        private static void SetNum(NumericUpDown num, int value)
        {
            // The value is clamped into Minimum..Maximum first, because NumericUpDown.Value throws
            // outside that range. With Maximum 10, a stored 25 shows as 10.
            num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
        }

        #endregion

        #region 휴관일 편집

        private void btn_addrest_Click(object sender, EventArgs e)
        {
            string date = dt_restdate.Value.ToString("yyyy-MM-dd");
            // Dates are fixed-width yyyy-MM-dd strings, so Contains catches an exact duplicate.
            // Sorting the text also sorts the dates in time order.
            if (list_restdate.Items.Contains(date)) return;
            list_restdate.Items.Add(date);
            list_restdate.Sorted = true;
        }

        private void btn_delrest_Click(object sender, EventArgs e)
        {
            // Removes the first selected item until none remain. Each removal shifts
            // SelectedItems, so a foreach over it would fail.
            while (list_restdate.SelectedItems.Count > 0)
                list_restdate.Items.Remove(list_restdate.SelectedItems[0]);
        }

        private void btn_addpublic_Click(object sender, EventArgs e)
        {
            // 공휴일은 해마다 같은 월-일 ("MM-dd") 로 저장된다.
            string date = dt_public.Value.ToString("MM-dd");
            // ListView items are compared by Text one by one, and a month-day already in the list
            // is ignored.
            foreach (ListViewItem it in list_public.Items)
            {
                if (it.Text == date) return;
            }
            ListViewItem item = new ListViewItem(date);
            // A new holiday starts checked, so it is saved with REST 1.
            item.Checked = true;
            list_public.Items.Add(item);
        }

        private void btn_delpublic_Click(object sender, EventArgs e)
        {
            while (list_public.SelectedItems.Count > 0)
                list_public.Items.Remove(list_public.SelectedItems[0]);
        }

        #endregion

        #region 저장

        private void btn_ok_Click(object sender, EventArgs e)
        {
            CheckBox[] week = WeekChecks();
            int closed = 0;
            foreach (CheckBox c in week) if (c.Checked) closed++;
            if (closed == 7)
            {
                // 반납예정일을 열람일로 옮기는 계산이 끝나지 않으므로 모든 요일을 휴관으로 할 수 없다.
                MessageBox.Show("모든 요일을 휴관일로 설정할 수 없습니다.");
                return;
            }

            // A failed save returns early, so the dialog stays open with the user's edits intact.
            if (!SaveOption()) return;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private bool SaveOption()
        {
            if (!SQLDB.DBOpen()) return false;
            DbCommand cmd = SQLDB.GetCmd();

            // 회원등급별 값을 먼저 읽어 숫자가 아니면 아무것도 쓰지 않는다.
            List<int[]> levels = new List<int[]>();
            // An empty cell becomes an empty string through Convert.ToString, and Convert.ToInt32
            // rejects it with FormatException. Blank cells therefore also stop the save before any
            // write.
            try
            {
                foreach (DataGridViewRow row in grid_level.Rows)
                {
                    // The placeholder row at the bottom of an editable grid holds no data and is
                    // skipped.
                    if (row.IsNewRow) continue;
                    levels.Add(new int[] {
                        Convert.ToInt32(Convert.ToString(row.Cells[0].Value).Trim()),
                        Convert.ToInt32(Convert.ToString(row.Cells[2].Value).Trim()),
                        Convert.ToInt32(Convert.ToString(row.Cells[3].Value).Trim()),
                        Convert.ToInt32(Convert.ToString(row.Cells[4].Value).Trim()) });
                }
            }
            catch (FormatException)
            {
                MessageBox.Show("회원등급별 대출조건은 숫자로 입력해주세요.");
                return false;
            }

            try
            {
                string[] names = { "@LENTDATE", "@EXTEND", "@EXTEND_DAY", "@EXTEND_MAX", "@DELAY", "@DELAYDATE", "@DELAY_CHARGE", "@DELAY_MAX", "@DISABLE_CHK", "@RESERVE", "@RESERVE_MAX", "@RESERVE_DAY", "@RE_LENT", "@RELENT_ENABLE", "@RELENT_DAY", "@DELAY_LENT", "@ATTACH" };
                // Values must stay in the same order as names, since index i pairs each parameter
                // with its value.
                int[] values = {
                    chk_lentdate.Checked ? 1 : 0,
                    combo_extend.SelectedIndex < 0 ? 0 : combo_extend.SelectedIndex,
                    (int)num_extendday.Value,
                    (int)num_extendmax.Value,
                    combo_delay.SelectedIndex < 0 ? 0 : combo_delay.SelectedIndex,
                    chk_delaydate.Checked ? 1 : 0,
                    (int)num_delaycharge.Value,
                    (int)num_delaymax.Value,
                    chk_disable.Checked ? 1 : 0,
                    chk_reserve.Checked ? 1 : 0,
                    (int)num_reservemax.Value,
                    (int)num_reserveday.Value,
                    chk_relent.Checked ? 1 : 0,
                    chk_relentenable.Checked ? 1 : 0,
                    (int)num_relentday.Value,
                    chk_delaylent.Checked ? 1 : 0,
                    chk_attach.Checked ? 1 : 0 };
                string set = string.Empty;
                for (int i = 0; i < names.Length; i++)
                {
                    SQLDB.AddParameter(names[i], 1);
                    cmd.Parameters[names[i]].Value = values[i];
                    // Substring(1) drops the @ to get the column name, building
                    // "LENTDATE=@LENTDATE, EXTEND=@EXTEND" and so on for all entries.
                    set += (i == 0 ? "" : ", ") + names[i].Substring(1) + "=" + names[i];
                }
                // There is no WHERE clause, so every LENT_OPTION row gets these values. LoadOption
                // reads only the first row.
                cmd.CommandText = "UPDATE LENT_OPTION SET " + set;
                cmd.ExecuteNonQuery();
                // Parameters are cleared after each statement because the same command is reused
                // and the next statement declares its own set.
                cmd.Parameters.Clear();

                string[] days = { "SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT" };
                CheckBox[] week = WeekChecks();
                set = string.Empty;
                for (int i = 0; i < 7; i++)
                {
                    SQLDB.AddParameter("@" + days[i], 1);
                    cmd.Parameters["@" + days[i]].Value = week[i].Checked ? 1 : 0;
                    set += (i == 0 ? "" : ", ") + days[i] + "=@" + days[i];
                }
                cmd.CommandText = "UPDATE REST_WEEK SET " + set;
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                // The table is emptied and refilled from the list, so dates removed in the dialog
                // disappear from the database and the list becomes the whole set.
                cmd.CommandText = "DELETE FROM REST_DATE";
                cmd.ExecuteNonQuery();
                // The parameter is declared once and reused for every insert, with only its Value
                // changed per date.
                SQLDB.AddParameter("@RESTDATE", 0);
                cmd.CommandText = "INSERT INTO REST_DATE (RESTDATE) VALUES (@RESTDATE)";
                foreach (object date in list_restdate.Items)
                {
                    cmd.Parameters["@RESTDATE"].Value = date.ToString();
                    cmd.ExecuteNonQuery();
                }
                cmd.Parameters.Clear();

                cmd.CommandText = "DELETE FROM PUBLIC_RESTDATE";
                cmd.ExecuteNonQuery();
                SQLDB.AddParameter("@DATE", 0);
                SQLDB.AddParameter("@REST", 1);
                cmd.CommandText = "INSERT INTO PUBLIC_RESTDATE (DATE, REST) VALUES (@DATE, @REST)";
                foreach (ListViewItem item in list_public.Items)
                {
                    cmd.Parameters["@DATE"].Value = item.Text;
                    cmd.Parameters["@REST"].Value = item.Checked ? 1 : 0;
                    cmd.ExecuteNonQuery();
                }
                cmd.Parameters.Clear();

                SQLDB.AddParameter("@RENTAL_MAX", 1);
                SQLDB.AddParameter("@RENTAL_DATE", 1);
                SQLDB.AddParameter("@RESERVE_MAX", 1);
                SQLDB.AddParameter("@CODE_NUMBER", 1);
                // Only rows whose CODE_NUMBER already exists in USER_LEVEL are changed. The level
                // name column of the grid is never written.
                cmd.CommandText = "UPDATE USER_LEVEL SET RENTAL_MAX=@RENTAL_MAX, RENTAL_DATE=@RENTAL_DATE, RESERVE_MAX=@RESERVE_MAX WHERE CODE_NUMBER=@CODE_NUMBER";
                foreach (int[] level in levels)
                {
                    cmd.Parameters["@CODE_NUMBER"].Value = level[0];
                    cmd.Parameters["@RENTAL_MAX"].Value = level[1];
                    cmd.Parameters["@RENTAL_DATE"].Value = level[2];
                    cmd.Parameters["@RESERVE_MAX"].Value = level[3];
                    cmd.ExecuteNonQuery();
                }
                cmd.Parameters.Clear();
            }
            catch (DbException err)
            {
                // Clearing on failure leaves no stale parameters on the shared command. The error
                // text is shown, and false keeps the dialog open.
                cmd.Parameters.Clear();
                MessageBox.Show(err.Message);
                return false;
            }
            return true;
        }

        private void btn_cancle_Click(object sender, EventArgs e)
        {
            // Nothing is written, so edits to the lists and grid are discarded.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion
    }
}
