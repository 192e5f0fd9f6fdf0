/*
 * Clicks toolbar items and types keys through Editor, then compares the full HTML, framed by Start
 * and End, and the Checked state of toggle buttons. Each Html() call leaves the Text view showing,
 * yet later typing still reaches the editor because Editor.Type calls OnKeyPress on it directly.
 */
using System.Windows.Forms;
using Xunit;

namespace HtmlEditorRenderer.Tests {
    public class ToolbarTests {
        private const string Start = "<HTML><HEAD></HEAD><BODY>";
        private const string End = "</BODY></HTML>";

        private static bool Checked(Editor editor, string name) {
            return ((ToolStripButton)editor.Item(name)).Checked;
        }

        [Fact]
        public void BoldItalicUnderlineNestAndToggleOff() {
            using (Editor editor = new Editor()) {
                editor.Click("btnBold");
                editor.Click("btnItalic");
                editor.Click("btnUnderline");
                editor.Type("a");
                // Pumping for 300 ms handles the form's pending messages and timer ticks before
                // the button states are read.
                Editor.Pump(300);
                Assert.True(Checked(editor, "btnBold") && Checked(editor, "btnItalic") && Checked(editor, "btnUnderline"));
                editor.Click("btnBold");
                editor.Type("b");
                Editor.Pump(300);
                Assert.False(Checked(editor, "btnBold"));
                // After Bold is turned off, the last child of FONT is STRONG, which does not match
                // the EM now needed, so b gets a fresh EM and U beside the STRONG, all inside the
                // shared FONT.
                Assert.Equal(Start + "<P><FONT face=\"+Minion\"><STRONG><EM><U>a</U></EM></STRONG><EM><U>b</U></EM></FONT></P>" + End, editor.Html());
            }
        }

        [Fact]
        public void ListsAddItemsChangeKindAndEndInAParagraph() {
            using (Editor editor = new Editor()) {
                editor.Click("btnInsertUnorderedList");
                // The carriage return starts a new block with the current block's name, so b lands
                // in a second LI of the same UL.
                editor.Type("a\rb");
                Editor.Pump(300);
                Assert.True(Checked(editor, "btnInsertUnorderedList"));
                // Clicking the other list kind while in an LI renames the enclosing list from UL
                // to OL instead of nesting a new one.
                editor.Click("btnInsertOrderedList");
                Editor.Pump(300);
                Assert.True(Checked(editor, "btnInsertOrderedList"));
                Assert.False(Checked(editor, "btnInsertUnorderedList"));
                Assert.Equal(Start + "<OL><LI><FONT face=\"+Minion\">a</FONT></LI><LI><FONT face=\"+Minion\">b</FONT></LI></OL>" + End, editor.Html());
                // Clicking the current kind again renames the item to P and moves it just after
                // the OL, which stays because it still holds a.
                editor.Click("btnInsertOrderedList");
                editor.Type("c");
                // c joins the b text node because the P's last child is a FONT with the same tag
                // that c needs.
                Assert.Equal(Start + "<OL><LI><FONT face=\"+Minion\">a</FONT></LI></OL><P><FONT face=\"+Minion\">bc</FONT></P>" + End, editor.Html());
            }
        }

        [Fact]
        public void BlockFormatAppliesPickedTagAndIgnoresList() {
            using (Editor editor = new Editor()) {
                ToolStripComboBox tags = (ToolStripComboBox)editor.Item("cbTags");
                editor.Type("a");
                tags.SelectedIndex = tags.Items.IndexOf("h1");
                tags.SelectedIndex = tags.Items.IndexOf("list");
                Assert.Equal(Start + "<H1><FONT face=\"+Minion\">a</FONT></H1>" + End, editor.Html());
            }
        }

        [Fact]
        public void FontAndSizeShareOneFontElement() {
            using (Editor editor = new Editor()) {
                ((ToolStripComboBox)editor.Item("tbFont")).SelectedIndex = 2;
                ((ToolStripComboBox)editor.Item("tbFontSize")).SelectedIndex = 4;
                editor.Type("a");
                // Attributes come out sorted by name, so face precedes size whatever order they
                // were set in.
                Assert.Equal(Start + "<P><FONT face=\"Times New Roman\" size=\"5\">a</FONT></P>" + End, editor.Html());
            }
        }

        [Fact]
        public void IndentWrapsBlockAndRemoveIndentUnwrapsIt() {
            using (Editor editor = new Editor()) {
                editor.Type("a");
                editor.Click("btnIndent");
                Assert.Equal(Start + "<BLOCKQUOTE><P><FONT face=\"+Minion\">a</FONT></P></BLOCKQUOTE>" + End, editor.Html());
                editor.Click("btnUnindent");
                // Unindent moves the P back after the BLOCKQUOTE and removes the BLOCKQUOTE once
                // it is empty.
                Assert.Equal(Start + "<P><FONT face=\"+Minion\">a</FONT></P>" + End, editor.Html());
            }
        }

        [Fact]
        public void AlignCenterSetsTheBlocksAlign() {
            using (Editor editor = new Editor()) {
                editor.Type("a");
                editor.Click("btnCenter");
                Assert.Equal(Start + "<P align=\"center\"><FONT face=\"+Minion\">a</FONT></P>" + End, editor.Html());
            }
        }

        [Fact]
        public void TextViewShowsHtmlAndHtmlViewBringsEditorBack() {
            using (Editor editor = new Editor()) {
                editor.Type("a");
                editor.Click("btnText");
                Assert.True(editor.Form.Controls["pnlText"].Visible);
                Assert.False(editor.Form.Controls["webBrowser1"].Visible);
                Assert.Contains("<P><FONT face=\"+Minion\">a</FONT></P>", editor.Form.Controls["pnlText"].Controls["txtText"].Text);
                editor.Click("btnHtml");
                Assert.True(editor.Form.Controls["webBrowser1"].Visible);
                Assert.False(editor.Form.Controls["pnlText"].Visible);
            }
        }
    }
}
