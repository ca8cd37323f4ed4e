using System.Collections.Generic;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Represents a collection of the data points of a chart series.
    /// </summary>
    public interface IChartDataPoints : IParentApplication, System.Collections.IEnumerable
    {
        /// <summary>
        /// Gets a <see cref="T:Syncfusion.XlsIO.IChartDataPoint">DataPoint</see> which represents dafault formatting of the whole series.
        /// </summary>
        IChartDataPoint DefaultDataPoint { get; }

        /// <summary>
        /// Gets the <see cref="T:Syncfusion.XlsIO.IChartDataPoint">DataPoint</see> with specified index.
        /// </summary>
        /// <param name="index">One-based index of data point to retrieve.</param>
        IChartDataPoint this[int index] { get; }
    }
}
