using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents Class for determining the color for the TreeViewAdv controls.
    /// </summary>
    internal class Office2016DarkGrayTreeViewAdvRenderer : TreeViewAdvRenderer
    {
        #region override Color Property

        /// <summary>
        /// Gets the tree back color.
        /// </summary>
        internal override System.Drawing.Color TreeViewAdvBackColor
        {
            get
            {
                // ColorTranslator.FromHtml parses the hex string on every get and returns a fully
                // opaque color, so a new Color is built per call; every getter here is a fixed hex
                // string, so the returned value never varies.
                return System.Drawing.ColorTranslator.FromHtml("#666666");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv node fore color
        /// </summary>
        internal override Color TreeViewAdvDefaultNodeForeColor
        {
            get
            {
                // Node text, selected text and the pressed arrow all share #f0f0f0 in this theme,
                // so changing one alone breaks that match.
                return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Line color
        /// </summary>
        internal override Color TreeViewAdvLineColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#d4d4d4");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Pressed Arrow color
        /// </summary>
        internal override Color TreeViewAdvPressedArrowColor
        {
            get
            {
                // The pressed arrow is lighter than the normal and hover arrows, which both use
                // #808080, so only the pressed state stands out from the rest.
                return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Arrow color
        /// </summary>
        internal override Color TreeViewAdvHoverArrowColor
        {
            get
            {
                // The hover arrow equals the normal arrow color, so hovering over an expander
                // gives no visible arrow change in this theme.
                return System.Drawing.ColorTranslator.FromHtml("#808080");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv selected node back color
        /// </summary>
        internal override Color TreeViewAdvSelectedNodeBackColor
        {
            get
            {
                // The selected back (#0071c5) and hover back (#0067b0) are close blues; keep them
                // distinct or a hovered node cannot be told from the selected one.
                return System.Drawing.ColorTranslator.FromHtml("#0071c5");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv selected node fore color
        /// </summary>
        internal override Color TreeViewAdvSelectedNodeForeColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal Arrow color
        /// </summary>
        internal override Color TreeViewAdvNormalArrowColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#808080");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Node back color
        /// </summary>
        internal override Color TreeViewAdvHoverNodeBackColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#0067b0");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Node fore color
        /// </summary>
        internal override Color TreeViewAdvHoverNodeForeColor
        {
            get
            {
                // The hover text is a pale tint, not the #f0f0f0 used for normal and selected
                // text.
                return System.Drawing.ColorTranslator.FromHtml("#e6f2fa");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal Tick Color
        /// </summary>
        internal override Color TreeViewAdvTickColor
        {
            get
            {
                // Normal tick and radio dot colors match (#505050), as do the hover tick and hover
                // dot (#444444); the hover values are darker against the light #D4D4D4 box fill.
                return System.Drawing.ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Tick Color
        /// </summary>
        internal override Color TreeViewAdvHoverTickColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal Checkbox border color
        /// </summary>
        internal override Color TreeViewAdvCheckBoxBorderColor
        {
            get
            {
                // The check box and radio button borders share #848484, so both controls look the
                // same when not hovered.
                return System.Drawing.ColorTranslator.FromHtml("#848484");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal checkbox back color
        /// </summary>
        internal override Color TreeViewAdvCheckBoxBackColor
        {
            get
            {
                // Box and radio fills stay #D4D4D4 on hover too; only the border and mark darken,
                // so hover feedback rests on those two colors.
                return System.Drawing.ColorTranslator.FromHtml("#D4D4D4");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Checkbox border color
        /// </summary>
        internal override Color TreeViewAdvCheckBoxHoverBorderColor
        {
            get
            {
                // The hover border equals the normal tick color #505050.
                return System.Drawing.ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover checkbox back color
        /// </summary>
        internal override Color TreeViewAdvCheckBoxHoverBackColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#D4D4D4");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal RadioButton color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal RadioButton border color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonBorderColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#848484");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal RadioButton back color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonBackColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#D4D4D4");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover RadioButton color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonHoverColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover RadioButton border color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonHoverBorderColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#505050");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover RadioButton back color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonHoverBackColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#D4D4D4");
            }
        }
        #endregion
    }
}
