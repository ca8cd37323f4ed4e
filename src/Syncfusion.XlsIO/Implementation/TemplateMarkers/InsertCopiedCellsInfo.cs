/*
 * Holds two results of inserting copied cells, whether styles were copied and how many cells were
 * inserted, as a value that only its constructor sets.
 */
namespace Syncfusion.XlsIO.Implementation.TemplateMarkers
{
    #region using statements


    #endregion using statements
    internal struct InsertCopiedCellsInfo
    {

        #region Fields


        private bool isStyleCopied;

        private int insertedCellsCount;

        #endregion

        #region Properties


        internal bool IsStyleCopied
        {
            get
            {
                return isStyleCopied;
            }
        }

        internal int InsertedCellsCount
        {
            get
            {
                return insertedCellsCount;
            }
        }

        #endregion

        #region constructor
        internal InsertCopiedCellsInfo(bool isStyleCopied, int cellsCount)
        {
            this.isStyleCopied = isStyleCopied;
            // The count is stored as given, so zero or a negative number is kept without checks.
            this.insertedCellsCount = cellsCount;
        }
        #endregion


    }
}
