/*
 * Wraps a PrintPreviewControl with zoom choices, page stepping, page setup and printing for one
 * PrintDocument. The Document setter stores the document, remembers its print controller at that
 * moment, and gives the document to the preview. Printing later puts that remembered controller
 * back before calling Print. The current zoom mode is kept so that a resize can recompute the
 * page-width zoom, and the page label follows the preview's start page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DorraNia.Common
{
    /// <summary>
    /// 인쇄 미리보기 창. Document 에 PrintDocument 를 넣고 ShowDialog 하면
    /// 미리보기를 보여주고, [인쇄] 로 프린터 선택 후 인쇄한다.
    /// </summary>
    public partial class CoolPrintPreviewDialog : Form
    {
        private PrintDocument _doc;
        private PrintController _controller;   // Mono's preview leaves its own controller on the document
        /// <summary>
        /// Starts as FullPage to match combo index 1, which the constructor selects.
        /// </summary>
        private ZoomMode _zoomMode = ZoomMode.FullPage;

        public CoolPrintPreviewDialog()
        {
            InitializeComponent();
            // Setting SelectedIndex raises SelectedIndexChanged, so the preview is put into
            // full-page mode through SetZoomMode before the window is shown.
            combo_zoom.SelectedIndex = 1;
        }

        public PrintDocument Document
        {
            get { return _doc; }
            set
            {
                _doc = value;
                // Read before the document reaches the preview; a null document leaves both fields
                // null.
                _controller = value?.PrintController;
                preview.Document = value;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            UpdatePageLabel();
        }

        private void SetZoomMode(ZoomMode mode, double zoom)
        {
            _zoomMode = mode;
            switch (mode)
            {
                case ZoomMode.ActualSize:
                    preview.AutoZoom = false;
                    preview.Columns = 1;
                    preview.Zoom = 1.0;
                    break;
                case ZoomMode.FullPage:
                    preview.Columns = 1;
                    preview.AutoZoom = true;
                    break;
                case ZoomMode.TwoPages:
                    // Two columns lay out consecutive pages side by side, and AutoZoom scales them
                    // to fit.
                    preview.Columns = 2;
                    preview.AutoZoom = true;
                    break;
                case ZoomMode.PageWidth:
                    preview.Columns = 1;
                    preview.AutoZoom = false;
                    preview.Zoom = PageWidthZoom();
                    break;
                // Only Custom reaches here. It is the only mode that uses the zoom argument; the
                // other modes ignore it.
                default:
                    preview.AutoZoom = false;
                    preview.Columns = 1;
                    preview.Zoom = zoom;
                    break;
            }
        }

        // 용지 폭을 창 폭에 맞추는 배율 (용지 크기는 1/100 인치, 화면은 96dpi 기준)
        private double PageWidthZoom()
        {
            if (_doc == null) return 1.0;
            // Paper sizes are given for portrait, so a landscape page's width is the paper height.
            // For an 827-wide page the width is 827 × 96 / 100 = 793.92 px; an 840 px preview
            // gives (840 − 40) / 793.92 ≈ 1.008. The 40 px allow a margin.
            int pageWidth = _doc.DefaultPageSettings.Landscape ? _doc.DefaultPageSettings.PaperSize.Height : _doc.DefaultPageSettings.PaperSize.Width;
            if (pageWidth <= 0) return 1.0;
            double pixels = pageWidth * 96.0 / 100.0;
            // The 0.1 floor keeps the zoom positive when the window is narrower than the margin.
            return Math.Max(0.1, (preview.ClientSize.Width - 40) / pixels);
        }

        private void combo_zoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices follow the item order set in the designer: four named modes, then 50, 75,
            // 150 and 200 percent.
            switch (combo_zoom.SelectedIndex)
            {
                case 0: SetZoomMode(ZoomMode.ActualSize, 1.0); break;
                case 1: SetZoomMode(ZoomMode.FullPage, 1.0); break;
                case 2: SetZoomMode(ZoomMode.PageWidth, 1.0); break;
                case 3: SetZoomMode(ZoomMode.TwoPages, 1.0); break;
                case 4: SetZoomMode(ZoomMode.Custom, 0.5); break;
                case 5: SetZoomMode(ZoomMode.Custom, 0.75); break;
                case 6: SetZoomMode(ZoomMode.Custom, 1.5); break;
                case 7: SetZoomMode(ZoomMode.Custom, 2.0); break;
            }
        }

        private void CoolPrintPreviewDialog_Resize(object sender, EventArgs e)
        {
            // Only page-width zoom depends on the window width; the AutoZoom modes rescale inside
            // the control by themselves.
            if (_zoomMode == ZoomMode.PageWidth) preview.Zoom = PageWidthZoom();
        }

        private void btn_print_Click(object sender, EventArgs e)
        {
            if (_doc == null) return;
            // The dialog edits the document's printer settings directly. Cancel returns without
            // printing, and the dialog is disposed before printing starts.
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = _doc;
                dlg.UseEXDialog = true;
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
            }
            try
            {
                // Restores the controller the document had when it was assigned, so Print does not
                // use one set on the document since then.
                if (_controller != null) _doc.PrintController = _controller;
                _doc.Print();
            }
            catch (Exception ex)
            {
                // A failed print shows only the exception message, and the preview stays open.
                MessageBox.Show(ex.Message, "인쇄");
            }
        }

        private void btn_setup_Click(object sender, EventArgs e)
        {
            if (_doc == null) return;
            using (PageSetupDialog dlg = new PageSetupDialog())
            {
                dlg.Document = _doc;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Re-renders the preview pages so that the new margins or paper size show.
                    preview.InvalidatePreview();
                }
            }
        }

        private void btn_first_Click(object sender, EventArgs e)
        {
            preview.StartPage = 0;
            UpdatePageLabel();
        }

        private void btn_prev_Click(object sender, EventArgs e)
        {
            // StartPage is not moved below zero.
            if (preview.StartPage > 0) preview.StartPage--;
            UpdatePageLabel();
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            preview.StartPage++;
            UpdatePageLabel();
        }

        private void preview_StartPageChanged(object sender, EventArgs e)
        {
            // Keeps the label correct when StartPage changes by any route, not only through the
            // buttons.
            UpdatePageLabel();
        }

        private void UpdatePageLabel()
        {
            // StartPage counts from zero, so page 0 is shown as "1 페이지".
            label_page.Text = string.Format("{0} 페이지", preview.StartPage + 1);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
