namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Members of this interface allow to access and modify axis formatting.
    /// </summary>
    public interface IChartGridLine : IChartFillBorder
    {
        /// <summary>
        /// Defines grid line appearance.
        /// </summary>
        IChartBorder Border { get; }

        /// <summary>
        /// Deletes the specified IChartGridLine.
        /// </summary>
        void Delete();
   }
}
