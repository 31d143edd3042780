/*
 * Runs a batch save (mode 0) or batch delete (any other mode) on a background thread over every
 * book row that frm reports as checked, and shows its progress in this dialog. SaveMarcFn or
 * DeleteMarcFn calls frm for each row and sends counts, progress and result rows to the dialog
 * through the Set*, Add* and Insert* methods, each of which re-runs itself on the UI thread with
 * Invoke. The bRunTh flag is the only stop signal: the worker loops while it is true, and the
 * button and FormClosing clear it. In save mode, rows that frm reports as duplicates or as missing
 * required fields are listed in the two ListViews.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;

namespace DorraNia
{
    public class BatchSaveMarcDlg : System.Windows.Forms.Form
    {
        //진행율 설정 callback
        private delegate void SetText1CallBack(string rate);
        //처리수 설정 callback
        private delegate void SetText2CallBack(string num);
        //중복도서 callback
        private delegate void SetText3CallBack(string num);
        //필수항목 callback
        private delegate void SetText4CallBack(string num);
        //진행률 설정 callback
        private delegate void SetProgressCallBack(int rate);
        //버튼 설정 callback
        private delegate void SetBtnTextCallBack(string text);
        // ListView callback
        private delegate void AddOverlapListCallback();
        private delegate void AddRequiredListCallback();
        private delegate void InsertOverlapCallback(string text);
        private delegate void InsertRequiredCallback(string text);
        
        #region MemberVariable
        /// <summary>
        /// Run flag shared by the UI thread and the worker. StartThread sets it, the worker loop
        /// tests it before each item, and the button, FormClosing and the end of the worker clear
        /// it.
        /// </summary>
        private bool bRunTh;
        /// <summary>
        /// When true, a duplicate result is handled without asking: it is saved again if all is
        /// also true, otherwise it is recorded in Overlap_List. While false, each duplicate opens
        /// an OverlapMsg dialog.
        /// </summary>
        private bool bOverlap;
        /// <summary>
        /// In mode 0 this decides whether each item goes through SaveMarcDB or only through
        /// ModifyMarc; in delete mode it is passed on as DeleteMarcDB's second argument.
        /// </summary>
        private bool bSave;
        private Thread th;
        /// <summary>
        /// Book-list indexes of the checked rows, in ascending order; the workers append to it and
        /// then address rows by their position in it.
        /// </summary>
        private List<Int32> chkIndex = new List<int>();
        /// <summary>
        /// This list and RequiredList hold positions in chkIndex (lCount), not book-list indexes.
        /// </summary>
        private List<Int32> OverlapList = new List<int>();
        private List<Int32> RequiredList = new List<int>();
        private FormInterface frm;
        /// <summary>
        /// 0 starts SaveMarcFn with the full layout; any other value starts DeleteMarcFn with a
        /// short form and label3/label4 hidden.
        /// </summary>
        private Int32 mode;
        private int bWidth;
        private int bHeight;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListView Required_List;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView Overlap_List;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Label label6;
        #endregion

        public BatchSaveMarcDlg()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The worker starts before this constructor returns, so frm must already answer
        /// GetBookListCount and the per-row calls.
        /// </summary>
        public BatchSaveMarcDlg(FormInterface _frm, Int32 _mode, bool _bSave)
        {
            InitializeComponent();
            frm = _frm;
            mode = _mode;
            bRunTh = false;
            bSave = _bSave;

            if (!bRunTh)
            {
                button1.Text = "닫기";
            }
            else
            {
                button1.Text = "취소";
            }

            if (mode == 0)
            {
                // 중복도서 취급옵션 설정
                if (bSave)
                {
                    bOverlap = false; // 중복도서 중지
                }
                else
                {
                    bOverlap = false; // 중복도서 중지
                }
                // 582 keeps both result ListViews in view; 225 in delete mode leaves only the
                // labels, progress bar and button visible.
                this.Height = 582;
            }
            else
            {
                // 삭제하기 
                // form height size change
                this.Height = 225;
                this.FormBorderStyle = FormBorderStyle.FixedSingle;

                label3.Visible = false;
                label4.Visible = false;
            }

            this.bWidth = this.Width;
            this.bHeight = this.Height;


            // Columns 2–5 split the width left after columns 0 and 1, and integer division drops
            // any remainder. With the designer width of 445, a zero-width column 0 and a 60-pixel
            // default column 1, each gets (445 - 0 - 60) / 4 = 96.
            for (int i = 2; i < 6; i++)
                this.Overlap_List.Columns[i].Width = (int)(Overlap_List.Width - this.Overlap_List.Columns[0].Width - this.Overlap_List.Columns[1].Width) / 4;
            for (int i = 2; i < 6; i++)
                this.Required_List.Columns[i].Width = (int)(Required_List.Width - this.Required_List.Columns[0].Width - this.Required_List.Columns[1].Width) / 4;

            StartThread();
        }

        #region CallbackFunc
        // 진행률 
        public void SetText1(string rate)
        {
            // Called from the worker. When label1 belongs to another thread, the method wraps
            // itself in a delegate and runs again through Invoke, which blocks the worker until
            // the UI thread has set the text. The other Set*, Add* and Insert* helpers follow the
            // same pattern.
            if (this.label1.InvokeRequired)
            {
                SetText1CallBack d = new SetText1CallBack(SetText1);
                this.Invoke(d, new object[] { rate });
            }
            else
            {
                this.label1.Text = rate;
            }
        }
        // 처리수
        public void SetText2(string num)
        {
            if (this.label2.InvokeRequired)
            {
                SetText2CallBack d = new SetText2CallBack(SetText2);
                this.Invoke(d, new object[] { num });
            }
            else
            {
                this.label2.Text = num;
            }
        }
        // 중복도서
        public void SetText3(string num)
        {
            if (this.label3.InvokeRequired)
            {
                SetText3CallBack d = new SetText3CallBack(SetText3);
                this.Invoke(d, new object[] { num });
            }
            else
            {
                this.label3.Text = num;
            }
        }
        // 필수항목
        public void SetText4(string num)
        {
            if (this.label4.InvokeRequired)
            {
                SetText4CallBack d = new SetText4CallBack(SetText4);
                this.Invoke(d, new object[] { num });
            }
            else
            {
                this.label4.Text = num;
            }
        }
        // 진행바 
        public void SetProgress(int rate)
        {
            if (this.progressBar1.InvokeRequired)
            {
                SetProgressCallBack d = new SetProgressCallBack(SetProgress);
                this.Invoke(d, new object[] { rate });
            }
            else
            {
                // ProgressBar defaults to a range of 0 to 100, which matches the truncated
                // percentage the workers pass; a value outside that range makes the setter throw
                // ArgumentOutOfRangeException.
                this.progressBar1.Value = rate;
            }
        }
        // 버튼 
        public void SetBtnText(string text)
        {
            if (this.button1.InvokeRequired)
            {
                SetBtnTextCallBack d = new SetBtnTextCallBack(SetBtnText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.button1.Text = text;
            }
        }

        #region ListVIew callbackFunction
        public void AddOverlapList()
        {
            if (this.Overlap_List.InvokeRequired)
            {
                AddOverlapListCallback d = new AddOverlapListCallback(AddOverlapList);
                this.Invoke(d);
            }
            else
            {
                // Starts a row with empty text in the zero-width first column; InsertOverlap then
                // appends the visible cells to this row.
                this.Overlap_List.Items.Add("");
            }
        }
        public void AddRequiredList()
        {
            if (this.Required_List.InvokeRequired)
            {
                AddRequiredListCallback d = new AddRequiredListCallback(AddRequiredList);
                this.Invoke(d);
            }
            else
            {
                this.Required_List.Items.Add("");
            }
        }
        public void InsertOverlap(string text)
        {
            if (this.Overlap_List.InvokeRequired)
            {
                InsertOverlapCallback d = new InsertOverlapCallback(InsertOverlap);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                int count = this.Overlap_List.Items.Count;
                // Always writes to the last row, so AddOverlapList must run first; on an empty
                // list count - 1 is -1 and the indexer throws.
                this.Overlap_List.Items[count - 1].SubItems.Add(text);
            }
        }
        public void InsertRequired(string text)
        {
            if (this.Required_List.InvokeRequired)
            {
                InsertRequiredCallback d = new InsertRequiredCallback(InsertRequired);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                int count = this.Required_List.Items.Count;
                this.Required_List.Items[count - 1].SubItems.Add(text);
            }
        }
        #endregion 
        #endregion

        #region EventHandle
        /// <summary>
        /// The button caption holds the dialog's state: "취소" while a worker runs, "닫기" otherwise.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.button1.Text == "취소")
            {
                // Clearing the flag only asks the worker to stop after its current item; the
                // worker then shows its own message and sets the caption. The return keeps this
                // click from also closing the form.
                bRunTh = false;
                this.button1.Text = "닫기";

                return;
            }
            if (this.button1.Text == "닫기")
            {
                bRunTh = false;
                this.Close();
            }
        }
        #endregion

        #region MethodFunc
        private void StartThread()
        {
            try
            {
                // The two branches differ only in the thread body. bRunTh and the caption are set
                // before Start so the loop condition already holds when the worker runs, and
                // IsBackground lets the process exit without waiting for it.
                if (mode == 0)
                {
                    th = null;
                    th = new Thread(SaveMarcFn);
                    th.IsBackground = true;
                    bRunTh = true;
                    this.button1.Text = "취소";
                    th.Start();
                }
                else
                {
                    th = null;
                    th = new Thread(DeleteMarcFn);
                    th.IsBackground = true;
                    bRunTh = true;
                    this.button1.Text = "취소";
                    th.Start();
                }
            }
            catch (ThreadStartException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void SaveMarcFn()
        {
            // Gathers the checked rows first, so chkIndex[k] is the book-list index of the k-th
            // item processed.
            int lCount = frm.GetBookListCount();
            int checkCount = 0;
            int chkovner = 0;
            int chkrequired = 0;
            bool all = false;
            for (int i = 0; i < lCount; i++)
            {
                if (frm.GetCheckBookList(i))
                {
                    checkCount++;
                    chkIndex.Add(i);
                }

            }

            // With nothing checked the loop is skipped, but the completion message and the "닫기"
            // caption at the end still follow.
            if (checkCount == 0)
            {
                MessageBox.Show("선택된 도서가 없습니다.");
                bRunTh = false;
            }

            // From here on, lCount is the position in chkIndex, not the list size.
            lCount = 0;

            while (bRunTh == true)
            {
                frm.SelectMarc(chkIndex[lCount]);
                frm.BookListSelect(chkIndex[lCount]);

                // ModifyMarc runs for every item; only when bSave is true is SaveMarcDB called and
                // its string result examined.
                if (bSave)
                {
                    frm.ModifyMarc(chkIndex[lCount], true);

                    string result = String.Empty;
                    // The first attempt passes (true, true, false); each retry after a duplicate
                    // passes (true, false, false).
                    result = frm.SaveMarcDB(true, true, false);

                    if (result == "Overlap")
                    {
                        if (bOverlap) //중복도서 
                        {

                            // all becomes true only after the user picks Yes, so later duplicates
                            // are retried without a prompt; after Ignore, all is false and they
                            // are only recorded.
                            if (all)
                            {
                                result = frm.SaveMarcDB(true, false, false);
                            }
                            else
                            {
                                chkovner++;
                                OverlapList.Add(lCount);
                                AddOverlapList();
                                // Add/Insert order fills the sub-items after column 0: position
                                // number, registration number, title, author, publisher.
                                InsertOverlap(frm.GetBookNo(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookBarcode(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookName(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookAuthor(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookPublish(chkIndex[lCount]));
                                frm.ChangeBookListColor(Color.LightGray);
                            }
                        }
                        else // 개별처리
                        {
                            // With no standing choice yet, each duplicate asks the user. OK saves
                            // this item, No records it, Yes saves it and every later duplicate,
                            // and Ignore records it and every later duplicate. Any other result
                            // leaves the item neither retried nor listed.
                            DorraNia.Book.OverlapMsg odlg = new DorraNia.Book.OverlapMsg(frm.GetBookBarcode(chkIndex[lCount]));
                            DialogResult dresult = odlg.ShowDialog();

                            if (dresult == DialogResult.OK)
                                result = frm.SaveMarcDB(true, false, false);
                            else if (dresult == DialogResult.No)
                            {
                                chkovner++;
                                OverlapList.Add(lCount);
                                AddOverlapList();
                                InsertOverlap(frm.GetBookNo(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookBarcode(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookName(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookAuthor(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookPublish(chkIndex[lCount]));
                                frm.ChangeBookListColor(Color.LightGray);

                            }
                            else if (dresult == DialogResult.Yes)
                            {
                                result = frm.SaveMarcDB(true, false, false);
                                all = true;
                                bOverlap = true;
                            }
                            else if (dresult == DialogResult.Ignore)
                            {
                                all = false;
                                bOverlap = true;
                                chkovner++;
                                OverlapList.Add(lCount);
                                AddOverlapList();
                                InsertOverlap(frm.GetBookNo(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookBarcode(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookName(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookAuthor(chkIndex[lCount]));
                                InsertOverlap(frm.GetBookPublish(chkIndex[lCount]));
                                frm.ChangeBookListColor(Color.LightGray);
                            }
                        }
                    }
                    else if (result == "Required")
                    {
                        // Rows missing required fields are listed and tinted but stay checked.
                        chkrequired++;
                        RequiredList.Add(lCount);
                        AddRequiredList();
                        InsertRequired(frm.GetBookNo(chkIndex[lCount]));
                        InsertRequired(frm.GetBookBarcode(chkIndex[lCount]));
                        InsertRequired(frm.GetBookName(chkIndex[lCount]));
                        InsertRequired(frm.GetBookAuthor(chkIndex[lCount]));
                        InsertRequired(frm.GetBookPublish(chkIndex[lCount]));
                        frm.ChangeBookListColor(Color.Bisque);
                    }
                    else
                    {
                        // Any first result other than "Overlap" or "Required" unchecks the row and
                        // clears its tint.
                        frm.BookListCheck(chkIndex[lCount], false);
                        frm.ChangeBookListColor(Color.Empty);
                    }
                    // Tests result after a possible retry, so a duplicate whose retry returned
                    // "Success" gets its tint cleared here while staying checked.
                    if (result == "Success")
                        frm.ChangeBookListColor(Color.Empty);

                }
                else
                {
                    frm.ModifyMarc(chkIndex[lCount], true);
                }

                // rate is the percentage done. With 3 of 8 items done it is 37.5: the label shows
                // 38 (Convert.ToInt32 rounds) and the bar gets 37 (the cast truncates).
                lCount++;
                // 진척율
                float rate = ((float)lCount / (float)checkCount) * 100.0f;
                SetText1("진행율 : " + Convert.ToInt32(rate).ToString() + " %");
                SetText2("처리수 : " + (lCount).ToString() + " / " + checkCount.ToString());
                SetText3("중복도서 : " + chkovner.ToString());
                SetText4("필수항목 누락 : " + chkrequired.ToString());
                SetProgress((int)rate);
                // Reaching the last item clears the flag and ends the loop; a cancel clears it
                // earlier and leaves the rest unprocessed.
                if (lCount == checkCount)
                    bRunTh = false;

            }
            // Reached after normal completion and after a cancel alike, so the same message
            // appears either way.
            MessageBox.Show("저장하기 완료");
            bRunTh = false;
            SetBtnText("닫기");
        }

        /// <summary>
        /// Gathers the checked rows the same way SaveMarcFn does, then calls DeleteMarcDB for them
        /// from the last chkIndex entry to the first, so higher book-list indexes are handled
        /// before lower ones.
        /// </summary>
        public void DeleteMarcFn()
        {
            int lCount = frm.GetBookListCount();
            int checkCount = 0;
            for (int i = 0; i < lCount; i++)
            {
                if (frm.GetCheckBookList(i))
                {
                    checkCount++;
                    chkIndex.Add(i);
                }

            }

            if (checkCount == 0)
            {
                MessageBox.Show("선택된 도서가 없습니다.");
                bRunTh = false;
            }

            int index = chkIndex.Count - 1;
            lCount = 0;
            int chkDeleted = 0;
            int inEnd = 0;
            for (; bRunTh && (index >= 0); )
            {
                bool returnValue = false;
                returnValue = frm.DeleteMarcDB(true, bSave, chkIndex[index]);
                if (!returnValue)
                    chkDeleted++;

                index--;
                inEnd++;

                // 진척율
                float rate = ((float)(checkCount - (index + 1)) / (float)checkCount) * 100.0f;
                SetText1("진행율 : " + Convert.ToInt32(rate).ToString() + " %");
                SetText2("처리수 : " + (checkCount - (index + 1)).ToString() + " / " + checkCount.ToString());
                SetProgress((int)rate);
                if (index == checkCount)
                    bRunTh = false;

            }
            // Clears every check mark after the loop, also when the run was cancelled or nothing
            // was checked.
            frm.SetBookListAllCheck(false);
            MessageBox.Show("삭제하기 완료");
            bRunTh = false;
            SetBtnText("닫기");
        }
        #endregion
        private void BatchSaveMarcDlg_SizeChanged(object sender, EventArgs e)
        {
        }

        private void BatchSaveMarcDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            bRunTh = false;
            if (th != null)
            {
                // Waits on the UI thread while the worker is sleeping or blocked, for example
                // inside Invoke or a modal box, and serves its messages meanwhile so that an
                // Invoke can finish. This only checks those two exact states, not combined flags.
                while (th.ThreadState == ThreadState.WaitSleepJoin ||
                        th.ThreadState == ThreadState.Aborted)
                { Application.DoEvents(); }

                th = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Both ListViews use Details view with a zero-width first column.
        /// ControlBox is false, so the title bar has no close box and the button is the visible way
        /// to close. The "시작" caption is replaced by the parameterized constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.Required_List = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.label5 = new System.Windows.Forms.Label();
            this.Overlap_List = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.Location = new System.Drawing.Point(19, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "진행률 : ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(19, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "처리수 : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label3.Location = new System.Drawing.Point(19, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "중복도서 : ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label4.Location = new System.Drawing.Point(19, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "필수항목 누락 : ";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(23, 109);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(433, 41);
            this.progressBar1.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(186, 161);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(106, 27);
            this.button1.TabIndex = 5;
            this.button1.Text = "시작";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Required_List
            // 
            this.Required_List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.Required_List.GridLines = true;
            this.Required_List.Location = new System.Drawing.Point(21, 395);
            this.Required_List.Name = "Required_List";
            this.Required_List.Size = new System.Drawing.Size(448, 137);
            this.Required_List.TabIndex = 9;
            this.Required_List.UseCompatibleStateImageBehavior = false;
            this.Required_List.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "순번";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "등록번호";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "서명";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "저자";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "출판사";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label5.Location = new System.Drawing.Point(13, 372);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "필수항목 누락";
            // 
            // Overlap_List
            // 
            this.Overlap_List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.Overlap_List.GridLines = true;
            this.Overlap_List.Location = new System.Drawing.Point(21, 220);
            this.Overlap_List.Name = "Overlap_List";
            this.Overlap_List.Size = new System.Drawing.Size(445, 123);
            this.Overlap_List.TabIndex = 7;
            this.Overlap_List.UseCompatibleStateImageBehavior = false;
            this.Overlap_List.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "순번";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "등록번호";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "서명";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "저자";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "출판사";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label6.Location = new System.Drawing.Point(13, 197);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "중복도서";
            // 
            // BatchSaveMarcDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(478, 544);
            this.ControlBox = false;
            this.Controls.Add(this.Required_List);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Overlap_List);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchSaveMarcDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "도서정보 저장하기";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BatchSaveMarcDlg_FormClosing);
            this.SizeChanged += new System.EventHandler(this.BatchSaveMarcDlg_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
