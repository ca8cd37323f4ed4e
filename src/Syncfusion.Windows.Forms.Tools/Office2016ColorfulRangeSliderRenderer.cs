using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    ///  The base for handling a visual representation of a <see cref="Syncfusion.Windows.Forms.Tools.RangeSlider" />.
    /// </summary>
    internal class Office2016ColorfulRangeSliderRenderer : RangeSliderRenderer
    {
        /// <summary>
        /// Gets the thumb color.
        /// </summary>
        internal override Color ThumbColor => ColorTranslator.FromHtml("#5e5e5e");

        /// <summary>
        /// Gets the range color.
        /// </summary>
        internal override Color RangeColor => ColorTranslator.FromHtml("#5e5e5e");

        /// <summary>
        /// Gets the highlighted thumb color.
        /// </summary>
        internal override Color HighlightedThumbColor => ColorTranslator.FromHtml("#0173c7");

        /// <summary>
        /// Gets the pushed thumb color.
        /// </summary>
        internal override Color PushedThumbColor => ColorTranslator.FromHtml("#015694");

        /// <summary>
        /// Gets the tick color.
        /// </summary>
        internal override Color TickColor => ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Gets the size of the thumb.
        /// </summary>
        internal override Size ThumbSize => new Size((int)DpiAware.LogicalToDeviceUnits(3f), (int)DpiAware.LogicalToDeviceUnits(16f));

        /// <summary>
        /// Gets the channel color.
        /// </summary>
        internal override Color ChannelColor => ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Gets the label color.
        /// </summary>
        internal override Color LabelColor => ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// Returns the renderer for the corresponding <see cref="RangeSlider.RangeSliderStyle"/> 
        /// </summary>
        /// <param name="style">specific <see cref="RangeSlider.RangeSliderStyle"/> </param>
        internal static Office2016ColorfulRangeSliderRenderer GetColortable(RangeSlider.RangeSliderStyle style)
        {
            // Any style other than the four Office2016 ones returns null. Callers must check for
            // null before reading colours.
            Office2016ColorfulRangeSliderRenderer renderer = null;

            // Each theme is a subclass of the Colorful renderer. Adding a new theme means adding a
            // case here, or it falls through to null.
            switch (style)
            {
                // A new renderer is created on every call, because nothing is cached. Callers that
                // want the same instance must keep it themselves.
                case RangeSlider.RangeSliderStyle.Office2016Colorful:
                    {
                        renderer = new Office2016ColorfulRangeSliderRenderer();
                        break;
                    }
                case RangeSlider.RangeSliderStyle.Office2016Black:
                    {
                        renderer = new Office2016BlackRangeSliderRenderer();
                        break;
                    }
                case RangeSlider.RangeSliderStyle.Office2016White:
                    {
                        renderer = new Office2016WhiteRangeSliderRenderer();
                        break;
                    }
                case RangeSlider.RangeSliderStyle.Office2016DarkGray:
                    {
                        renderer = new Office2016DarkGrayRangeSliderRenderer();
                        break;
                    }
                default:
                    {
                        renderer = null;
                        break;
                    }
            }
            return renderer;
        }

    }

    /// <summary>
    /// The white theme differs from Colorful only in RangeColor (#c5c5c5 instead of #5e5e5e), so
    /// the range matches the channel. All other members repeat the parent's values.
    /// </summary>
    internal class Office2016WhiteRangeSliderRenderer : Office2016ColorfulRangeSliderRenderer
    {
        /// <summary>
        /// Gets the thumb color.
        /// </summary>
        internal override Color ThumbColor => ColorTranslator.FromHtml("#5e5e5e");

        /// <summary>
        /// Gets the range color.
        /// </summary>
        internal override Color RangeColor => ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Gets the highlighted thumb color.
        /// </summary>
        internal override Color HighlightedThumbColor => ColorTranslator.FromHtml("#0173c7");

        /// <summary>
        /// Gets the pushed thumb color.
        /// </summary>
        internal override Color PushedThumbColor => ColorTranslator.FromHtml("#015694");

        /// <summary>
        /// Gets the tick color.
        /// </summary>
        internal override Color TickColor => ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Gets the size of the thumb.
        /// </summary>
        internal override Size ThumbSize => new Size((int)DpiAware.LogicalToDeviceUnits(3f), (int)DpiAware.LogicalToDeviceUnits(16f));

        /// <summary>
        /// Gets the channel color.
        /// </summary>
        internal override Color ChannelColor => ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Gets the label color.
        /// </summary>
        internal override Color LabelColor => ColorTranslator.FromHtml("#444444");
    }

    /// <summary>
    /// The dark gray theme uses a white thumb and range and lighter label and channel colours, for
    /// contrast on a dark background.
    /// </summary>
    internal class Office2016DarkGrayRangeSliderRenderer : Office2016ColorfulRangeSliderRenderer
    {
        /// <summary>
        /// Gets the thumb color.
        /// </summary>
        internal override Color ThumbColor => ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Gets the range color.
        /// </summary>
        internal override Color RangeColor => ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Gets the highlighted thumb color.
        /// </summary>
        internal override Color HighlightedThumbColor => ColorTranslator.FromHtml("#2a8dd4");

        /// <summary>
        /// Gets the pushed thumb color.
        /// </summary>
        internal override Color PushedThumbColor => ColorTranslator.FromHtml("#0173c7");

        /// <summary>
        /// Gets the tick color.
        /// </summary>
        internal override Color TickColor => ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Gets the size of the thumb.
        /// </summary>
        internal override Size ThumbSize => new Size((int)DpiAware.LogicalToDeviceUnits(3f), (int)DpiAware.LogicalToDeviceUnits(16f));

        /// <summary>
        /// Gets the channel color.
        /// </summary>
        internal override Color ChannelColor => ColorTranslator.FromHtml("#d4d4d4");

        /// <summary>
        /// Gets the label color.
        /// </summary>
        internal override Color LabelColor => ColorTranslator.FromHtml("#d3d3d3");
    }

    /// <summary>
    /// The black theme shares the white thumb and range with dark gray. It differs in hover, tick
    /// and channel colours.
    /// </summary>
    internal class Office2016BlackRangeSliderRenderer : Office2016ColorfulRangeSliderRenderer
    {
        /// <summary>
        /// Gets the thumb color.
        /// </summary>
        internal override Color ThumbColor => ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Gets the range color.
        /// </summary>
        internal override Color RangeColor => ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Gets the highlighted thumb color.
        /// </summary>
        internal override Color HighlightedThumbColor => ColorTranslator.FromHtml("#92c0e0");

        /// <summary>
        /// Gets the pushed thumb color.
        /// </summary>
        internal override Color PushedThumbColor => ColorTranslator.FromHtml("#0173c7");

        /// <summary>
        /// Gets the tick color.
        /// </summary>
        internal override Color TickColor => ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// Gets the size of the thumb.
        /// </summary>
        internal override Size ThumbSize => new Size((int)DpiAware.LogicalToDeviceUnits(3f), (int)DpiAware.LogicalToDeviceUnits(16f));

        /// <summary>
        /// Gets the channel color.
        /// </summary>
        internal override Color ChannelColor => ColorTranslator.FromHtml("#b2b2b2");

        /// <summary>
        /// Gets the label color.
        /// </summary>
        internal override Color LabelColor => ColorTranslator.FromHtml("#d3d3d3");
    }
}
