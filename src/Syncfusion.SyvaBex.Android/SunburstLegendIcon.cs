namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// Represents the enum for legend icon.
    /// </summary>
    /// <seealso cref="SunburstChartLegend" />
    public enum SunburstLegendIcon
    {
        /// <summary> 
        /// Used to draw no icon
        /// </summary>
        None = 0,
        /// <summary> 
        /// Used to draw a circle
        /// </summary>
        Circle,
        /// <summary> 
        /// Used to draw a cross
        /// </summary>
        Cross,
        /// <summary> 
        /// Used to draw a plus
        /// </summary>
        Plus,
        /// <summary> 
        /// Used to draw a diamond
        /// </summary>
        Diamond,
        /// <summary> 
        /// Used to draw a pentagon
        /// </summary>
        Pentagon,
        /// <summary> 
        /// Used to draw a rectangle
        /// </summary>
        Rectangle,
        /// <summary> 
        /// Used to draw a triangle
        /// </summary>
        Triangle,
        /// <summary> 
        /// Used to draw a horizontal line
        /// </summary>
        HorizontalLine,
        /// <summary> 
        /// Used to draw a inverted triangle
        /// </summary>
        InvertedTriangle,
        /// <summary> 
        /// Used to draw a vertical line
        /// </summary>
        VerticalLine,
        /// <summary> 
        /// Used to draw a hexagon
        /// </summary>
        Hexagon,
    }
}
