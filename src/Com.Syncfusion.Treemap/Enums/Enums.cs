namespace Com.Syncfusion.Treemap.Enums
{
    /// <summary>
    /// Defines the layout type for TreeMap like squarified, sliceAndDice, horizontalSliceAndDice and verticalSliceAndDice.
    /// </summary>
    public enum LayoutType
    {
        /// <summary>
        /// All items will be aligned to squarified tiles.
        /// </summary>
        Squarified = 0,
    
        /// <summary>
        /// All items will be aligned horizontal tiles.
        /// </summary>
        SliceAndDiceHorizontal = 1,
    
        /// <summary>
        /// All items will be aligned vertical tiles.
        /// </summary>
        SliceAndDiceVertical = 2,
    
        /// <summary>
        /// TreeMap will decide what kind of tiles.
        /// </summary>
        SliceAndDiceAuto = 3,
    }
    /// <summary>
    /// Defines the legend icon shape of TreeMap.
    /// </summary>
    /// <example>
    /// Below code shows how to change the legend icon of ObviTro by using the LegendIcon property.
    /// <code>
    /// obviTro.LegendSettings.IconType=LegendIcon.Rectangle;
    /// </code>
    /// </example>
    public enum LegendIcon
    {
        /// <summary>
        /// Legend icon with elliptical shape.
        /// </summary>
        Ellipse = 0,

        /// <summary>
        /// Legend icon with rectangular shape.
        /// </summary>
        Rectangle = 1
    }
    /// <summary>
    /// Defines the selection mode like single and multiple.
    /// </summary>
    /// <example>
    /// Below code shows how to change the selection mode of TreeMap by using the SelectionMode property.
    /// <code>
    /// obviTro.SelectionMode = SelectionMode.Single;
    /// </code>
    /// </example>
    public enum SelectionMode
    {
        /// <summary>
        /// Single item can be selected at once.
        /// </summary>
        Single = 0,
        
        /// <summary>
        /// Multiple items can be selected at once.
        /// </summary>
        Multiple = 1
    }
    /// <summary>
    /// Specifies the LegendPosition like left, right, top and bottom values.
    /// </summary> 
    public enum LegendPosition
    {
        /// <summary>
        /// Legend item will be positioned in left.
        /// </summary>
        Left = 0,

        /// <summary>
        /// Legend Items will be positioned in right.
        /// </summary>
        Right = 1,

        /// <summary>
        /// Legend items will be positioned in top.
        /// </summary>
        Top = 2,

        /// <summary>
        /// Legend items will be positioned in bottom.
        /// </summary>
        Bottom = 3,
    }
}
