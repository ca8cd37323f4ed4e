namespace Com.Syncfusion.Treemap
{
    /// <summary>
    /// Represents a mapping that maps a single color for all TreeMap items that match a particular condition.
    /// </summary>
    public class UniColorMapping : ColorMapping
    {
        /// <summary>
        /// Represents the backing store for the Color property.
        /// </summary>
        private int color;

        /// <summary>
        /// Gets or sets the color to map against the spectrum.
        /// </summary>
        public int Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
            }
        }
    }

}
