#if UWP
namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// The style of a range in the UWP object model. The borders it reports are always the
    /// range's own cells' borders (this model does not combine them with the adjacent cells'),
    /// which is what the callers ask for when they switch AskAdjacent off around reading them.
    /// </summary>
    public class CellStyle : ExtendedFormatWrapper
    {
        internal CellStyle(RangeImpl range)
            : base(range)
        {
            AskAdjacent = true;
        }

        /// <summary>
        /// Gets or sets whether the borders are read with those of the adjacent cells.
        /// </summary>
        public bool AskAdjacent { get; set; }
    }
}
#endif
