/*
 * Creates, positions and wires up every control on the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorraNia
{
    public partial class BookManage : Form, FormInterface
    {
		/// <summary>
		/// Layout is suspended while controls are configured, then resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BookManage));
			tabControl1 = new TabControl();
			tab_normal = new TabPage();
			panel_info = new Panel();
			button1 = new Button();
			btn_tagging = new Button();
			combo_bookstate = new ComboBox();
			label47 = new Label();
			group_claim = new GroupBox();
			txt_barcode = new TextBox();
			label46 = new Label();
			txt_copy = new TextBox();
			label45 = new Label();
			txt_booknum = new TextBox();
			label44 = new Label();
			btn_authorcode = new Button();
			txt_authorcode = new TextBox();
			label43 = new Label();
			btn_category = new Button();
			txt_category = new TextBox();
			label42 = new Label();
			txt_exCate = new TextBox();
			label41 = new Label();
			txt_UID = new TextBox();
			label40 = new Label();
			combo_bookin = new ComboBox();
			label39 = new Label();
			combo_bookLocation = new ComboBox();
			label38 = new Label();
			txt_attach = new TextBox();
			label37 = new Label();
			txt_price = new TextBox();
			label36 = new Label();
			txt_size = new TextBox();
			label35 = new Label();
			txt_page = new TextBox();
			label34 = new Label();
			txt_publish = new TextBox();
			label33 = new Label();
			txt_year = new TextBox();
			label32 = new Label();
			txt_location = new TextBox();
			label31 = new Label();
			txt_author = new TextBox();
			label30 = new Label();
			txt_booknamenum = new TextBox();
			label29 = new Label();
			txt_bookname = new TextBox();
			label28 = new Label();
			txt_totalname = new TextBox();
			label27 = new Label();
			btn_isbnSearch = new Button();
			txt_isbnSearch = new TextBox();
			label26 = new Label();
			txt_isbn = new TextBox();
			label25 = new Label();
			tab_expert = new TabPage();
			txt_marc = new RichTextBox();
			panel_marcbtn = new Panel();
			btn_taginfo = new Button();
			btn_F7 = new Button();
			btn_F6 = new Button();
			btn_F5 = new Button();
			btn_AllSel = new Button();
			btn_batchSave = new Button();
			btn_batchDel = new Button();
			btn_new = new Button();
			btn_detailView = new Button();
			panel1 = new Panel();
			txt_year2 = new TextBox();
			txt_year1 = new TextBox();
			combo_corp = new ComboBox();
			label21 = new Label();
			combo_language = new ComboBox();
			label22 = new Label();
			combo_life = new ComboBox();
			label23 = new Label();
			combo_liter_type = new ComboBox();
			label24 = new Label();
			combo_annex = new ComboBox();
			label17 = new Label();
			combo_index = new ComboBox();
			label18 = new Label();
			combo_paper = new ComboBox();
			label19 = new Label();
			combo_commite = new ComboBox();
			label20 = new Label();
			combo_record_modify = new ComboBox();
			label13 = new Label();
			combo_university = new ComboBox();
			label14 = new Label();
			combo_con_type = new ComboBox();
			label15 = new Label();
			combo_dataSection = new ComboBox();
			label16 = new Label();
			combo_target = new ComboBox();
			label9 = new Label();
			combo_picture = new ComboBox();
			label10 = new Label();
			label11 = new Label();
			label12 = new Label();
			combo_yearType = new ComboBox();
			label5 = new Label();
			combo_nation = new ComboBox();
			label6 = new Label();
			combo_relation = new ComboBox();
			label7 = new Label();
			combo_WLevel = new ComboBox();
			label8 = new Label();
			combo_inLevel = new ComboBox();
			label4 = new Label();
			combo_bookLevel = new ComboBox();
			label3 = new Label();
			combo_recordForm = new ComboBox();
			label2 = new Label();
			combo_recordState = new ComboBox();
			label1 = new Label();
			panel_button = new Panel();
			btn_delete = new Button();
			btn_save = new Button();
			btn_newmarc = new Button();
			btn_foward = new Button();
			btn_back = new Button();
			booklist = new DataGridView();
			Column1 = new DataGridViewCheckBoxColumn();
			Column2 = new DataGridViewTextBoxColumn();
			Column3 = new DataGridViewTextBoxColumn();
			Column4 = new DataGridViewTextBoxColumn();
			Column19 = new DataGridViewTextBoxColumn();
			Column5 = new DataGridViewTextBoxColumn();
			Column6 = new DataGridViewTextBoxColumn();
			Column7 = new DataGridViewTextBoxColumn();
			PUBYEAR = new DataGridViewTextBoxColumn();
			Column8 = new DataGridViewTextBoxColumn();
			Column9 = new DataGridViewTextBoxColumn();
			Column10 = new DataGridViewTextBoxColumn();
			Column11 = new DataGridViewTextBoxColumn();
			Column12 = new DataGridViewTextBoxColumn();
			Column13 = new DataGridViewTextBoxColumn();
			Column14 = new DataGridViewTextBoxColumn();
			Column15 = new DataGridViewTextBoxColumn();
			Column16 = new DataGridViewTextBoxColumn();
			Column17 = new DataGridViewTextBoxColumn();
			Column18 = new DataGridViewTextBoxColumn();
			Column20 = new DataGridViewTextBoxColumn();
			contextMenu_Book = new ContextMenuStrip(components);
			전체선택ToolStripMenuItem = new ToolStripMenuItem();
			전체해제ToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			선택체크ToolStripMenuItem = new ToolStripMenuItem();
			선택해제ToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			저자기호생성ToolStripMenuItem = new ToolStripMenuItem();
			분류기호수정ToolStripMenuItem = new ToolStripMenuItem();
			도서상태수정ToolStripMenuItem = new ToolStripMenuItem();
			소장위치수정ToolStripMenuItem = new ToolStripMenuItem();
			반입구분수정ToolStripMenuItem = new ToolStripMenuItem();
			btn_sample = new Button();
			backgroundWorker1 = new BackgroundWorker();
			picture_board = new PictureBox();
			picture_remote = new PictureBox();
			picture_shop = new PictureBox();
			panel2 = new Panel();
			picture_repair = new PictureBox();
			index_panel = new Panel();
			label50 = new Label();
			panel5 = new Panel();
			label49 = new Label();
			panel4 = new Panel();
			label48 = new Label();
			panel3 = new Panel();
			panel6 = new Panel();
			btn_LoadBook = new Button();
			txt_LoadBarcode = new TextBox();
			label51 = new Label();
			tabControl1.SuspendLayout();
			tab_normal.SuspendLayout();
			panel_info.SuspendLayout();
			group_claim.SuspendLayout();
			tab_expert.SuspendLayout();
			panel_marcbtn.SuspendLayout();
			panel1.SuspendLayout();
			panel_button.SuspendLayout();
			((ISupportInitialize)booklist).BeginInit();
			contextMenu_Book.SuspendLayout();
			((ISupportInitialize)picture_board).BeginInit();
			((ISupportInitialize)picture_remote).BeginInit();
			((ISupportInitialize)picture_shop).BeginInit();
			panel2.SuspendLayout();
			((ISupportInitialize)picture_repair).BeginInit();
			index_panel.SuspendLayout();
			panel6.SuspendLayout();
			this.SuspendLayout();
			// tabControl1
			tabControl1.Controls.Add(tab_normal);
			tabControl1.Controls.Add(tab_expert);
			tabControl1.Location = new Point(449, 128);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Size = new Size(586, 427);
			tabControl1.SizeMode = TabSizeMode.Fixed;
			tabControl1.TabIndex = 0;
			// tab_normal
			tab_normal.AutoScroll = true;
			tab_normal.Controls.Add(panel_info);
			tab_normal.Location = new Point(4, 22);
			tab_normal.Name = "tab_normal";
			tab_normal.Padding = new Padding(3);
			tab_normal.Size = new Size(578, 401);
			tab_normal.TabIndex = 0;
			tab_normal.Text = "일반용";
			tab_normal.UseVisualStyleBackColor = true;
			// panel_info
			panel_info.Controls.Add(button1);
			panel_info.Controls.Add(btn_tagging);
			panel_info.Controls.Add(combo_bookstate);
			panel_info.Controls.Add(label47);
			panel_info.Controls.Add(group_claim);
			panel_info.Controls.Add(txt_UID);
			panel_info.Controls.Add(label40);
			panel_info.Controls.Add(combo_bookin);
			panel_info.Controls.Add(label39);
			panel_info.Controls.Add(combo_bookLocation);
			panel_info.Controls.Add(label38);
			panel_info.Controls.Add(txt_attach);
			panel_info.Controls.Add(label37);
			panel_info.Controls.Add(txt_price);
			panel_info.Controls.Add(label36);
			panel_info.Controls.Add(txt_size);
			panel_info.Controls.Add(label35);
			panel_info.Controls.Add(txt_page);
			panel_info.Controls.Add(label34);
			panel_info.Controls.Add(txt_publish);
			panel_info.Controls.Add(label33);
			panel_info.Controls.Add(txt_year);
			panel_info.Controls.Add(label32);
			panel_info.Controls.Add(txt_location);
			panel_info.Controls.Add(label31);
			panel_info.Controls.Add(txt_author);
			panel_info.Controls.Add(label30);
			panel_info.Controls.Add(txt_booknamenum);
			panel_info.Controls.Add(label29);
			panel_info.Controls.Add(txt_bookname);
			panel_info.Controls.Add(label28);
			panel_info.Controls.Add(txt_totalname);
			panel_info.Controls.Add(label27);
			panel_info.Controls.Add(btn_isbnSearch);
			panel_info.Controls.Add(txt_isbnSearch);
			panel_info.Controls.Add(label26);
			panel_info.Controls.Add(txt_isbn);
			panel_info.Controls.Add(label25);
			panel_info.Font = new Font("굴림", 3.3F, FontStyle.Regular, GraphicsUnit.Millimeter);
			panel_info.Location = new Point(6, 5);
			panel_info.Name = "panel_info";
			panel_info.Size = new Size(566, 390);
			panel_info.TabIndex = 3;
			// button1
			button1.Font = new Font("굴림", 9F, FontStyle.Bold);
			button1.Location = new Point(481, 237);
			button1.Name = "button1";
			button1.Size = new Size(70, 26);
			button1.TabIndex = 37;
			button1.Text = "파일입력";
			button1.UseVisualStyleBackColor = true;
			button1.Visible = false;
			button1.Click += new EventHandler(button1_Click_1);
			// btn_tagging
			btn_tagging.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_tagging.Location = new Point(322, 237);
			btn_tagging.Name = "btn_tagging";
			btn_tagging.Size = new Size(70, 26);
			btn_tagging.TabIndex = 36;
			btn_tagging.Text = "태깅하기";
			btn_tagging.UseVisualStyleBackColor = true;
			btn_tagging.Visible = false;
			btn_tagging.Click += new EventHandler(btn_tagging_Click);
			// combo_bookstate
			combo_bookstate.DropDownStyle = ComboBoxStyle.DropDownList;
			combo_bookstate.Font = new Font("굴림", 11.25F);
			combo_bookstate.FormattingEnabled = true;
			combo_bookstate.Location = new Point(438, 201);
			combo_bookstate.Name = "combo_bookstate";
			combo_bookstate.Size = new Size(117, 23);
			combo_bookstate.TabIndex = 35;
			// label47
			label47.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label47.Location = new Point(368, 200);
			label47.Name = "label47";
			label47.Size = new Size(67, 22);
			label47.TabIndex = 34;
			label47.Text = "도서상태";
			label47.TextAlign = ContentAlignment.MiddleRight;
			// group_claim
			group_claim.Controls.Add(txt_barcode);
			group_claim.Controls.Add(label46);
			group_claim.Controls.Add(txt_copy);
			group_claim.Controls.Add(label45);
			group_claim.Controls.Add(txt_booknum);
			group_claim.Controls.Add(label44);
			group_claim.Controls.Add(btn_authorcode);
			group_claim.Controls.Add(txt_authorcode);
			group_claim.Controls.Add(label43);
			group_claim.Controls.Add(btn_category);
			group_claim.Controls.Add(txt_category);
			group_claim.Controls.Add(label42);
			group_claim.Controls.Add(txt_exCate);
			group_claim.Controls.Add(label41);
			group_claim.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			group_claim.Location = new Point(6, 279);
			group_claim.Name = "group_claim";
			group_claim.Size = new Size(556, 87);
			group_claim.TabIndex = 33;
			group_claim.TabStop = false;
			group_claim.Text = "청구기호";
			// txt_barcode
			txt_barcode.CharacterCasing = CharacterCasing.Upper;
			txt_barcode.ImeMode = ImeMode.Alpha;
			txt_barcode.Location = new Point(442, 55);
			txt_barcode.Name = "txt_barcode";
			txt_barcode.Size = new Size(107, 22);
			txt_barcode.TabIndex = 36;
			txt_barcode.TextChanged += new EventHandler(txt_barcode_TextChanged);
			txt_barcode.KeyDown += new KeyEventHandler(txt_barcode_KeyDown);
			// label46
			label46.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label46.ForeColor = Color.FromArgb(192, 0, 0);
			label46.Location = new Point(358, 55);
			label46.Name = "label46";
			label46.Size = new Size(81, 22);
			label46.TabIndex = 35;
			label46.Text = "★등록번호";
			label46.TextAlign = ContentAlignment.MiddleRight;
			// txt_copy
			txt_copy.Location = new Point(225, 55);
			txt_copy.Name = "txt_copy";
			txt_copy.Size = new Size(49, 22);
			txt_copy.TabIndex = 34;
			txt_copy.TextChanged += new EventHandler(txt_copy_TextChanged);
			// label45
			label45.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label45.Location = new Point(155, 55);
			label45.Name = "label45";
			label45.Size = new Size(67, 22);
			label45.TabIndex = 33;
			label45.Text = "복본";
			label45.TextAlign = ContentAlignment.MiddleRight;
			// txt_booknum
			txt_booknum.Location = new Point(71, 55);
			txt_booknum.Name = "txt_booknum";
			txt_booknum.Size = new Size(49, 22);
			txt_booknum.TabIndex = 32;
			txt_booknum.TextChanged += new EventHandler(txt_booknum_TextChanged);
			// label44
			label44.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label44.Location = new Point(1, 55);
			label44.Name = "label44";
			label44.Size = new Size(67, 22);
			label44.TabIndex = 31;
			label44.Text = "청구권차";
			label44.TextAlign = ContentAlignment.MiddleRight;
			// btn_authorcode
			btn_authorcode.Location = new Point(502, 22);
			btn_authorcode.Name = "btn_authorcode";
			btn_authorcode.Size = new Size(47, 22);
			btn_authorcode.TabIndex = 30;
			btn_authorcode.Text = "생성";
			btn_authorcode.UseVisualStyleBackColor = true;
			btn_authorcode.Click += new EventHandler(btn_authorcode_Click);
			// txt_authorcode
			txt_authorcode.Location = new Point(442, 22);
			txt_authorcode.Name = "txt_authorcode";
			txt_authorcode.Size = new Size(57, 22);
			txt_authorcode.TabIndex = 29;
			txt_authorcode.TextChanged += new EventHandler(txt_authorcode_TextChanged);
			// label43
			label43.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label43.ForeColor = Color.FromArgb(192, 0, 0);
			label43.Location = new Point(358, 22);
			label43.Name = "label43";
			label43.Size = new Size(81, 22);
			label43.TabIndex = 28;
			label43.Text = "★저자기호";
			label43.TextAlign = ContentAlignment.MiddleRight;
			// btn_category
			btn_category.Location = new Point(291, 22);
			btn_category.Name = "btn_category";
			btn_category.Size = new Size(47, 22);
			btn_category.TabIndex = 27;
			btn_category.Text = "검색";
			btn_category.UseVisualStyleBackColor = true;
			btn_category.Click += new EventHandler(btn_category_Click);
			// txt_category
			txt_category.Location = new Point(225, 22);
			txt_category.Name = "txt_category";
			txt_category.Size = new Size(63, 22);
			txt_category.TabIndex = 26;
			txt_category.TextChanged += new EventHandler(txt_category_TextChanged);
			// label42
			label42.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label42.ForeColor = Color.FromArgb(192, 0, 0);
			label42.Location = new Point(141, 22);
			label42.Name = "label42";
			label42.Size = new Size(81, 22);
			label42.TabIndex = 25;
			label42.Text = "★분류기호";
			label42.TextAlign = ContentAlignment.MiddleRight;
			// txt_exCate
			txt_exCate.Location = new Point(71, 22);
			txt_exCate.Name = "txt_exCate";
			txt_exCate.Size = new Size(49, 22);
			txt_exCate.TabIndex = 24;
			txt_exCate.TextChanged += new EventHandler(txt_exCate_TextChanged);
			// label41
			label41.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label41.Location = new Point(1, 22);
			label41.Name = "label41";
			label41.Size = new Size(67, 22);
			label41.TabIndex = 23;
			label41.Text = "별치기호";
			label41.TextAlign = ContentAlignment.MiddleRight;
			// txt_UID
			txt_UID.Location = new Point(76, 239);
			txt_UID.Name = "txt_UID";
			txt_UID.ReadOnly = true;
			txt_UID.Size = new Size(235, 22);
			txt_UID.TabIndex = 32;
			// label40
			label40.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label40.Location = new Point(33, 239);
			label40.Name = "label40";
			label40.Size = new Size(40, 22);
			label40.TabIndex = 31;
			label40.Text = "UID";
			label40.TextAlign = ContentAlignment.MiddleRight;
			// combo_bookin
			combo_bookin.DropDownStyle = ComboBoxStyle.DropDownList;
			combo_bookin.Font = new Font("굴림", 11.25F);
			combo_bookin.FormattingEnabled = true;
			combo_bookin.Location = new Point(277, 201);
			combo_bookin.Name = "combo_bookin";
			combo_bookin.Size = new Size(80, 23);
			combo_bookin.TabIndex = 30;
			// label39
			label39.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label39.Location = new Point(207, 200);
			label39.Name = "label39";
			label39.Size = new Size(67, 22);
			label39.TabIndex = 29;
			label39.Text = "반입구분";
			label39.TextAlign = ContentAlignment.MiddleRight;
			// combo_bookLocation
			combo_bookLocation.DropDownStyle = ComboBoxStyle.DropDownList;
			combo_bookLocation.Font = new Font("굴림", 11.25F);
			combo_bookLocation.FormattingEnabled = true;
			combo_bookLocation.Location = new Point(77, 201);
			combo_bookLocation.Name = "combo_bookLocation";
			combo_bookLocation.Size = new Size(121, 23);
			combo_bookLocation.TabIndex = 28;
			// label38
			label38.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label38.Location = new Point(7, 200);
			label38.Name = "label38";
			label38.Size = new Size(67, 22);
			label38.TabIndex = 27;
			label38.Text = "소장위치";
			label38.TextAlign = ContentAlignment.MiddleRight;
			// txt_attach
			txt_attach.Location = new Point(389, 168);
			txt_attach.Name = "txt_attach";
			txt_attach.Size = new Size(168, 22);
			txt_attach.TabIndex = 26;
			txt_attach.TextChanged += new EventHandler(txt_attach_TextChanged);
			// label37
			label37.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label37.Location = new Point(319, 168);
			label37.Name = "label37";
			label37.Size = new Size(67, 22);
			label37.TabIndex = 25;
			label37.Text = "딸림자료";
			label37.TextAlign = ContentAlignment.MiddleRight;
			// txt_price
			txt_price.Location = new Point(235, 168);
			txt_price.Name = "txt_price";
			txt_price.Size = new Size(76, 22);
			txt_price.TabIndex = 24;
			txt_price.TextChanged += new EventHandler(txt_price_TextChanged);
			// label36
			label36.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label36.Location = new Point(165, 168);
			label36.Name = "label36";
			label36.Size = new Size(67, 22);
			label36.TabIndex = 23;
			label36.Text = "가격";
			label36.TextAlign = ContentAlignment.MiddleRight;
			// txt_size
			txt_size.Location = new Point(77, 168);
			txt_size.Name = "txt_size";
			txt_size.Size = new Size(76, 22);
			txt_size.TabIndex = 22;
			txt_size.TextChanged += new EventHandler(txt_size_TextChanged);
			// label35
			label35.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label35.Location = new Point(7, 168);
			label35.Name = "label35";
			label35.Size = new Size(67, 22);
			label35.TabIndex = 21;
			label35.Text = "크기";
			label35.TextAlign = ContentAlignment.MiddleRight;
			// txt_page
			txt_page.Location = new Point(481, 135);
			txt_page.Name = "txt_page";
			txt_page.Size = new Size(76, 22);
			txt_page.TabIndex = 20;
			txt_page.TextChanged += new EventHandler(txt_page_TextChanged);
			// label34
			label34.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label34.Location = new Point(423, 135);
			label34.Name = "label34";
			label34.Size = new Size(55, 22);
			label34.TabIndex = 19;
			label34.Text = "페이지";
			label34.TextAlign = ContentAlignment.MiddleRight;
			// txt_publish
			txt_publish.Location = new Point(317, 135);
			txt_publish.Name = "txt_publish";
			txt_publish.Size = new Size(107, 22);
			txt_publish.TabIndex = 18;
			txt_publish.TextChanged += new EventHandler(txt_publish_TextChanged);
			// label33
			label33.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label33.Location = new Point(265, 135);
			label33.Name = "label33";
			label33.Size = new Size(49, 22);
			label33.TabIndex = 17;
			label33.Text = "출판사";
			label33.TextAlign = ContentAlignment.MiddleRight;
			// txt_year
			txt_year.Location = new Point(199, 135);
			txt_year.Name = "txt_year";
			txt_year.Size = new Size(60, 22);
			txt_year.TabIndex = 16;
			txt_year.TextChanged += new EventHandler(txt_year_TextChanged);
			// label32
			label32.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label32.Location = new Point(129, 135);
			label32.Name = "label32";
			label32.Size = new Size(67, 22);
			label32.TabIndex = 15;
			label32.Text = "출판년도";
			label32.TextAlign = ContentAlignment.MiddleRight;
			// txt_location
			txt_location.Location = new Point(77, 135);
			txt_location.Name = "txt_location";
			txt_location.Size = new Size(49, 22);
			txt_location.TabIndex = 14;
			txt_location.TextChanged += new EventHandler(txt_location_TextChanged);
			// label31
			label31.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label31.Location = new Point(7, 135);
			label31.Name = "label31";
			label31.Size = new Size(67, 22);
			label31.TabIndex = 13;
			label31.Text = "발행지";
			label31.TextAlign = ContentAlignment.MiddleRight;
			// txt_author
			txt_author.Location = new Point(360, 102);
			txt_author.Name = "txt_author";
			txt_author.Size = new Size(197, 22);
			txt_author.TabIndex = 12;
			txt_author.TextChanged += new EventHandler(txt_author_TextChanged);
			// label30
			label30.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label30.ForeColor = Color.FromArgb(192, 0, 0);
			label30.Location = new Point(290, 102);
			label30.Name = "label30";
			label30.Size = new Size(67, 22);
			label30.TabIndex = 11;
			label30.Text = "★저자";
			label30.TextAlign = ContentAlignment.MiddleRight;
			// txt_booknamenum
			txt_booknamenum.Location = new Point(77, 102);
			txt_booknamenum.Name = "txt_booknamenum";
			txt_booknamenum.Size = new Size(197, 22);
			txt_booknamenum.TabIndex = 10;
			txt_booknamenum.TextChanged += new EventHandler(txt_booknamenum_TextChanged);
			// label29
			label29.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label29.Location = new Point(7, 102);
			label29.Name = "label29";
			label29.Size = new Size(67, 22);
			label29.TabIndex = 9;
			label29.Text = "서명권차";
			label29.TextAlign = ContentAlignment.MiddleRight;
			// txt_bookname
			txt_bookname.Font = new Font("굴림", 3.3F, FontStyle.Regular, GraphicsUnit.Millimeter);
			txt_bookname.Location = new Point(77, 69);
			txt_bookname.Name = "txt_bookname";
			txt_bookname.Size = new Size(480, 22);
			txt_bookname.TabIndex = 8;
			txt_bookname.TextChanged += new EventHandler(txt_bookname_TextChanged);
			// label28
			label28.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label28.ForeColor = Color.FromArgb(192, 0, 0);
			label28.Location = new Point(7, 69);
			label28.Name = "label28";
			label28.Size = new Size(67, 22);
			label28.TabIndex = 7;
			label28.Text = "★서명";
			label28.TextAlign = ContentAlignment.MiddleRight;
			// txt_totalname
			txt_totalname.Location = new Point(77, 36);
			txt_totalname.Name = "txt_totalname";
			txt_totalname.Size = new Size(480, 22);
			txt_totalname.TabIndex = 6;
			txt_totalname.TextChanged += new EventHandler(txt_totalname_TextChanged);
			// label27
			label27.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label27.Location = new Point(7, 36);
			label27.Name = "label27";
			label27.Size = new Size(67, 22);
			label27.TabIndex = 5;
			label27.Text = "총서명";
			label27.TextAlign = ContentAlignment.MiddleRight;
			// btn_isbnSearch
			btn_isbnSearch.Location = new Point(487, 3);
			btn_isbnSearch.Name = "btn_isbnSearch";
			btn_isbnSearch.Size = new Size(70, 22);
			btn_isbnSearch.TabIndex = 4;
			btn_isbnSearch.Text = "검색";
			btn_isbnSearch.UseVisualStyleBackColor = true;
			btn_isbnSearch.Click += new EventHandler(btn_isbnSearch_Click);
			// txt_isbnSearch
			txt_isbnSearch.BackColor = Color.FromArgb(192, 255, 255);
			txt_isbnSearch.Location = new Point(361, 3);
			txt_isbnSearch.Name = "txt_isbnSearch";
			txt_isbnSearch.Size = new Size(117, 22);
			txt_isbnSearch.TabIndex = 3;
			txt_isbnSearch.KeyDown += new KeyEventHandler(txt_isbnSearch_KeyDown);
			// label26
			label26.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label26.Location = new Point(217, 3);
			label26.Name = "label26";
			label26.Size = new Size(141, 22);
			label26.TabIndex = 2;
			label26.Text = "도서정보 ISBN 검색";
			label26.TextAlign = ContentAlignment.MiddleRight;
			// txt_isbn
			txt_isbn.Location = new Point(77, 3);
			txt_isbn.Name = "txt_isbn";
			txt_isbn.Size = new Size(128, 22);
			txt_isbn.TabIndex = 1;
			txt_isbn.TextChanged += new EventHandler(txt_isbn_TextChanged);
			// label25
			label25.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label25.Location = new Point(7, 3);
			label25.Name = "label25";
			label25.Size = new Size(67, 22);
			label25.TabIndex = 0;
			label25.Text = "ISBN";
			label25.TextAlign = ContentAlignment.MiddleRight;
			// tab_expert
			tab_expert.AutoScroll = true;
			tab_expert.Controls.Add(txt_marc);
			tab_expert.Controls.Add(panel_marcbtn);
			tab_expert.Location = new Point(4, 22);
			tab_expert.Name = "tab_expert";
			tab_expert.Padding = new Padding(3);
			tab_expert.Size = new Size(578, 401);
			tab_expert.TabIndex = 1;
			tab_expert.Text = "전문가용";
			tab_expert.UseVisualStyleBackColor = true;
			// txt_marc
			txt_marc.Font = new Font("굴림", 3.6F, FontStyle.Regular, GraphicsUnit.Millimeter);
			txt_marc.Location = new Point(6, 6);
			txt_marc.Name = "txt_marc";
			txt_marc.Size = new Size(563, 287);
			txt_marc.TabIndex = 2;
			txt_marc.Text = "";
			txt_marc.WordWrap = false;
			txt_marc.TextChanged += new EventHandler(txt_marc_TextChanged);
			txt_marc.KeyDown += new KeyEventHandler(txt_marc_KeyDown);
			txt_marc.Leave += new EventHandler(txt_marc_Leave);
			// panel_marcbtn
			panel_marcbtn.Controls.Add(btn_taginfo);
			panel_marcbtn.Controls.Add(btn_F7);
			panel_marcbtn.Controls.Add(btn_F6);
			panel_marcbtn.Controls.Add(btn_F5);
			panel_marcbtn.Location = new Point(8, 299);
			panel_marcbtn.Name = "panel_marcbtn";
			panel_marcbtn.Size = new Size(560, 36);
			panel_marcbtn.TabIndex = 1;
			// btn_taginfo
			btn_taginfo.Location = new Point(400, 5);
			btn_taginfo.Name = "btn_taginfo";
			btn_taginfo.Size = new Size(70, 27);
			btn_taginfo.TabIndex = 4;
			btn_taginfo.Text = "태그정보";
			btn_taginfo.UseVisualStyleBackColor = true;
			btn_taginfo.Click += new EventHandler(btn_taginfo_Click);
			// btn_F7
			btn_F7.Location = new Point(300, 5);
			btn_F7.Name = "btn_F7";
			btn_F7.Size = new Size(70, 27);
			btn_F7.TabIndex = 2;
			btn_F7.Text = "↔(F7)";
			btn_F7.UseVisualStyleBackColor = true;
			btn_F7.Click += new EventHandler(btn_F7_Click);
			// btn_F6
			btn_F6.Location = new Point(194, 5);
			btn_F6.Name = "btn_F6";
			btn_F6.Size = new Size(70, 27);
			btn_F6.TabIndex = 1;
			btn_F6.Text = "▲(F6)";
			btn_F6.UseVisualStyleBackColor = true;
			btn_F6.Click += new EventHandler(btn_F6_Click);
			// btn_F5
			btn_F5.Location = new Point(88, 5);
			btn_F5.Name = "btn_F5";
			btn_F5.Size = new Size(70, 27);
			btn_F5.TabIndex = 0;
			btn_F5.Text = "▼(F5)";
			btn_F5.UseVisualStyleBackColor = true;
			btn_F5.Click += new EventHandler(btn_F5_Click);
			// btn_AllSel
			btn_AllSel.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_AllSel.Location = new Point(6, 8);
			btn_AllSel.Name = "btn_AllSel";
			btn_AllSel.Size = new Size(73, 22);
			btn_AllSel.TabIndex = 2;
			btn_AllSel.Text = "전체선택";
			btn_AllSel.UseVisualStyleBackColor = true;
			btn_AllSel.Click += new EventHandler(btn_AllSel_Click);
			// btn_batchSave
			btn_batchSave.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_batchSave.Location = new Point(275, 8);
			btn_batchSave.Name = "btn_batchSave";
			btn_batchSave.Size = new Size(73, 22);
			btn_batchSave.TabIndex = 3;
			btn_batchSave.Text = "일괄저장";
			btn_batchSave.UseVisualStyleBackColor = true;
			btn_batchSave.Click += new EventHandler(btn_batchSave_Click);
			// btn_batchDel
			btn_batchDel.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_batchDel.Location = new Point(354, 8);
			btn_batchDel.Name = "btn_batchDel";
			btn_batchDel.Size = new Size(73, 22);
			btn_batchDel.TabIndex = 4;
			btn_batchDel.Text = "일괄삭제";
			btn_batchDel.UseVisualStyleBackColor = true;
			btn_batchDel.Click += new EventHandler(btn_batchDel_Click);
			// btn_new
			btn_new.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_new.Location = new Point(196, 8);
			btn_new.Name = "btn_new";
			btn_new.Size = new Size(73, 22);
			btn_new.TabIndex = 5;
			btn_new.Text = "새작업";
			btn_new.UseVisualStyleBackColor = true;
			btn_new.Click += new EventHandler(btn_new_Click);
			// btn_detailView
			btn_detailView.Location = new Point(682, 16);
			btn_detailView.Name = "btn_detailView";
			btn_detailView.Size = new Size(116, 20);
			btn_detailView.TabIndex = 52;
			btn_detailView.Text = "고정필드";
			btn_detailView.UseVisualStyleBackColor = true;
			btn_detailView.Click += new EventHandler(btn_detailView_Click_1);
			// panel1
			panel1.BackColor = Color.SkyBlue;
			panel1.Controls.Add(txt_year2);
			panel1.Controls.Add(txt_year1);
			panel1.Controls.Add(combo_corp);
			panel1.Controls.Add(label21);
			panel1.Controls.Add(combo_language);
			panel1.Controls.Add(label22);
			panel1.Controls.Add(combo_life);
			panel1.Controls.Add(label23);
			panel1.Controls.Add(combo_liter_type);
			panel1.Controls.Add(label24);
			panel1.Controls.Add(combo_annex);
			panel1.Controls.Add(label17);
			panel1.Controls.Add(combo_index);
			panel1.Controls.Add(label18);
			panel1.Controls.Add(combo_paper);
			panel1.Controls.Add(label19);
			panel1.Controls.Add(combo_commite);
			panel1.Controls.Add(label20);
			panel1.Controls.Add(combo_record_modify);
			panel1.Controls.Add(label13);
			panel1.Controls.Add(combo_university);
			panel1.Controls.Add(label14);
			panel1.Controls.Add(combo_con_type);
			panel1.Controls.Add(label15);
			panel1.Controls.Add(combo_dataSection);
			panel1.Controls.Add(label16);
			panel1.Controls.Add(combo_target);
			panel1.Controls.Add(label9);
			panel1.Controls.Add(combo_picture);
			panel1.Controls.Add(label10);
			panel1.Controls.Add(label11);
			panel1.Controls.Add(label12);
			panel1.Controls.Add(combo_yearType);
			panel1.Controls.Add(label5);
			panel1.Controls.Add(combo_nation);
			panel1.Controls.Add(label6);
			panel1.Controls.Add(combo_relation);
			panel1.Controls.Add(label7);
			panel1.Controls.Add(combo_WLevel);
			panel1.Controls.Add(label8);
			panel1.Controls.Add(combo_inLevel);
			panel1.Controls.Add(label4);
			panel1.Controls.Add(combo_bookLevel);
			panel1.Controls.Add(label3);
			panel1.Controls.Add(combo_recordForm);
			panel1.Controls.Add(label2);
			panel1.Controls.Add(combo_recordState);
			panel1.Controls.Add(label1);
			panel1.Location = new Point(451, 10);
			panel1.Name = "panel1";
			panel1.Size = new Size(577, 10);
			panel1.TabIndex = 51;
			// txt_year2
			txt_year2.Location = new Point(231, 58);
			txt_year2.Name = "txt_year2";
			txt_year2.Size = new Size(51, 22);
			txt_year2.TabIndex = 49;
			txt_year2.TextChanged += new EventHandler(txt_year2_TextChanged);
			// txt_year1
			txt_year1.Location = new Point(83, 58);
			txt_year1.Name = "txt_year1";
			txt_year1.Size = new Size(51, 22);
			txt_year1.TabIndex = 48;
			txt_year1.TextChanged += new EventHandler(txt_year1_TextChanged);
			// combo_corp
			combo_corp.FormattingEnabled = true;
			combo_corp.Location = new Point(520, 137);
			combo_corp.Name = "combo_corp";
			combo_corp.Size = new Size(51, 20);
			combo_corp.TabIndex = 47;
			combo_corp.SelectedIndexChanged += new EventHandler(combo_corp_SelectedIndexChanged);
			combo_corp.TextUpdate += new EventHandler(combo_corp_TextUpdate);
			// label21
			label21.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label21.Location = new Point(444, 137);
			label21.Name = "label21";
			label21.Size = new Size(73, 21);
			label21.TabIndex = 46;
			label21.Text = "기관부호";
			label21.TextAlign = ContentAlignment.MiddleRight;
			// combo_language
			combo_language.FormattingEnabled = true;
			combo_language.Items.AddRange(new object[] { "kor", "eng", "chi", "jpn" });
			combo_language.Location = new Point(378, 137);
			combo_language.Name = "combo_language";
			combo_language.Size = new Size(51, 20);
			combo_language.TabIndex = 45;
			combo_language.Text = "kor";
			combo_language.SelectedIndexChanged += new EventHandler(combo_language_SelectedIndexChanged);
			combo_language.TextUpdate += new EventHandler(combo_language_TextUpdate);
			// label22
			label22.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label22.Location = new Point(302, 137);
			label22.Name = "label22";
			label22.Size = new Size(73, 21);
			label22.TabIndex = 44;
			label22.Text = "언어부호";
			label22.TextAlign = ContentAlignment.MiddleRight;
			// combo_life
			combo_life.FormattingEnabled = true;
			combo_life.Items.AddRange(new object[] { "a", "b", "c", "d" });
			combo_life.Location = new Point(231, 137);
			combo_life.Name = "combo_life";
			combo_life.Size = new Size(51, 20);
			combo_life.TabIndex = 43;
			combo_life.SelectedIndexChanged += new EventHandler(combo_life_SelectedIndexChanged);
			combo_life.TextUpdate += new EventHandler(combo_life_TextUpdate);
			// label23
			label23.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label23.Location = new Point(155, 137);
			label23.Name = "label23";
			label23.Size = new Size(73, 21);
			label23.TabIndex = 42;
			label23.Text = "전기";
			label23.TextAlign = ContentAlignment.MiddleRight;
			// combo_liter_type
			combo_liter_type.FormattingEnabled = true;
			combo_liter_type.Items.AddRange(new object[] { "d", "e", "f", "h", "i", "j", "k", "l", "m", "p", "s", "t", "u", "v", "w" });
			combo_liter_type.Location = new Point(83, 137);
			combo_liter_type.Name = "combo_liter_type";
			combo_liter_type.Size = new Size(51, 20);
			combo_liter_type.TabIndex = 41;
			combo_liter_type.SelectedIndexChanged += new EventHandler(combo_liter_type_SelectedIndexChanged);
			combo_liter_type.TextUpdate += new EventHandler(combo_liter_type_TextUpdate);
			// label24
			label24.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label24.Location = new Point(7, 137);
			label24.Name = "label24";
			label24.Size = new Size(73, 21);
			label24.TabIndex = 40;
			label24.Text = "문학형식";
			label24.TextAlign = ContentAlignment.MiddleRight;
			// combo_annex
			combo_annex.FormattingEnabled = true;
			combo_annex.Items.AddRange(new object[] { "a", "c", "d" });
			combo_annex.Location = new Point(520, 111);
			combo_annex.Name = "combo_annex";
			combo_annex.Size = new Size(51, 20);
			combo_annex.TabIndex = 39;
			combo_annex.Text = "a";
			combo_annex.SelectedIndexChanged += new EventHandler(combo_annex_SelectedIndexChanged);
			combo_annex.TextUpdate += new EventHandler(combo_annex_TextUpdate);
			// label17
			label17.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label17.Location = new Point(444, 111);
			label17.Name = "label17";
			label17.Size = new Size(73, 21);
			label17.TabIndex = 38;
			label17.Text = "목록전거";
			label17.TextAlign = ContentAlignment.MiddleRight;
			// combo_index
			combo_index.FormattingEnabled = true;
			combo_index.Items.AddRange(new object[] { "0", "1" });
			combo_index.Location = new Point(378, 111);
			combo_index.Name = "combo_index";
			combo_index.Size = new Size(51, 20);
			combo_index.TabIndex = 37;
			combo_index.Text = "0";
			combo_index.SelectedIndexChanged += new EventHandler(combo_index_SelectedIndexChanged);
			combo_index.TextUpdate += new EventHandler(combo_index_TextUpdate);
			// label18
			label18.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label18.Location = new Point(302, 111);
			label18.Name = "label18";
			label18.Size = new Size(73, 21);
			label18.TabIndex = 36;
			label18.Text = "색인";
			label18.TextAlign = ContentAlignment.MiddleRight;
			// combo_paper
			combo_paper.FormattingEnabled = true;
			combo_paper.Items.AddRange(new object[] { "0", "1" });
			combo_paper.Location = new Point(231, 111);
			combo_paper.Name = "combo_paper";
			combo_paper.Size = new Size(51, 20);
			combo_paper.TabIndex = 35;
			combo_paper.Text = "0";
			combo_paper.SelectedIndexChanged += new EventHandler(combo_paper_SelectedIndexChanged);
			combo_paper.TextUpdate += new EventHandler(combo_paper_TextUpdate);
			// label19
			label19.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label19.Location = new Point(155, 111);
			label19.Name = "label19";
			label19.Size = new Size(73, 21);
			label19.TabIndex = 34;
			label19.Text = "기념논문집";
			label19.TextAlign = ContentAlignment.MiddleRight;
			// combo_commite
			combo_commite.FormattingEnabled = true;
			combo_commite.Items.AddRange(new object[] { "0", "1" });
			combo_commite.Location = new Point(83, 111);
			combo_commite.Name = "combo_commite";
			combo_commite.Size = new Size(51, 20);
			combo_commite.TabIndex = 33;
			combo_commite.Text = "0";
			combo_commite.SelectedIndexChanged += new EventHandler(combo_commite_SelectedIndexChanged);
			combo_commite.TextUpdate += new EventHandler(combo_commite_TextUpdate);
			// label20
			label20.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label20.Location = new Point(7, 111);
			label20.Name = "label20";
			label20.Size = new Size(73, 21);
			label20.TabIndex = 32;
			label20.Text = "회의간행물";
			label20.TextAlign = ContentAlignment.MiddleRight;
			// combo_record_modify
			combo_record_modify.FormattingEnabled = true;
			combo_record_modify.Items.AddRange(new object[] { "b", "h", "r", "s", "x" });
			combo_record_modify.Location = new Point(520, 85);
			combo_record_modify.Name = "combo_record_modify";
			combo_record_modify.Size = new Size(51, 20);
			combo_record_modify.TabIndex = 31;
			combo_record_modify.SelectedIndexChanged += new EventHandler(combo_record_modify_SelectedIndexChanged);
			combo_record_modify.TextUpdate += new EventHandler(combo_record_modify_TextUpdate);
			// label13
			label13.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label13.Location = new Point(444, 85);
			label13.Name = "label13";
			label13.Size = new Size(73, 21);
			label13.TabIndex = 30;
			label13.Text = "수정레코드";
			label13.TextAlign = ContentAlignment.MiddleRight;
			// combo_university
			combo_university.FormattingEnabled = true;
			combo_university.Location = new Point(378, 85);
			combo_university.Name = "combo_university";
			combo_university.Size = new Size(51, 20);
			combo_university.TabIndex = 29;
			combo_university.SelectedIndexChanged += new EventHandler(combo_university_SelectedIndexChanged);
			combo_university.TextUpdate += new EventHandler(combo_university_TextUpdate);
			// label14
			label14.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label14.Location = new Point(302, 85);
			label14.Name = "label14";
			label14.Size = new Size(73, 21);
			label14.TabIndex = 28;
			label14.Text = "대학부호";
			label14.TextAlign = ContentAlignment.MiddleRight;
			// combo_con_type
			combo_con_type.FormattingEnabled = true;
			combo_con_type.Items.AddRange(new object[] { "a", "b", "c", "d", "e", "f", "i", "j", "k", "l", "n", "o", "p", "q", "r", "s", "t", "v", "x", "y" });
			combo_con_type.Location = new Point(231, 85);
			combo_con_type.Name = "combo_con_type";
			combo_con_type.Size = new Size(51, 20);
			combo_con_type.TabIndex = 27;
			combo_con_type.SelectedIndexChanged += new EventHandler(combo_con_type_SelectedIndexChanged);
			combo_con_type.TextUpdate += new EventHandler(combo_con_type_TextUpdate);
			// label15
			label15.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label15.Location = new Point(155, 85);
			label15.Name = "label15";
			label15.Size = new Size(73, 21);
			label15.TabIndex = 26;
			label15.Text = "내용형식";
			label15.TextAlign = ContentAlignment.MiddleRight;
			// combo_dataSection
			combo_dataSection.FormattingEnabled = true;
			combo_dataSection.Items.AddRange(new object[] { "a", "b", "c", "d", "f", "r" });
			combo_dataSection.Location = new Point(83, 85);
			combo_dataSection.Name = "combo_dataSection";
			combo_dataSection.Size = new Size(51, 20);
			combo_dataSection.TabIndex = 25;
			combo_dataSection.SelectedIndexChanged += new EventHandler(combo_dataSection_SelectedIndexChanged);
			combo_dataSection.TextUpdate += new EventHandler(combo_dataSection_TextUpdate);
			// label16
			label16.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label16.Location = new Point(7, 85);
			label16.Name = "label16";
			label16.Size = new Size(73, 21);
			label16.TabIndex = 24;
			label16.Text = "자료식별";
			label16.TextAlign = ContentAlignment.MiddleRight;
			// combo_target
			combo_target.FormattingEnabled = true;
			combo_target.Items.AddRange(new object[] { "", "j" });
			combo_target.Location = new Point(520, 59);
			combo_target.Name = "combo_target";
			combo_target.Size = new Size(51, 20);
			combo_target.TabIndex = 23;
			combo_target.SelectedIndexChanged += new EventHandler(combo_target_SelectedIndexChanged);
			combo_target.TextUpdate += new EventHandler(combo_target_TextUpdate);
			// label9
			label9.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label9.Location = new Point(444, 59);
			label9.Name = "label9";
			label9.Size = new Size(73, 21);
			label9.TabIndex = 22;
			label9.Text = "대상자수준";
			label9.TextAlign = ContentAlignment.MiddleRight;
			// combo_picture
			combo_picture.FormattingEnabled = true;
			combo_picture.Items.AddRange(new object[] { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j", "k", "l", "m", "n", "o" });
			combo_picture.Location = new Point(378, 59);
			combo_picture.Name = "combo_picture";
			combo_picture.Size = new Size(51, 20);
			combo_picture.TabIndex = 21;
			combo_picture.Text = "a";
			combo_picture.SelectedIndexChanged += new EventHandler(combo_picture_SelectedIndexChanged);
			combo_picture.TextUpdate += new EventHandler(combo_picture_TextUpdate);
			// label10
			label10.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label10.Location = new Point(302, 59);
			label10.Name = "label10";
			label10.Size = new Size(73, 21);
			label10.TabIndex = 20;
			label10.Text = "삽도표시";
			label10.TextAlign = ContentAlignment.MiddleRight;
			// label11
			label11.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label11.Location = new Point(155, 59);
			label11.Name = "label11";
			label11.Size = new Size(73, 21);
			label11.TabIndex = 18;
			label11.Text = "발행년(2)";
			label11.TextAlign = ContentAlignment.MiddleRight;
			// label12
			label12.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label12.Location = new Point(7, 59);
			label12.Name = "label12";
			label12.Size = new Size(73, 21);
			label12.TabIndex = 16;
			label12.Text = "발행년(1)";
			label12.TextAlign = ContentAlignment.MiddleRight;
			// combo_yearType
			combo_yearType.FormattingEnabled = true;
			combo_yearType.Items.AddRange(new object[] { "s", "c", "m", "n", "q", "r" });
			combo_yearType.Location = new Point(520, 33);
			combo_yearType.Name = "combo_yearType";
			combo_yearType.Size = new Size(51, 20);
			combo_yearType.TabIndex = 15;
			combo_yearType.Text = "s";
			combo_yearType.SelectedIndexChanged += new EventHandler(combo_yearType_SelectedIndexChanged);
			combo_yearType.TextUpdate += new EventHandler(combo_yearType_TextUpdate);
			// label5
			label5.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label5.Location = new Point(444, 33);
			label5.Name = "label5";
			label5.Size = new Size(73, 21);
			label5.TabIndex = 14;
			label5.Text = "발행년유형";
			label5.TextAlign = ContentAlignment.MiddleRight;
			// combo_nation
			combo_nation.FormattingEnabled = true;
			combo_nation.Items.AddRange(new object[] { "ulk" });
			combo_nation.Location = new Point(378, 33);
			combo_nation.Name = "combo_nation";
			combo_nation.Size = new Size(51, 20);
			combo_nation.TabIndex = 13;
			combo_nation.SelectedIndexChanged += new EventHandler(combo_nation_SelectedIndexChanged);
			combo_nation.TextUpdate += new EventHandler(combo_nation_TextUpdate);
			// label6
			label6.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label6.Location = new Point(302, 33);
			label6.Name = "label6";
			label6.Size = new Size(73, 21);
			label6.TabIndex = 12;
			label6.Text = "발행국";
			label6.TextAlign = ContentAlignment.MiddleRight;
			// combo_relation
			combo_relation.FormattingEnabled = true;
			combo_relation.Location = new Point(231, 33);
			combo_relation.Name = "combo_relation";
			combo_relation.Size = new Size(51, 20);
			combo_relation.TabIndex = 11;
			combo_relation.SelectedIndexChanged += new EventHandler(combo_relation_SelectedIndexChanged);
			combo_relation.TextUpdate += new EventHandler(combo_relation_TextUpdate);
			// label7
			label7.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label7.Location = new Point(155, 33);
			label7.Name = "label7";
			label7.Size = new Size(73, 21);
			label7.TabIndex = 10;
			label7.Text = "연관레코드";
			label7.TextAlign = ContentAlignment.MiddleRight;
			// combo_WLevel
			combo_WLevel.FormattingEnabled = true;
			combo_WLevel.Items.AddRange(new object[] { "a", "c", "i", "k", "u" });
			combo_WLevel.Location = new Point(83, 33);
			combo_WLevel.Name = "combo_WLevel";
			combo_WLevel.Size = new Size(51, 20);
			combo_WLevel.TabIndex = 9;
			combo_WLevel.Text = "k";
			combo_WLevel.SelectedIndexChanged += new EventHandler(combo_WLevel_SelectedIndexChanged);
			combo_WLevel.TextUpdate += new EventHandler(combo_WLevel_TextUpdate);
			// label8
			label8.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label8.Location = new Point(7, 33);
			label8.Name = "label8";
			label8.Size = new Size(73, 21);
			label8.TabIndex = 8;
			label8.Text = "기술형식";
			label8.TextAlign = ContentAlignment.MiddleRight;
			// combo_inLevel
			combo_inLevel.FormattingEnabled = true;
			combo_inLevel.Items.AddRange(new object[] { "1", "2", "3", "u" });
			combo_inLevel.Location = new Point(520, 8);
			combo_inLevel.Name = "combo_inLevel";
			combo_inLevel.Size = new Size(51, 20);
			combo_inLevel.TabIndex = 7;
			combo_inLevel.SelectedIndexChanged += new EventHandler(combo_inLevel_SelectedIndexChanged);
			combo_inLevel.TextUpdate += new EventHandler(combo_inLevel_TextUpdate);
			// label4
			label4.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label4.Location = new Point(444, 8);
			label4.Name = "label4";
			label4.Size = new Size(73, 21);
			label4.TabIndex = 6;
			label4.Text = "입력수준";
			label4.TextAlign = ContentAlignment.MiddleRight;
			// combo_bookLevel
			combo_bookLevel.FormattingEnabled = true;
			combo_bookLevel.Items.AddRange(new object[] { "a", "c", "m" });
			combo_bookLevel.Location = new Point(378, 8);
			combo_bookLevel.Name = "combo_bookLevel";
			combo_bookLevel.Size = new Size(51, 20);
			combo_bookLevel.TabIndex = 5;
			combo_bookLevel.Text = "m";
			combo_bookLevel.SelectedIndexChanged += new EventHandler(combo_bookLevel_SelectedIndexChanged);
			combo_bookLevel.TextUpdate += new EventHandler(combo_bookLevel_TextUpdate);
			// label3
			label3.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label3.Location = new Point(302, 8);
			label3.Name = "label3";
			label3.Size = new Size(73, 21);
			label3.TabIndex = 4;
			label3.Text = "서지수준";
			label3.TextAlign = ContentAlignment.MiddleRight;
			// combo_recordForm
			combo_recordForm.FormattingEnabled = true;
			combo_recordForm.Items.AddRange(new object[] { "a" });
			combo_recordForm.Location = new Point(231, 8);
			combo_recordForm.Name = "combo_recordForm";
			combo_recordForm.Size = new Size(51, 20);
			combo_recordForm.TabIndex = 3;
			combo_recordForm.Text = "a";
			combo_recordForm.SelectedIndexChanged += new EventHandler(combo_recordForm_SelectedIndexChanged);
			combo_recordForm.TextUpdate += new EventHandler(combo_recordForm_TextUpdate);
			// label2
			label2.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label2.Location = new Point(155, 8);
			label2.Name = "label2";
			label2.Size = new Size(73, 21);
			label2.TabIndex = 2;
			label2.Text = "레코드형태";
			label2.TextAlign = ContentAlignment.MiddleRight;
			// combo_recordState
			combo_recordState.FormattingEnabled = true;
			combo_recordState.Items.AddRange(new object[] { "a", "c", "d", "n", "p" });
			combo_recordState.Location = new Point(83, 8);
			combo_recordState.Name = "combo_recordState";
			combo_recordState.Size = new Size(51, 20);
			combo_recordState.TabIndex = 1;
			combo_recordState.Text = "n";
			combo_recordState.SelectedIndexChanged += new EventHandler(combo_recordState_SelectedIndexChanged);
			combo_recordState.TextUpdate += new EventHandler(combo_recordState_TextUpdate);
			// label1
			label1.Font = new Font("굴림", 3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label1.Location = new Point(7, 8);
			label1.Name = "label1";
			label1.Size = new Size(73, 21);
			label1.TabIndex = 0;
			label1.Text = "레코드상태";
			label1.TextAlign = ContentAlignment.MiddleRight;
			// panel_button
			panel_button.BackColor = Color.Khaki;
			panel_button.Controls.Add(btn_delete);
			panel_button.Controls.Add(btn_save);
			panel_button.Controls.Add(btn_newmarc);
			panel_button.Controls.Add(btn_foward);
			panel_button.Controls.Add(btn_back);
			panel_button.Location = new Point(456, 38);
			panel_button.Name = "panel_button";
			panel_button.Size = new Size(566, 37);
			panel_button.TabIndex = 53;
			// btn_delete
			btn_delete.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_delete.Location = new Point(462, 6);
			btn_delete.Name = "btn_delete";
			btn_delete.Size = new Size(70, 26);
			btn_delete.TabIndex = 4;
			btn_delete.Text = "삭제";
			btn_delete.UseVisualStyleBackColor = true;
			btn_delete.Click += new EventHandler(btn_delete_Click);
			// btn_save
			btn_save.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_save.Location = new Point(354, 6);
			btn_save.Name = "btn_save";
			btn_save.Size = new Size(70, 26);
			btn_save.TabIndex = 3;
			btn_save.Text = "저장";
			btn_save.UseVisualStyleBackColor = true;
			btn_save.Click += new EventHandler(btn_save_Click);
			// btn_newmarc
			btn_newmarc.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_newmarc.Location = new Point(246, 6);
			btn_newmarc.Name = "btn_newmarc";
			btn_newmarc.Size = new Size(70, 26);
			btn_newmarc.TabIndex = 2;
			btn_newmarc.Text = "신규";
			btn_newmarc.UseVisualStyleBackColor = true;
			btn_newmarc.Click += new EventHandler(btn_newmarc_Click);
			// btn_foward
			btn_foward.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_foward.Location = new Point(138, 6);
			btn_foward.Name = "btn_foward";
			btn_foward.Size = new Size(70, 26);
			btn_foward.TabIndex = 1;
			btn_foward.Text = "다음";
			btn_foward.UseVisualStyleBackColor = true;
			btn_foward.Click += new EventHandler(btn_foward_Click);
			// btn_back
			btn_back.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_back.Location = new Point(30, 6);
			btn_back.Name = "btn_back";
			btn_back.Size = new Size(70, 26);
			btn_back.TabIndex = 0;
			btn_back.Text = "이전";
			btn_back.UseVisualStyleBackColor = true;
			btn_back.Click += new EventHandler(btn_back_Click);
			// booklist
			booklist.AllowUserToAddRows = false;
			booklist.AllowUserToDeleteRows = false;
			booklist.BackgroundColor = Color.White;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = SystemColors.Control;
			headerStyle.Font = new Font("굴림", 3.3F, FontStyle.Regular, GraphicsUnit.Millimeter);
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			booklist.ColumnHeadersDefaultCellStyle = headerStyle;
			booklist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			booklist.Columns.AddRange(new DataGridViewColumn[] {
				Column1, Column2, Column3, Column4, Column19, Column5, Column6, Column7, PUBYEAR, Column8,
				Column9, Column10, Column11, Column12, Column13, Column14, Column15, Column16, Column17, Column18, Column20 });
			booklist.ContextMenuStrip = contextMenu_Book;
			booklist.Location = new Point(5, 37);
			booklist.Name = "booklist";
			booklist.ReadOnly = true;
			booklist.RowHeadersVisible = false;
			booklist.RowTemplate.Height = 23;
			booklist.RowTemplate.Resizable = DataGridViewTriState.False;
			booklist.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			booklist.Size = new Size(424, 561);
			booklist.TabIndex = 1;
			booklist.CellContentClick += new DataGridViewCellEventHandler(booklist_CellContentClick);
			booklist.CellMouseClick += new DataGridViewCellMouseEventHandler(booklist_CellMouseClick);
			booklist.SortCompare += new DataGridViewSortCompareEventHandler(booklist_SortCompare);
			booklist.UserAddedRow += new DataGridViewRowEventHandler(booklist_UserAddedRow);
			booklist.KeyUp += new KeyEventHandler(booklist_KeyUp);
			// Column1
			Column1.DataPropertyName = "CHK";
			Column1.Frozen = true;
			Column1.HeaderText = "";
			Column1.Name = "Column1";
			Column1.ReadOnly = true;
			Column1.Width = 30;
			// Column2
			Column2.DataPropertyName = "NO";
			Column2.HeaderText = "순번";
			Column2.Name = "Column2";
			Column2.ReadOnly = true;
			Column2.Width = 60;
			// Column3
			Column3.DataPropertyName = "BOOKCODE";
			Column3.HeaderText = "등록번호";
			Column3.Name = "Column3";
			Column3.ReadOnly = true;
			// Column4
			Column4.DataPropertyName = "UID";
			Column4.HeaderText = "UID";
			Column4.Name = "Column4";
			Column4.ReadOnly = true;
			Column4.Visible = false;
			// Column19
			Column19.DataPropertyName = "STATE";
			Column19.HeaderText = "도서상태";
			Column19.Name = "Column19";
			Column19.ReadOnly = true;
			// Column5
			Column5.DataPropertyName = "BOOKNAME";
			Column5.HeaderText = "서명";
			Column5.Name = "Column5";
			Column5.ReadOnly = true;
			// Column6
			Column6.DataPropertyName = "AUTHOR";
			Column6.HeaderText = "저자";
			Column6.Name = "Column6";
			Column6.ReadOnly = true;
			// Column7
			Column7.DataPropertyName = "PUBLISHER";
			Column7.HeaderText = "출판사";
			Column7.Name = "Column7";
			Column7.ReadOnly = true;
			// PUBYEAR
			PUBYEAR.HeaderText = "출판년도";
			PUBYEAR.Name = "PUBYEAR";
			PUBYEAR.ReadOnly = true;
			// Column8
			Column8.DataPropertyName = "CATEGORY";
			Column8.HeaderText = "분류기호";
			Column8.Name = "Column8";
			Column8.ReadOnly = true;
			// Column9
			Column9.DataPropertyName = "AUTHOR_CODE";
			Column9.HeaderText = "저자기호";
			Column9.Name = "Column9";
			Column9.ReadOnly = true;
			// Column10
			Column10.DataPropertyName = "BOOKNUM";
			Column10.HeaderText = "권차";
			Column10.Name = "Column10";
			Column10.ReadOnly = true;
			// Column11
			Column11.DataPropertyName = "COPYNUM";
			Column11.HeaderText = "복본";
			Column11.Name = "Column11";
			Column11.ReadOnly = true;
			// Column12
			Column12.DataPropertyName = "EX_CATE";
			Column12.HeaderText = "별치";
			Column12.Name = "Column12";
			Column12.ReadOnly = true;
			// Column13
			Column13.DataPropertyName = "ISBN";
			Column13.HeaderText = "ISBN";
			Column13.Name = "Column13";
			Column13.ReadOnly = true;
			// Column14
			Column14.DataPropertyName = "LOCATION";
			Column14.HeaderText = "소장위치";
			Column14.Name = "Column14";
			Column14.ReadOnly = true;
			// Column15
			Column15.DataPropertyName = "BOOKIN";
			Column15.HeaderText = "반입구분";
			Column15.Name = "Column15";
			Column15.ReadOnly = true;
			// Column16
			Column16.DataPropertyName = "REGDATE";
			Column16.HeaderText = "등록일";
			Column16.Name = "Column16";
			Column16.ReadOnly = true;
			// Column17
			Column17.DataPropertyName = "MODDATE";
			Column17.HeaderText = "수정일";
			Column17.Name = "Column17";
			Column17.ReadOnly = true;
			// Column18
			Column18.DataPropertyName = "MARC";
			Column18.HeaderText = "마크";
			Column18.Name = "Column18";
			Column18.ReadOnly = true;
			Column18.Visible = false;
			// Column20
			Column20.DataPropertyName = "SEQ";
			Column20.HeaderText = "SEQ";
			Column20.Name = "Column20";
			Column20.ReadOnly = true;
			Column20.Visible = false;
			// contextMenu_Book
			contextMenu_Book.Items.AddRange(new ToolStripItem[] {
				전체선택ToolStripMenuItem, 전체해제ToolStripMenuItem, toolStripSeparator1,
				선택체크ToolStripMenuItem, 선택해제ToolStripMenuItem, toolStripSeparator2,
				저자기호생성ToolStripMenuItem, 분류기호수정ToolStripMenuItem, 도서상태수정ToolStripMenuItem,
				소장위치수정ToolStripMenuItem, 반입구분수정ToolStripMenuItem });
			contextMenu_Book.Name = "contextMenu_Book";
			contextMenu_Book.Size = new Size(151, 214);
			// 전체선택ToolStripMenuItem
			전체선택ToolStripMenuItem.Name = "전체선택ToolStripMenuItem";
			전체선택ToolStripMenuItem.Size = new Size(150, 22);
			전체선택ToolStripMenuItem.Text = "전체선택";
			전체선택ToolStripMenuItem.Click += new EventHandler(전체선택ToolStripMenuItem_Click);
			// 전체해제ToolStripMenuItem
			전체해제ToolStripMenuItem.Name = "전체해제ToolStripMenuItem";
			전체해제ToolStripMenuItem.Size = new Size(150, 22);
			전체해제ToolStripMenuItem.Text = "전체해제";
			전체해제ToolStripMenuItem.Click += new EventHandler(전체해제ToolStripMenuItem_Click);
			// toolStripSeparator1
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(147, 6);
			// 선택체크ToolStripMenuItem
			선택체크ToolStripMenuItem.Name = "선택체크ToolStripMenuItem";
			선택체크ToolStripMenuItem.Size = new Size(150, 22);
			선택체크ToolStripMenuItem.Text = "선택체크";
			선택체크ToolStripMenuItem.Click += new EventHandler(선택체크ToolStripMenuItem_Click);
			// 선택해제ToolStripMenuItem
			선택해제ToolStripMenuItem.Name = "선택해제ToolStripMenuItem";
			선택해제ToolStripMenuItem.Size = new Size(150, 22);
			선택해제ToolStripMenuItem.Text = "선택해제";
			선택해제ToolStripMenuItem.Click += new EventHandler(선택해제ToolStripMenuItem_Click);
			// toolStripSeparator2
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(147, 6);
			// 저자기호생성ToolStripMenuItem
			저자기호생성ToolStripMenuItem.Name = "저자기호생성ToolStripMenuItem";
			저자기호생성ToolStripMenuItem.Size = new Size(150, 22);
			저자기호생성ToolStripMenuItem.Text = "저자기호 생성";
			저자기호생성ToolStripMenuItem.Click += new EventHandler(저자기호생성ToolStripMenuItem_Click);
			// 분류기호수정ToolStripMenuItem
			분류기호수정ToolStripMenuItem.Name = "분류기호수정ToolStripMenuItem";
			분류기호수정ToolStripMenuItem.Size = new Size(150, 22);
			분류기호수정ToolStripMenuItem.Text = "분류기호 수정";
			분류기호수정ToolStripMenuItem.Click += new EventHandler(분류기호수정ToolStripMenuItem_Click);
			// 도서상태수정ToolStripMenuItem
			도서상태수정ToolStripMenuItem.Name = "도서상태수정ToolStripMenuItem";
			도서상태수정ToolStripMenuItem.Size = new Size(150, 22);
			도서상태수정ToolStripMenuItem.Text = "도서상태 수정";
			도서상태수정ToolStripMenuItem.Click += new EventHandler(도서상태수정ToolStripMenuItem_Click);
			// 소장위치수정ToolStripMenuItem
			소장위치수정ToolStripMenuItem.Name = "소장위치수정ToolStripMenuItem";
			소장위치수정ToolStripMenuItem.Size = new Size(150, 22);
			소장위치수정ToolStripMenuItem.Text = "소장위치 수정";
			소장위치수정ToolStripMenuItem.Click += new EventHandler(소장위치수정ToolStripMenuItem_Click);
			// 반입구분수정ToolStripMenuItem
			반입구분수정ToolStripMenuItem.Name = "반입구분수정ToolStripMenuItem";
			반입구분수정ToolStripMenuItem.Size = new Size(150, 22);
			반입구분수정ToolStripMenuItem.Text = "반입구분 수정";
			반입구분수정ToolStripMenuItem.Click += new EventHandler(반입구분수정ToolStripMenuItem_Click);
			// btn_sample
			btn_sample.Font = new Font("굴림", 9F, FontStyle.Bold);
			btn_sample.Location = new Point(93, 8);
			btn_sample.Name = "btn_sample";
			btn_sample.Size = new Size(88, 22);
			btn_sample.TabIndex = 59;
			btn_sample.Text = "Excel 샘플";
			btn_sample.UseVisualStyleBackColor = true;
			btn_sample.Click += new EventHandler(btn_sample_Click);
			// backgroundWorker1
			backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
			// picture_board
			picture_board.BackgroundImage = (Image)resources.GetObject("picture_board.BackgroundImage");
			picture_board.BorderStyle = BorderStyle.FixedSingle;
			picture_board.Cursor = Cursors.Hand;
			picture_board.Location = new Point(414, 5);
			picture_board.Name = "picture_board";
			picture_board.Size = new Size(120, 60);
			picture_board.TabIndex = 63;
			picture_board.TabStop = false;
			picture_board.Click += new EventHandler(picture_board_Click);
			// picture_remote
			picture_remote.BackgroundImage = (Image)resources.GetObject("picture_remote.BackgroundImage");
			picture_remote.BorderStyle = BorderStyle.FixedSingle;
			picture_remote.Cursor = Cursors.Hand;
			picture_remote.Location = new Point(290, 5);
			picture_remote.Name = "picture_remote";
			picture_remote.Size = new Size(120, 60);
			picture_remote.TabIndex = 62;
			picture_remote.TabStop = false;
			picture_remote.Click += new EventHandler(picture_remote_Click);
			// picture_shop
			picture_shop.BackgroundImage = (Image)resources.GetObject("picture_shop.BackgroundImage");
			picture_shop.BorderStyle = BorderStyle.FixedSingle;
			picture_shop.Cursor = Cursors.Hand;
			picture_shop.Location = new Point(166, 5);
			picture_shop.Name = "picture_shop";
			picture_shop.Size = new Size(120, 60);
			picture_shop.TabIndex = 61;
			picture_shop.TabStop = false;
			picture_shop.Click += new EventHandler(picture_shop_Click);
			// panel2
			panel2.Controls.Add(picture_repair);
			panel2.Controls.Add(picture_shop);
			panel2.Controls.Add(picture_board);
			panel2.Controls.Add(picture_remote);
			panel2.Location = new Point(469, 568);
			panel2.Name = "panel2";
			panel2.Size = new Size(545, 73);
			panel2.TabIndex = 64;
			// picture_repair
			picture_repair.BackgroundImage = (Image)resources.GetObject("picture_repair.BackgroundImage");
			picture_repair.BorderStyle = BorderStyle.FixedSingle;
			picture_repair.Cursor = Cursors.Hand;
			picture_repair.Location = new Point(42, 5);
			picture_repair.Name = "picture_repair";
			picture_repair.Size = new Size(120, 60);
			picture_repair.TabIndex = 64;
			picture_repair.TabStop = false;
			picture_repair.Click += new EventHandler(picture_repair_Click);
			// index_panel
			index_panel.Controls.Add(label50);
			index_panel.Controls.Add(panel5);
			index_panel.Controls.Add(label49);
			index_panel.Controls.Add(panel4);
			index_panel.Controls.Add(label48);
			index_panel.Controls.Add(panel3);
			index_panel.Location = new Point(6, 604);
			index_panel.Name = "index_panel";
			index_panel.Size = new Size(422, 36);
			index_panel.TabIndex = 65;
			// label50
			label50.AutoSize = true;
			label50.Location = new Point(32, 11);
			label50.Name = "label50";
			label50.Size = new Size(76, 13);
			label50.TabIndex = 5;
			label50.Text = "저장된 도서";
			// panel5
			panel5.BackColor = Color.White;
			panel5.BorderStyle = BorderStyle.FixedSingle;
			panel5.Location = new Point(6, 7);
			panel5.Name = "panel5";
			panel5.Size = new Size(20, 20);
			panel5.TabIndex = 4;
			// label49
			label49.AutoSize = true;
			label49.Location = new Point(287, 11);
			label49.Name = "label49";
			label49.Size = new Size(119, 13);
			label49.TabIndex = 3;
			label49.Text = "저장되지 않은 도서";
			// panel4
			panel4.BackColor = Color.LightGray;
			panel4.Location = new Point(261, 7);
			panel4.Name = "panel4";
			panel4.Size = new Size(20, 20);
			panel4.TabIndex = 2;
			// label48
			label48.AutoSize = true;
			label48.Location = new Point(164, 11);
			label48.Name = "label48";
			label48.Size = new Size(89, 13);
			label48.TabIndex = 1;
			label48.Text = "필수항목 누락";
			// panel3
			panel3.BackColor = Color.Bisque;
			panel3.Location = new Point(138, 7);
			panel3.Name = "panel3";
			panel3.Size = new Size(20, 20);
			panel3.TabIndex = 0;
			// panel6
			panel6.BackColor = Color.FromArgb(255, 192, 192);
			panel6.Controls.Add(btn_LoadBook);
			panel6.Controls.Add(txt_LoadBarcode);
			panel6.Controls.Add(label51);
			panel6.Location = new Point(456, 85);
			panel6.Name = "panel6";
			panel6.Size = new Size(565, 36);
			panel6.TabIndex = 66;
			// btn_LoadBook
			btn_LoadBook.Location = new Point(469, 7);
			btn_LoadBook.Name = "btn_LoadBook";
			btn_LoadBook.Size = new Size(70, 22);
			btn_LoadBook.TabIndex = 5;
			btn_LoadBook.Text = "불러오기";
			btn_LoadBook.UseVisualStyleBackColor = true;
			btn_LoadBook.Click += new EventHandler(btn_LoadBook_Click);
			// txt_LoadBarcode
			txt_LoadBarcode.Location = new Point(230, 7);
			txt_LoadBarcode.Name = "txt_LoadBarcode";
			txt_LoadBarcode.Size = new Size(210, 22);
			txt_LoadBarcode.TabIndex = 2;
			txt_LoadBarcode.KeyDown += new KeyEventHandler(txt_LoadBarcode_KeyDown);
			// label51
			label51.Font = new Font("굴림", 3.3F, FontStyle.Bold, GraphicsUnit.Millimeter);
			label51.Location = new Point(7, 7);
			label51.Name = "label51";
			label51.Size = new Size(220, 22);
			label51.TabIndex = 1;
			label51.Text = "저장된 도서 불러오기 (등록번호)";
			label51.TextAlign = ContentAlignment.MiddleLeft;
			// BookManage
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.White;
			this.ClientSize = new Size(1048, 651);
			this.Controls.Add(panel6);
			this.Controls.Add(index_panel);
			this.Controls.Add(panel2);
			this.Controls.Add(btn_sample);
			this.Controls.Add(booklist);
			this.Controls.Add(panel1);
			this.Controls.Add(panel_button);
			this.Controls.Add(btn_detailView);
			this.Controls.Add(btn_new);
			this.Controls.Add(btn_batchDel);
			this.Controls.Add(btn_batchSave);
			this.Controls.Add(btn_AllSel);
			this.Controls.Add(tabControl1);
			this.DoubleBuffered = true;
			this.Font = new Font("굴림", 3.3F, FontStyle.Regular, GraphicsUnit.Millimeter);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Margin = new Padding(4, 3, 4, 3);
			this.Name = "BookManage";
			this.Text = "[도서관리]";
			this.Load += new EventHandler(BookManage_Load);
			this.SizeChanged += new EventHandler(BookManage_SizeChanged);
			tabControl1.ResumeLayout(false);
			tab_normal.ResumeLayout(false);
			panel_info.ResumeLayout(false);
			panel_info.PerformLayout();
			group_claim.ResumeLayout(false);
			group_claim.PerformLayout();
			tab_expert.ResumeLayout(false);
			panel_marcbtn.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel_button.ResumeLayout(false);
			((ISupportInitialize)booklist).EndInit();
			contextMenu_Book.ResumeLayout(false);
			((ISupportInitialize)picture_board).EndInit();
			((ISupportInitialize)picture_remote).EndInit();
			((ISupportInitialize)picture_shop).EndInit();
			panel2.ResumeLayout(false);
			((ISupportInitialize)picture_repair).EndInit();
			index_panel.ResumeLayout(false);
			index_panel.PerformLayout();
			panel6.ResumeLayout(false);
			panel6.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
