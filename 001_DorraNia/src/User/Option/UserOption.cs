/*
 * Edits member levels: a grid shows each level's code, its name from CODE_SUB and its separator
 * from USER_LEVEL, and two radio buttons hold the USERCODE app setting. LoadUserLevel fills both
 * at construction. The Add and Delete buttons change only the grid. SaveUserLevel validates the
 * grid, writes USERCODE, inserts or updates every row in both tables, then deletes database levels
 * whose codes are no longer in the grid. When an OptionInterface is given, name edits and row
 * deletions are reported to it as they happen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Data.Common;
using DorraNia.Common;

namespace DorraNia.User.Option
{
    public class UserOption : UserControl
    {
		#region Members

		/// <summary>
		/// Null when the parameterless constructor is used; both event handlers then skip their
		/// notifications.
		/// </summary>
		OptionInterface frm;
		System.Configuration.Configuration config;

        #endregion

#region Controls

		private GroupBox		groupBox1;
		private DataGridView	dataGridView1;
		private Button		btn_Delete;
		private Button		btn_Add;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn	Column2;
		private DataGridViewTextBoxColumn	Column3;
		private RadioButton		radioButton2;
		private RadioButton		radioButton1;

		// Required designer variable
		private IContainer components = null;

#endregion

#region Initialize

		public UserOption()
		{
			InitializeComponent();
			// Without a caller-supplied configuration, the executable's own config file is read
			// and later saved.
			config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
 
			LoadUserLevel();
		}

		public UserOption(System.Configuration.Configuration _config, OptionInterface _frm)
		{
			InitializeComponent();
            frm = _frm;
			config = _config;

			LoadUserLevel();
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing && components != null ){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			this.groupBox1 = new GroupBox();
			this.radioButton2 = new RadioButton();
			this.radioButton1 = new RadioButton();
			this.btn_Delete = new Button();
			this.btn_Add = new Button();
			this.dataGridView1 = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.btn_Delete);
			this.groupBox1.Controls.Add(this.btn_Add);
			this.groupBox1.Controls.Add(this.dataGridView1);
			this.groupBox1.Location = new Point(12, 15);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(427, 257);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "회원등급";
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Font = new Font("굴림", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
			this.radioButton2.Location = new Point(23, 53);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new Size(393, 18);
			this.radioButton2.TabIndex = 4;
			this.radioButton2.Text = "회원등급과 관계없이 회원번호 사용(구분기호 미사용)";
			this.radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Font = new Font("굴림", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
			this.radioButton1.Location = new Point(23, 28);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new Size(327, 18);
			this.radioButton1.TabIndex = 3;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "회원등급별로 회원번호 사용(구분기호 사용)";
			this.radioButton1.UseVisualStyleBackColor = true;
			// 
			// btn_Delete
			// 
			this.btn_Delete.Location = new Point(325, 78);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new Size(90, 30);
			this.btn_Delete.TabIndex = 2;
			this.btn_Delete.Text = "삭제";
			this.btn_Delete.UseVisualStyleBackColor = true;
			this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new Point(202, 78);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new Size(90, 30);
			this.btn_Add.TabIndex = 1;
			this.btn_Add.Text = "추가";
			this.btn_Add.UseVisualStyleBackColor = true;
			this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.BackgroundColor = Color.White;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = SystemColors.Control;
			headerStyle.Font = new Font("굴림", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
				this.Column1,
				this.Column2,
				this.Column3});
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			cellStyle.BackColor = SystemColors.Window;
			cellStyle.Font = new Font("굴림", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
			cellStyle.ForeColor = SystemColors.ControlText;
			cellStyle.SelectionBackColor = SystemColors.Highlight;
			cellStyle.SelectionForeColor = SystemColors.HighlightText;
			cellStyle.WrapMode = DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = cellStyle;
			this.dataGridView1.Location = new Point(10, 116);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView1.Size = new Size(405, 128);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
			// 
			// Column1
			// 
			this.Column1.HeaderText = "회원코드";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "회원등급명";
			this.Column2.Name = "Column2";
			this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column2.Width = 190;
			// 
			// Column3
			// 
			this.Column3.HeaderText = "구분기호";
			this.Column3.Name = "Column3";
			this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// UserOption
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.Font = new Font("굴림", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
			this.Name = "UserOption";
			this.Size = new Size(454, 284);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
		}

        #endregion

#region Method

		private void LoadUserLevel()
		{
			// "0" selects radioButton1; any other value selects radioButton2.
			if ( config.AppSettings.Settings["USERCODE"].Value.ToString().Trim() == "0" ){
				radioButton1.Checked = true;
			}
			else {
				radioButton2.Checked = true;
			}

			// If the database cannot be opened, the radio choice is already set but the grid stays
			// empty.
			if ( !SQLDB.DBOpen() ) {
				return;
			}

			DbCommand	cmd;
			cmd = SQLDB.GetCmd();

			DbDataReader dr;
			// Each level's name comes from the CODE_SUB row under group '000' whose SUB_CODE
			// equals the level's code.
			string strSQL = "SELECT A.CODE_NUMBER,";
			strSQL += "(SELECT SUB_NAME FROM CODE_SUB WHERE CODE_NUMBER='000'AND SUB_CODE=A.CODE_NUMBER) AS ULEVEL,";
			strSQL += "A.CLASSIFY FROM USER_LEVEL AS A ORDER BY A.CODE_NUMBER";

			cmd.CommandText = strSQL;
			dr = cmd.ExecuteReader();

			dataGridView1.Rows.Clear();
			while( dr.Read() ){
				dataGridView1.Rows.Add();
				// Setting Value in code raises CellValueChanged, so with frm set, the name
				// assignment on the next line reports each loaded level to frm.
				dataGridView1[0, dataGridView1.Rows.Count - 1].Value = dr["CODE_NUMBER"].ToString();
				dataGridView1[1, dataGridView1.Rows.Count - 1].Value = dr["ULEVEL"].ToString();
				dataGridView1[2, dataGridView1.Rows.Count - 1].Value = dr["CLASSIFY"].ToString();
			}
			dr.Close();
		}

		private bool CheckValues()
		{
			if ( dataGridView1.Rows.Count == 0 ){
				MessageBox.Show("회원등급은 최소 1개 이상 사용하여야 합니다.");
				return false;
			}
			// Separators are required only when per-level numbering is chosen and more than one
			// level exists.
			if ( dataGridView1.Rows.Count > 1 && radioButton1.Checked ) {
				foreach ( DataGridViewRow dr in dataGridView1.Rows ){
					if ( dr.Cells[2].Value == null || dr.Cells[2].Value.ToString() == "" ){
						MessageBox.Show("구분기호를 입력해주세요.");
						return false;
					}
				}
			}
			foreach ( DataGridViewRow dr in dataGridView1.Rows ){
				// Only a null name is rejected here; an empty string passes.
				if ( dr.Cells[1].Value == null ){
					MessageBox.Show("회원등급명을 입력해주세요.");
					return false;
				}
			}

			return true;
		}              
		/// <summary>
		/// 회원등급 저장
		/// </summary>
		/// <returns>성공시 true, 실패시 false 반환</returns>
		public bool SaveUserLevel(bool bBatch)
        {
            if (!CheckValues())
            {
                return false;
            }

            if (radioButton1.Checked)
            {
                config.AppSettings.Settings["USERCODE"].Value = "0";
            }
            else
            {
                config.AppSettings.Settings["USERCODE"].Value = "1";
            }

            // Batch callers pass true and save the configuration themselves.
            if (!bBatch)
            {
                config.Save();
            }

            //중복이 존재하는 지 체크
            string strCheck = string.Empty;

            // Compares every pair of trimmed names once; for names A, B, A the pair (0, 2) matches
            // and row 2 is selected and scrolled into view.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                strCheck = dataGridView1.Rows[i].Cells[1].Value.ToString().Trim();
                for (int j = i + 1; j < dataGridView1.Rows.Count; j++)
                {
                    if (strCheck == dataGridView1.Rows[j].Cells[1].Value.ToString().Trim())
                    {
                        System.Windows.Forms.MessageBox.Show("같은 회원등급명은 1개만 사용할 수 있습니다.");
                        dataGridView1.ClearSelection();
                        dataGridView1.Rows[j].Selected = true;
                        dataGridView1.FirstDisplayedScrollingRowIndex = j;
                        return false;
                    }
                }
            }

            if (!SQLDB.DBOpen())
            {
                return false;
            }

            // The loop sets these parameters by name through cmd.Parameters and reuses them for
            // every statement in it.
            DbCommand cmd = SQLDB.GetCmd();

            string strSQL = string.Empty;
            string strLevelSQL = string.Empty;
            string strcd = string.Empty;
            string strucd = string.Empty;

            // SQL Parameter 방식
            SQLDB.AddParameter("@SUB_CODE", 1);
            SQLDB.AddParameter("@SUB_NAME", 0);
            SQLDB.AddParameter("@CLASSIFY", 0);

            foreach (DataGridViewRow dr in dataGridView1.Rows)
            {
                strSQL = "SELECT * FROM CODE_SUB WHERE CODE_NUMBER='000' AND SUB_CODE=@SUB_CODE";

                cmd.Parameters["@SUB_CODE"].Value = Convert.ToInt32(dr.Cells[0].Value);
                cmd.Parameters["@SUB_NAME"].Value = dr.Cells[1].Value.ToString().Trim();
                cmd.Parameters["@CLASSIFY"].Value = (dr.Cells[2].Value == null) ? "" : dr.Cells[2].Value.ToString().Trim();
                cmd.CommandText = strSQL;
                // The existence check decides between UPDATE and INSERT for both tables; the
                // reader is closed in each branch before cmd runs another statement.
                DbDataReader reader = cmd.ExecuteReader();
                reader.Read();
                if (reader.HasRows)
                {
                    reader.Close();
					strSQL = "UPDATE CODE_SUB SET SUB_NAME=@SUB_NAME WHERE CODE_NUMBER='000' AND SUB_CODE=@SUB_CODE";
					strLevelSQL = "UPDATE USER_LEVEL SET CLASSIFY=@CLASSIFY WHERE CODE_NUMBER=@SUB_CODE";
				}
                else
                {
                    reader.Close();
                    strSQL = "INSERT INTO CODE_SUB (CODE_NUMBER,SUB_CODE,SUB_NAME) VALUES ('000',@SUB_CODE,@SUB_NAME)";
                    // New levels get fixed values for RENTAL_MAX, RENTAL_DATE and RESERVE_MAX.
                    strLevelSQL = "INSERT INTO USER_LEVEL (CODE_NUMBER,RENTAL_MAX,RENTAL_DATE,RESERVE_MAX,CLASSIFY) VALUES ";
                    strLevelSQL += "(@SUB_CODE,5,7,3,@CLASSIFY)";
                }

                cmd.CommandText = strSQL;
                try
                {
                    // On failure, the statements already run are not undone here.
                    cmd.ExecuteNonQuery();
                }
                catch (DbException de)
                {
                    System.Windows.Forms.MessageBox.Show(de.Message);
                    return false;
                }

                cmd.CommandText = strLevelSQL;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (DbException de)
                {
                    System.Windows.Forms.MessageBox.Show(de.Message);
                    return false;
                }

                // Builds exclusion lists of the grid's codes; for codes 0 and 2, strcd becomes "
                // AND SUB_CODE!=0 AND SUB_CODE!=2".
                strcd = strcd + " AND SUB_CODE!=" + Convert.ToInt32(dr.Cells[0].Value);
                strucd = strucd + " AND CODE_NUMBER!=" + Convert.ToInt32(dr.Cells[0].Value);
            }

            //테이블 데이타 삭제
            strSQL = "DELETE FROM CODE_SUB WHERE CODE_NUMBER='000'" + strcd;
            // Remove(0, 5) drops the leading " AND "; CheckValues guarantees at least one row, so
            // strucd is never empty here.
            strLevelSQL = "DELETE FROM USER_LEVEL WHERE " + strucd.Remove(0, 5);

            // Deletes every level under group '000' whose code is absent from the grid, which is
            // how grid deletions reach the database.
            cmd.CommandText = strSQL;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException de)
            {
                System.Windows.Forms.MessageBox.Show(de.Message);
                return false;
            }

            cmd.CommandText = strLevelSQL;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (DbException de)
            {
                System.Windows.Forms.MessageBox.Show(de.Message);
                return false;
            }

			return true;
		}

        #endregion

		private void btn_Add_Click(object sender, EventArgs e)
		{
			int nIndex = 0;

			if ( dataGridView1.Rows.Count == 0 ){
				nIndex = 0;
			}
			else {
				// Yields one more than the largest code, whatever the row order: for codes 0, 3, 1
				// the result is 4. An empty grid yields 0.
				nIndex = Convert.ToInt32(dataGridView1[0, 0].Value);

				for ( int i=0; i<dataGridView1.Rows.Count; i++ ){
					if ( nIndex <= Convert.ToInt32(dataGridView1[0,i].Value) ){
						nIndex = Convert.ToInt32(dataGridView1[0,i].Value) + 1;
					}
				}
			}

			dataGridView1.Rows.Add();
			// Name is still null, so the CellValueChanged handler sends nothing to frm.
			dataGridView1[0,dataGridView1.Rows.Count-1].Value = nIndex.ToString();
			dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 1;

			dataGridView1.ClearSelection();
			dataGridView1.Rows[dataGridView1.Rows.Count-1].Selected = true;
		}

		private void btn_Delete_Click(object sender, EventArgs e)
		{
			if ( dataGridView1.SelectedRows.Count == 0 ){
				return;
			}
			// Keeps at least one level, matching CheckValues.
			if ( dataGridView1.Rows.Count == 1 ){
				MessageBox.Show("최소 1개 이상의 회원등급을 입력하여야 합니다.");
				return;
			}

			int nIndex = dataGridView1.SelectedRows[0].Index;
			if ( frm != null ){
				// Reports the code before the row is removed, because the row is gone afterwards.
				frm.DeleteUserLevel(dataGridView1.Rows[nIndex].Cells[0].Value.ToString());
			}
			dataGridView1.Rows.RemoveAt(nIndex);
			dataGridView1.ClearSelection();
		}

		private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if ( frm == null )
				return;
            
            // Fires for any column, but notifies frm only once the row has a name.
            string strNumber = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
			if ( dataGridView1.Rows[e.RowIndex].Cells[1].Value != null ){
				frm.ChangeUserLevel(strNumber,
					dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString());
			}
		}
	}
}
