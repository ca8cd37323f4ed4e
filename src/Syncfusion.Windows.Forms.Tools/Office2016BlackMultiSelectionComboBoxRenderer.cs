/*
 * Supplies the Office2016Black palette, which GetColorTable returns for
 * MultiSelectionComboBoxStyle.Office2016Black. It overrides every color of
 * MultiSelectionComboBoxRenderer, so none of the base defaults reach this theme. Its fills are
 * dark (#444444 for the control, #363636 for the list, #262626 for group headers) and its text is
 * light, such as #f0f0f0 and #ffffff.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016BlackMultiSelectionComboBoxRenderer : MultiSelectionComboBoxRenderer
    {
        /// <summary>
        /// #444444 is also the CheckBoxBackColor below, so check boxes share the control
        /// background, whereas the base palette makes them white.
        /// </summary>
        internal override Color MultiSelectionComboBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color MultiSelectionComboBoxItemCloseButtonColor
        {
            get
            {
                return ColorTranslator.FromHtml("#b2b2b2");
            }
        }

        /// <summary>
        /// Hover raises the close button from #b2b2b2 to white, the reverse of the base palette,
        /// where hover darkens it.
        /// </summary>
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
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }
        internal override Color MultiSelectionComboBoxBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#5e5e5e");
            }
        }

        internal override Color MultiSelectionComboBoxVisualItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#808080");
            }
        }

        /// <summary>
        /// A deeper blue #0173c7 replaces the base's pale #9bcaef and is paired with the white
        /// VisualItemSelectionForeColor.
        /// </summary>
        internal override Color MultiSelectionComboBoxVisualItemSelectionColor
        {
            get
            {
                return ColorTranslator.FromHtml("#0173c7");
            }
        }

        internal override Color MultiSelectionComboBoxVisualItemSelectionForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        /// <summary>
        /// Here both unselected and selected item text are white, on the #808080 item fill. In the
        /// base they differ: #2b2b2b unselected and #ffffff selected.
        /// </summary>
        internal override Color MultiSelectionComboBoxVisualItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        internal override Color MultiSelectionComboBoxGroupHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#262626");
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
                return ColorTranslator.FromHtml("#363636");
            }
        }
        /// <summary>
        /// The hover color #505050 is one step lighter than the #363636 list fill.
        /// </summary>
        internal override Color MultiSelectionComboBoxListBoxHoverColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }
        internal override Color MultiSelectionComboBoxListBoxSelectionTextColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }
        internal override Color MultiSelectionComboBoxTickColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }
        internal override Color MultiSelectionComboBoxCheckBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }
    }
}
