/*
 * Supplies the color palette for a multi-selection combo box. Each virtual property parses a fixed
 * hex string into a Color every time it is read, and GetColorTable chooses which palette class to
 * create from a MultiSelectionComboBoxStyle value. A plain instance of this base class is the
 * Office2016Colorful palette. It also supplies the value of any property a theme subclass does not
 * override. Callers read colors through the returned instance, so virtual dispatch gives them the
 * chosen theme's value.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Neither sealed nor abstract, because a bare instance of it is the palette returned for
    /// Office2016Colorful. Subclasses override only the getters whose colors differ.
    /// </summary>
    internal class MultiSelectionComboBoxRenderer
    {
        /// <summary>
        /// Each getter builds a new Color from its hex literal on every access and caches nothing.
        /// "#ffffff" parses to opaque white with alpha 255.
        /// </summary>
        internal virtual Color MultiSelectionComboBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal virtual Color MultiSelectionComboBoxItemCloseButtonColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        /// <summary>
        /// The hover shade #2b2b2b is darker than the resting close-button color #444444 above, so
        /// in this palette hovering darkens the glyph.
        /// </summary>
        internal virtual Color MultiSelectionComboBoxItemCloseButtonHoverColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2b2b2b");
            }
        }

        internal virtual Color MultiSelectionComboBoxSelectedItemCloseButtonColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal virtual Color MultiSelectionComboBoxForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2b2b2b");
            }
        }

        internal virtual Color MultiSelectionComboBoxBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#c5c5c5");
            }
        }

        internal virtual Color MultiSelectionComboBoxVisualItemBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        /// <summary>
        /// The pale selection fill #9bcaef pairs with the white VisualItemSelectionForeColor
        /// defined below.
        /// </summary>
        internal virtual Color MultiSelectionComboBoxVisualItemSelectionColor
        {
            get
            {
                return ColorTranslator.FromHtml("#9bcaef");
            }
        }

        internal virtual Color MultiSelectionComboBoxVisualItemSelectionForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal virtual Color MultiSelectionComboBoxVisualItemForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2b2b2b");
            }
        }

        internal virtual Color MultiSelectionComboBoxGroupHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#c5c5c5");
            }
        }

        internal virtual Color MultiSelectionComboBoxGroupHeaderForeColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal virtual Color MultiSelectionComboBoxListBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        internal virtual Color MultiSelectionComboBoxListBoxHoverColor
        {
            get
            {
                return ColorTranslator.FromHtml("#e1e1e1");
            }
        }

        internal virtual Color MultiSelectionComboBoxListBoxSelectionTextColor
        {
            get
            {
                return ColorTranslator.FromHtml("#2b2b2b");
            }
        }

        internal virtual Color MultiSelectionComboBoxTickColor
        {
            get
            {
                return ColorTranslator.FromHtml("#969696");
            }
        }

        internal virtual Color MultiSelectionComboBoxCheckBoxBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#ffffff");
            }
        }

        /// <summary>
        /// Maps a style to its palette, and every call allocates a new renderer. Only the four
        /// Office2016 values listed are mapped. Any other value, including an integer cast to the
        /// enum, falls to default and yields null, so callers must check for null before reading
        /// colors.
        /// </summary>
        internal static MultiSelectionComboBoxRenderer GetColorTable(MultiSelectionComboBoxStyle theme)
        {
            MultiSelectionComboBoxRenderer multiSelectionComboBoxTable = null;
            switch (theme)
            {
                // Colorful has no subclass of its own, so it uses the base defaults directly.
                case MultiSelectionComboBoxStyle.Office2016Colorful:
                    multiSelectionComboBoxTable = new MultiSelectionComboBoxRenderer();
                    break;
                case MultiSelectionComboBoxStyle.Office2016White:
                    multiSelectionComboBoxTable = new Office2016WhiteMultiSelectionComboBoxRenderer();
                    break;
                case MultiSelectionComboBoxStyle.Office2016DarkGray:
                    multiSelectionComboBoxTable = new Office2016DarkGrayMultiSelectionComboBoxRenderer();
                    break;
                case MultiSelectionComboBoxStyle.Office2016Black:
                    multiSelectionComboBoxTable = new Office2016BlackMultiSelectionComboBoxRenderer();
                    break;
                default:
                    multiSelectionComboBoxTable = null;
                    break;
            }
            return multiSelectionComboBoxTable;
        } 
    }
}
