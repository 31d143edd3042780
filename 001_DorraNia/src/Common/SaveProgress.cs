/*
 * Modal progress window whose bar and "value / max" label are kept in step by two setters. Either
 * setter can be called from any thread, marshals itself onto the UI thread and clamps its input to
 * the bar's range.
 */
using System;
using System.Windows.Forms;

namespace DorraNia.Common
{
    /// <summary>
    /// 파일 저장 / 삭제 같은 긴 작업 동안 띄우는 모달 진행창.
    /// 작업 스레드에서 SetMaxValue / SetProgressValue 를 불러도 되며, 작업을 띄운 쪽이 끝나면 Close 한다.
    /// </summary>
    public partial class SaveProgress : Form
    {
        public SaveProgress()
        {
            InitializeComponent();
        }

        public SaveProgress(string title)
        {
            InitializeComponent();
            this.label_title.Text = title;
        }

        public void SetMaxValue(int max)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits until the UI thread has run the update.
                this.Invoke(new Action<int>(SetMaxValue), max);
                return;
            }
            if (max < 0) max = 0;
            // Lowering the maximum pulls Value down with it, so Value 30 and max 20 give "20 /
            // 20".
            if (progressBar1.Value > max) progressBar1.Value = max;
            progressBar1.Maximum = max;
            label_progress.Text = progressBar1.Value.ToString() + " / " + max.ToString();
        }

        public void SetProgressValue(int value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(SetProgressValue), value);
                return;
            }
            // The designer starts Maximum at 0, so any value set before SetMaxValue shows "0 / 0".
            if (value < progressBar1.Minimum) value = progressBar1.Minimum;
            if (value > progressBar1.Maximum) value = progressBar1.Maximum;
            progressBar1.Value = value;
            label_progress.Text = value.ToString() + " / " + progressBar1.Maximum.ToString();
        }

    }
}
