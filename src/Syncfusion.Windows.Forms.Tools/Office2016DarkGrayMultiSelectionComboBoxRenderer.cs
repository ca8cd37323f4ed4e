/*
 * Supplies the Office2016DarkGray palette, which GetColorTable returns for
 * MultiSelectionComboBoxStyle.Office2016DarkGray. It overrides every color of
 * MultiSelectionComboBoxRenderer. The control surfaces are mid-gray: #d4d4d4 background, #ababab
 * items and group headers, and #444444 border and text. The drop-down list is a lighter #f0f0f0
 * and the check boxes are white.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016DarkGrayMultiSelectionComboBoxRenderer : MultiSelectionComboBoxRenderer
    {
        internal override Color MultiSelectionComboBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#d4d4d4");
            }
        }
        /// <summary>
        /// The resting close button #c5c5c5 is much lighter than the base #444444, and hover goes
        /// to white, so in this theme hovering lightens the glyph.
        /// </summary>
        internal override Color MultiSelectionComboBoxItemCloseButtonColor
        {
            get
            {
                return ColorTranslator.FromHtml("#c5c5c5");
            }
        }
        internal override Color MultiSelectionComboBoxItemCloseButtonHoverColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal override Color MultiSelectionComboBoxSelectedItemCloseButtonColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        internal override Color MultiSelectionComboBoxForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }
        /// <summary>
        /// The border uses the same #444444 as ForeColor, which is darker than the base border
        /// #c5c5c5 and contrasts with the #d4d4d4 background.
        /// </summary>
        internal override Color MultiSelectionComboBoxBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color MultiSelectionComboBoxVisualItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        /// <summary>
        /// Restates the base value #9bcaef, as the White palette also does, so the selection fill
        /// matches the Colorful theme.
        /// </summary>
        internal override Color MultiSelectionComboBoxVisualItemSelectionColor
        {
            get
            {
                return ColorTranslator.FromHtml("#9bcaef");
            }
        }

        internal override Color MultiSelectionComboBoxVisualItemSelectionForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        internal override Color MultiSelectionComboBoxVisualItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }
        /// <summary>
        /// Group headers reuse the #ababab item fill but take white text from GroupHeaderForeColor,
        /// unlike the item text #262626.
        /// </summary>
        internal override Color MultiSelectionComboBoxGroupHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }
        internal override Color MultiSelectionComboBoxGroupHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        internal override Color MultiSelectionComboBoxListBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }
        /// <summary>
        /// The hover color #969696 is much darker than the #f0f0f0 list fill, whereas the base
        /// hover #e1e1e1 is only a light tint on white.
        /// </summary>
        internal override Color MultiSelectionComboBoxListBoxHoverColor
        {
            get
            {
                return ColorTranslator.FromHtml("#969696");
            }
        }
        internal override Color MultiSelectionComboBoxListBoxSelectionTextColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
            }
        }
        internal override Color MultiSelectionComboBoxTickColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }
        internal override Color MultiSelectionComboBoxCheckBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
    }
}
