// Stand-in for MSDN.Html.Editor.HtmlEditorControl, written from its callers in
// 001_DorraNia/src/Board/WriteFrm*.cs: a control whose InnerHtml holds the post's HTML text.
// Here the HTML is edited as text in a multi-line box; InnerText gives or takes plain text.
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace MSDN.Html.Editor
{
    public class HtmlEditorControl : UserControl
    {
        private readonly TextBox editor;

        public HtmlEditorControl()
        {
            editor = new TextBox();
            editor.Multiline = true;
            editor.AcceptsReturn = true;
            editor.AcceptsTab = true;
            editor.ScrollBars = ScrollBars.Both;
            editor.WordWrap = true;
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);
        }

        /// <summary>The HTML text of the document.</summary>
        public string InnerHtml
        {
            get { return editor.Text; }
            set { editor.Text = value ?? ""; }
        }

        /// <summary>The document as plain text; setting it replaces the HTML with encoded text.</summary>
        public string InnerText
        {
            get { return HttpUtility.HtmlDecode(Regex.Replace(editor.Text, "<[^>]*>", "")); }
            set { editor.Text = HttpUtility.HtmlEncode(value ?? ""); }
        }
    }
}
