// Stand-in for Internet Explorer's MSHTML engine, which these machines lack and no registry
// serves. It holds the mshtml interfaces that frmHtmlRenderer.cs calls, with only those members,
// and a small DOM that carries out the editing commands at a caret that is always at the end of
// the document. The WebBrowser stand-in beside it shows this document and types into it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace mshtml {
    public interface IHTMLDocument2 {
        bool execCommand(string cmdID, bool showUI, object value);
        bool queryCommandState(string cmdID);
    }

    public interface IHTMLDocument3 {
        object childNodes { get; }
    }

    public interface IHTMLDOMChildrenCollection : IEnumerable {
        int length { get; }
    }

    public interface IHTMLDOMNode {
        int nodeType { get; }
        string nodeName { get; }
        object childNodes { get; }
        object attributes { get; }
    }

    public interface IHTMLDOMTextNode {
        string data { get; }
    }

    public interface IHTMLAttributeCollection2 {
        IHTMLDOMAttribute getNamedItem(string bstrName);
    }

    public interface IHTMLDOMAttribute {
        object nodeValue { get; }
    }

    public class HTMLDOMChildrenCollection : List<HTMLDOMNode>, IHTMLDOMChildrenCollection {
        public int length { get { return Count; } }
    }

    public class HTMLDOMAttribute : IHTMLDOMAttribute {
        public object nodeValue { get; set; }
    }

    /// <summary>
    /// An element (nodeType 1, upper-case name, attributes) or, where data is set, a text node
    /// (nodeType 3).
    /// </summary>
    public class HTMLDOMNode : IHTMLDOMNode, IHTMLDOMTextNode, IHTMLAttributeCollection2 {
        private static readonly string[] inlineTags = { "FONT", "STRONG", "EM", "U" };
        public HTMLDOMNode parent;
        public HTMLDOMChildrenCollection nodes = new HTMLDOMChildrenCollection();
        public SortedDictionary<string, string> attrs = new SortedDictionary<string, string>();

        public HTMLDOMNode(string name, string text) {
            nodeName = name;
            data = text;
        }

        public int nodeType { get { return data == null ? 1 : 3; } }
        public string nodeName { get; set; }
        public string data { get; set; }
        public object childNodes { get { return nodes; } }
        public object attributes { get { return this; } }

        public IHTMLDOMAttribute getNamedItem(string bstrName) {
            return attrs.ContainsKey(bstrName) ? new HTMLDOMAttribute { nodeValue = attrs[bstrName] } : null;
        }

        /// <summary>
        /// The element children, as HtmlElement.Children gives them.
        /// </summary>
        public List<HTMLDOMNode> Children {
            get { return nodes.FindAll(n => n.data == null); }
        }

        /// <summary>
        /// The text of the subtree, with a line break after each block element.
        /// </summary>
        public string InnerText {
            get {
                StringBuilder s = new StringBuilder(data);
                foreach (HTMLDOMNode n in nodes) {
                    s.Append(n.InnerText);
                    if (n.data == null && Array.IndexOf(inlineTags, n.nodeName) < 0) {
                        s.Append("\r\n");
                    }
                }
                return s.ToString();
            }
        }

        public string OuterHtml() {
            if (data != null) {
                return Escape(data);
            }
            StringBuilder s = new StringBuilder(StartTag());
            foreach (HTMLDOMNode n in nodes) {
                s.Append(n.OuterHtml());
            }
            return s.Append("</" + nodeName + ">").ToString();
        }

        /// <summary>
        /// True where the other node is an element with the same name and attributes.
        /// </summary>
        public bool SameTag(HTMLDOMNode other) {
            return other.StartTag() == StartTag();
        }

        private string StartTag() {
            StringBuilder s = new StringBuilder("<" + nodeName);
            foreach (KeyValuePair<string, string> a in attrs) {
                s.Append(" " + a.Key + "=\"" + Escape(a.Value) + "\"");
            }
            return s.Append(">").ToString();
        }

        private static string Escape(string s) {
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// Moves the node to the given place among this element's children and returns it.
        /// </summary>
        public HTMLDOMNode Insert(int index, HTMLDOMNode child) {
            if (child.parent != null) {
                child.parent.nodes.Remove(child);
            }
            child.parent = this;
            nodes.Insert(index, child);
            return child;
        }

        public HTMLDOMNode LastText() {
            for (int i = nodes.Count - 1; i >= 0; i--) {
                HTMLDOMNode t = nodes[i].data != null ? nodes[i] : nodes[i].LastText();
                if (t != null) {
                    return t;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// The document: HTML holding HEAD and BODY. DomDocument and Body stand for the HtmlDocument
    /// members that the form reads.
    /// </summary>
    public class HTMLDocument : IHTMLDocument2, IHTMLDocument3 {
        private static readonly string[] styleCommands = { "bold", "italic", "underline" };
        private static readonly string[] styleTags = { "STRONG", "EM", "U" };
        private readonly HTMLDOMNode html = new HTMLDOMNode("HTML", null);
        private readonly HashSet<string> styles = new HashSet<string>();
        private bool editMode;
        private string blockTag = "P";
        private string face;
        private string size;
        // The block that typing goes into; null until the first one is made.
        private HTMLDOMNode block;

        public HTMLDocument() {
            html.Insert(0, new HTMLDOMNode("HEAD", null));
            Body = html.Insert(1, new HTMLDOMNode("BODY", null));
        }

        /// <summary>
        /// Raised after each command and typed key, so that the control showing the document
        /// repaints.
        /// </summary>
        public event EventHandler Changed;

        public object DomDocument { get { return this; } }
        public HTMLDOMNode Body { get; private set; }
        public object childNodes { get { return new HTMLDOMChildrenCollection { html }; } }

        public string OuterHtml() {
            return html.OuterHtml();
        }

        public bool execCommand(string cmdID, bool showUI, object value) {
            string cmd = cmdID.ToLowerInvariant();
            string text = value as string;
            switch (cmd) {
                case "editmode":
                    editMode = true;
                    break;
                case "bold":
                case "italic":
                case "underline":
                    if (!styles.Remove(cmd)) {
                        styles.Add(cmd);
                    }
                    break;
                case "fontname":
                    face = text;
                    break;
                case "fontsize":
                    size = text;
                    break;
                case "formatblock":
                    blockTag = text.Trim('<', '>').ToUpperInvariant();
                    if (block != null) {
                        block.nodeName = blockTag;
                    }
                    break;
                case "insertunorderedlist":
                case "insertorderedlist":
                    string kind = cmd == "insertorderedlist" ? "OL" : "UL";
                    if (Block().nodeName != "LI") {
                        Wrap(block, kind);
                        block.nodeName = "LI";
                    } else if (block.parent.nodeName == kind) {
                        block.nodeName = "P";
                        MoveOut(block);
                    } else {
                        block.parent.nodeName = kind;
                    }
                    break;
                case "indent":
                    Wrap(Block(), "BLOCKQUOTE");
                    break;
                case "outdent":
                    if (block != null && block.parent.nodeName == "BLOCKQUOTE") {
                        MoveOut(block);
                    }
                    break;
                case "justifyleft":
                case "justifycenter":
                case "justifyright":
                    Block().attrs["align"] = cmd.Substring("justify".Length);
                    break;
                default:
                    return false;
            }
            Changed?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public bool queryCommandState(string cmdID) {
            string cmd = cmdID.ToLowerInvariant();
            if (cmd == "insertunorderedlist" || cmd == "insertorderedlist") {
                return block != null && block.nodeName == "LI" && block.parent.nodeName == (cmd == "insertorderedlist" ? "OL" : "UL");
            }
            return styles.Contains(cmd);
        }

        /// <summary>
        /// A key typed at the end of the document, once EditMode is on: Enter starts a new block
        /// of the current kind, Backspace removes the last character, and a printable character
        /// goes into the current block inside the elements of the typing styles.
        /// </summary>
        public void Type(char c) {
            if (!editMode) {
                return;
            }
            if (c == '\r') {
                block = Block().parent.Insert(block.parent.nodes.IndexOf(block) + 1, new HTMLDOMNode(block.nodeName, null));
            } else if (c == '\b') {
                HTMLDOMNode last = Body.LastText();
                if (last != null) {
                    last.data = last.data.Substring(0, last.data.Length - 1);
                    if (last.data == "") {
                        last.parent.nodes.Remove(last);
                    }
                }
            } else if (!char.IsControl(c)) {
                HTMLDOMNode at = Block();
                foreach (HTMLDOMNode style in Styles()) {
                    HTMLDOMNode last = at.nodes.Count > 0 ? at.nodes[at.nodes.Count - 1] : null;
                    at = last != null && last.SameTag(style) ? last : at.Insert(at.nodes.Count, style);
                }
                HTMLDOMNode text = at.nodes.Count > 0 ? at.nodes[at.nodes.Count - 1] : null;
                if (text == null || text.data == null) {
                    text = at.Insert(at.nodes.Count, new HTMLDOMNode("#text", ""));
                }
                text.data += c;
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The inline elements that text typed now goes into, outermost first.
        /// </summary>
        private IEnumerable<HTMLDOMNode> Styles() {
            if (face != null || size != null) {
                HTMLDOMNode font = new HTMLDOMNode("FONT", null);
                if (face != null) {
                    font.attrs["face"] = face;
                }
                if (size != null) {
                    font.attrs["size"] = size;
                }
                yield return font;
            }
            for (int i = 0; i < styleCommands.Length; i++) {
                if (styles.Contains(styleCommands[i])) {
                    yield return new HTMLDOMNode(styleTags[i], null);
                }
            }
        }

        private HTMLDOMNode Block() {
            if (block == null) {
                block = Body.Insert(Body.nodes.Count, new HTMLDOMNode(blockTag, null));
            }
            return block;
        }

        private static void Wrap(HTMLDOMNode node, string tag) {
            node.parent.Insert(node.parent.nodes.IndexOf(node), new HTMLDOMNode(tag, null)).Insert(0, node);
        }

        /// <summary>
        /// Moves the node out of its parent to just after it, and drops the parent once empty.
        /// </summary>
        private static void MoveOut(HTMLDOMNode node) {
            HTMLDOMNode p = node.parent;
            p.parent.Insert(p.parent.nodes.IndexOf(p) + 1, node);
            if (p.nodes.Count == 0) {
                p.parent.nodes.Remove(p);
            }
        }
    }
}
