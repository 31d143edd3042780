/*
 * Shows a borderless form holding one docked toolbar, where each button or drop-down item forwards
 * its click to the main window through SelectBookMenu with a fixed integer code. The form keeps no
 * state of its own beyond the main-window reference stored by the second constructor.
 * InitializeComponent builds the toolbar layout, captions and images, with the images taken from
 * the form's resources. The codes run from 0 to 20 across the handlers, and code 1 is sent by two
 * different entries. EnableRFID lets the owner show or hide the RFID button together with the
 * separator that follows it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorraNia.TopMenu
{
    public class BookMenu : Form
    {
        /// <summary>
        /// Set only by the second constructor and dereferenced by every click handler, so the
        /// handlers depend on the form having been built with that constructor.
        /// </summary>
        private interface_Main frm;

        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton btn_book;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton btn_load;
        private ToolStripMenuItem 저장된도서불러오기ToolStripMenuItem;
        private ToolStripMenuItem marc파일불러오기ToolStripMenuItem;
        private ToolStripMenuItem excel파일불러오기ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripDropDownButton btn_save;
        private ToolStripMenuItem marc파일저장ToolStripMenuItem;
        private ToolStripMenuItem 엑셀파일저장ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton btn_bookchk;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripDropDownButton btn_batch;
        private ToolStripMenuItem 별치기호일괄수정ToolStripMenuItem;
        private ToolStripMenuItem ㅈToolStripMenuItem;
        private ToolStripMenuItem 분류기호일괄수정ToolStripMenuItem;
        private ToolStripMenuItem 소장위치일괄수정ToolStripMenuItem;
        private ToolStripMenuItem 반입구분일괄수정ToolStripMenuItem;
        private ToolStripMenuItem 도서상태일괄수정ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btn_order;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton btn_RFID;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton btn_barcode;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton btn_claim;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton btn_bookopt;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripButton btn_option;
        private ToolStripDropDownButton btn_overlap;
        private ToolStripMenuItem iSBN중복체크ToolStripMenuItem;
        private ToolStripMenuItem 청구기호중복체크ToolStripMenuItem;
        private ToolStripButton btn_booksearch;
        private ToolStripSeparator toolStripSeparator12;

        /// <summary>
        /// Builds the toolbar only; frm stays null here.
        /// </summary>
        public BookMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the toolbar, then stores the main window that receives every menu code.
        /// </summary>
        public BookMenu(interface_Main _frm)
        {
            InitializeComponent();
            this.frm = _frm;
        }


        #region 메뉴 클릭
        /// <summary>
        /// The integer is all the main window receives, so each number here must stay in step with
        /// how SelectBookMenu interprets it. This first button sends 0.
        /// </summary>
        private void btn_book_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(0);
        }

        private void 저장된도서불러오기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(1);
        }

        private void marc파일불러오기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(2);
        }

        private void excel파일불러오기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(3);
        }

        private void marc파일저장ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(4);
        }

        private void 엑셀파일저장ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(5);
        }

        private void iSBN중복체크ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(6);
        }

        private void 청구기호중복체크ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(7);
        }

        private void btn_bookchk_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(8);
        }

        private void 별치기호일괄수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(9);
        }

        /// <summary>
        /// The single-letter item is the one captioned 저자기호 일괄수정 in InitializeComponent. It sends
        /// 10, between the neighbouring batch-edit codes 9 and 11.
        /// </summary>
        private void ㅈToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(10);
        }

        private void 분류기호일괄수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(11);
        }

        private void 소장위치일괄수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(12);
        }

        private void 반입구분일괄수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(13);
        }

        private void 도서상태일괄수정ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(14);
        }

        private void btn_order_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(15);
        }

        private void btn_RFID_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(16);
        }

        private void btn_barcode_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(17);
        }

        private void btn_claim_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(18);
        }

        private void btn_bookopt_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(19);
        }

        private void btn_option_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(20);
        }


        /// <summary>
        /// Disabling alone would leave a greyed button, so visibility is switched as well.
        /// Separator 8 is hidden with the button so that no doubled separator remains. For example,
        /// EnableRFID(false) leaves order, separator 7, barcode in the strip.
        /// </summary>
        public void EnableRFID(bool bEnable)
        {
            btn_RFID.Enabled = bEnable;
            btn_RFID.Visible = bEnable;
            toolStripSeparator8.Visible = bEnable;
        }
        #endregion

        /// <summary>
        /// Sends 1, the same code as the saved-book load item, so the search button and that load
        /// entry reach identical handling in the main window.
        /// </summary>
        private void btn_booksearch_Click(object sender, EventArgs e)
        {
            frm.SelectBookMenu(1);
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then lets Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every item, then adds them to toolStrip1 in display order; the search button and
        /// separator 12 appear right after save even though they are created last. Layout is
        /// suspended during setup and resumed at the end. The strip fills the 1084 by 55 client
        /// area, and each button shows only its resource image, so its Text serves as a caption
        /// that is not drawn.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BookMenu));
            this.toolStrip1 = new ToolStrip();
            this.btn_book = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.btn_load = new ToolStripDropDownButton();
            this.저장된도서불러오기ToolStripMenuItem = new ToolStripMenuItem();
            this.marc파일불러오기ToolStripMenuItem = new ToolStripMenuItem();
            this.excel파일불러오기ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.btn_save = new ToolStripDropDownButton();
            this.marc파일저장ToolStripMenuItem = new ToolStripMenuItem();
            this.엑셀파일저장ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.btn_overlap = new ToolStripDropDownButton();
            this.iSBN중복체크ToolStripMenuItem = new ToolStripMenuItem();
            this.청구기호중복체크ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.btn_bookchk = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.btn_batch = new ToolStripDropDownButton();
            this.별치기호일괄수정ToolStripMenuItem = new ToolStripMenuItem();
            this.ㅈToolStripMenuItem = new ToolStripMenuItem();
            this.분류기호일괄수정ToolStripMenuItem = new ToolStripMenuItem();
            this.소장위치일괄수정ToolStripMenuItem = new ToolStripMenuItem();
            this.반입구분일괄수정ToolStripMenuItem = new ToolStripMenuItem();
            this.도서상태일괄수정ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.btn_order = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.btn_RFID = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.btn_barcode = new ToolStripButton();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.btn_claim = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.btn_bookopt = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.btn_option = new ToolStripButton();
            this.btn_booksearch = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackgroundImage = ((Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.Dock = DockStyle.Fill;
            this.toolStrip1.GripMargin = new Padding(0);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.btn_book,
                this.toolStripSeparator1,
                this.btn_load,
                this.toolStripSeparator2,
                this.btn_save,
                this.toolStripSeparator3,
                this.btn_booksearch,
                this.toolStripSeparator12,
                this.btn_overlap,
                this.toolStripSeparator4,
                this.btn_bookchk,
                this.toolStripSeparator5,
                this.btn_batch,
                this.toolStripSeparator6,
                this.btn_order,
                this.toolStripSeparator7,
                this.btn_RFID,
                this.toolStripSeparator8,
                this.btn_barcode,
                this.toolStripSeparator9,
                this.btn_claim,
                this.toolStripSeparator10,
                this.btn_bookopt,
                this.toolStripSeparator11,
                this.btn_option});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(5, 0, 0, 0);
            this.toolStrip1.Size = new Size(1084, 55);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btn_book
            // 
            this.btn_book.AutoToolTip = false;
            this.btn_book.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_book.Image = ((Image)(resources.GetObject("btn_book.Image")));
            this.btn_book.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_book.ImageTransparentColor = Color.Magenta;
            this.btn_book.Margin = new Padding(0, 1, 0, 0);
            this.btn_book.Name = "btn_book";
            this.btn_book.Size = new Size(69, 54);
            this.btn_book.Text = "도서관리";
            this.btn_book.Click += new EventHandler(this.btn_book_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 55);
            // 
            // btn_load
            // 
            this.btn_load.AutoToolTip = false;
            this.btn_load.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_load.DropDownItems.AddRange(new ToolStripItem[] {
                this.저장된도서불러오기ToolStripMenuItem,
                this.marc파일불러오기ToolStripMenuItem,
                this.excel파일불러오기ToolStripMenuItem});
            this.btn_load.Image = ((Image)(resources.GetObject("btn_load.Image")));
            this.btn_load.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_load.ImageTransparentColor = Color.Magenta;
            this.btn_load.Margin = new Padding(0, 1, 0, 0);
            this.btn_load.Name = "btn_load";
            this.btn_load.Size = new Size(78, 54);
            this.btn_load.Text = "불러오기";
            // 
            // 저장된도서불러오기ToolStripMenuItem
            // 
            this.저장된도서불러오기ToolStripMenuItem.Font = new Font("맑은 고딕", 9F);
            this.저장된도서불러오기ToolStripMenuItem.Name = "저장된도서불러오기ToolStripMenuItem";
            this.저장된도서불러오기ToolStripMenuItem.Size = new Size(186, 22);
            this.저장된도서불러오기ToolStripMenuItem.Text = "저장된 도서불러오기";
            this.저장된도서불러오기ToolStripMenuItem.Click += new EventHandler(this.저장된도서불러오기ToolStripMenuItem_Click);
            // 
            // marc파일불러오기ToolStripMenuItem
            // 
            this.marc파일불러오기ToolStripMenuItem.Name = "marc파일불러오기ToolStripMenuItem";
            this.marc파일불러오기ToolStripMenuItem.Size = new Size(186, 22);
            this.marc파일불러오기ToolStripMenuItem.Text = "Marc 파일 불러오기";
            this.marc파일불러오기ToolStripMenuItem.Click += new EventHandler(this.marc파일불러오기ToolStripMenuItem_Click);
            // 
            // excel파일불러오기ToolStripMenuItem
            // 
            this.excel파일불러오기ToolStripMenuItem.Name = "excel파일불러오기ToolStripMenuItem";
            this.excel파일불러오기ToolStripMenuItem.Size = new Size(186, 22);
            this.excel파일불러오기ToolStripMenuItem.Text = "엑셀 파일 불러오기";
            this.excel파일불러오기ToolStripMenuItem.Click += new EventHandler(this.excel파일불러오기ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 55);
            // 
            // btn_save
            // 
            this.btn_save.AutoToolTip = false;
            this.btn_save.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_save.DropDownItems.AddRange(new ToolStripItem[] {
                this.marc파일저장ToolStripMenuItem,
                this.엑셀파일저장ToolStripMenuItem});
            this.btn_save.Image = ((Image)(resources.GetObject("btn_save.Image")));
            this.btn_save.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_save.ImageTransparentColor = Color.Magenta;
            this.btn_save.Margin = new Padding(0, 1, 0, 0);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new Size(93, 54);
            this.btn_save.Text = "파일로 저장";
            // 
            // marc파일저장ToolStripMenuItem
            // 
            this.marc파일저장ToolStripMenuItem.Name = "marc파일저장ToolStripMenuItem";
            this.marc파일저장ToolStripMenuItem.Size = new Size(157, 22);
            this.marc파일저장ToolStripMenuItem.Text = "Marc 파일 저장";
            this.marc파일저장ToolStripMenuItem.Click += new EventHandler(this.marc파일저장ToolStripMenuItem_Click);
            // 
            // 엑셀파일저장ToolStripMenuItem
            // 
            this.엑셀파일저장ToolStripMenuItem.Name = "엑셀파일저장ToolStripMenuItem";
            this.엑셀파일저장ToolStripMenuItem.Size = new Size(157, 22);
            this.엑셀파일저장ToolStripMenuItem.Text = "엑셀파일 저장";
            this.엑셀파일저장ToolStripMenuItem.Click += new EventHandler(this.엑셀파일저장ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 55);
            // 
            // btn_overlap
            // 
            this.btn_overlap.AutoToolTip = false;
            this.btn_overlap.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_overlap.DropDownItems.AddRange(new ToolStripItem[] {
                this.iSBN중복체크ToolStripMenuItem,
                this.청구기호중복체크ToolStripMenuItem});
            this.btn_overlap.Image = ((Image)(resources.GetObject("btn_overlap.Image")));
            this.btn_overlap.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_overlap.ImageTransparentColor = Color.Magenta;
            this.btn_overlap.Margin = new Padding(0);
            this.btn_overlap.Name = "btn_overlap";
            this.btn_overlap.Size = new Size(78, 55);
            this.btn_overlap.Text = "중복체크";
            // 
            // iSBN중복체크ToolStripMenuItem
            // 
            this.iSBN중복체크ToolStripMenuItem.Name = "iSBN중복체크ToolStripMenuItem";
            this.iSBN중복체크ToolStripMenuItem.Size = new Size(174, 22);
            this.iSBN중복체크ToolStripMenuItem.Text = "ISBN 중복체크";
            this.iSBN중복체크ToolStripMenuItem.Click += new EventHandler(this.iSBN중복체크ToolStripMenuItem_Click);
            // 
            // 청구기호중복체크ToolStripMenuItem
            // 
            this.청구기호중복체크ToolStripMenuItem.Name = "청구기호중복체크ToolStripMenuItem";
            this.청구기호중복체크ToolStripMenuItem.Size = new Size(174, 22);
            this.청구기호중복체크ToolStripMenuItem.Text = "청구기호 중복체크";
            this.청구기호중복체크ToolStripMenuItem.Click += new EventHandler(this.청구기호중복체크ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 55);
            // 
            // btn_bookchk
            // 
            this.btn_bookchk.AutoToolTip = false;
            this.btn_bookchk.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_bookchk.Image = ((Image)(resources.GetObject("btn_bookchk.Image")));
            this.btn_bookchk.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_bookchk.ImageTransparentColor = Color.Magenta;
            this.btn_bookchk.Margin = new Padding(0, 1, 0, 0);
            this.btn_bookchk.Name = "btn_bookchk";
            this.btn_bookchk.Size = new Size(61, 54);
            this.btn_bookchk.Text = "장서점검";
            this.btn_bookchk.Click += new EventHandler(this.btn_bookchk_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 55);
            // 
            // btn_batch
            // 
            this.btn_batch.AutoToolTip = false;
            this.btn_batch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_batch.DropDownItems.AddRange(new ToolStripItem[] {
                this.별치기호일괄수정ToolStripMenuItem,
                this.ㅈToolStripMenuItem,
                this.분류기호일괄수정ToolStripMenuItem,
                this.소장위치일괄수정ToolStripMenuItem,
                this.반입구분일괄수정ToolStripMenuItem,
                this.도서상태일괄수정ToolStripMenuItem});
            this.btn_batch.Image = ((Image)(resources.GetObject("btn_batch.Image")));
            this.btn_batch.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_batch.ImageTransparentColor = Color.Magenta;
            this.btn_batch.Margin = new Padding(0, 1, 0, 0);
            this.btn_batch.Name = "btn_batch";
            this.btn_batch.Size = new Size(70, 54);
            this.btn_batch.Text = "일괄수정";
            // 
            // 별치기호일괄수정ToolStripMenuItem
            // 
            this.별치기호일괄수정ToolStripMenuItem.Name = "별치기호일괄수정ToolStripMenuItem";
            this.별치기호일괄수정ToolStripMenuItem.Size = new Size(174, 22);
            this.별치기호일괄수정ToolStripMenuItem.Text = "별치기호 일괄수정";
            this.별치기호일괄수정ToolStripMenuItem.Click += new EventHandler(this.별치기호일괄수정ToolStripMenuItem_Click);
            // 
            // ㅈToolStripMenuItem
            // 
            this.ㅈToolStripMenuItem.Name = "ㅈToolStripMenuItem";
            this.ㅈToolStripMenuItem.Size = new Size(174, 22);
            this.ㅈToolStripMenuItem.Text = "저자기호 일괄수정";
            this.ㅈToolStripMenuItem.Click += new EventHandler(this.ㅈToolStripMenuItem_Click);
            // 
            // 분류기호일괄수정ToolStripMenuItem
            // 
            this.분류기호일괄수정ToolStripMenuItem.Name = "분류기호일괄수정ToolStripMenuItem";
            this.분류기호일괄수정ToolStripMenuItem.Size = new Size(174, 22);
            this.분류기호일괄수정ToolStripMenuItem.Text = "분류기호 일괄수정";
            this.분류기호일괄수정ToolStripMenuItem.Click += new EventHandler(this.분류기호일괄수정ToolStripMenuItem_Click);
            // 
            // 소장위치일괄수정ToolStripMenuItem
            // 
            this.소장위치일괄수정ToolStripMenuItem.Name = "소장위치일괄수정ToolStripMenuItem";
            this.소장위치일괄수정ToolStripMenuItem.Size = new Size(174, 22);
            this.소장위치일괄수정ToolStripMenuItem.Text = "소장위치 일괄수정";
            this.소장위치일괄수정ToolStripMenuItem.Click += new EventHandler(this.소장위치일괄수정ToolStripMenuItem_Click);
            // 
            // 반입구분일괄수정ToolStripMenuItem
            // 
            this.반입구분일괄수정ToolStripMenuItem.Name = "반입구분일괄수정ToolStripMenuItem";
            this.반입구분일괄수정ToolStripMenuItem.Size = new Size(174, 22);
            this.반입구분일괄수정ToolStripMenuItem.Text = "반입구분 일괄수정";
            this.반입구분일괄수정ToolStripMenuItem.Click += new EventHandler(this.반입구분일괄수정ToolStripMenuItem_Click);
            // 
            // 도서상태일괄수정ToolStripMenuItem
            // 
            this.도서상태일괄수정ToolStripMenuItem.Name = "도서상태일괄수정ToolStripMenuItem";
            this.도서상태일괄수정ToolStripMenuItem.Size = new Size(174, 22);
            this.도서상태일괄수정ToolStripMenuItem.Text = "도서상태 일괄수정";
            this.도서상태일괄수정ToolStripMenuItem.Click += new EventHandler(this.도서상태일괄수정ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 55);
            // 
            // btn_order
            // 
            this.btn_order.AutoToolTip = false;
            this.btn_order.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_order.Image = ((Image)(resources.GetObject("btn_order.Image")));
            this.btn_order.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_order.ImageTransparentColor = Color.Magenta;
            this.btn_order.Margin = new Padding(0, 1, 0, 0);
            this.btn_order.Name = "btn_order";
            this.btn_order.Size = new Size(61, 54);
            this.btn_order.Text = "도서배가";
            this.btn_order.Click += new EventHandler(this.btn_order_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new Size(6, 55);
            // 
            // btn_RFID
            // 
            this.btn_RFID.AutoToolTip = false;
            this.btn_RFID.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_RFID.Image = ((Image)(resources.GetObject("btn_RFID.Image")));
            this.btn_RFID.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_RFID.ImageTransparentColor = Color.Magenta;
            this.btn_RFID.Margin = new Padding(0, 1, 0, 0);
            this.btn_RFID.Name = "btn_RFID";
            this.btn_RFID.Size = new Size(61, 54);
            this.btn_RFID.Text = "RFID태깅";
            this.btn_RFID.Click += new EventHandler(this.btn_RFID_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 55);
            // 
            // btn_barcode
            // 
            this.btn_barcode.AutoToolTip = false;
            this.btn_barcode.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_barcode.Image = ((Image)(resources.GetObject("btn_barcode.Image")));
            this.btn_barcode.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_barcode.ImageTransparentColor = Color.Magenta;
            this.btn_barcode.Margin = new Padding(0, 1, 0, 0);
            this.btn_barcode.Name = "btn_barcode";
            this.btn_barcode.Size = new Size(75, 54);
            this.btn_barcode.Text = "바코드출력";
            this.btn_barcode.Click += new EventHandler(this.btn_barcode_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 55);
            // 
            // btn_claim
            // 
            this.btn_claim.AutoToolTip = false;
            this.btn_claim.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_claim.Image = ((Image)(resources.GetObject("btn_claim.Image")));
            this.btn_claim.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_claim.ImageTransparentColor = Color.Magenta;
            this.btn_claim.Margin = new Padding(0, 1, 0, 0);
            this.btn_claim.Name = "btn_claim";
            this.btn_claim.Size = new Size(89, 54);
            this.btn_claim.Text = "청구기호출력";
            this.btn_claim.Click += new EventHandler(this.btn_claim_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 55);
            // 
            // btn_bookopt
            // 
            this.btn_bookopt.AutoToolTip = false;
            this.btn_bookopt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_bookopt.Image = ((Image)(resources.GetObject("btn_bookopt.Image")));
            this.btn_bookopt.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_bookopt.ImageTransparentColor = Color.Magenta;
            this.btn_bookopt.Margin = new Padding(0, 1, 0, 0);
            this.btn_bookopt.Name = "btn_bookopt";
            this.btn_bookopt.Size = new Size(92, 54);
            this.btn_bookopt.Text = "도서관리설정";
            this.btn_bookopt.Click += new EventHandler(this.btn_bookopt_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 55);
            // 
            // btn_option
            // 
            this.btn_option.AutoToolTip = false;
            this.btn_option.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_option.Image = ((Image)(resources.GetObject("btn_option.Image")));
            this.btn_option.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_option.ImageTransparentColor = Color.Magenta;
            this.btn_option.Margin = new Padding(0, 1, 0, 0);
            this.btn_option.Name = "btn_option";
            this.btn_option.Size = new Size(69, 54);
            this.btn_option.Text = "환경설정";
            this.btn_option.Click += new EventHandler(this.btn_option_Click);
            // 
            // btn_booksearch
            // 
            this.btn_booksearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btn_booksearch.Image = ((Image)(resources.GetObject("btn_booksearch.Image")));
            this.btn_booksearch.ImageScaling = ToolStripItemImageScaling.None;
            this.btn_booksearch.ImageTransparentColor = Color.Magenta;
            this.btn_booksearch.Name = "btn_booksearch";
            this.btn_booksearch.Size = new Size(61, 52);
            this.btn_booksearch.Text = "도서검색";
            this.btn_booksearch.Click += new EventHandler(this.btn_booksearch_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 55);
            // 
            // BookMenu
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1084, 55);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "BookMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "BookMenu";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
