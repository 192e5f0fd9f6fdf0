// Stand-in for the WebBrowser control, whose engine (MSHTML) these machines lack; Mono's own
// control has none here. Compiled into the program, this class takes the place of the framework's
// (warning CS0436 is turned off in the project file). It shows the mshtml stand-in's document as
// plain text and types into it; there is no selection, the caret is always at the end.
using System.Drawing;

namespace System.Windows.Forms {
    public class WebBrowser : Control {
        public WebBrowser() {
            BackColor = Color.White;
        }

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public bool AllowNavigation { get; set; }

        public mshtml.HTMLDocument Document { get; private set; }

        public string DocumentText {
            get { return Document.OuterHtml(); }
        }

        /// <summary>
        /// Opens a new blank document, whatever the address.
        /// </summary>
        public void Navigate(string urlString) {
            Document = new mshtml.HTMLDocument();
            Document.Changed += delegate { Invalidate(); };
            Invalidate();
            if (DocumentCompleted != null) {
                DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(new Uri("about:blank")));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e) {
            if (Document != null) {
                Document.Type(e.KeyChar);
            }
            base.OnKeyPress(e);
        }

        protected override void OnPaint(PaintEventArgs e) {
            if (Document != null) {
                e.Graphics.DrawString(Document.Body.InnerText, Font, Brushes.Black, ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
