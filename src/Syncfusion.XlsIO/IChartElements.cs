namespace Syncfusion.XlsIO
{
    /// <summary>
    /// The fill and border of a part of a chart (drop bars, grid lines).
    /// </summary>
    public interface IChartFillBorder
    {
    }

    /// <summary>
    /// The line drawn around or along a part of a chart.
    /// </summary>
    public interface IChartBorder
    {
    }

    /// <summary>
    /// An axis of a chart.
    /// </summary>
    public interface IChartAxis
    {
    }

    /// <summary>
    /// One category of a chart (see <see cref="IChartCategories"/>).
    /// </summary>
    public interface IChartCategory
    {
    }

    /// <summary>
    /// One data point of a chart series (see <see cref="IChartDataPoints"/>).
    /// </summary>
    public interface IChartDataPoint
    {
    }

    /// <summary>
    /// One entry of a chart legend (see <see cref="IChartLegendEntries"/>).
    /// </summary>
    public interface IChartLegendEntry
    {
    }

    /// <summary>
    /// The page settings shared by worksheets and chart sheets.
    /// </summary>
    public interface IPageSetupBase
    {
    }

    /// <summary>
    /// How a chart is drawn into an image (see <see cref="IChartToImageConverter"/>).
    /// </summary>
    public enum ScalingMode
    {
        /// <summary>At the chart's own size.</summary>
        Normal,

        /// <summary>At a higher resolution, for the best quality.</summary>
        Best,
    }
}
