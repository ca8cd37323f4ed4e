/*
 * Supplies the Office2016White colors for the shared check box painting. All fifteen virtual
 * colors of CheckBoxAdvRenderer are overridden here, while every drawing step is inherited
 * unchanged. GetColorTable returns this renderer for the name Office2016White.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;

    internal class Office2016WhiteCheckBoxAdvRenderer : CheckBoxAdvRenderer
    {
        internal override Color CheckBoxAdvBackColor => ColorTranslator.FromHtml("#ffffff");

        internal override Color CheckBoxAdvForeColor => ColorTranslator.FromHtml("#2b2b2b");

        internal override Color CheckBoxAdvBorderColor => ColorTranslator.FromHtml("#c5c5c5");

        internal override Color CheckBoxAdvHotBorderColor => ColorTranslator.FromHtml("#969696");

        internal override Color CheckBoxAdvTickBackgroundColor => ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Five values differ from the base renderer: the tick box border and the hover and pressed
        /// background and border colors. The other ten repeat the base values.
        /// </summary>
        internal override Color CheckBoxAdvTickBoxBorderColor => ColorTranslator.FromHtml("#969696");

        internal override Color CheckBoxAdvDisabledTickBoxBackColor => ColorTranslator.FromHtml("#ffffff");

        internal override Color CheckBoxAdvPressedTickColor => ColorTranslator.FromHtml("#505050");

        internal override Color CheckBoxAdvTickBoxDisabledBorderColor => ColorTranslator.FromHtml("#e1e1e1");

        internal override Color CheckBoxAdvTickBoxHoverBackgroundColor => ColorTranslator.FromHtml("#e6f2fa");

        internal override Color CheckBoxAdvTickBoxHoverBorderColor => ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// The pressed background and pressed border share one value, and the hover border uses it
        /// too, so a pressed box shows no separate outline against its fill.
        /// </summary>
        internal override Color CheckBoxAdvTickBoxPressedBackgroundColor => ColorTranslator.FromHtml("#92c0e0");

        internal override Color CheckBoxAdvTickBoxPressedBorderColor => ColorTranslator.FromHtml("#92c0e0");

        internal override Color CheckBoxAdvTickColor => ColorTranslator.FromHtml("#969696");

        internal override Color CheckBoxAdvTickHoverColor => ColorTranslator.FromHtml("#505050");
    }
}
