/*
 * Supplies the Office2016White palette, which GetColorTable returns for
 * MultiSelectionComboBoxStyle.Office2016White. It overrides fourteen of the base colors. The three
 * close-button colors are left to MultiSelectionComboBoxRenderer, so they resolve to #444444 at
 * rest, #2b2b2b on hover and #ffffff on selected items.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016WhiteMultiSelectionComboBoxRenderer : MultiSelectionComboBoxRenderer
    {
        /// <summary>
        /// Several overrides here restate base values: #ffffff background, #2b2b2b text and #9bcaef
        /// selection. The visible differences from the base are the border, the item and header
        /// fills, the header text, the list hover, the selection text and the blue #0173c7 tick.
        /// </summary>
        internal override Color MultiSelectionComboBoxBackColor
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
                return ColorTranslator.FromHtml("#2b2b2b");
            }
        }
        internal override Color MultiSelectionComboBoxBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ababab");
            }
        }

        /// <summary>
        /// Items use a #ffffff fill, the same as the control background, in place of the base's
        /// gray #e1e1e1.
        /// </summary>
        internal override Color MultiSelectionComboBoxVisualItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal override Color MultiSelectionComboBoxVisualItemSelectionColor
        {
            get
            {
                return ColorTranslator.FromHtml("#9bcaef");
            }
        }

        /// <summary>
        /// Color.White is a named known color. Its ARGB equals that of FromHtml("#ffffff"), yet
        /// Color's == and Equals treat the two as different, so compare them with ToArgb() when
        /// matching palette values.
        /// </summary>
        internal override Color MultiSelectionComboBoxVisualItemSelectionForeColor
        {
            get
            {
                return Color.White;
            }
        }
        internal override Color MultiSelectionComboBoxVisualItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2b2b2b");
            }
        }
        internal override Color MultiSelectionComboBoxGroupHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }
        internal override Color MultiSelectionComboBoxGroupHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2b2b2b");
            }
        }
        internal override Color MultiSelectionComboBoxListBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        internal override Color MultiSelectionComboBoxListBoxHoverColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e6f2fa");
            }
        }
        internal override Color MultiSelectionComboBoxListBoxSelectionTextColor
        {
            get
            {
                return ColorTranslator.FromHtml("#5e5e5e");
            }
        }
        internal override Color MultiSelectionComboBoxTickColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }
        internal override Color MultiSelectionComboBoxCheckBoxBackColor
        {
            get
            {
                return Color.White;
            }
        }
    }
}
