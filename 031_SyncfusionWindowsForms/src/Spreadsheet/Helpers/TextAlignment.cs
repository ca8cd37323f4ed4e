namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Horizontal alignment of the text of a cell; General puts text at the left and numbers at
    /// the right.
    /// </summary>
    public enum TextAlignment
    {
        AlignGeneral,
        Left,
        Center,
        Right
    }
}
