/*
 * A Panel that does all of its own painting through an off-screen buffer, and keeps notifications
 * of message 0x14 from reaching the base handler.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BraviTec {
    public class BufferPanel : Panel {
        private IContainer components;

        public BufferPanel() {

            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            // AllPaintingInWmPaint with OptimizedDoubleBuffer draws in the paint pass off-screen
            // first, which cuts flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
            // OnNotifyMessage is only called when EnableNotifyMessage is set.
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        protected override void OnNotifyMessage(Message m) {
            if (m.Msg != 0x14) { base.OnNotifyMessage(m); }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
