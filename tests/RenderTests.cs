/*
 * Renders documents typed into the editor and checks two outputs: the renderer's console trace,
 * captured by redirecting Console.Out around the Render click, and dark pixels in the form's
 * static render bitmap, read by reflection. Pixel checks probe fixed bands, roughly y 15 to 40 for
 * the first line and y 40 to 80 for the second.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HtmlEditorRenderer.Tests {
    public class RenderTests {
        /// <summary>
        /// Clicks Render and returns what the renderer traced to the console.
        /// </summary>
        private static string Render(Editor editor) {
            // Console.Out is put back in the finally block, so a click that throws does not leave
            // later tests writing into this StringWriter.
            TextWriter console = Console.Out;
            StringWriter trace = new StringWriter();
            Console.SetOut(trace);
            try {
                editor.Click("btnRender");
            } finally {
                Console.SetOut(console);
            }
            return trace.ToString();
        }

        /// <summary>
        /// Whether the render bitmap has a dark pixel in the given area.
        /// </summary>
        private static bool Ink(Rectangle area) {
            Bitmap img = (Bitmap)typeof(frmHtmlRenderer).GetField("img", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            for (int y = area.Top; y < area.Bottom; y++) {
                for (int x = area.Left; x < area.Right; x++) {
                    // A pixel counts as ink when its brightness is below one half; GetPixel throws
                    // if the area reaches past the bitmap.
                    if (img.GetPixel(x, y).GetBrightness() < 0.5f) {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void TypedTextIsDrawnAndTraced() {
            using (Editor editor = new Editor()) {
                editor.Type("Hello");
                Assert.Contains("Hello", Render(editor));
                Assert.True(Ink(new Rectangle(15, 15, 100, 25)));
                Assert.False(Ink(new Rectangle(0, 40, 600, 40)));
            }
        }

        [Fact]
        public void LongTextWrapsOntoASecondLine() {
            using (Editor editor = new Editor()) {
                // Forty copies of "word " make 200 characters, enough that the test expects text
                // in the second-line band.
                for (int i = 0; i < 40; i++) {
                    editor.Type("word ");
                }
                Render(editor);
                Assert.True(Ink(new Rectangle(0, 40, 600, 40)));
            }
        }

        [Fact]
        public void TextAfterAWrappedLineFollowsItsLastWord() {
            using (Editor editor = new Editor()) {
                // Words are added one at a time, with a render after each, until ink first shows
                // in the band y 36 to 47, so the last word typed is the one that wrapped.
                do {
                    editor.Type("word ");
                    Render(editor);
                } while (!Ink(new Rectangle(0, 36, 600, 12)));
                editor.Click("btnBold");
                editor.Type("X");
                Render(editor);
                // The bold X should follow that wrapped word on the same line, so the band below
                // it, y 54 to 65, must stay empty.
                Assert.False(Ink(new Rectangle(0, 54, 600, 12)));
            }
        }

        [Fact]
        public void ItalicAndUnderlinedTextIsDrawn() {
            using (Editor editor = new Editor()) {
                editor.Click("btnItalic");
                editor.Click("btnUnderline");
                editor.Type("x");
                Render(editor);
                Assert.True(Ink(new Rectangle(15, 15, 100, 25)));
            }
        }

        [Fact]
        public void FontSizeMovesTextDownByItsTopMargin() {
            using (Editor editor = new Editor()) {
                ((ToolStripComboBox)editor.Item("tbFontSize")).SelectedIndex = 4;
                editor.Type("x");
                Render(editor);
                Assert.False(Ink(new Rectangle(0, 0, 600, 45)));
                Assert.True(Ink(new Rectangle(0, 45, 600, 30)));
            }
        }

        [Fact]
        public void ListItemGetsABullet() {
            using (Editor editor = new Editor()) {
                editor.Click("btnInsertUnorderedList");
                editor.Type("x");
                Render(editor);
                Assert.True(Ink(new Rectangle(0, 0, 30, 100)));
            }
        }

        [Fact]
        public void EmptyDocumentIsReported() {
            using (Editor editor = new Editor()) {
                Assert.Contains("Empty Document", Render(editor));
            }
        }
    }
}
