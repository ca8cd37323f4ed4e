/*
 * Overrides the color properties of MultiColumnTreeViewRenderer with constant "#RRGGBB" strings
 * that are parsed by ColorTranslator.FromHtml on every read. One property defers to the base value
 * instead. No state is kept, so the properties can be read in any order. Several strings are
 * repeated across properties, so a shade change needs each copy edited.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;




namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
	/// <summary>
	/// Holds no fields or methods and differs from the other renderers only in the colors it
	/// returns.
	/// </summary>
	internal class Office2016DarkGrayMultiColumnTreeViewRenderer : MultiColumnTreeViewRenderer
	{
        internal override Color MultiColumnTreeViewCircleBorderColor
        {
            get
            {
                // The circle border uses "#808080" (128 per channel), but the hover border uses
                // the darker "#505050" (80). This is the reverse of the black renderer, where
                // "#505050" is the normal border.
                return ColorTranslator.FromHtml("#808080");
            }
        }

        internal override Color MultiColumnTreeViewBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#666666");
            }
        }

        internal override Color MultiColumnTreeViewRadioButtonCircleBorderHoverColor
        {
            get
            {
                // Same string as the header back, radio button and tick colors, so all four return
                // R = G = B = 80.
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color MultiColumnTreeViewBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color MultiColumnTreeViewHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color MultiColumnTreeViewDefaultNodeForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color MultiColumnTreeViewLineColor
        {
            get
            {
                return ColorTranslator.FromHtml("#d4d4d4");
            }
        }

        internal override Color MultiColumnTreeViewCircleHoverBackColor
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
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color MultiColumnTreeViewRadioButtonColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color MultiColumnTreeViewTickColor
        {
            get
            {
                // The tick is drawn in "#505050" over a "#ffffff" tick background. That puts a
                // darker value over a lighter one, the opposite of the black renderer's "#f0f0f0"
                // over "#444444".
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color MultiColumnTreeViewCheckBoxTickBackgroundColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal override Color MultiColumnTreeViewHoverArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#808080");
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
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        internal override Color MultiColumnTreeViewSelectionFillColor
        {
            get
            {
                return ColorTranslator.FromHtml("#808080");
            }
        }

        internal override Color MultiColumnTreeViewCircleBackColor
        {
            get
            {
                // Returns whatever the base property yields without parsing any string, so a
                // change to the base value shows up here too.
                return base.MultiColumnTreeViewCircleBackColor;
            }
        }

        internal override Color MultiColumnTreeViewNormalArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#808080");
            }
        }

        internal override Color MultiColumnTreeViewHoverNodeBackColor
        {
            get
            {
                // The only value in this class whose channels differ: "#0067b0" parses to R = 0, G
                // = 103, B = 176.
                return ColorTranslator.FromHtml("#0067b0");
            }
        }

        internal override Color MultiColumnTreeViewHoverNodeForeColor
        {
            get
            {
                // "#e6f2fa" parses to R = 230, G = 242, B = 250.
                return ColorTranslator.FromHtml("#e6f2fa");
            }
        }
    }
}
