namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// Specifies the type of layout for the tree map.
    /// </summary>
    public enum LayoutTypes
    {
        /// <summary>
        /// Specifies that the layout type is squarified. This is the default type.
        /// </summary>
        Squarified,
        /// <summary>
        /// Specifies that the layout type is horizontal slice and dice.
        /// </summary>
        SliceAndDiceHorizontal,
        /// <summary>
        /// Specifies that the layout type is vertical slice and dice.
        /// </summary>
        SliceAndDiceVertical,
        /// <summary>
        /// Specifies that the layout type is auto slice and dice. In this layout, dicing direction will be decided based on the dimension of parent rectangle.
        /// </summary>
        SliceAndDiceAuto
    }
}
