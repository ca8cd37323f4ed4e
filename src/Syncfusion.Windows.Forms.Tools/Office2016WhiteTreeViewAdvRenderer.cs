/*
 * Supplies a fixed color scheme for the tree view's check boxes, radio buttons and pressed arrow
 * by overriding color properties of TreeViewAdvRenderer. Each getter parses an HTML hex string
 * with ColorTranslator.FromHtml on every read, so the class keeps no state.
 */
using Syncfusion.Windows.Forms;
using Syncfusion.Drawing;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Only color getters are overridden here; all other behavior comes from the base renderer.
    /// </summary>
    internal class Office2016WhiteTreeViewAdvRenderer : TreeViewAdvRenderer
    {
        internal override Color TreeViewAdvPressedArrowColor
        {
            get
            {
                // "#444444" has equal red, green and blue parts (0x44 = 68 each), which gives a
                // dark gray.
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color TreeViewAdvTickColor
        {
            get
            {
                // This gray literal is repeated for the check box border and for the radio button
                // color and border. Each is a separate string, so changing one leaves the others
                // as they are.
                return ColorTranslator.FromHtml("#969696");
            }
        }

        internal override Color TreeViewAdvHoverTickColor
        {
            get
            {
                // On hover the tick goes from #969696 to the darker #505050, the same value used
                // for the radio button hover color.
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color TreeViewAdvCheckBoxBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#969696");
            }
        }

        internal override Color TreeViewAdvCheckBoxBackColor
        {
            get
            {
                // This white background matches the radio button back color.
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color TreeViewAdvCheckBoxHoverBorderColor
        {
            get
            {
                // The check box hover border and back colors are the same as the radio button
                // hover pair, so both controls highlight alike.
                return ColorTranslator.FromHtml("#92C0E0");
            }
        }

        internal override Color TreeViewAdvCheckBoxHoverBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#E6F2FA");
            }
        }

        internal override Color TreeViewAdvRadioButtonColor
        {
            get
            {
                return ColorTranslator.FromHtml("#969696");
            }
        }

        internal override Color TreeViewAdvRadioButtonBorderColor
        {
            get
            {
                return ColorTranslator.FromHtml("#969696");
            }
        }

        internal override Color TreeViewAdvRadioButtonBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#FFFFFF");
            }
        }

        internal override Color TreeViewAdvRadioButtonHoverColor
        {
            get
            {
                return ColorTranslator.FromHtml("#505050");
            }
        }

        internal override Color TreeViewAdvRadioButtonHoverBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#E6F2FA");
            }
        }

        internal override Color TreeViewAdvRadioButtonHoverBorderColor
        {
            get
            {
                // This is the same value as the check box hover border.
                return ColorTranslator.FromHtml("#92C0E0");
            }
        }
    }
}
