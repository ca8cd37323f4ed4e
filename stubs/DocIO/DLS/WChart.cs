// Stand-in for the maker's Word document library: a chart placed in a paragraph, built from the
// document editor's (042) calls; its model is the chart library's (OfficeChart.cs).
using Syncfusion.OfficeChart;
using Syncfusion.OfficeChart.Implementation.Charts;

namespace Syncfusion.DocIO.DLS
{
    public class WChart : FloatingItem
    {
        public WChart(WordDocument document) : base(document)
        {
            ChartData = new ChartData();
            Categories = new ChartCategoryCollection();
            Series = new ChartSeriesCollection();
            ChartTitleArea = new ChartTextArea();
            ChartArea = new ChartArea();
            PlotArea = new ChartArea();
            Legend = new ChartLegend();
            HasLegend = true;
            PrimaryCategoryAxis = new ChartAxis();
            PrimaryValueAxis = new ChartAxis();
            DataTable = new ChartDataTable();
        }

        public OfficeChartType ChartType { get; set; }
        public string ChartTitle { get; set; }
        public IOfficeChartTextArea ChartTitleArea { get; private set; }
        public ChartArea ChartArea { get; private set; }
        public ChartArea PlotArea { get; private set; }
        public IOfficeChartLegend Legend { get; private set; }
        public bool HasLegend { get; set; }
        public IOfficeChartCategories Categories { get; private set; }
        public IOfficeChartSeries Series { get; private set; }
        public IOfficeChartCategoryAxis PrimaryCategoryAxis { get; private set; }
        public IOfficeChartValueAxis PrimaryValueAxis { get; private set; }
        public bool HasDataTable { get; set; }
        public IOfficeChartDataTable DataTable { get; private set; }
        public ChartData ChartData { get; private set; }
    }
}
