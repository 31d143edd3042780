/*
 * Shows books currently out (BOOK_LENT rows with STATS 1 or 3 and DELETE_YN 'N') with their
 * borrower, in an order read from LENT_OPTION. SearchData first reads the sort option, then builds
 * and runs the list query with an optional keyword filter and fills the grid by column position.
 * The constructor runs it with the caller's filter, while every Activated event reloads it with no
 * filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace DorraNia.Lent_Return.Stats
{
    public class LentFrm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView LentGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn STATS;
        private System.Windows.Forms.DataGridViewTextBoxColumn BOOKCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn BOOKNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn AUTHOR;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERS;
        private System.Windows.Forms.DataGridViewTextBoxColumn USERCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PHONE;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn LENTDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn RETURNDATE;

        public LentFrm()
        {
            InitializeComponent();
        }

        public LentFrm(int _index, int _index2, string _keyword)
        {
            InitializeComponent();

            // 더블버퍼링 설정
            this.DoubleBuffered = true;
            // Turns on the grid's non-public DoubleBuffered property through reflection to reduce
            // flicker on refills.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, LentGrid, new object[] { true });
            SearchData(_index, _index2, _keyword);
        }

        /// <summary>
        /// Clears the grid and leaves it empty if DBOpen fails. index 0 searches book fields
        /// (index2 0 barcode, otherwise title). Any other index searches user fields (index2 0
        /// code, 1 name, 2 phone, otherwise address).
        /// </summary>
        public void SearchData(int index, int index2, string keyword)
        {
            LentGrid.Rows.Clear();

            //db connect

            if (!SQLDB.DBOpen())
                return;

            //db sql
            var Select = SQLDB.GetCmd();

            DbDataReader oReader;
            string sql = "";

            //정렬옵션
            sql = "SELECT LENTSTAT_SORT FROM LENT_OPTION";
            Select.CommandText = sql;
            oReader = Select.ExecuteReader();
            // Reads the first LENT_OPTION row; that row must exist and its value must parse as an
            // integer, or this throws.
            oReader.Read();
            int sortOp = Convert.ToInt32(oReader[0].ToString());
            oReader.Close();

            sql = "SELECT A.STATS, A.BARCODE, B.BOOKNAME, B.AUTHOR, C.USER_NAME,C.USER_CODE, C.PHONE_NUMBER, C.ADDRESS, SUBSTRING(A.LENT_DATE,1,10), A.RETURN_DATE, B.BOOKNUM ";
            sql += "FROM BOOK_LENT AS A, BOOK AS B, USERS AS C WHERE A.SEQ=B.SEQ AND A.USERS=C.USER_CODE AND A.DELETE_YN='N' ";
            sql += "AND (A.STATS=1 OR A.STATS=3)";

            string sql2 = "";
            // Option 0 orders by due date and 1 by lending date, each with user code breaking
            // ties; any other value orders by user code, then lending date.
            if (sortOp == 0)
            {
                sql2 = " ORDER BY A.RETURN_DATE, C.USER_CODE";
            }
            else if (sortOp == 1)
            {
                sql2 = " ORDER BY A.LENT_DATE, C.USER_CODE";
            }
            else
            {
                sql2 = " ORDER BY C.USER_CODE, A.LENT_DATE";
            }




            // Spaces are removed and the text is uppercased, then wrapped in %, so "ab c" gives
            // "%ABC%". For phone search the column also drops hyphens, so a stored "12-34" matches
            // keyword "1234".
            if (keyword.Trim() != "")
            {
                SQLDB.AddParameter("@KEYWORD", 0);
                Select.Parameters["@KEYWORD"].Value = "%" + keyword.Replace(" ", "").ToUpper() + "%";
                if (index == 0)
                {
                    if (index2 == 0)
                    {
                        sql = sql + " AND REPLACE(UPPER(A.BARCODE),' ','') LIKE @KEYWORD";
                    }
                    else
                    {
                        sql = sql + " AND UPPER(REPLACE(B.BOOKNAME,' ','')) LIKE @KEYWORD";
                    }
                }
                else
                {
                    if (index2 == 0)
                    {
                        sql = sql + " AND REPLACE(UPPER(C.USER_CODE),' ','') LIKE @KEYWORD";
                    }
                    else if (index2 == 1)
                    {
                        sql = sql + " AND UPPER(REPLACE(C.USER_NAME,' ','')) LIKE @KEYWORD";
                    }
                    else if (index2 == 2)
                    {
                        sql = sql + " AND UPPER(REPLACE(REPLACE(C.PHONE_NUMBER,' ',''),'-','')) LIKE @KEYWORD";
                    }
                    else
                    {
                        sql = sql + " AND UPPER(REPLACE(C.ADDRESS,' ','')) LIKE @KEYWORD";
                    }
                }
            }

            // ORDER BY is appended after any filter, because it must follow all WHERE conditions.
            Select.CommandText = sql + sql2;
            oReader = Select.ExecuteReader();

            // Fields: 0 STATS, 1 BARCODE, 2 BOOKNAME, 3 AUTHOR, 4 USER_NAME, 5 USER_CODE, 6
            // PHONE_NUMBER, 7 ADDRESS, 8 first 10 characters of LENT_DATE, 9 RETURN_DATE, 10
            // BOOKNUM; that is 11 fields for 10 grid columns.
            int i = 0;
            while (oReader.Read())
            {
                LentGrid.Rows.Add();
                for (int j = 0; j < oReader.FieldCount; j++)
                {
                    // STATS 1 shows 대출중, and 3 shows 연체 on a beige row; the WHERE clause admits
                    // only these two values.
                    if (j == 0)
                    {
                        if (Convert.ToInt32(oReader[0].ToString()) == 1)
                        {
                            LentGrid.Rows[i].Cells[0].Value = "대출중";
                        }
                        else if (Convert.ToInt32(oReader[0].ToString()) == 3)
                        {
                            LentGrid.Rows[i].Cells[0].Value = "연체";
                            LentGrid.Rows[i].DefaultCellStyle.BackColor = Color.Beige;
                        }
                    }
                    else if (j < oReader.FieldCount - 1)
                    {
                        LentGrid.Rows[i].Cells[j].Value = oReader[j].ToString();
                    }
                    else
                    {
                        // BOOKNUM has no column of its own and is appended to the title, so
                        // "Title" with "2" becomes "Title. 2"; a blank BOOKNUM leaves the title
                        // unchanged.
                        LentGrid.Rows[i].Cells[2].Value = oReader[j].ToString().Trim() == "" ? LentGrid.Rows[i].Cells[2].Value : LentGrid.Rows[i].Cells[2].Value + ". " + oReader[j].ToString();
                    }


                }
                i++;
            }

            oReader.Close();

        }
        private void LentGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(LentGrid.RowHeadersDefaultCellStyle.ForeColor))
            {
                e.Graphics.DrawString((e.RowIndex + 1).ToString(), LentGrid.Font, b, e.RowBounds.Location.X + 10, e.RowBounds.Location.Y + 6);
            }
        }

        public DataGridView GetDataGrid()
        {
            return this.LentGrid;
        }

        // 활성화될떄마다 새로 고침
        private void LentFrm_Activated(object sender, EventArgs e)
        {
            // Reloads with no filter, so any keyword passed to the constructor gives way to the
            // full list once the form is activated.
            SearchData(0, 0, "");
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
        /// Column order, 0 STATS to 9 RETURNDATE, must match the field order SearchData writes by
        /// index.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.LentGrid = new System.Windows.Forms.DataGridView();
            this.STATS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOOKCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BOOKNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AUTHOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USERS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.USERCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PHONE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LENTDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RETURNDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.STATS,
            this.BOOKCODE,
            this.BOOKNAME,
            this.AUTHOR,
            this.USERS,
            this.USERCODE,
            this.PHONE,
            this.UserAddress,
            this.LENTDATE,
            this.RETURNDATE});
            this.LentGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LentGrid.Location = new System.Drawing.Point(0, 0);
            this.LentGrid.Name = "LentGrid";
            this.LentGrid.ReadOnly = true;
            this.LentGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.LentGrid.RowTemplate.Height = 23;
            this.LentGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LentGrid.Size = new System.Drawing.Size(766, 545);
            this.LentGrid.TabIndex = 0;
            this.LentGrid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.LentGrid_RowPostPaint);
            // 
            // STATS
            // 
            this.STATS.HeaderText = "도서상태";
            this.STATS.Name = "STATS";
            this.STATS.ReadOnly = true;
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
            // AUTHOR
            // 
            this.AUTHOR.HeaderText = "저자";
            this.AUTHOR.Name = "AUTHOR";
            this.AUTHOR.ReadOnly = true;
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
            // RETURNDATE
            // 
            this.RETURNDATE.HeaderText = "반납예정일";
            this.RETURNDATE.Name = "RETURNDATE";
            this.RETURNDATE.ReadOnly = true;
            // 
            // LentFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(766, 545);
            this.Controls.Add(this.LentGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LentFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "대출현황";
            this.Activated += new System.EventHandler(this.LentFrm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.LentGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
