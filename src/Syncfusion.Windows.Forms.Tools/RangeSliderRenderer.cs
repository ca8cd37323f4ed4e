/*
 * Supplies fallback colors and thumb size for range slider renderers as virtual getters, evaluated
 * on every access, so a subclass overrides only the values it changes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Base class for defining RangeSlider renderer.
    /// </summary>
    internal class RangeSliderRenderer
    {
        //Style properites.
        internal virtual Color ThumbColor => Color.Gray;

        internal virtual Color RangeColor => Color.White;

        internal virtual Color HighlightedThumbColor => Color.Gray;

        internal virtual Color PushedThumbColor => Color.Gray;

        internal virtual Color TickColor => Color.Black;

        /// <summary>
        /// Both dimensions pass through DpiAware.LogicalToDeviceUnits, and the int casts truncate
        /// any fraction.
        /// </summary>
        internal virtual Size ThumbSize => new Size((int)DpiAware.LogicalToDeviceUnits(3f), (int)DpiAware.LogicalToDeviceUnits(16f));

        internal virtual Color ChannelColor => Color.Black;

        internal virtual Color LabelColor => Color.Black;
    }
}
