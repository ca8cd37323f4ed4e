namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Represents all <see cref="T:Syncfusion.XlsIO.IAutoFilter">AutoFilters</see> from worksheet.
    /// </summary>
    /// <seealso cref="T:Syncfusion.XlsIO.IWorksheet.AutoFilters"></seealso>
    public interface IAutoFilters : IParentApplication
    {
        #region Properties

        /// <summary>
        /// Filtered range.
        /// </summary>
        IRange FilterRange { get; set; }


        /// <summary>
        /// Returns count of <see cref="T:Syncfusion.XlsIO.IAutoFilter">AutoFilters</see> in worksheet.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Returns the DataSort instance.
        /// </summary>
        IDataSort DataSorter { get; }


        /// <summary>
        /// Returns <see cref="T:Syncfusion.XlsIO.IAutoFilter">AutoFilter</see> by index.
        /// </summary>
        /// <param name="columnIndex">Column index, one-based.</param>
        /// <returns>
        /// <see cref="T:Syncfusion.XlsIO.IAutoFilter">AutoFilter</see> in <c>columnIndex</c> column.
        /// </returns>
        IAutoFilter this[int columnIndex] { get; }

        #endregion
    }



}
