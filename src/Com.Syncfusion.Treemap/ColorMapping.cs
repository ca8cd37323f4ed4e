namespace Com.Syncfusion.Treemap
{
    /// <summary>
    /// Represents a mapping that maps a color to all TreeMap items that match a particular condition.
    /// </summary>
    public class ColorMapping
    {
        /// <summary>
        /// The tree map the mapping colors.
        /// </summary>
        internal ObviTro TreeMap;

        internal void Dispose()
        {
            TreeMap = null;
        }
    }
}
