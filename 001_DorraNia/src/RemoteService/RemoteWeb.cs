/*
 * Two WinForms classes: a panel that paints with double buffering and blocks one notification
 * message, and a fixed-size dialog that fills itself with a browser control and loads a remote
 * support page as soon as it is built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DorraNia.RemoteService
{
	public class BufferPanel : Panel
	{
		private IContainer components;

		public BufferPanel()
		{
			// 깜빡거리는 현상 제거
			this.SetStyle(ControlStyles.UserPaint, true);
			// AllPaintingInWmPaint together with OptimizedDoubleBuffer makes the panel draw in one
			// buffered pass during paint, with no separate background step.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.EnableNotifyMessage, true);
		}

		protected override void OnNotifyMessage(Message m)
		{
			// One message ID, 0x14, is not passed to the base handler; every other notification is
			// passed on unchanged.
			if (m.Msg != 0x14)
			{
				base.OnNotifyMessage(m);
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}

	public class RemoteWeb : Form
	{

		private IContainer components;

		private WebBrowser webBrowser1;

		public RemoteWeb()
		{
			InitializeComponent();

			// InitializeComponent must run first so that webBrowser1 exists. The page starts
			// loading here, before the form is shown.
			webBrowser1.Url = new Uri("http://www.remote-support.example/webpage/pages/Remote.html");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Location = new System.Drawing.Point(0, 0);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.Size = new System.Drawing.Size(889, 604);
			this.webBrowser1.TabIndex = 0;
			// 
			// RemoteWeb
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(889, 604);
			this.Controls.Add(this.webBrowser1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemoteWeb";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "원격지원 프로그램 다운로드";
			this.ResumeLayout(false);

		}
	}
}
