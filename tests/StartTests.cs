/*
 * Checks that a fresh editor holds an empty HTML document and that text typed before any toolbar
 * use goes into a P holding a FONT element.
 */
using Xunit;

namespace HtmlEditorRenderer.Tests {
    public class StartTests {
        [Fact]
        public void OpensBlankEditableDocumentWithConstructorDefaults() {
            using (Editor editor = new Editor()) {
                Assert.Equal("<HTML><HEAD></HEAD><BODY></BODY></HTML>", editor.Html());
                editor.Type("Hello");
                Assert.Equal("<HTML><HEAD></HEAD><BODY><P><FONT face=\"+Minion\">Hello</FONT></P></BODY></HTML>", editor.Html());
            }
        }
    }
}
