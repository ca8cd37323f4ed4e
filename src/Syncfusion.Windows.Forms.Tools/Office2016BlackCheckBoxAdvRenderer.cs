/*
 * Supplies the Office2016Black colors for the shared check box painting. All fifteen virtual
 * colors of CheckBoxAdvRenderer are overridden here, while every drawing step is inherited
 * unchanged. GetColorTable returns this renderer for the name Office2016Black.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;

    internal class Office2016BlackCheckBoxAdvRenderer : CheckBoxAdvRenderer
    {
        internal override Color CheckBoxAdvBackColor => ColorTranslator.FromHtml("#262626");

        internal override Color CheckBoxAdvForeColor => ColorTranslator.FromHtml("#f1f1f1");

        internal override Color CheckBoxAdvBorderColor => ColorTranslator.FromHtml("#444444");

        internal override Color CheckBoxAdvHotBorderColor => ColorTranslator.FromHtml("#5e5e5e");

        internal override Color CheckBoxAdvTickColor => ColorTranslator.FromHtml("#f0f0f0");

        internal override Color CheckBoxAdvTickBackgroundColor => ColorTranslator.FromHtml("#444444");

        internal override Color CheckBoxAdvTickBoxBorderColor => ColorTranslator.FromHtml("#969696");

        internal override Color CheckBoxAdvDisabledTickBoxBackColor => ColorTranslator.FromHtml("#363636");

        /// <summary>
        /// The pressed tick uses the same value as the normal tick, so pressing a checked box
        /// changes only its background and border.
        /// </summary>
        internal override Color CheckBoxAdvPressedTickColor => ColorTranslator.FromHtml("#f0f0f0");

        internal override Color CheckBoxAdvTickBoxDisabledBorderColor => ColorTranslator.FromHtml("#444444");

        internal override Color CheckBoxAdvTickBoxHoverBackgroundColor => ColorTranslator.FromHtml("#808080");

        internal override Color CheckBoxAdvTickBoxHoverBorderColor => ColorTranslator.FromHtml("#969696");

        internal override Color CheckBoxAdvTickBoxPressedBackgroundColor => ColorTranslator.FromHtml("#b2b2b2");

        /// <summary>
        /// The pressed border matches the pressed background, so the border blends into the fill
        /// while the box is held down.
        /// </summary>
        internal override Color CheckBoxAdvTickBoxPressedBorderColor => ColorTranslator.FromHtml("#b2b2b2");

        /// <summary>
        /// Only the hover state gives the tick a color that differs from the normal tick.
        /// </summary>
        internal override Color CheckBoxAdvTickHoverColor => ColorTranslator.FromHtml("#d3d3d3");
    }
}
