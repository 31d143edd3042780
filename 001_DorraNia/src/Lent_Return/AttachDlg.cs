/*
 * Hosts a Stats.AttachFrm form in the lower panel of a split container and runs its searches from
 * the controls in the upper panel. The first combo picks the search category and refills the
 * second combo with that category's fields. The search button and the Enter key in the keyword box
 * both send the current selections and keyword to the embedded form's SearchData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorraNia.Common;
using DorraNia.Setting.User;
using DorraNia.Stats;
using System.Data.Common;
using DorraNia.Setting.Library;

namespace DorraNia.Lent_Return
{
    public class AttachDlg : System.Windows.Forms.Form
    {
        #region Member Variables

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private Button btn_search;
        private TextBox txt_keyword;
        private ComboBox combo_index2;
        private ComboBox combo_index;

        #endregion

        #region Constructors

            public AttachDlg()
            {
                this.InitializeComponent();

                // Moving from no selection to index 0 raises SelectedIndexChanged, which fills
                // combo_index2 and selects its item 0. Without this line, combo_index2 would be
                // empty and pass -1 below.
                combo_index.SelectedIndex = 0;

                Stats.AttachFrm attachFrm = new Stats.AttachFrm(combo_index.SelectedIndex, this.combo_index2.SelectedIndex, this.txt_keyword.Text, 1);
                // WinForms throws if a top-level Form is added to another control's Controls
                // collection, so TopLevel must be false first.
                attachFrm.TopLevel = false;
                attachFrm.Dock = DockStyle.Fill;
                attachFrm.Show();
                splitContainer1.Panel2.Controls.Add(attachFrm);
            }

        #endregion


        #region Control Event

        private void combo_index_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.combo_index2.Items.Clear();

            if (combo_index.SelectedIndex == 0)
            {
                combo_index2.Items.Add("등록번호");
                combo_index2.Items.Add("도서명");
            }
            else
            {
                combo_index2.Items.Add("회원번호");
                combo_index2.Items.Add("회원명");
            }

            combo_index2.SelectedIndex = 0;
        }

        private void txt_keyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // The click handler ignores its sender and arguments, so nulls are enough.
                btn_search_Click(null, null);
            }
        }

        private void btn_search_Click(object sender, EventArgs e)
        {
            // Panel2 holds only the AttachFrm that the constructor added, at index 0.
            Stats.AttachFrm attachFrm = (Stats.AttachFrm)(splitContainer1.Panel2.Controls[0]);

            attachFrm.SearchData(this.combo_index.SelectedIndex, this.combo_index2.SelectedIndex, this.txt_keyword.Text);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btn_search = new System.Windows.Forms.Button();
            this.txt_keyword = new System.Windows.Forms.TextBox();
            this.combo_index2 = new System.Windows.Forms.ComboBox();
            this.combo_index = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btn_search);
            this.splitContainer1.Panel1.Controls.Add(this.txt_keyword);
            this.splitContainer1.Panel1.Controls.Add(this.combo_index2);
            this.splitContainer1.Panel1.Controls.Add(this.combo_index);
            this.splitContainer1.Size = new System.Drawing.Size(833, 501);
            this.splitContainer1.SplitterDistance = 71;
            this.splitContainer1.TabIndex = 0;
            // 
            // btn_search
            // 
            this.btn_search.Font = new System.Drawing.Font("굴림", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btn_search.Location = new System.Drawing.Point(444, 21);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(73, 32);
            this.btn_search.TabIndex = 10;
            this.btn_search.Text = "조회";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // txt_keyword
            // 
            this.txt_keyword.Location = new System.Drawing.Point(255, 26);
            this.txt_keyword.Name = "txt_keyword";
            this.txt_keyword.Size = new System.Drawing.Size(175, 21);
            this.txt_keyword.TabIndex = 9;
            this.txt_keyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_keyword_KeyDown);
            // 
            // combo_index2
            // 
            this.combo_index2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index2.FormattingEnabled = true;
            this.combo_index2.Location = new System.Drawing.Point(126, 27);
            this.combo_index2.Name = "combo_index2";
            this.combo_index2.Size = new System.Drawing.Size(114, 20);
            this.combo_index2.TabIndex = 8;
            // 
            // combo_index
            // 
            this.combo_index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_index.FormattingEnabled = true;
            this.combo_index.Items.AddRange(new object[] {
            "도서검색",
            "회원검색"});
            this.combo_index.Location = new System.Drawing.Point(20, 27);
            this.combo_index.Name = "combo_index";
            this.combo_index.Size = new System.Drawing.Size(95, 20);
            this.combo_index.TabIndex = 7;
            this.combo_index.SelectedIndexChanged += new System.EventHandler(this.combo_index_SelectedIndexChanged);
            // 
            // AttachDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(833, 501);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AttachDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "딸림자료 반납관리";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
