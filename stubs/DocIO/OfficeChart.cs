// Stand-in for the maker's chart library: the chart model the document editor (042) fills in,
// with its data sheet, series, categories, axes, legend, labels and trend lines.
using System;
using System.Collections.Generic;
using Syncfusion.Drawing;
using Syncfusion.OfficeChart.Implementation.Charts;

namespace Syncfusion.OfficeChart
{
    public enum OfficeChartType
    {
        Column_Clustered, Column_Stacked, Column_Stacked_100,
        Bar_Clustered, Bar_Stacked, Bar_Stacked_100,
        Line, Line_Stacked, Line_Stacked_100, Line_Markers, Line_Markers_Stacked, Line_Markers_Stacked_100,
        Pie, Doughnut,
        Area, Area_Stacked, Area_Stacked_100,
        Scatter_Markers, Bubble,
    }

    public enum OfficeLegendPosition { Bottom, Corner, Top, Right, Left, NotDocked }

    public enum OfficeCategoryType { Automatic, Category, Time }

    public enum OfficeTickMark { TickMark_None, TickMark_Inside, TickMark_Outside, TickMark_Cross }

    public enum OfficeTickLabelPosition { TickLabelPosition_None, TickLabelPosition_Low, TickLabelPosition_High, TickLabelPosition_NextToAxis }

    public enum OfficeKnownColors { Black, White, Red, Green, Blue, Yellow, Magenta, Cyan }

    public enum OfficeChartMarkerType { None, Automatic, Square, Diamond, Triangle, X, Star, DowJones, StandardDeviation, Circle, PlusSign }

    public enum OfficeErrorBarInclude { Both, Plus, Minus, None }

    public enum OfficeErrorBarType { Percentage, FixedValue, StandardDeviation, Custom, StandardError }

    public enum OfficeDataLabelPosition { Automatic, Outside, Inside, Center, OutsideBase, Above, Below, Left, Right, BestFit, Moved }

    public enum OfficeTrendLineType { Exponential, Linear, Logarithmic, Moving_Average, Polynomial, Power }

    /// <summary>A block of cells of the chart's data sheet, rows and columns counted from 1.</summary>
    public interface IOfficeDataRange
    {
        int FirstRow { get; }
        int FirstColumn { get; }
        int LastRow { get; }
        int LastColumn { get; }
    }

    public interface IOfficeChartFont
    {
        double Size { get; set; }
        string FontName { get; set; }
    }

    public interface IOfficeChartManualLayout
    {
        double Left { get; set; }
        double Top { get; set; }
    }

    public interface IOfficeChartLayout
    {
        IOfficeChartManualLayout ManualLayout { get; }
    }

    public interface IOfficeChartBorder
    {
        Color LineColor { get; set; }
    }

    public interface IOfficeChartFrameFormat
    {
        IOfficeChartBorder Border { get; }
    }

    public interface IOfficeChartFill
    {
        Color ForeColor { get; set; }
    }

    public interface IOfficeChartTextArea : IOfficeChartFont
    {
        IOfficeChartLayout Layout { get; }
        OfficeKnownColors Color { get; set; }
        Color RGBColor { get; set; }
        IOfficeChartFrameFormat FrameFormat { get; }
    }

    public interface IOfficeChartAxis
    {
        string Title { get; set; }
        IOfficeChartTextArea TitleArea { get; }
        IOfficeChartFont Font { get; }
        string NumberFormat { get; set; }
        double MinimumValue { get; set; }
        double MaximumValue { get; set; }
        double MajorUnit { get; set; }
        bool HasMajorGridLines { get; set; }
        bool HasMinorGridLines { get; set; }
        OfficeTickMark MajorTickMark { get; set; }
        OfficeTickMark MinorTickMark { get; set; }
        OfficeTickLabelPosition TickLabelPosition { get; set; }
    }

    public interface IOfficeChartCategoryAxis : IOfficeChartAxis
    {
        IOfficeDataRange CategoryLabels { get; set; }
        OfficeCategoryType CategoryType { get; set; }
    }

    public interface IOfficeChartValueAxis : IOfficeChartAxis
    {
        bool IsAutoMajor { get; set; }
    }

    public interface IOfficeChartDataTable
    {
        bool ShowSeriesKeys { get; set; }
        bool HasHorzBorder { get; set; }
        bool HasVertBorder { get; set; }
        bool HasBorders { get; set; }
    }

    public interface IOfficeChartLegend
    {
        OfficeLegendPosition Position { get; set; }
        IOfficeChartTextArea TextArea { get; }
    }

    public interface IOfficeChartCategory
    {
        string Name { get; set; }
    }

    public interface IOfficeChartCategories
    {
        int Count { get; }
        IOfficeChartCategory this[int index] { get; }
    }

    public interface IOfficeChartLineProperties
    {
        Color LineColor { get; set; }
    }

    public interface IOfficeChartSerieDataFormat
    {
        IOfficeChartFill Fill { get; }
        IOfficeChartLineProperties LineProperties { get; }
    }

    public interface IOfficeChartDataLabels : IOfficeChartFont
    {
        OfficeDataLabelPosition Position { get; set; }
        Color RGBColor { get; set; }
        bool IsLegendKey { get; set; }
        bool IsBubbleSize { get; set; }
        bool IsCategoryName { get; set; }
        bool IsSeriesName { get; set; }
        bool IsValue { get; set; }
        bool IsPercentage { get; set; }
        bool ShowLeaderLines { get; set; }
    }

    public interface IOfficeChartDataPoint
    {
        IOfficeChartSerieDataFormat DataFormat { get; }
        IOfficeChartDataLabels DataLabels { get; }
    }

    public interface IOfficeChartDataPoints
    {
        IOfficeChartDataPoint this[int index] { get; }
        IOfficeChartDataPoint DefaultDataPoint { get; }
    }

    public interface IOfficeChartCommonSerieOptions
    {
        int FirstSliceAngle { get; set; }
        int DoughnutHoleSize { get; set; }
        int GapWidth { get; set; }
        int Overlap { get; set; }
    }

    public interface IOfficeChartSerieFormat
    {
        OfficeChartMarkerType MarkerStyle { get; set; }
        int MarkerSize { get; set; }
        Color MarkerBackgroundColor { get; set; }
        IOfficeChartFill Fill { get; }
        IOfficeChartCommonSerieOptions CommonSerieOptions { get; }
    }

    public interface IOfficeChartTrendLine
    {
        OfficeTrendLineType Type { get; set; }
        string Name { get; set; }
        double Forward { get; set; }
        double Backward { get; set; }
        bool DisplayEquation { get; set; }
        bool DisplayRSquared { get; set; }
        double Intercept { get; set; }
    }

    public interface IOfficeChartTrendLines
    {
        int Count { get; }
        IOfficeChartTrendLine this[int index] { get; }
    }

    public interface IOfficeChartErrorBars
    {
        OfficeErrorBarInclude Include { get; }
        OfficeErrorBarType Type { get; }
        double NumberValue { get; }
    }

    public interface IOfficeChartSerie
    {
        string Name { get; set; }
        IOfficeDataRange Values { get; set; }
        IOfficeDataRange CategoryLabels { get; set; }
        IOfficeDataRange Bubbles { get; set; }
        IOfficeChartSerieFormat SerieFormat { get; }
        IOfficeChartDataPoints DataPoints { get; }
        IOfficeChartTrendLines TrendLines { get; }
        IOfficeChartErrorBars ErrorBarsY { get; }
        IOfficeChartErrorBars ErrorBar(bool isY, OfficeErrorBarInclude include, OfficeErrorBarType type, double numberValue);
    }

    public interface IOfficeChartSeries
    {
        int Count { get; }
        IOfficeChartSerie this[int index] { get; }
    }
}

namespace Syncfusion.OfficeChart.Implementation.Charts
{
    internal class DataRange : IOfficeDataRange
    {
        internal DataRange(int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            FirstRow = firstRow;
            FirstColumn = firstColumn;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        public int FirstRow { get; private set; }
        public int FirstColumn { get; private set; }
        public int LastRow { get; private set; }
        public int LastColumn { get; private set; }
    }

    /// <summary>The chart's data sheet: values by row and column, both counted from 1.</summary>
    public class ChartData
    {
        private readonly Dictionary<(int, int), object> cells = new Dictionary<(int, int), object>();

        public IOfficeDataRange this[int firstRow, int firstColumn, int lastRow, int lastColumn]
        {
            get { return new DataRange(firstRow, firstColumn, lastRow, lastColumn); }
        }

        public void SetValue(int row, int column, object value)
        {
            cells[(row, column)] = value;
        }

        public object GetValue(int row, int column)
        {
            object value;
            return cells.TryGetValue((row, column), out value) ? value : null;
        }
    }

    public class ChartFont : IOfficeChartFont
    {
        public double Size { get; set; }
        public string FontName { get; set; }
    }

    public class ChartManualLayout : IOfficeChartManualLayout
    {
        public double Left { get; set; }
        public double Top { get; set; }
    }

    public class ChartLayout : IOfficeChartLayout
    {
        public IOfficeChartManualLayout ManualLayout { get; } = new ChartManualLayout();
    }

    public class ChartBorder : IOfficeChartBorder, IOfficeChartLineProperties
    {
        public Color LineColor { get; set; }
    }

    public class ChartFrameFormat : IOfficeChartFrameFormat
    {
        public IOfficeChartBorder Border { get; } = new ChartBorder();
    }

    public class ChartFill : IOfficeChartFill
    {
        public Color ForeColor { get; set; }
    }

    public class ChartTextArea : ChartFont, IOfficeChartTextArea
    {
        public IOfficeChartLayout Layout { get; } = new ChartLayout();
        public OfficeKnownColors Color { get; set; }
        public Color RGBColor { get; set; }
        public IOfficeChartFrameFormat FrameFormat { get; } = new ChartFrameFormat();
    }

    public class ChartAxis : IOfficeChartCategoryAxis, IOfficeChartValueAxis
    {
        public string Title { get; set; }
        public IOfficeChartTextArea TitleArea { get; } = new ChartTextArea();
        public IOfficeChartFont Font { get; } = new ChartFont();
        public string NumberFormat { get; set; }
        public double MinimumValue { get; set; }
        public double MaximumValue { get; set; }
        public double MajorUnit { get; set; }
        public bool HasMajorGridLines { get; set; }
        public bool HasMinorGridLines { get; set; }
        public OfficeTickMark MajorTickMark { get; set; } = OfficeTickMark.TickMark_Outside;
        public OfficeTickMark MinorTickMark { get; set; }
        public OfficeTickLabelPosition TickLabelPosition { get; set; } = OfficeTickLabelPosition.TickLabelPosition_NextToAxis;
        public IOfficeDataRange CategoryLabels { get; set; }
        public OfficeCategoryType CategoryType { get; set; }
        public bool IsAutoMajor { get; set; } = true;
    }

    public class ChartDataTable : IOfficeChartDataTable
    {
        public bool ShowSeriesKeys { get; set; }
        public bool HasHorzBorder { get; set; }
        public bool HasVertBorder { get; set; }
        public bool HasBorders { get; set; }
    }

    public class ChartLegend : IOfficeChartLegend
    {
        public OfficeLegendPosition Position { get; set; } = OfficeLegendPosition.Right;
        public IOfficeChartTextArea TextArea { get; } = new ChartTextArea();
    }

    public class ChartArea
    {
        public IOfficeChartFill Fill { get; } = new ChartFill();
    }

    public class ChartCategory : IOfficeChartCategory
    {
        public string Name { get; set; }
    }

    public class ChartCategoryCollection : IOfficeChartCategories
    {
        private readonly List<ChartCategory> items = new List<ChartCategory>();

        public int Count { get { return items.Count; } }
        public IOfficeChartCategory this[int index] { get { return items[index]; } }

        public IOfficeChartCategory Add()
        {
            ChartCategory category = new ChartCategory();
            items.Add(category);
            return category;
        }
    }

    public class ChartSerieDataFormat : IOfficeChartSerieDataFormat
    {
        public IOfficeChartFill Fill { get; } = new ChartFill();
        public IOfficeChartLineProperties LineProperties { get; } = new ChartBorder();
    }

    public class ChartDataLabels : ChartFont, IOfficeChartDataLabels
    {
        public OfficeDataLabelPosition Position { get; set; }
        public Color RGBColor { get; set; }
        public bool IsLegendKey { get; set; }
        public bool IsBubbleSize { get; set; }
        public bool IsCategoryName { get; set; }
        public bool IsSeriesName { get; set; }
        public bool IsValue { get; set; }
        public bool IsPercentage { get; set; }
        public bool ShowLeaderLines { get; set; }
    }

    public class ChartDataPoint : IOfficeChartDataPoint
    {
        public IOfficeChartSerieDataFormat DataFormat { get; } = new ChartSerieDataFormat();
        public IOfficeChartDataLabels DataLabels { get; } = new ChartDataLabels();
    }

    /// <summary>Points of a series by index; a point is made when first asked for.</summary>
    public class ChartDataPointsCollection : IOfficeChartDataPoints
    {
        private readonly SortedDictionary<int, ChartDataPoint> points = new SortedDictionary<int, ChartDataPoint>();

        public IOfficeChartDataPoint this[int index]
        {
            get
            {
                ChartDataPoint point;
                if (!points.TryGetValue(index, out point))
                {
                    point = new ChartDataPoint();
                    points[index] = point;
                }
                return point;
            }
        }

        public IOfficeChartDataPoint DefaultDataPoint { get; } = new ChartDataPoint();

        internal IEnumerable<KeyValuePair<int, ChartDataPoint>> Points { get { return points; } }
    }

    public class ChartCommonSerieOptions : IOfficeChartCommonSerieOptions
    {
        public int FirstSliceAngle { get; set; }
        public int DoughnutHoleSize { get; set; } = 50;
        public int GapWidth { get; set; } = 150;
        public int Overlap { get; set; }
    }

    public class ChartSerieFormat : IOfficeChartSerieFormat
    {
        public OfficeChartMarkerType MarkerStyle { get; set; } = OfficeChartMarkerType.Automatic;
        public int MarkerSize { get; set; } = 5;
        public Color MarkerBackgroundColor { get; set; }
        public IOfficeChartFill Fill { get; } = new ChartFill();
        public IOfficeChartCommonSerieOptions CommonSerieOptions { get; } = new ChartCommonSerieOptions();
    }

    public class ChartTrendLine : IOfficeChartTrendLine
    {
        public OfficeTrendLineType Type { get; set; } = OfficeTrendLineType.Linear;
        public string Name { get; set; }
        public double Forward { get; set; }
        public double Backward { get; set; }
        public bool DisplayEquation { get; set; }
        public bool DisplayRSquared { get; set; }
        public double Intercept { get; set; }
    }

    public class ChartTrendLineCollection : IOfficeChartTrendLines
    {
        private readonly List<ChartTrendLine> items = new List<ChartTrendLine>();

        public int Count { get { return items.Count; } }
        public IOfficeChartTrendLine this[int index] { get { return items[index]; } }

        public IOfficeChartTrendLine Add()
        {
            ChartTrendLine line = new ChartTrendLine();
            items.Add(line);
            return line;
        }
    }

    public class ChartErrorBars : IOfficeChartErrorBars
    {
        internal ChartErrorBars(OfficeErrorBarInclude include, OfficeErrorBarType type, double numberValue)
        {
            Include = include;
            Type = type;
            NumberValue = numberValue;
        }

        public OfficeErrorBarInclude Include { get; private set; }
        public OfficeErrorBarType Type { get; private set; }
        public double NumberValue { get; private set; }
    }

    public class ChartSerie : IOfficeChartSerie
    {
        public string Name { get; set; }
        public IOfficeDataRange Values { get; set; }
        public IOfficeDataRange CategoryLabels { get; set; }
        public IOfficeDataRange Bubbles { get; set; }
        public IOfficeChartSerieFormat SerieFormat { get; } = new ChartSerieFormat();
        public IOfficeChartDataPoints DataPoints { get; } = new ChartDataPointsCollection();
        public IOfficeChartTrendLines TrendLines { get; } = new ChartTrendLineCollection();
        public IOfficeChartErrorBars ErrorBarsY { get; private set; }

        /// <summary>Sets the series' error bars (Y values when isY is true, else X).</summary>
        public IOfficeChartErrorBars ErrorBar(bool isY, OfficeErrorBarInclude include, OfficeErrorBarType type, double numberValue)
        {
            ChartErrorBars bars = new ChartErrorBars(include, type, numberValue);
            // When isY is false, this stub returns the new bars but stores them nowhere, unlike
            // the library, whose series keeps them as its X error bars.
            if (isY)
            {
                ErrorBarsY = bars;
            }
            return bars;
        }
    }

    public class ChartSeriesCollection : IOfficeChartSeries
    {
        private readonly List<ChartSerie> items = new List<ChartSerie>();

        public int Count { get { return items.Count; } }
        public IOfficeChartSerie this[int index] { get { return items[index]; } }

        public IOfficeChartSerie Add()
        {
            ChartSerie serie = new ChartSerie();
            items.Add(serie);
            return serie;
        }
    }
}
