using System;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Defines properties of the series axis.
    /// </summary>
    public interface IChartSeriesAxis : IChartAxis
    {
        /// <summary>
        /// Returns or sets the frequency of labels to be drawn between tick marks.
        /// The value of this property can be between 1 and 65535.
        /// If 1, every tick mark has a label;
        /// if 2, every other tick mark has a label, and so on.
        /// The default value is 1.
        /// </summary>
        [System.Obsolete("Please, use TickLabelSpacing instead of it")]      
        int LabelFrequency { get; set; }

        /// <summary>
        /// Returns or sets the frequency of labels to be drawn between tick marks.
        /// The value of this property can be between 1 and 65535.
        /// If 1, every tick mark has a label;
        /// if 2, every other tick mark has a label, and so on.
        /// The default value is 1.
        /// </summary> 
        int TickLabelSpacing { get; set; }

        /// <summary>
        /// Returns or sets the frequency of tick marks between tick marks.
        /// The value of this property can be between 1 and 65535.
        /// If 1, every point has a tick; if 2, every other point has a tick, and so on.
        /// The default value is 1.
        /// </summary>
        [System.Obsolete("Please, use TickMarkSpacing instead of it")]      
        int TickMarksFrequency { get; set; }

        /// <summary>
        /// Returns or sets the frequency of tick marks between tick marks.
        /// The value of this property can be between 1 and 65535.
        /// If 1, every point has a tick; if 2, every other point has a tick, and so on.
        /// The default value is 1.
        /// </summary>  
        int TickMarkSpacing { get; set; }
    }
}
