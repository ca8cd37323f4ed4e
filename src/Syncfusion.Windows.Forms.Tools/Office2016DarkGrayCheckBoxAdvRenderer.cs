/*
 * Supplies the Office2016DarkGray colors for the shared check box painting. All fifteen virtual
 * colors of CheckBoxAdvRenderer are overridden here, while every drawing step is inherited
 * unchanged. GetColorTable returns this renderer for the name Office2016DarkGray.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;

    internal class Office2016DarkGrayCheckBoxAdvRenderer : CheckBoxAdvRenderer
    {
        internal override Color CheckBoxAdvBackColor => ColorTranslator.FromHtml("#666666");

        internal override Color CheckBoxAdvTickColor => ColorTranslator.FromHtml("#505050");

        internal override Color CheckBoxAdvForeColor => ColorTranslator.FromHtml("#f0f0f0");

        internal override Color CheckBoxAdvBorderColor => ColorTranslator.FromHtml("#444444");

        internal override Color CheckBoxAdvHotBorderColor => ColorTranslator.FromHtml("#262626");

        internal override Color CheckBoxAdvTickBackgroundColor => ColorTranslator.FromHtml("#ffffff");

        internal override Color CheckBoxAdvTickBoxBorderColor => ColorTranslator.FromHtml("#444444");

        internal override Color CheckBoxAdvDisabledTickBoxBackColor => ColorTranslator.FromHtml("#ababab");

        /// <summary>
        /// Pressed and hover ticks share one value that differs from the normal tick, so a checked
        /// mark changes color the same way on press as on hover.
        /// </summary>
        internal override Color CheckBoxAdvPressedTickColor => ColorTranslator.FromHtml("#444444");

        internal override Color CheckBoxAdvTickBoxDisabledBorderColor => ColorTranslator.FromHtml("#808080");

        internal override Color CheckBoxAdvTickBoxHoverBackgroundColor => ColorTranslator.FromHtml("#d4d4d4");

        internal override Color CheckBoxAdvTickBoxHoverBorderColor => ColorTranslator.FromHtml("#505050");

        internal override Color CheckBoxAdvTickBoxPressedBackgroundColor => ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// Unlike the Black theme, the pressed border differs from the pressed background, so the
        /// outline stays visible while the box is held down.
        /// </summary>
        internal override Color CheckBoxAdvTickBoxPressedBorderColor => ColorTranslator.FromHtml("#505050");

        internal override Color CheckBoxAdvTickHoverColor => ColorTranslator.FromHtml("#444444");
    }
}
