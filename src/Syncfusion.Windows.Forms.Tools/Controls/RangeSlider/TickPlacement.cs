namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Where the tick marks of a <see cref="RangeSlider"/> stand relative to its channel.
    /// </summary>
    public enum TickPlacement
    {
        /// <summary>No tick marks.</summary>
        None,

        /// <summary>Above the channel.</summary>
        TopLeft,

        /// <summary>Below the channel.</summary>
        BottomRight,

        /// <summary>On both sides of the channel.</summary>
        Both
    }
}
