/*
 * Gives MultiColumnTreeViewRenderer a fixed set of colors by overriding its color properties, each
 * getter turning a constant "#RRGGBB" string into a Color with ColorTranslator.FromHtml. Nothing
 * is cached: every read parses the string again and returns a new Color value. The class holds no
 * state, so the order in which its properties are read does not matter. Several properties repeat
 * one string, so changing a shade means editing each copy.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;


namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
	/// <summary>
	/// Adds no fields or methods of its own; it only replaces the values returned by the base
	/// properties below.
	/// </summary>
	internal class Office2016BlackMultiColumnTreeViewRenderer : MultiColumnTreeViewRenderer
    {
        internal override Color MultiColumnTreeViewCircleBorderColor
        {
            get
            {
                // FromHtml reads the six hex digits as red, green and blue pairs at full opacity,
                // so "#505050" gives R = G = B = 0x50 = 80 with alpha 255;
                // MultiColumnTreeViewCircleHoverBackColor uses the same string, so hovering leaves
                // this shade unchanged.
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color MultiColumnTreeViewBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#252525");
            }
        }

        internal override Color MultiColumnTreeViewBorderColor
        {
            get
            {
                // "#444444" (68 per channel) is also used by the tick background, selection fill,
                // circle back and selected node back colors, so all five return the same value
                // here.
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color MultiColumnTreeViewHeaderHighlightBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        internal override Color MultiColumnTreeViewHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#383838");
            }
        }

        internal override Color MultiColumnTreeViewDefaultNodeForeColor
        {
            get
            {
                // Default node text, tick and normal arrow colors share "#f0f0f0" (240 per
                // channel). The hover arrow uses "#f1f1f1", which is one step higher in each
                // channel.
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color MultiColumnTreeViewRadioButtonCircleBorderHoverColor
        {
            get
            {
                return ColorTranslator.FromHtml("#808080");
            }
        }

        internal override Color MultiColumnTreeViewCircleHoverBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color MultiColumnTreeViewLineColor
        {
            get
            {
                return ColorTranslator.FromHtml("#d4d4d4");
            }
        }

        internal override Color MultiColumnTreeViewPressedArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        internal override Color MultiColumnTreeViewRadioButtonColor
        {
            get
            {
                return ColorTranslator.FromHtml("#efefef");
            }
        }

        internal override Color MultiColumnTreeViewCheckBoxTickBackgroundColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color MultiColumnTreeViewSelectionFillColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color MultiColumnTreeViewTickColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color MultiColumnTreeViewCircleBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color MultiColumnTreeViewHoverArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f1f1f1");
            }
        }

        internal override Color MultiColumnTreeViewSelectedNodeBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color MultiColumnTreeViewSelectedNodeForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal override Color MultiColumnTreeViewNormalArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color MultiColumnTreeViewHoverNodeBackColor
        {
            get
            {
                // "#000000" parses to all channels zero with alpha 255, an opaque color, unlike
                // Color.Transparent whose alpha is 0.
                return ColorTranslator.FromHtml("#000000");
            }
        }

        internal override Color MultiColumnTreeViewHoverNodeForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#b2b2b2");
            }
        }
    }
}
