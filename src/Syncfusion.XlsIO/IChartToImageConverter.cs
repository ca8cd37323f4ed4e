using System.IO;

namespace Syncfusion.XlsIO
{
    ///<summary>
    /// Specifies the modes that control the appearance of chart.
    /// This functionality doesn't work with MonoTouch and SilverLight platform.
    ///</summary>
    public interface IChartToImageConverter
    {
        #region Methods

        /// <summary>
        /// Converts chart to specified image.
        /// This functionality doesn't work with MonoTouch and SilverLight platform.
        /// </summary>
        /// <param name="chart">Chart object.</param>
        /// <param name="imageAsStream">Stream into which image will be written.</param>
        void SaveAsImage(IChart chart, Stream imageAsStream);

        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the value for scaling mode.
        /// </summary>
        ScalingMode ScalingMode { get; set; }
        #endregion
    }

}
