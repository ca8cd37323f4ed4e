using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents Class for determining the color for the TreeViewAdv controls.
    /// </summary>
    internal class Office2016BlackTreeViewAdvRenderer : TreeViewAdvRenderer
    {
        #region override Color Property

        /// <summary>
        /// Gets the tree back color.
        /// </summary>
        internal override System.Drawing.Color TreeViewAdvBackColor
        {
             get
            {
                    // This theme's only structural change from the dark gray one is the back
                    // color; node text and line colors stay the same.
                    return System.Drawing.ColorTranslator.FromHtml("#252525");
             }
        }

        /// <summary>
        /// Gets the TreeViewAdv node fore color
        /// </summary>
        internal override Color TreeViewAdvDefaultNodeForeColor
        {
            get
            {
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
                // Unlike the dark gray theme, the arrow goes from a bright normal (#f0f0f0) to a
                // brighter hover (#f1f1f1) to a dimmer pressed (#b2b2b2).
                return System.Drawing.ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Arrow color
        /// </summary>
        internal override Color TreeViewAdvHoverArrowColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#f1f1f1");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv selected node back color
        /// </summary>
        internal override Color TreeViewAdvSelectedNodeBackColor
        {
            get
            {
                // The selected back #444444 is also the fill for check boxes and radio buttons
                // when not hovered.
                return System.Drawing.ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv selected node fore color
        /// </summary>
        internal override Color TreeViewAdvSelectedNodeForeColor
        {
            get
            {
                // Selected text is pure white, a step above the #f0f0f0 used for normal node text.
                return System.Drawing.ColorTranslator.FromHtml("#ffffff");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal Arrow color
        /// </summary>
        internal override Color TreeViewAdvNormalArrowColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#f0f0f0");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Node back color
        /// </summary>
        internal override Color TreeViewAdvHoverNodeBackColor
        {
            get
            {
                // Hover back is pure black with dimmed #b2b2b2 text, darker than the #252525 tree
                // background, so a hovered row reads as a sunken band and not a highlight.
                return System.Drawing.ColorTranslator.FromHtml("#000000");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Node fore color
        /// </summary>
        internal override Color TreeViewAdvHoverNodeForeColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal Tick Color
        /// </summary>
        internal override Color TreeViewAdvTickColor
        {
            get
            {
                // The normal tick and radio dot share #F0F0F0, and the hover tick and hover dot
                // share #D3D3D3, so each pair should be changed together.
                return System.Drawing.ColorTranslator.FromHtml("#F0F0F0");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Tick Color
        /// </summary>
        internal override Color TreeViewAdvHoverTickColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#D3D3D3");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal Checkbox border color
        /// </summary>
        internal override Color TreeViewAdvCheckBoxBorderColor
        {
            get
            {
                // Check box and radio borders are #969696 in both states here, so hover shows only
                // through the fill and the mark.
                return System.Drawing.ColorTranslator.FromHtml("#969696");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal checkbox back color
        /// </summary>
        internal override Color TreeViewAdvCheckBoxBackColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover Checkbox border color
        /// </summary>
        internal override Color TreeViewAdvCheckBoxHoverBorderColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#969696");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover checkbox back color
        /// </summary>
        internal override Color TreeViewAdvCheckBoxHoverBackColor
        {
            get
            {
                // The hover fill #808080 for boxes and radio buttons replaces the normal #444444
                // fill; it is the main hover cue for these controls.
                return System.Drawing.ColorTranslator.FromHtml("#808080");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal RadioButton color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#F0F0F0");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal RadioButton border color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonBorderColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#969696");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Normal RadioButton back color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonBackColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover RadioButton color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonHoverColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#D3D3D3");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover RadioButton border color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonHoverBorderColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#969696");
            }
        }

        /// <summary>
        /// Gets the TreeViewAdv Hover RadioButton back color
        /// </summary>
        internal override Color TreeViewAdvRadioButtonHoverBackColor
        {
            get
            {
                return System.Drawing.ColorTranslator.FromHtml("#808080");
            }
        }

        #endregion
    }
}
