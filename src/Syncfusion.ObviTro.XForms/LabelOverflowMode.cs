namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Determines the label behavior.
    /// </summary>
    public enum LabelOverflowMode
    {
        /// <summary>
        /// Trim is a default LabelOverflow mode. In Trim mode, Text is trim to fit in the leaf item.
        /// </summary>
        Trim,
        /// <summary>
        /// When LabelOverflow mode is Wrap, Text is wrap and visualized in the next line.
        /// </summary>
        Wrap,
        /// <summary>
        /// When LabelOverflow mode is Hide, Text is hidden.
        /// </summary>
        Hide
    };
}
