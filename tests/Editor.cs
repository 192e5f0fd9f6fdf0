using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The form's render state is static and Mono's Windows Forms wants one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HtmlEditorRenderer.Tests {
    /// <summary>
    /// Drives the form as Program builds it: clicks toolbar items, types into the editor and reads
    /// the document through the Text view.
    /// </summary>
    class Editor : IDisposable {
        private static readonly MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
        public readonly frmHtmlRenderer Form = new frmHtmlRenderer();

        public Editor() {
            Form.Show();
            Pump(50);
        }

        public ToolStripItem Item(string name) {
            return ((ToolStrip)Form.Controls["toolStrip1"]).Items[name];
        }

        public void Click(string name) {
            Item(name).PerformClick();
        }

        public void Type(string text) {
            foreach (char c in text) {
                onKeyPress.Invoke(Form.Controls["webBrowser1"], new object[] { new KeyPressEventArgs(c) });
            }
        }

        /// <summary>
        /// The document's HTML as the Text view shows it.
        /// </summary>
        public string Html() {
            Click("btnText");
            return Form.Controls["pnlText"].Controls["txtText"].Text;
        }

        /// <summary>
        /// Handles the form's messages and timer ticks for the given time.
        /// </summary>
        public static void Pump(int milliseconds) {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public void Dispose() {
            Form.Dispose();
        }
    }
}
