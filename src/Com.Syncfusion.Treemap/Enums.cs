namespace Com.Syncfusion.Treemap
{
    /// <summary>
    /// Defines the label overflow mode	 of TreeMap.
    /// </summary>
    public enum LabelOverflowMode
    {
        /// <summary>
        /// Determines the overflown label to be trimmed.
        /// </summary>
        Trim = 0,

        /// <summary>
        /// Determines the overflown label to be wrapped.
        /// </summary>
        Wrap = 1,

        /// <summary>
        /// Determines the overflown label to be hidden.
        /// </summary>
        Hide = 2,
    }
    /// <summary>
    /// Defines the positions of TreeMap labels while rendering.
    /// </summary>
    public enum LegendAlignment {
        /// <summary>
        /// aligns the items to near region
        /// </summary>
        Near = 0,
        /// <summary>
        ///  aligns the items to center region
        /// </summary>
        Centre = 1,
        /// <summary>
        ///  aligns the items to far region
        /// </summary>
        Far = 2,
    }

}
