/*
 * Maps the lowercase member names of several chart, text and line settings to numeric codes. Some
 * codes match positions in the public chart type enum, some start at 1, and a few are declared out
 * of order or share a value.
 */
namespace Syncfusion.XlsIO
{
    internal enum Excel2007RadarStyle
    {
        
        
        standard = 39,
        
        
        marker = 40,
        
        
        filled = 41,
    }
    
    
    /// <summary>
    /// These values 26 to 30 are the positions of the five Scatter members in the chart type enum,
    /// so marker casts to Scatter_Markers and line casts to Scatter_Line.
    /// </summary>
    internal enum Excel2007ScatterStyle
    {
        
        
        marker = 26,
        
        
        smoothMarker = 27,
        
        
        smooth = 28,
        
        
        lineMarker = 29,
        
        
        line = 30,
    }
    
    /// <summary>
    /// Values start at 1, so a zero value matches no member.
    /// </summary>
    public enum Excel2007ShapeLineStyle
    {
        
        
        sng = 1,
        
        
        dbl = 2,
        
        
        thinThick = 3,
        
        
        thickThin = 4,
        
        
        tri = 5,
    }
    
    
    internal enum Excel2007SplitType
    {
        
        
        pos = 0,
        
        
        val = 1,
        
        
        percent = 2,
        
        
        cust = 3,
    }
    
    
    /// <summary>
    /// l, ctr, r, just and dist have the same values as Left, Center, Right, Justify and
    /// Distributed in the comment alignment enum. justLow and thaiDist fill 5 and 6.
    /// </summary>
    public enum Excel2007TextAlign
    {
        
        
        l = 1,
        
        
        ctr = 2,
        
        
        r = 3,
        
        
        just = 4,
        
        
        justLow = 5,
        
        
        thaiDist = 6,
        
        
        dist = 7,
    }
    
    
    public enum Excel2007TextRotation
    {
        
        
        horz = 0,
        
        
        wordArtVert = 1,
        
        
        /// <summary>
        /// vert and eaVert are both 3, so converting 3 back to a name gives only one of them.
        /// </summary>
        vert = 3,
        
        
        vert270 = 2,
        
        
        eaVert = 3,
        
        
        mongolianVert = 4,
        
        
        wordArtVertRtl = 5,
    }
    
    
    internal enum Excel2007TrendlineType
    {
        
        
        exp = 1,
        
        
        linear = 5,
        
        
        log = 2,
        
        
        movingAvg = 4,
        
        
        /// <summary>
        /// poly is 0, so an unset trendline type reads as poly.
        /// </summary>
        poly = 0,
        
        
        power = 3,
    }
    
    
    internal enum Excel2007VAlign
    {
        
        
        bottom = 2,
        
        
        center = 1,
        
        
        distributed = 4,
        
        
        justify = 3,
        
        
        /// <summary>
        /// top is 0 and is the value of an unset field, although it is listed last.
        /// </summary>
        top = 0,
    }
    
    
    internal enum Excel2016Charttype
    {
        
        
        funnel = 74,
        
        
        boxWhisker = 76,
        
        
        /// <summary>
        /// clusteredColumn is 77, the position of Histogram in the chart type enum. Likewise,
        /// funnel 74 matches Funnel and sunburst 80 matches SunBurst.
        /// </summary>
        clusteredColumn = 77,
        
        
        paretoLine = 78,
        
        
        sunburst = 80,
        
        
        treemap = 79,
        
        
        waterfall = 75,
    }
}
