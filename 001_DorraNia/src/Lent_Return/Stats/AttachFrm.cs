/*
 * Lists attached items (BOOK_LENT rows with ATTACH='Y') with their book and holder, and lets the
 * user mark one returned. SearchData builds a query from a search-field choice and a keyword, then
 * fills the grid by column position. It stores that filter in fields; the constructor and every
 * Activated event call it. LentGrid_CellClick handles the return button column: it clears the
 * attachment in BOOK_LENT, appends an ATTACH_HISTORY row and then repeats the stored search. Both
 * methods read and write cells by index, so the column order set in InitializeComponent must match
 * the query's field order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace DorraNia.Lent_Return.Stats
{
    public class AttachFrm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView LentGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn STATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn BOOKCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn BOOKNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn ATTACH;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERS;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PHONE;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn LENTDATE;
        private System.Windows.Forms.DataGridViewButtonColumn RETURNCHK;
        // The last search, which a reload repeats.
        private int searchIndex, searchIndex2;
        private string searchKeyword = "";

        public AttachFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// mode 0 hides the return button column; any other value shows it. The search runs once
        /// here and again, with the last search's filter, on every activation.
        /// </summary>
        public AttachFrm(int _index, int _index2, string _keyword, int mode)
        {
            InitializeComponent();
            if (mode == 0)
            {
                LentGrid.Columns["RETURNCHK"].Visible = false;
            }
            else
            {
                LentGrid.Columns["RETURNCHK"].Visible = true;
            }

            // 더블버퍼링 설정
            this.DoubleBuffered = true;
            // DataGridView's DoubleBuffered property is not public, so it is set through
            // reflection to reduce flicker when the grid is refilled.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, LentGrid, new object[] { true });

            SearchData(_index, _index2, _keyword);
        }

        /// <summary>
        /// Draws each row's 1-based number into the row header, 10 pixels right and 6 down from the
        /// row's top-left corner, so row index 0 shows "1".
        /// </summary>
        private void LentGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(LentGrid.RowHeadersDefaultCellStyle.ForeColor))
            {
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), LentGrid.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 6);
            }
        }

        /// <summary>
        /// Clears and refills the grid; if DBOpen fails the grid stays empty. index 0 searches the
        /// book side and any other value the user side; index2 0 picks the code and any other value
        /// the name. A blank keyword adds no filter.
        /// </summary>
        public void SearchData(int index, int index2, string keyword)
        {
            // The filter is stored before the early return on a failed DBOpen, so a later reload
            // still repeats this search.
            searchIndex = index; searchIndex2 = index2; searchKeyword = keyword;
            LentGrid.Rows.Clear();

            //db connect
            if (!SQLDB.DBOpen())
                return;

            //db sql
            var Select = SQLDB.GetCmd();

            DbDataReader oReader;
            string sql = "";
            sql = "SELECT A.USERS, A.BARCODE, B.BOOKNAME, B.ATTACH, C.USER_NAME, A.ATTACH_USER, C.PHONE_NUMBER, C.ADDRESS,";
            // REG_DATE is the newest ATTACH_HISTORY date with STATE=0 for this holder and barcode;
            // mode 0 gets it with TOP 1 and any other mode with LIMIT 1.
            if (SQLDB.mode == 0)
            {
                sql += "(SELECT TOP 1 REG_DATE FROM ATTACH_HISTORY WHERE USER_CODE=A.ATTACH_USER AND BOOK_CODE=A.BARCODE AND STATE=0 ORDER BY REG_DATE DESC) AS REG_DATE, B.BOOKNUM ";
            }
            else
            {
                sql += "(SELECT REG_DATE FROM ATTACH_HISTORY WHERE USER_CODE=A.ATTACH_USER AND BOOK_CODE=A.BARCODE AND STATE=0 ORDER BY REG_DATE DESC LIMIT 1) AS REG_DATE, B.BOOKNUM ";
            }
            sql += "FROM BOOK_LENT AS A, BOOK AS B, USERS AS C ";
            sql += "WHERE A.SEQ = B.SEQ AND A.ATTACH='Y' AND A.ATTACH_USER = C.USER_CODE";
            string sql2 = "";
            if (keyword.Trim() != "")
            {
                // The keyword is trimmed, uppercased and stripped of spaces, then wrapped in % for
                // a contains match: " ab c" becomes "%ABC%". The column side also drops spaces, so
                // a title "A B C" matches.
                keyword = keyword.Trim().ToUpper().Replace(" ", "");
                SQLDB.AddParameter("@KEYWORD", 0);
                Select.Parameters["@KEYWORD"].Value = "%" + keyword + "%";
                if (index == 0)
                {
                    if (index2 == 0)
                    {
                        sql += " AND REPLACE(UPPER(A.BARCODE),' ','') LIKE @KEYWORD";
                    }
                    else
                    {
                        sql += " AND UPPER(REPLACE(B.BOOKNAME,' ','')) LIKE @KEYWORD";
                    }
                }
                else
                {
                    if (index2 == 0)
                    {
                        sql += " AND REPLACE(UPPER(C.USER_CODE),' ','') LIKE @KEYWORD";
                    }
                    else
                    {
                        sql += " AND UPPER(REPLACE(C.USER_NAME,' ','')) LIKE @KEYWORD";
                    }
                }
            }

            Select.CommandText = sql + sql2;
            oReader = Select.ExecuteReader();

            // Fields arrive as 0 USERS, 1 BARCODE, 2 BOOKNAME, 3 ATTACH, 4 USER_NAME, 5
            // ATTACH_USER, 6 PHONE_NUMBER, 7 ADDRESS, 8 REG_DATE, 9 BOOKNUM; i is the index of the
            // row just added.
            int i = 0;
            while (oReader.Read())
            {
                LentGrid.Rows.Add();
                // When USERS and ATTACH_USER match, the row shows 대출중; otherwise it shows 미반납 on a
                // bisque background.
                if (oReader[0].ToString() == oReader[5].ToString())
                {
                    LentGrid.Rows[i].Cells[0].Value = "대출중";
                }
                else
                {
                    LentGrid.Rows[i].Cells[0].Value = "미반납";
                    LentGrid.Rows[i].DefaultCellStyle.BackColor = Color.Bisque;
                }

                // Fields 1 to 8 go to the cells with the same index. The last field, BOOKNUM, is
                // appended to the title in cell 2 only when not blank, so "Title" with BOOKNUM "2"
                // becomes "Title. 2".
                for (int j = 1; j < oReader.FieldCount; j++)
                {
                    if (j < oReader.FieldCount - 1)
                    {
                        LentGrid.Rows[i].Cells[j].Value = oReader[j].ToString();
                    }
                    else
                    {
                        LentGrid.Rows[i].Cells[2].Value = oReader[j].ToString().Trim() == "" ? LentGrid.Rows[i].Cells[2].Value : LentGrid.Rows[i].Cells[2].Value + ". " + oReader[j].ToString();
                    }


                }
                // Cell 9 is the return button column, whose button text is set on each row.
                LentGrid.Rows[i].Cells[9].Value = "반납처리";
                i++;
            }

            // Sorts the date column as text; values in yyyy-MM-dd form sort in date order.
            LentGrid.Sort(LentGrid.Columns[8], ListSortDirection.Ascending);

            oReader.Close();
        }

        public DataGridView GetDataGrid()
        {
            return this.LentGrid;
        }

        private void LentGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            if (e.ColumnIndex == 9)
            {
                var dlgRt = MessageBox.Show(string.Format("해당 자료를 반납처리하겠습니까?"), "딸림자료 반납", MessageBoxButtons.YesNo);

                if (dlgRt == System.Windows.Forms.DialogResult.No)
                    return;

                // The holder code comes from cell 5 and the barcode from cell 1, where SearchData
                // placed ATTACH_USER and BARCODE.
                string attachUser = LentGrid.Rows[e.RowIndex].Cells[5].Value.ToString();

                string Barcode = LentGrid.Rows[e.RowIndex].Cells[1].Value.ToString();

                if (!SQLDB.DBOpen())
                    return;

                var cmd = SQLDB.GetCmd();

                SQLDB.AddParameter("@BOOKCODE", 0);
                SQLDB.AddParameter("@USERCODE", 0);
                cmd.Parameters["@BOOKCODE"].Value = Barcode;
                cmd.Parameters["@USERCODE"].Value = attachUser;

                string commandText = "";

                commandText = "SELECT STATS FROM BOOK_LENT WHERE DELETE_YN='N' AND BARCODE=@BOOKCODE AND ATTACH_USER=@USERCODE AND ATTACH='Y'";
                cmd.CommandText = commandText;
                var reader = cmd.ExecuteReader();

                // If no active attached row matches, the handler ends without a message and
                // without reloading.
                if (!reader.Read())
                {
                    reader.Close();
                    return;
                }

                string stats = reader[0].ToString();

                reader.Close();

                // STATS 1 or 3 marks the book itself as still out, so the user must confirm
                // returning only the attachment.
                if (stats == "1" || stats == "3")
                {
                    // 아직 이 대출자가 대출중인 도서. 경고
                    var dlg = MessageBox.Show("아직 도서가 반납되지 않은 자료입니다.\r\n딸림자료만 반납처리하겠습니까?", "자료반납",
                        MessageBoxButtons.YesNo);

                    if (dlg == System.Windows.Forms.DialogResult.No)
                        return;
                }

                // Detaches the item by setting ATTACH to 'N' and blanking ATTACH_USER; the WHERE
                // clause is the same as the SELECT's, so it hits the row just checked.
                commandText = "UPDATE BOOK_LENT SET ATTACH='N', ATTACH_USER='' WHERE DELETE_YN='N' AND BARCODE=@BOOKCODE AND ATTACH_USER=@USERCODE AND ATTACH='Y'";
                cmd.CommandText = commandText;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (DbException dberr)
                {
                    MessageBox.Show(dberr.Message);
                    return;
                }

                // The next history SEQ is MAX(seq)+1, so a max of 41 gives 42. On an empty table
                // MAX is null, its text is empty, Convert throws and the catch raises 0 to 1.
                int iMaxSeq = 0;
                commandText = "select max(seq) from attach_history";
                cmd.CommandText = commandText;

                reader = cmd.ExecuteReader();

                reader.Read();
                if (reader.HasRows)
                {
                    try
                    {
                        iMaxSeq = Convert.ToInt32(reader[0].ToString()) + 1;
                    }
                    catch
                    {
                        iMaxSeq++;
                    }
                }
                else
                {
                    iMaxSeq++;
                }
                reader.Close();

                SQLDB.AddParameter("@SEQ", 1);
                SQLDB.AddParameter("@REGDATE", 0);

                cmd.Parameters["@SEQ"].Value = iMaxSeq;
                // Stored as yyyy-MM-dd text, the form in which the grid's text sort on the date
                // column gives date order.
                cmd.Parameters["@REGDATE"].Value = DateTime.Now.ToString("yyyy-MM-dd");

                // STATE 1 records the return, while the search takes its REG_DATE only from
                // STATE=0 rows.
                commandText = "INSERT INTO ATTACH_HISTORY (SEQ,BOOK_CODE,STATE,USER_CODE,REG_DATE) VALUES ";
                commandText += "(@SEQ,@BOOKCODE,1,@USERCODE,@REGDATE)";

                cmd.CommandText = commandText;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (DbException dberr)
                {
                    MessageBox.Show(dberr.Message);
                    return;
                }


                // Reloads with the filter of the last search.
                SearchData(searchIndex, searchIndex2, searchKeyword);
            }
        }

        // 활성화될떄마다 새로 고침
        private void AttachFrm_Activated(object sender, EventArgs e)
        {
            // Uses the stored filter, so coming back to the form keeps the last search; it also
            // runs on first activation, right after the constructor's search.
            SearchData(searchIndex, searchIndex2, searchKeyword);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order, 0 STATE through 9 RETURNCHK, is the index layout that SearchData and
        /// LentGrid_CellClick rely on; RETURNCHK starts hidden and the mode constructor sets its
        /// visibility.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.LentGrid = new System.Windows.Forms.DataGridView();
            this.STATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOOKCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOOKNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ATTACH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USERS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USERCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PHONE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LENTDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RETURNCHK = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.LentGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // LentGrid
            // 
            this.LentGrid.AllowUserToAddRows = false;
            this.LentGrid.AllowUserToDeleteRows = false;
            this.LentGrid.AllowUserToResizeRows = false;
            this.LentGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LentGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.LentGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LentGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.STATE,
            this.BOOKCODE,
            this.BOOKNAME,
            this.ATTACH,
            this.USERS,
            this.USERCODE,
            this.PHONE,
            this.UserAddress,
            this.LENTDATE,
            this.RETURNCHK});
            this.LentGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LentGrid.Location = new System.Drawing.Point(0, 0);
            this.LentGrid.Name = "LentGrid";
            this.LentGrid.ReadOnly = true;
            this.LentGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.LentGrid.RowTemplate.Height = 23;
            this.LentGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LentGrid.Size = new System.Drawing.Size(672, 515);
            this.LentGrid.TabIndex = 2;
            this.LentGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LentGrid_CellClick);
            this.LentGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.LentGrid_RowPostPaint);
            // 
            // STATE
            // 
            this.STATE.HeaderText = "상태";
            this.STATE.Name = "STATE";
            this.STATE.ReadOnly = true;
            // 
            // BOOKCODE
            // 
            this.BOOKCODE.HeaderText = "등록번호";
            this.BOOKCODE.Name = "BOOKCODE";
            this.BOOKCODE.ReadOnly = true;
            // 
            // BOOKNAME
            // 
            this.BOOKNAME.HeaderText = "서명";
            this.BOOKNAME.Name = "BOOKNAME";
            this.BOOKNAME.ReadOnly = true;
            // 
            // ATTACH
            // 
            this.ATTACH.HeaderText = "딸림자료";
            this.ATTACH.Name = "ATTACH";
            this.ATTACH.ReadOnly = true;
            // 
            // USERS
            // 
            this.USERS.HeaderText = "대출자";
            this.USERS.Name = "USERS";
            this.USERS.ReadOnly = true;
            // 
            // USERCODE
            // 
            this.USERCODE.HeaderText = "회원번호";
            this.USERCODE.Name = "USERCODE";
            this.USERCODE.ReadOnly = true;
            // 
            // PHONE
            // 
            this.PHONE.HeaderText = "연락처";
            this.PHONE.Name = "PHONE";
            this.PHONE.ReadOnly = true;
            // 
            // UserAddress
            // 
            this.UserAddress.HeaderText = "주소";
            this.UserAddress.Name = "UserAddress";
            this.UserAddress.ReadOnly = true;
            // 
            // LENTDATE
            // 
            this.LENTDATE.HeaderText = "대출일";
            this.LENTDATE.Name = "LENTDATE";
            this.LENTDATE.ReadOnly = true;
            // 
            // RETURNCHK
            // 
            this.RETURNCHK.HeaderText = "반납처리";
            this.RETURNCHK.Name = "RETURNCHK";
            this.RETURNCHK.ReadOnly = true;
            this.RETURNCHK.Visible = false;
            // 
            // AttachFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(672, 515);
            this.Controls.Add(this.LentGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttachFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "AttachFrm";
            this.Activated += new System.EventHandler(this.AttachFrm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.LentGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
