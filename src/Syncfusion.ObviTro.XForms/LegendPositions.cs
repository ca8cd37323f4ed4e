namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Specifies the position of the tree map legend.
    /// </summary>
    public enum LegendPositions
    {
        /// <summary>
        /// Legend will be placed at the left side of the <see cref="ObviTro"/>.
        /// </summary>
        Left,
        /// <summary>
        /// Legend will be placed at the top of the <see cref="ObviTro"/>.
        /// </summary>
        Top,
        /// <summary>
        /// Legend will be placed at the right side of the <see cref="ObviTro"/>.
        /// </summary>
        Right,
        /// <summary>
        /// Legend will be placed at the bottom of the <see cref="ObviTro"/>.
        /// </summary>
        Bottom
    }
}
