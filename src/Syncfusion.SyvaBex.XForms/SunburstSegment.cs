#region
using Xamarin.Forms;
#endregion

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>
    /// The segment that is added to Sunburst slice, which contains a effective fill, opacity, stroke, stroke width value and currentlevel, slice index, category and
    /// Value corresponding to segment.
    /// </summary>
    public class SunburstSegment
    {
        /// <summary>
        /// Gets or sets the color of the sunburst segment.
        /// </summary>
        /// <value>The color.</value>
        public Color Color { get; set; }

        /// <summary>
        /// Gets or sets the opacity of the sunburst segment.
        /// </summary>
        /// <value>The opacity.</value>
        public float Opacity { get; set; }

        /// <summary>
        /// Gets or sets the stroke of the sunburst segment.
        /// </summary>
        /// <value>The stroke.</value>
        public Color StrokeColor { get; set; }

        /// <summary>
        /// Gets or sets the width of the stroke of the sunburst segment.
        /// </summary>
        /// <value>The width of the stroke.</value>
        public float StrokeWidth { get; set; }

        /// <summary>
        /// Gets or sets the category of the sunburst segment.
        /// </summary>
        /// <value>The category.</value>
        public object Category { get; set; }

        /// <summary>
        /// Gets or sets the value of the sunburst segment.
        /// </summary>
        /// <value>The value.</value>
        public double Value { get; set; }

        /// <summary>
        /// Gets or sets the current level of the sunburst segment.
        /// </summary>
        /// <value>The current level.</value>
        public int CurrentLevel { get; set; }

        /// <summary>
        /// Gets or sets the slice index of the sunburst segment.
        /// </summary>
        /// <value>The index of the slice.</value>
        public int SliceIndex { get; set; }
    }
}
