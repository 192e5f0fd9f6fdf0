/*
 * A rich-text editor form that puts a WebBrowser into MSHTML edit mode and applies toolbar choices
 * to it through execCommand. Alongside, it walks the edited DOM and draws a simplified layout onto
 * a bitmap shown in a side panel. The tmr timer polls queryCommandState to keep the toggle buttons
 * in step with the caret. The tmrRender timer, or the Render button, calls RenderHtml. RenderHtml
 * clears the bitmap and recurses through RenderTags and RenderTag, which share static layout
 * state: the cursor in locationx and locationy, and currentFont. The Html and Text buttons swap
 * the browser with a text box holding a snapshot of the markup.
 */
using mshtml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HtmlEditorRenderer {
    public class frmHtmlRenderer : Form {
        #region FormVariables
        /// <summary>
        /// Its Paint handler copies the static img bitmap onto it; nothing else draws here.
        /// </summary>
        private System.Windows.Forms.Panel pnlRender;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnBold;
        private System.Windows.Forms.ToolStripButton btnItalic;
        private System.Windows.Forms.ToolStripComboBox cbTags;
        private System.Windows.Forms.ToolStripComboBox tbFont;

        private System.Windows.Forms.ToolStripButton btnUnderline;
        /// <summary>
        /// Enabled in the constructor, after the document is in edit mode; each tick copies the
        /// command states into the toggle buttons.
        /// </summary>
        private System.Windows.Forms.Timer tmr;
        private System.Windows.Forms.ToolStripButton btnInsertUnorderedList;
        private System.Windows.Forms.ToolStripButton btnInsertOrderedList;
        private System.Windows.Forms.ToolStripComboBox tbFontSize;
        private System.Windows.Forms.ToolStripButton btnIndent;
        private System.Windows.Forms.ToolStripButton btnUnindent;
        private System.Windows.Forms.ToolStripButton btnLeft;
        private System.Windows.Forms.ToolStripButton btnCenter;
        private System.Windows.Forms.ToolStripButton btnRight;
        /// <summary>
        /// The editing surface; every formatting handler acts on its DomDocument cast to
        /// IHTMLDocument2.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStripButton btnHtml;
        private System.Windows.Forms.ToolStripButton btnText;

        private static System.Drawing.Image im;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnRender;
        /// <summary>
        /// Enabled in the designer with a 1000 ms interval; each tick redraws the bitmap from the
        /// current DOM.
        /// </summary>
        private System.Windows.Forms.Timer tmrRender;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public frmHtmlRenderer() {
            InitializeComponent();
            webBrowser1.AllowNavigation = false;
            // Loading an empty page creates the Document, so the DomDocument cast below has
            // something to cast.
            webBrowser1.Navigate(string.Empty);

            IHTMLDocument2 doc = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            // Edit mode makes the body editable by the user; the toolbar commands that follow all
            // act on this editable document.
            doc.execCommand("EditMode", false, null);
            doc.execCommand("FontName", false, "+Minion");
            doc.execCommand("formatBlock", false, "<p>");

            // The bitmap takes the panel size, 700 by 464 from the designer. The static width
            // replaces its default of 800, so text wraps at the panel's right edge and not at 800.
            img = new Bitmap(pnlRender.Width,pnlRender.Height);
            width = pnlRender.Width;
            height = pnlRender.Height;

            tmr.Enabled = true;
            // CreateFont falls back to currentFont.Name and currentFont.Size, so this must be set
            // before the first render tick.
            currentFont = new Font("+Minion", 12, FontStyle.Regular);
        }

        private void frmHtmlRenderer_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Bold is executed in both branches; the branch only decides what Checked is set to.
        /// tmr_Tick then overwrites Checked from queryCommandState, so the button settles on the
        /// document's state by the next tick. Italic, underline and both list buttons follow the
        /// same pattern.
        /// </summary>
        private void btnBold_Click(object sender, EventArgs e) {

            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            if (htmlDocument.queryCommandState("Bold")) {
                htmlDocument.execCommand("Bold", false, null);
                btnBold.Checked = true;
            } else {
                htmlDocument.execCommand("Bold", false, null);
                btnBold.Checked = false;
            }
        }

        private void btnItalic_Click(object sender, EventArgs e) {
            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            if (htmlDocument.queryCommandState("Italic")) {
                htmlDocument.execCommand("Italic", false, null);
                btnItalic.Checked = true;
            } else {
                htmlDocument.execCommand("Italic", false, null);
                btnItalic.Checked = false;
            }
        }

        private void btnUnderline_Click(object sender, EventArgs e) {

            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            if (htmlDocument.queryCommandState("Underline")) {
                htmlDocument.execCommand("Underline", false, null);
                btnUnderline.Checked = true;
            } else {
                htmlDocument.execCommand("Underline", false, null);
                btnUnderline.Checked = false;
            }

            
            
        }

        private void btnUnorderedList_Click(object sender, EventArgs e) {
            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            if (htmlDocument.queryCommandState("InsertUnorderedList")) {
                htmlDocument.execCommand("InsertUnorderedList", false, null);
                btnInsertUnorderedList.Checked = true;
            } else {
                htmlDocument.execCommand("InsertUnorderedList", false, null);
                btnInsertUnorderedList.Checked = false;
            }
        }

        private void btnInsertOrderedList_Click(object sender, EventArgs e) {

            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            if (htmlDocument.queryCommandState("InsertOrderedList")) {
                htmlDocument.execCommand("InsertOrderedList", false, null);
                btnInsertOrderedList.Checked = true;
                // Besides Checked, this button also switches its BackColor: Transparent in this
                // branch, White in the other.
                btnInsertOrderedList.BackColor = Color.Transparent;
            } else {
                htmlDocument.execCommand("InsertOrderedList", false, null);
                btnInsertOrderedList.Checked = false;
                btnInsertOrderedList.BackColor = Color.White;
            }
        }

        private void tmr_Tick(object sender, EventArgs e) {
            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;

            string[] commands = new string[] { "Bold", "Italic", "Underline", "InsertOrderedList", "InsertUnorderedList" };
            foreach (string command in commands) {
                // The item key is built from the command name, so "InsertOrderedList" looks up
                // "btnInsertOrderedList". Each of the five commands must have a button with
                // exactly that Name in toolStrip1. Otherwise the indexer returns null and the
                // CheckState read below throws.
                ToolStripButton tsb = (ToolStripButton)toolStrip1.Items["btn" + command];
                if (htmlDocument.queryCommandState(command)) {
                    // Checked is only assigned when it differs from the document state, so buttons
                    // that already match are left alone on every tick.
                    if (tsb.CheckState != CheckState.Checked) {
                        tsb.Checked = true;
                    }
                } else {
                    if (tsb.CheckState == CheckState.Checked) {
                        tsb.Checked = false;
                    }
                }
            }

        }

        private void pnlRender_Paint(object sender, PaintEventArgs e) {
            // Draws whatever the last RenderHtml left in img. When the document was empty, that is
            // the previous frame.
            e.Graphics.DrawImage(img, new Point(0,0));
        }

        private void tbFont_TextChanged(object sender, EventArgs e) {

            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            // TextChanged also fires on each keystroke typed into the box, so partial names are
            // passed to FontName as they are typed.
            htmlDocument.execCommand("FontName", false, tbFont.Text);
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            

        }

        private void cbTags_TextChanged(object sender, EventArgs e) {

            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            // The match is exact and case-sensitive. The "list" item in the combo, and any typed
            // text other than p or h1 to h6, leaves the document unchanged.
            switch (cbTags.Text) {
                case "p":
                    htmlDocument.execCommand("formatBlock", false, "<p>");
                    break;
                case "h1":
                    htmlDocument.execCommand("formatBlock", false, "<h1>");
                    break;
                case "h2":
                    htmlDocument.execCommand("formatBlock", false, "<h2>");
                    break;
                case "h3":
                    htmlDocument.execCommand("formatBlock", false, "<h3>");
                    break;
                case "h4":
                    htmlDocument.execCommand("formatBlock", false, "<h4>");
                    break;
                case "h5":
                    htmlDocument.execCommand("formatBlock", false, "<h5>");
                    break;
                case "h6":
                    htmlDocument.execCommand("formatBlock", false, "<h6>");
                    break;
            }
        }

        private void tbFontSize_TextChanged(object sender, EventArgs e) {

            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            // The raw combo text goes to fontSize; the listed choices are the HTML size steps 1 to
            // 7.
            htmlDocument.execCommand("fontSize", false, tbFontSize.Text);
        }

        private void btnIndent_Click(object sender, EventArgs e) {

            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            htmlDocument.execCommand("indent", false, null);
        }

        private void btnUnindent_Click(object sender, EventArgs e) {

            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            htmlDocument.execCommand("outdent", false, null);
        }

        private void btnLeft_Click(object sender, EventArgs e) {
            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            htmlDocument.execCommand("justifyLeft", false, null);
        }

        private void btnCenter_Click(object sender, EventArgs e) {
            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            htmlDocument.execCommand("justifyCenter", false, null);
        }


        private void btnRight_Click(object sender, EventArgs e) {
            IHTMLDocument2 htmlDocument = (IHTMLDocument2)webBrowser1.Document.DomDocument;
            htmlDocument.execCommand("justifyRight", false, null);
        }



        private void btnHtml_Click(object sender, EventArgs e) {
            // The browser and pnlText sit at the same location, so only the one brought to front
            // and made visible can be seen.
            webBrowser1.BringToFront();
            webBrowser1.Visible = true;
            pnlText.Visible = false;
        }

        private void btnText_Click(object sender, EventArgs e) {
            pnlText.BringToFront();
            // A one-time copy of the markup taken at click time; nothing in this form writes
            // txtText back into the browser.
            txtText.Text = webBrowser1.DocumentText;
            pnlText.Visible = true;
            webBrowser1.Visible = false;
        }

        private void tmrRender_Tick(object sender, EventArgs e) {
            // The timer is stopped while rendering and restarted at the end, so the next 1000 ms
            // interval counts from when this render finished.
            tmrRender.Enabled = false;
            // Either condition is enough to render: the body has child elements, or it holds bare
            // text with no elements. The walk starts from the document's own childNodes, so it
            // passes through the HTML element before reaching BODY. When both checks fail, img is
            // not redrawn and Invalidate repaints the old frame.
            if (webBrowser1.Document.Body.Children != null && webBrowser1.Document.Body.Children.Count>0) {
                IHTMLDocument3 iDoc = (IHTMLDocument3)webBrowser1.Document.DomDocument;
                IHTMLDOMChildrenCollection col = (IHTMLDOMChildrenCollection)iDoc.childNodes;
                RenderHtml(800, 600, col);
            } else {
                if (webBrowser1.Document.Body.InnerText != "") {
                    IHTMLDocument3 iDoc = (IHTMLDocument3)webBrowser1.Document.DomDocument;
                    IHTMLDOMChildrenCollection col = (IHTMLDOMChildrenCollection)iDoc.childNodes;
                    RenderHtml(800, 600, col);
                } else {
                    Console.WriteLine("Empty Document");
                }
            }

            pnlRender.Invalidate();
            tmrRender.Enabled = true;

        }
        #region Render Methods

        private void btnRender_Click(object sender, EventArgs e) {
            // This does the same checks and render as tmrRender_Tick but does not invalidate the
            // panel. The new bitmap shows on the next repaint, at the latest on the next render
            // tick.
            if (webBrowser1.Document.Body.Children != null && webBrowser1.Document.Body.Children.Count > 0) {
                IHTMLDocument3 iDoc = (IHTMLDocument3)webBrowser1.Document.DomDocument;
                IHTMLDOMChildrenCollection col = (IHTMLDOMChildrenCollection)iDoc.childNodes;
                RenderHtml(800, 600, col);
            } else {
                if (webBrowser1.Document.Body.InnerText != "") {
                    IHTMLDocument3 iDoc = (IHTMLDocument3)webBrowser1.Document.DomDocument;
                    IHTMLDOMChildrenCollection col = (IHTMLDOMChildrenCollection)iDoc.childNodes;
                    RenderHtml(800, 600, col);
                } else {
                    Console.WriteLine("Empty Document");
                }
            }
        }

        /// <summary>
        /// The width parameter hides the static width. The 800 by 600 passed here only sizes the
        /// white fill, which is clipped to the bitmap. Line wrapping in RenderTags reads the static
        /// width, which the constructor set to the panel width.
        /// </summary>
        private static void RenderHtml(int width, int height, IHTMLDOMChildrenCollection col) {
            Graphics g = Graphics.FromImage(img);
            g.FillRectangle(Brushes.White, 0,0,width,height);
            // A new bodyELement is passed as the outer element, so its margins offset the cursor
            // and limit the right edge before the first node is drawn.
            RenderTags(col, ref g, new bodyELement());
            g.Dispose();

            // The cursor is reset only after drawing, so the next render starts at the top left.
            // The first render relies on the fields' initial zeros.
            locationx = 0;
            locationy = 0;
        }

        /// <summary>
        /// The margins of r move the shared cursor before any child is drawn. When r is null, as
        /// for renderable tags with no case in RenderTag, there is no offset and the right limit is
        /// the full width.
        /// </summary>
        private static void RenderTags(IHTMLDOMChildrenCollection col, ref Graphics g,renderElement r) {
            if (r != null) {
                locationx += (int)r.marginLeft();
                locationy += (int)r.marginTop();
            }
            foreach (IHTMLDOMNode n in col) {

                if (n.nodeType==3) { // Is a text NODE
                    SizeF m = g.MeasureString(((IHTMLDOMTextNode)n).data, currentFont);
                        // Text that fits before the right limit is drawn in one piece and the
                        // cursor moves past it on the same line.
                        if ((m.Width+locationx)<(width-(r != null ? r.marginRight() : 0))) {
                            g.DrawString(((IHTMLDOMTextNode)n).data, currentFont, Brushes.Black, new PointF(locationx, locationy));
                            locationx+=(int)m.Width;
                        } else {
                            string s = ((IHTMLDOMTextNode)n).data;
                            // Word wrap. Splitting on spaces with RemoveEmptyEntries drops
                            // repeated spaces, and each word is measured with one trailing space.
                            // Example, width 700, no right margin, x at 600, each word plus space
                            // 40 wide: "aa " gives 640 and "aa bb " gives 680, both within the
                            // limit. "aa bb cc " gives 720, so "aa bb " is drawn at 600 and x goes
                            // back. The carried line then starts as "cc ".
                            string[] words = s.Split(new Char[] {' '},StringSplitOptions.RemoveEmptyEntries);
                            string l = "";
                            foreach (string w in words) {
                                m = g.MeasureString(l + w + " ", currentFont);
                                if ((m.Width + locationx) > (width - (r != null ? r.marginRight() : 0))) {
                                    g.DrawString(l, currentFont, Brushes.Black, new PointF(locationx, locationy));
                                    // After a wrap, x goes to the element's own left margin value,
                                    // not to where the element started. Without an element it goes
                                    // to 0.
                                    locationx = (int)(r != null ? r.marginLeft() : 0);
                                    // The line advances by the height measured for the candidate
                                    // string that overflowed. If the first word alone overflows,
                                    // an empty line is drawn first and the word starts on the next
                                    // line.
                                    locationy += (int)m.Height;
                                    l = w + " ";
                                } else {
                                    l = l + w + " ";
                                }
                            }
                            g.DrawString(l, currentFont, Brushes.Black, new PointF(locationx, locationy));
                            // The last partial line is drawn and x is left after it, so the
                            // following inline sibling continues on the same line.
                            locationx += (int)g.MeasureString(l, currentFont).Width;
                        }

                    // The console receives a plain-text trace of each text node, alongside the
                    // bitmap drawing.
                    Console.Write(((IHTMLDOMTextNode)n).data);
                } else {
                    RenderTag(n, ref g);
                }

            }
        }

        private static void RenderTag(IHTMLDOMNode el, ref Graphics g) {
            Font tempFont = null;
            // The start x is saved so a block element can return the cursor to it after its
            // children are drawn.
            int templocationx = locationx;

            if (el.nodeType == 1) {
                // Elements not in the IsRenderable list are skipped together with their whole
                // subtree, so none of their text reaches the bitmap.
                if (IsRenderable(el.nodeName)) {
                    Console.WriteLine(el.nodeName);

                    renderElement r = null;
                    // Only these tags create a renderElement and a new font. Renderable tags
                    // without a case (HTML, I, EM, U, BLOCKQUOTE, OL, H1 to H6) leave r null and
                    // currentFont unchanged. Their children are still drawn, with no margins.
                    switch (el.nodeName) {
                        case "BODY":
                            r = new bodyELement();
                            tempFont = currentFont;
                            currentFont = CreateFont(r);
                            Console.Write("\n");
                            break;
                        case "P":
                            r = new pElement();
                            tempFont = currentFont;
                            currentFont = CreateFont(r);
                            Console.Write("\n");
                            break;
                        case "FONT": {
                                r = new fontElement();
                                // Missing face or size attributes are passed as null, and
                                // CreateFont then keeps the current family or size.
                                IHTMLAttributeCollection2 atts = (IHTMLAttributeCollection2)el.attributes;
                                IHTMLDOMAttribute familyatt = atts.getNamedItem("face");
                                ((fontElement)r).adjustfamily(familyatt != null ? (string)familyatt.nodeValue : null);
                                IHTMLDOMAttribute sizeatt = atts.getNamedItem("size");
                                ((fontElement)r).adjustsize(sizeatt != null ? (string)sizeatt.nodeValue : null);
                                tempFont = currentFont;
                                currentFont = CreateFont(r);
                            }
                            break;
                        case "B":
                        case "STRONG":
                            r = new bElement();
                            tempFont = currentFont;
                            currentFont = CreateFont(r);
                            Console.Write("\n");
                            break;
                        case "UL":
                            r = new ulElement();
                            tempFont = currentFont;
                            currentFont = CreateFont(r);
                            Console.Write("\n");
                            break;
                        case "LI":
                            r = new liElement();
                            tempFont = currentFont;
                            currentFont = CreateFont(r);
                            SizeF m = g.MeasureString("*", currentFont);
                            // The 5 by 5 bullet is placed half the item's left margin in from the
                            // cursor. It is centred vertically on the height measured for "*",
                            // minus 5. RenderTags then applies the full margins before the item's
                            // text.
                            g.FillEllipse(Brushes.Black, locationx+r.marginLeft()/2.0f, locationy+r.marginTop()+m.Height/2.0f-5, 5.0f, 5.0f);
                            Console.Write("\n* ");
                            break;
                        // BR and HR only write to the console; they do not move the bitmap cursor.
                        case "BR":
                            Console.WriteLine();
                            break;
                        case "HR":
                            Console.WriteLine("***********************************");
                            break;
                       
                        default:
                            break;
                    }
                    if (el.nodeName == "B") {
                        Console.Write("bold");
                        isbold = true;
                    }
                    if (((IHTMLDOMChildrenCollection)el.childNodes).length > 0) {
                        // r is passed down so the children get this element's margins and right
                        // limit.
                        RenderTags(((IHTMLDOMChildrenCollection)el.childNodes), ref g, r);
                    }

                    // Block elements return x to where they began and add their bottom margin to
                    // y. Inline elements leave x where their text ended.
                    if (r != null && r.blockelement()) {
                        locationx = templocationx;
                        locationy += (int)r.marginBottom();
                    }

                    // Each tag that replaced currentFont in the first switch must restore tempFont
                    // here. A tag left out of this switch would pass its font on to the following
                    // siblings. The recursion uses tempFont as a stack of fonts.
                    switch (el.nodeName) {
                        case "BODY":
                            currentFont = tempFont;
                            break;
                        case "B":
                        case "STRONG":
                            currentFont = tempFont;
                            break;
                        case "FONT":
                            currentFont = tempFont;
                            break;
                        case "P":
                            currentFont = tempFont;
                            Console.Write("\n");
                            break;
                        case "UL":
                            currentFont = tempFont;
                            Console.Write("\n");
                            break;
                        case "LI":
                            currentFont = tempFont;
                            Console.Write("\n");
                            break;
                        default:
                            break;
                    }
                    if (el.nodeName == "B") {
                        Console.Write("boldoff");
                        isbold = false;
                    }

                }
            } else {
                if (el.nodeType == 3) { // TEXT NODE
                    Console.Write(((IHTMLDOMTextNode)el).data);
                }
            }
        }

        private static bool IsRenderable(string nodename) {
            // MSHTML reports element names in upper case, and this case-sensitive match is the
            // gate for which subtrees RenderTag walks.
            switch (nodename) {
                case "HTML":
                case "FONT":
                case "BODY":
                case "P":
                case "B":
                case "STRONG":
                case "I":
                case "EM":
                case "U":
                case "BLOCKQUOTE":
                case "UL":
                case "LI":
                case "OL":
                case "BR":
                case "HR":
                case "H1":
                case "H2":
                case "H3":
                case "H4":
                case "H5":
                case "H6":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the style flags are combined here. Family and size come from the element; where it
        /// has no family, or a size that is not positive, the current font's is kept.
        /// </summary>
        private static Font CreateFont(renderElement el) {
            // The style starts from Regular, not from currentFont.Style, so an enclosing element's
            // style is dropped unless el reports it too. For example, a FONT inside a B is drawn
            // without bold unless fontElement.bold() is true.
            FontStyle fs = FontStyle.Regular;
            if (el.bold()) {
                fs|=FontStyle.Bold;
            }
            if (el.underline()) {
                fs |= FontStyle.Underline;
            }
            if (el.strike()) {
                fs |= FontStyle.Strikeout;
            }
            if (el.italic()) {
                fs |= FontStyle.Italic;
            }
            return new Font(el.fontfamily() ?? currentFont.Name, el.fontsize() > 0 ? el.fontsize() : currentFont.Size, fs);
        }
        #endregion
        #region Windows Forms stuff
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Name values set here are the keys tmr_Tick uses to look up the toggle buttons in
        /// toolStrip1.Items.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHtmlRenderer));
            this.pnlRender = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnBold = new System.Windows.Forms.ToolStripButton();
            this.btnItalic = new System.Windows.Forms.ToolStripButton();
            this.btnUnderline = new System.Windows.Forms.ToolStripButton();
            this.btnInsertUnorderedList = new System.Windows.Forms.ToolStripButton();
            this.btnInsertOrderedList = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cbTags = new System.Windows.Forms.ToolStripComboBox();
            this.tbFont = new System.Windows.Forms.ToolStripComboBox();
            this.tbFontSize = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnIndent = new System.Windows.Forms.ToolStripButton();
            this.btnUnindent = new System.Windows.Forms.ToolStripButton();
            this.btnLeft = new System.Windows.Forms.ToolStripButton();
            this.btnCenter = new System.Windows.Forms.ToolStripButton();
            this.btnRight = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnHtml = new System.Windows.Forms.ToolStripButton();
            this.btnText = new System.Windows.Forms.ToolStripButton();
            this.btnRender = new System.Windows.Forms.ToolStripButton();
            this.tmr = new System.Windows.Forms.Timer(this.components);
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pnlText = new System.Windows.Forms.Panel();
            this.txtText = new System.Windows.Forms.TextBox();
            this.tmrRender = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.pnlText.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRender
            // 
            this.pnlRender.Location = new System.Drawing.Point(720, 32);
            this.pnlRender.Name = "pnlRender";
            this.pnlRender.Size = new System.Drawing.Size(700, 464);
            this.pnlRender.TabIndex = 1;
            this.pnlRender.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlRender_Paint);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnBold,
            this.btnItalic,
            this.btnUnderline,
            this.btnInsertUnorderedList,
            this.btnInsertOrderedList,
            this.toolStripSeparator2,
            this.cbTags,
            this.tbFont,
            this.tbFontSize,
            this.toolStripSeparator3,
            this.btnIndent,
            this.btnUnindent,
            this.btnLeft,
            this.btnCenter,
            this.btnRight,
            this.toolStripSeparator1,
            this.btnHtml,
            this.btnText,
            this.btnRender});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1432, 28);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnBold
            // 
            this.btnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnBold.Image = ((System.Drawing.Image)(resources.GetObject("btnBold.Image")));
            this.btnBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBold.Name = "btnBold";
            this.btnBold.Size = new System.Drawing.Size(23, 25);
            this.btnBold.Text = "Bold";
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // btnItalic
            // 
            this.btnItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnItalic.Image = ((System.Drawing.Image)(resources.GetObject("btnItalic.Image")));
            this.btnItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.Size = new System.Drawing.Size(23, 25);
            this.btnItalic.Text = "toolStripButton2";
            this.btnItalic.ToolTipText = "Italic";
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // btnUnderline
            // 
            this.btnUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnderline.Image = ((System.Drawing.Image)(resources.GetObject("btnUnderline.Image")));
            this.btnUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnderline.Name = "btnUnderline";
            this.btnUnderline.Size = new System.Drawing.Size(23, 25);
            this.btnUnderline.Text = "toolStripButton3";
            this.btnUnderline.ToolTipText = "Underline";
            this.btnUnderline.Click += new System.EventHandler(this.btnUnderline_Click);
            // 
            // btnInsertUnorderedList
            // 
            this.btnInsertUnorderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertUnorderedList.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertUnorderedList.Image")));
            this.btnInsertUnorderedList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertUnorderedList.Name = "btnInsertUnorderedList";
            this.btnInsertUnorderedList.Size = new System.Drawing.Size(23, 25);
            this.btnInsertUnorderedList.Text = "Insert Unordered List";
            this.btnInsertUnorderedList.Click += new System.EventHandler(this.btnUnorderedList_Click);
            // 
            // btnInsertOrderedList
            // 
            this.btnInsertOrderedList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertOrderedList.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertOrderedList.Image")));
            this.btnInsertOrderedList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertOrderedList.Name = "btnInsertOrderedList";
            this.btnInsertOrderedList.Size = new System.Drawing.Size(23, 25);
            this.btnInsertOrderedList.Text = "Insert Ordered List";
            this.btnInsertOrderedList.Click += new System.EventHandler(this.btnInsertOrderedList_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // cbTags
            // 
            this.cbTags.Items.AddRange(new object[] {
            "p",
            "h1",
            "h2",
            "h3",
            "h4",
            "h5",
            "h6",
            "list"});
            this.cbTags.Name = "cbTags";
            this.cbTags.Size = new System.Drawing.Size(121, 28);
            this.cbTags.Text = "p";
            this.cbTags.TextChanged += new System.EventHandler(this.cbTags_TextChanged);
            // 
            // tbFont
            // 
            this.tbFont.Items.AddRange(new object[] {
            "+Minion",
            "Verdana",
            "Times New Roman"});
            this.tbFont.Name = "tbFont";
            this.tbFont.Size = new System.Drawing.Size(121, 28);
            this.tbFont.Text = "Verdana";
            this.tbFont.TextChanged += new System.EventHandler(this.tbFont_TextChanged);
            // 
            // tbFontSize
            // 
            this.tbFontSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
            this.tbFontSize.Name = "tbFontSize";
            this.tbFontSize.Size = new System.Drawing.Size(121, 28);
            this.tbFontSize.Text = "3";
            this.tbFontSize.TextChanged += new System.EventHandler(this.tbFontSize_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // btnIndent
            // 
            this.btnIndent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnIndent.Image = ((System.Drawing.Image)(resources.GetObject("btnIndent.Image")));
            this.btnIndent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnIndent.Name = "btnIndent";
            this.btnIndent.Size = new System.Drawing.Size(23, 25);
            this.btnIndent.Text = "Indent";
            this.btnIndent.Click += new System.EventHandler(this.btnIndent_Click);
            // 
            // btnUnindent
            // 
            this.btnUnindent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUnindent.Image = ((System.Drawing.Image)(resources.GetObject("btnUnindent.Image")));
            this.btnUnindent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUnindent.Name = "btnUnindent";
            this.btnUnindent.Size = new System.Drawing.Size(23, 25);
            this.btnUnindent.Text = "Remove Indent";
            this.btnUnindent.Click += new System.EventHandler(this.btnUnindent_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnLeft.Image")));
            this.btnLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(23, 25);
            this.btnLeft.Text = "Align Left";
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnCenter
            // 
            this.btnCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnCenter.Image")));
            this.btnCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.Size = new System.Drawing.Size(23, 25);
            this.btnCenter.Text = "Align Center";
            this.btnCenter.Click += new System.EventHandler(this.btnCenter_Click);
            // 
            // btnRight
            // 
            this.btnRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRight.Image = ((System.Drawing.Image)(resources.GetObject("btnRight.Image")));
            this.btnRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(23, 25);
            this.btnRight.Text = "Align Right";
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // btnHtml
            // 
            this.btnHtml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnHtml.Image = ((System.Drawing.Image)(resources.GetObject("btnHtml.Image")));
            this.btnHtml.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHtml.Name = "btnHtml";
            this.btnHtml.Size = new System.Drawing.Size(46, 25);
            this.btnHtml.Text = "Html";
            this.btnHtml.Click += new System.EventHandler(this.btnHtml_Click);
            // 
            // btnText
            // 
            this.btnText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnText.Image = ((System.Drawing.Image)(resources.GetObject("btnText.Image")));
            this.btnText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(41, 25);
            this.btnText.Text = "Text";
            this.btnText.Click += new System.EventHandler(this.btnText_Click);
            // 
            // btnRender
            // 
            this.btnRender.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnRender.Image = ((System.Drawing.Image)(resources.GetObject("btnRender.Image")));
            this.btnRender.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRender.Name = "btnRender";
            this.btnRender.Size = new System.Drawing.Size(60, 25);
            this.btnRender.Text = "Render";
            this.btnRender.Click += new System.EventHandler(this.btnRender_Click);
            // 
            // tmr
            // 
            this.tmr.Tick += new System.EventHandler(this.tmr_Tick);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(14, 35);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(700, 464);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // pnlText
            // 
            this.pnlText.Controls.Add(this.txtText);
            this.pnlText.Location = new System.Drawing.Point(14, 35);
            this.pnlText.Name = "pnlText";
            this.pnlText.Size = new System.Drawing.Size(683, 461);
            this.pnlText.TabIndex = 3;
            this.pnlText.Visible = false;
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(3, 3);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(677, 449);
            this.txtText.TabIndex = 0;
            // 
            // tmrRender
            // 
            this.tmrRender.Enabled = true;
            this.tmrRender.Interval = 1000;
            this.tmrRender.Tick += new System.EventHandler(this.tmrRender_Tick);
            // 
            // frmHtmlRenderer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1432, 499);
            this.Controls.Add(this.pnlText);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pnlRender);
            this.Controls.Add(this.webBrowser1);
            this.Name = "frmHtmlRenderer";
            this.Text = "HtmlRenderer";
            this.Load += new System.EventHandler(this.frmHtmlRenderer_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlText.ResumeLayout(false);
            this.pnlText.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region variables
        /// <summary>
        /// Static, so one bitmap is shared by every instance of the form. It is replaced in the
        /// constructor, filled by RenderHtml and drawn by pnlRender_Paint.
        /// </summary>
        private static Image img = null;
        /// <summary>
        /// The drawing cursor shared by the whole recursive walk; margins, text widths and line
        /// heights all accumulate into it.
        /// </summary>
        private static int locationx = 0;
        private static int locationy = 0;
        /// <summary>
        /// The right edge used for wrapping in RenderTags; the constructor overwrites it with the
        /// panel width.
        /// </summary>
        private static int width = 800;
        private static int height = 600;
        private static bool isbold = false;
        /// <summary>
        /// The font in effect at the current point of the walk. RenderTag swaps it on entering a
        /// styled element and restores it on leaving.
        /// </summary>
        private static Font currentFont = null; 
        #endregion
    }
}
