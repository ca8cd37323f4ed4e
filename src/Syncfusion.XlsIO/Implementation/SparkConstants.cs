/*
 * Defines string constants naming the markup elements and attributes for sparkline groups,
 * individual sparklines, their colors and display options. Because these are const fields, their
 * values are compiled into every caller, so changing one requires recompiling the code that
 * references it.
 */
namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// Contains strings constants.
    /// </summary>
    public sealed class SparkConstants
    {
        public const string UriAttribute = "uri";
        public const string SparklineGroupsTag = "sparklineGroups";
        public const string SparklineGroupTag = "sparklineGroup";
        public const string SparklinesTag = "sparklines";
        public const string SparklineTag = "sparkline";
        /// <summary>
        /// The color tag values are the names of child elements, which is why they end in Tag
        /// rather than Attribute.
        /// </summary>
        public const string ColorSeriesTag = "colorSeries";
        public const string ColorNegativeTag = "colorNegative";
        public const string ColorAxisTag = "colorAxis";
        public const string ColorMarkersTag = "colorMarkers";
        public const string ColorFirstTag = "colorFirst";
        public const string ColorLastTag = "colorLast";
        public const string ColorHighTag = "colorHigh";
        public const string ColorLowTag = "colorLow";
        /// <summary>
        /// The identifiers say Vertical, but the values are the manualMax and manualMin names.
        /// </summary>
        public const string VerticalMaxAttribute = "manualMax";
        public const string VerticalMinAttribute = "manualMin";
        public const string LineWeightAttribute = "lineWeight";
        /// <summary>
        /// The value is the generic name "type", so the constant name is what ties it to
        /// sparklines.
        /// </summary>
        public const string SparklineTypeAttribute = "type";
        public const string DateAxisAttribute = "dateAxis";
        public const string DisplayEmptyCellsAttribute = "displayEmptyCellsAs";
        public const string MarkersAttribute = "markers";
        public const string HighAttribute = "high";
        public const string LowAttribute = "low";
        public const string FirstAttribute = "first";
        public const string LastAttribute = "last";
        public const string NegativeAttribute = "negative";
        /// <summary>
        /// The value names the X axis specifically, unlike the broader constant name.
        /// </summary>
        public const string DisplayAxisAttribute = "displayXAxis";
        public const string DisplayHiddenAttribute = "displayHidden";
        /// <summary>
        /// These two end in Attr rather than Attribute but are attribute names as well.
        /// </summary>
        public const string VerticalMaxAxisTypeAttr = "maxAxisType";
        public const string VerticalMinAxisTypeAttr = "minAxisType";
        /// <summary>
        /// The identifier is spelled Righttoleft, but the value uses the camel-cased rightToLeft.
        /// </summary>
        public const string PlotRighttoLeftAttribute = "rightToLeft";
    }
}
