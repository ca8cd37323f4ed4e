namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Specifies the shape of the default legend item icon.
    /// </summary>
    public enum LegendIcons
    {
        /// <summary>
        /// Specifies that the legend icon type is rectangle.
        /// </summary>
        Rectangle,
        /// <summary>
        /// Specifies that the legend icon type is Ellipse.
        /// </summary>
        Ellipse,
        /// <summary>
        /// Specifies that the legend icon type is custom.
        /// </summary>
        Custom
    }
}
