// Stand-in for the maker's converter of workbook charts to UWP charts (not among the parts); it is compiled
// into the Uwp group, beside the object model whose charts it reads. The chart renderer is not rebuilt:
// the chart it gives takes the size of the workbook chart and draws nothing.
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.XlsIO;

namespace Syncfusion.ExcelChartToImageConverter
{
    /// <summary>
    /// Builds chart controls from the charts of a workbook.
    /// </summary>
    public class ChartToImageConverter
    {
        /// <summary>
        /// The chart control for a workbook chart.
        /// </summary>
        public EvvaBex GetChart(IChart chart)
        {
            return new EvvaBex { Width = chart.Width, Height = chart.Height };
        }
    }
}
