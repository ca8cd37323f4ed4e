using System;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Represents a collection of the <see cref="T:Syncfusion.XlsIO.IChartLegendEntry">LegendEntries</see> of the both collection of the series on
    /// the chart.
    /// </summary>
    public interface IChartLegendEntries
    {
        /// <summary>
        /// Returns a number of <see cref="T:Syncfusion.XlsIO.IChartLegendEntry">LegendEntries</see> in the collection.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Returns <see cref="T:Syncfusion.XlsIO.IChartLegendEntry">LegendEntry</see>
        /// from collection of the both series collection by index.
        /// </summary>
        /// <param name="iIndex">Index.</param>
        IChartLegendEntry this[int iIndex] { get; }
    }
}
