namespace Syncfusion.UI.Xaml.Spreadsheet
{
    using Syncfusion.XlsIO.Parser.Biff_Records;
    using Windows.UI.Xaml;

    /// <summary>
    /// Represents the GroupLine information.
    /// </summary>
    internal class GroupLineInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupLineInfo"/> class.
        /// </summary>
        internal GroupLineInfo()
        {
        }

        /// <summary>
        /// Gets or sets the outLine information
        /// </summary>
        internal IOutlineWrapper outlineWrapper { get; set; }

        /// <summary>
        /// Gets or sets the line element.
        /// </summary>
        internal UIElement element { get; set; }
    }

    /// <summary>
    /// Represents the DotLine information
    /// </summary>
    internal class DotLineInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DotLineInfo"/> class.
        /// </summary>
        internal DotLineInfo() { }

        /// <summary>
        /// Gets or sets the current line element.
        /// </summary>
        internal UIElement element { get; set; }

        /// <summary>
        /// Gets or sets the outLine level.
        /// </summary>
        internal int outlineLevel { get; set; }

        /// <summary>
        /// Gets or sets the index of the Dotline.
        /// </summary>
        internal int index { get; set; }

        /// <summary>
        /// Gets or sets the outline wrapper.
        /// </summary>
        internal IOutlineWrapper outlineWrapper { get; set; }
    }
}
