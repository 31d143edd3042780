/*
 * Splits a MARC file into records and parses them one at a time on a worker thread, passing each
 * parsed record's values to the owning BookManage form while a progress bar advances. The call
 * order is fixed: construct with the file text, call RunProcess to size the bar and create the
 * thread, then show the form. Its Shown handler starts the thread. When the loop ends, whether it
 * finished or was cancelled, the worker shows a summary through Invoke and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace DorraNia
{
    /// <summary>
    /// 마크파일(ISO 2709, 레코드 끝 0x1D)의 레코드를 하나씩 분석하여 도서관리 목록에 추가한다.
    /// RunProcess 가 작업을 준비하고, 창이 뜨면 작업 스레드가 돌고, 끝나면 창이 닫힌다.
    /// </summary>
    public partial class MarcReadProcess : Form
    {
        private BookManage frm;
        private List<string> records = new List<string>();
        private Thread th;
        /// <summary>
        /// Loop flag: RunProcess sets it, and the cancel button clears it. The worker checks it
        /// only at the top of each pass, so the current record is finished first.
        /// </summary>
        private bool bRunth = false;
        private int nSuccess = 0;
        private int nFailed = 0;

        private delegate void SetProgressCallback(int value);

        public MarcReadProcess()
        {
            InitializeComponent();
        }

        public MarcReadProcess(string fileText, BookManage _frm)
        {
            InitializeComponent();
            frm = _frm;

            // 레코드 끝 기호(0x1D)로 나눈다. 끝 기호는 레코드에 다시 붙인다 (DB 에 저장되는 형태).
            string[] arr = fileText.Split(new char[] { (char)0x1D });
            for (int i = 0; i < arr.Length; i++)
            {
                // Only pieces longer than the 24-character ISO 2709 leader are kept. For
                // "R1<1D>R2<1D>\r\n", Split gives three pieces and the trailing "\r\n" is dropped.
                if (arr[i].Trim().Length > 24)
                    records.Add(arr[i] + ((char)0x1D).ToString());
            }
        }

        public void RunProcess()
        {
            progressBar1.Minimum = 0;
            // The bar's maximum is the record count, so SetProgress(index) fills it exactly when
            // every record has been processed.
            progressBar1.Maximum = records.Count;
            progressBar1.Value = 0;
            label_progress.Text = "0 / " + records.Count.ToString();

            bRunth = true;
            th = new Thread(new ThreadStart(ReadMarcFn));
            // Marked as a background thread so it does not keep the process alive. It is created
            // here but started only in Shown, so the form is visible before work begins.
            th.IsBackground = true;
        }

        private void MarcReadProcess_Shown(object sender, EventArgs e)
        {
            // Without a prior RunProcess call, th is null and the form closes at once.
            if (th != null)
                th.Start();
            else
                this.Close();
        }

        private void SetProgress(int value)
        {
            if (progressBar1.InvokeRequired)
            {
                SetProgressCallback d = new SetProgressCallback(SetProgress);
                // Invoke runs on the UI thread and waits for it, so the worker blocks until the
                // bar is updated.
                this.Invoke(d, new object[] { value });
            }
            else
            {
                progressBar1.Value = value;
                label_progress.Text = value.ToString() + " / " + records.Count.ToString();
            }
        }

        private void ReadMarcFn()
        {
            AnalysisMarc analMarc = new AnalysisMarc();
            int index = 0;

            while (bRunth && index < records.Count)
            {
                MarcData data;
                try
                {
                    // A record that throws during analysis counts as failed, yet index still
                    // advances and progress updates, so bad records never stall the loop.
                    analMarc.MarcAnalysis(records[index], out data);
                }
                catch (Exception)
                {
                    // 형식이 맞지 않는 레코드는 건너뛴다.
                    nFailed++;
                    index++;
                    SetProgress(index);
                    continue;
                }

                frm.BookListAdd();
                frm.BookListInsertData(2, data.Barcode);
                if (data.BookNameNum != "")
                    frm.BookListInsertData(5, data.BookName + "." + data.BookNameNum);
                else
                    frm.BookListInsertData(5, data.BookName);
                frm.BookListInsertData(6, data.Author);
                frm.BookListInsertData(7, data.Publish);
                frm.BookListInsertData(8, data.Year);
                frm.BookListInsertData(9, data.Category);
                frm.BookListInsertData(10, data.AuthorCode);
                frm.BookListInsertData(11, data.ClaimNum);
                frm.BookListInsertData(12, data.CopyNum);
                frm.BookListInsertData(13, data.Ex_Cate);
                frm.BookListInsertData(14, data.ISBN);
                // The first argument selects where each value goes in BookManage. Position 19
                // receives the whole raw record, including its re-added terminator.
                frm.BookListInsertData(19, records[index]);
                frm.BookListColor();
                nSuccess++;

                index++;
                SetProgress(index);
            }

            bRunth = false;

            // Runs on the UI thread. For 5 successes and 2 failures the title reads "총 5건 불러옴, 오류
            // 2건", and then the form closes.
            this.Invoke((Action)(() =>
            {
                label_title.Text = "총 " + nSuccess.ToString() + "건 불러옴" + (nFailed > 0 ? ", 오류 " + nFailed.ToString() + "건" : "");
                this.Close();
            }));
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // 루프만 멈춘다. 스레드가 끝나면서 창을 닫는다.
            bRunth = false;
        }
    }
}
