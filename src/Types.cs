/*
 * Gives each supported element kind a fixed style profile that a renderer reads through the
 * renderElement interface. The profile covers padding, margins, font size and family, text
 * decoration flags, whether the element is a block, and the tag name it stands for. Every element
 * class returns constants, except fontElement, whose size, margins, family and color come from its
 * adjust methods and are read back later through the same interface calls. The page and
 * DrawInstruction classes only declare private fields for page contents and positioned text.
 */
using System.Collections.Generic;
using System.Drawing;

namespace HtmlEditorRenderer
{
    /// <summary>
    /// Profile for "div": no padding, a 1-unit margin on every side and 12-point Verdana. It is the
    /// only element here whose family is not "+Minion".
    /// </summary>
    class dElement : renderElement
    {
        public float paddingLeft()
        {
            return 0f;
        }
  
        public float paddingRight()
        {
            return 0f;
        }
        public float paddingTop()
        {
            return 0f;
        }
        public float paddingBottom()
        {
            return 0f;
        }
        public float marginLeft()
        {
            return 1f;
        }
        public float marginRight()
        {
            return 1f;
        }
        public float marginTop()
        {
            return 1f;
        }
        public float marginBottom()
        {
            return 1f;
        }
        public float fontsize()
        {
            return 12f;
        }
        public string fontfamily()
        {
            return "Verdana";
        }
        public bool underline()
        {
            return false;
        }
        public bool bold()
        {
            return false;
        }
        public bool strike()
        {
            return false;
        }
        public bool italic()
        {
            return false;
        }
        public bool blockelement()
        {
            return true;
        }
   
        public string typename()
        {
            return "div";
        }

    }

    /// <summary>
    /// Profile for "body": all padding and margins are zero, and its 10-point size is the smallest
    /// fixed size in this file.
    /// </summary>
    class bodyELement : renderElement
    {
        public float paddingLeft()
        {
            return 0f;
        }
  
        public float paddingRight()
        {
            return 0f;
        }
        public float paddingTop()
        {
            return 0f;
        }
        public float paddingBottom()
        {
            return 0f;
        }
        public float marginLeft()
        {
            return 0f;
        }
        public float marginRight()
        {
            return 0f;
        }
        public float marginTop()
        {
            return 0f;
        }
        public float marginBottom()
        {
            return 0f;
        }
        public float fontsize()
        {
            return 10f;
        }
        public string fontfamily()
        {
            return "+Minion";
        }
        public bool underline()
        {
            return false;
        }
        public bool bold()
        {
            return false;
        }
        public bool strike()
        {
            return false;
        }
        public bool italic()
        {
            return false;
        }
        public bool blockelement()
        {
            return true;
        }

        public string typename()
        {
            return "body";
        }

    }
    /// <summary>
    /// Profile for "p": a 15-unit margin on all four sides and an 11-point font, with block layout.
    /// </summary>
    class pElement : renderElement
    {
        public float paddingLeft()
        {
            return 0f;
        }
  
        public float paddingRight()
        {
            return 0f;
        }
        public float paddingTop()
        {
            return 0f;
        }
        public float paddingBottom()
        {
            return 0f;
        }
        public float marginLeft()
        {
            return 15f;
        }
        public float marginRight()
        {
            return 15f;
        }
        public float marginTop()
        {
            return 15f;
        }
        public float marginBottom()
        {
            return 15f;
        }
        public float fontsize()
        {
            return 11f;
        }
        public string fontfamily()
        {
            return "+Minion";
        }
        public bool underline()
        {
            return false;
        }
        public bool bold()
        {
            return false;
        }
        public bool strike()
        {
            return false;
        }
        public bool italic()
        {
            return false;
        }
        public bool blockelement()
        {
            return true;
        }
   
        public string typename()
        {
            return "p";
        }

    }
    /// <summary>
    /// Profile for "ul": the only profile whose left and right margins differ, with 10 on the left,
    /// 100 on the right and 20 above and below.
    /// </summary>
    class ulElement : renderElement
    {
        public float paddingLeft()
        {
            return 0f;
        }
  
        public float paddingRight()
        {
            return 0f;
        }
        public float paddingTop()
        {
            return 0f;
        }
        public float paddingBottom()
        {
            return 0f;
        }
        public float marginLeft()
        {
            return 10f;
        }
        public float marginRight()
        {
            return 100f;
        }
        public float marginTop()
        {
            return 20f;
        }
        public float marginBottom()
        {
            return 20f;
        }
        public float fontsize()
        {
            return 11f;
        }
        public string fontfamily()
        {
            return "+Minion";
        }
        public bool underline()
        {
            return false;
        }
        public bool bold()
        {
            return false;
        }
        public bool strike()
        {
            return false;
        }
        public bool italic()
        {
            return false;
        }
        public bool blockelement()
        {
            return true;
        }

        public string typename()
        {
            return "ul";
        }

    }
    /// <summary>
    /// Profile for "li": margins of 20 left, 15 right and 10 above and below, with no padding.
    /// </summary>
    class liElement : renderElement
    {
        public float paddingLeft()
        {
            return 0f;
        }
  
        public float paddingRight()
        {
            return 0f;
        }
        public float paddingTop()
        {
            return 0f;
        }
        public float paddingBottom()
        {
            return 0f;
        }
        public float marginLeft()
        {
            return 20f;
        }
        public float marginRight()
        {
            return 15f;
        }
        public float marginTop()
        {
            return 10f;
        }
        public float marginBottom()
        {
            return 10f;
        }
        public float fontsize()
        {
            return 11f;
        }
        public string fontfamily()
        {
            return "+Minion";
        }
        public bool underline()
        {
            return false;
        }
        public bool bold()
        {
            return false;
        }
        public bool strike()
        {
            return false;
        }
        public bool italic()
        {
            return false;
        }
        public bool blockelement()
        {
            return true;
        }

        public string typename()
        {
            return "li";
        }

    }
    /// <summary>
    /// Inline profile with zero spacing that turns bold on. It reports the tag name "strong" rather
    /// than a name matching the class.
    /// </summary>
    class bElement : renderElement
    {
        public float paddingLeft()
        {
            return 0f;
        }
  
        public float paddingRight()
        {
            return 0f;
        }
        public float paddingTop()
        {
            return 0f;
        }
        public float paddingBottom()
        {
            return 0f;
        }
        public float marginLeft()
        {
            return 0f;
        }
        public float marginRight()
        {
            return 0f;
        }
        public float marginTop()
        {
            return 0f;
        }
        public float marginBottom()
        {
            return 0f;
        }
        public float fontsize()
        {
            return 11f;
        }
        public string fontfamily()
        {
            return "+Minion";
        }
        public bool underline()
        {
            return false;
        }
        public bool bold()
        {
            return true;
        }
        public bool strike()
        {
            return false;
        }
        public bool italic()
        {
            return false;
        }
        public bool blockelement()
        {
            return false;
        }
   
        /// <summary>
        /// The renderer sees this element as "strong", so code that matches on typename must use
        /// that string.
        /// </summary>
        public string typename()
        {
            return "strong";
        }

    }
    /// <summary>
    /// The only element with state. Its size, top and bottom margins, family and color start at
    /// their defaults of 0, null and an empty Color, and change only through adjustsize,
    /// adjustfamily and adjustcolor. Because the interface methods read the fields on each call,
    /// they report whatever the latest adjust call left.
    /// </summary>
    class fontElement : renderElement
    {
        /// <summary>
        /// Set only by adjustfamily and read back by fontfamily.
        /// </summary>
        private string sfontfamily;
        /// <summary>
        /// Set only by adjustsize, so it stays 0 until a size from "1" to "7" is given.
        /// </summary>
        private float ffontsize;
        /// <summary>
        /// Set by adjustsize to the same value as the font size, so larger text also gets more
        /// space above it.
        /// </summary>
        private float margintop;
        private float marginbottom;
        /// <summary>
        /// Public, so callers can read the parsed color directly after adjustcolor.
        /// </summary>
        public Color c;

        /// <summary>
        /// Stores the color parsed by Color.FromName. An unknown name still yields a Color with
        /// that name but zero ARGB values. It returns the new color's text form, such as "Color
        /// [Red]", unlike the other adjust methods, which return the previous value.
        /// </summary>
        public string adjustcolor(string scolor)
        {
            c = Color.FromName(scolor);
            return c.ToString();
        }

        /// <summary>
        /// Swaps in the new family and returns the old one, which lets a caller restore it
        /// afterwards. The first call returns null.
        /// </summary>
        public string adjustfamily(string ff)
        {
            string previous = sfontfamily;
            sfontfamily = ff;
            return previous;
        }

        /// <summary>
        /// Maps the size strings "1" to "7" to 10, 13, 16, 18, 24, 32 and 48 points. Each case also
        /// sets the top and bottom margins to that same number. For example, a call with "3"
        /// followed by one with "5" returns 16 from the second call and leaves size and both
        /// margins at 24.
        /// </summary>
        public float adjustsize(string fs)
        {
            float previous = ffontsize;
            // A switch on a string accepts null. Any value outside "1" to "7", such as "+1", "0"
            // or null, matches no case and leaves all three fields unchanged.
            switch(fs)
            {
                case "1":
                    margintop = 10f;
                    marginbottom = 10f;
                    ffontsize = 10f;
                    break;
                case "2":
                    margintop = 13f;
                    marginbottom = 13f;
                    ffontsize = 13f;
                    break;
                case "3":
                    margintop = 16f;
                    marginbottom = 16f;
                    ffontsize = 16f;
                    break;
                case "4":
                    margintop = 18f;
                    marginbottom = 18f;
                    ffontsize = 18f;
                    break;
                case "5":
                    margintop = 24f;
                    marginbottom = 24f;
                    ffontsize = 24f;
                    break;
                case "6":
                    margintop = 32f;
                    marginbottom = 32f;
                    ffontsize = 32f;
                    break;
                case "7":
                    margintop = 48f;
                    marginbottom = 48f;
                    ffontsize = 48f;
                    break;
            }
        

            // When no case matched, the returned previous size equals the current one, so the
            // caller cannot tell from the result alone whether the input was accepted.
            return previous;
        }
  
        public float paddingLeft()
        {
            return 0f;
        }
  
        public float paddingRight()
        {
            return 0f;
        }
        public float paddingTop()
        {
            return 0f;
        }
        public float paddingBottom()
        {
            return 0f;
        }
        public float marginLeft()
        {
            return 0f;
        }
        public float marginRight()
        {
            return 0f;
        }
        /// <summary>
        /// Returns 0 until adjustsize has accepted a size, then tracks the font size.
        /// </summary>
        public float marginTop()
        {
            return margintop;
        }
        public float marginBottom()
        {
            return marginbottom;
        }
        /// <summary>
        /// Stays 0 until adjustsize has been called with a value from "1" to "7", so a font element
        /// that never sets a size reports a zero font size and CreateFont keeps the current one.
        /// </summary>
        public float fontsize()
        {
            return ffontsize;
        }
        /// <summary>
        /// Stays null until adjustfamily has been called with a family, and CreateFont then keeps
        /// the current one.
        /// </summary>
        public string fontfamily()
        {
            return sfontfamily;
        }
        public bool underline()
        {
            return false;
        }
        public bool bold()
        {
            // Reports bold whatever the adjust methods have set.
            return true;
        }
        public bool strike()
        {
            return false;
        }
        public bool italic()
        {
            return false;
        }
        public bool blockelement()
        {
            return false;
        }
   
        public string typename()
        {
            return "font";
        }

    }

    /// <summary>
    /// Pairs a page number with the draw instructions for that page. The list field has no
    /// initializer, so it is null until something assigns it.
    /// </summary>
    class page
    {
        private int pageIndex;

        private List<DrawInstruction> instructions;

    }

    /// <summary>
    /// One piece of text to draw, with its integer position, size, base offset and the Font to use.
    /// </summary>
    class DrawInstruction
    {
        private string text;
        private int locationx;
        private int locationy;
        private int width;
        private int height;
        private int baseoffsetx;
        private int baseoffsety;
        private Font f;
    }

    /// <summary>
    /// The contract that every element profile implements. Callers get each style value by calling
    /// a method rather than reading a field, so the same element can give different answers over
    /// time, as fontElement does.
    /// </summary>
    interface renderElement
    {
        float paddingLeft();

        float paddingRight();
        float paddingTop();
        float paddingBottom();
        float marginLeft();
        float marginRight();
        float marginTop();
        float marginBottom();
        /// <summary>
        /// Fixed elements return 10, 11 or 12. A fontElement returns 0 until adjustsize accepts a
        /// size.
        /// </summary>
        float fontsize();
        /// <summary>
        /// A fontElement returns null here until adjustfamily has been called.
        /// </summary>
        string fontfamily();
        bool underline();
        bool bold();
        bool strike();
        bool italic();
        /// <summary>
        /// True for div, body, p, ul and li, and false for the two inline kinds, strong and font.
        /// </summary>
        bool blockelement();
        /// <summary>
        /// The tag name an element stands for. For bElement it is "strong".
        /// </summary>
        string typename();

    }
}
