namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Interface to access and modify the formatting of drop bars in a surface chart.
    /// </summary>
    public interface IChartDropBar : IChartFillBorder
    {
        /// <summary>
        /// Gets or sets distance between drop bar and it's anchor as a percent of the chart width.
        /// This value is ignored if chart anchored to cells.
        /// </summary>
        int Gap { get; set; }
    }
}
