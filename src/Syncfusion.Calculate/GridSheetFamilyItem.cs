namespace Syncfusion.Calculate
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds what the sheets of one family share: the sheet names and their tokens ("!n!"), the
    /// data object of each sheet, and the dependencies between cells across the sheets.
    /// </summary>
    public partial class GridSheetFamilyItem
    {
        /// <summary>
        /// Whether sheets have been registered in this family.
        /// </summary>
        internal bool isSheeted;

        /// <summary>
        /// Sheet name (upper case) to the sheet's data object.
        /// </summary>
        internal Dictionary<object, object> SheetNameToParentObject;

        /// <summary>
        /// Sheet token to the sheet's data object.
        /// </summary>
        internal Dictionary<object, object> TokenToParentObject;

        /// <summary>
        /// Sheet name (upper case) to the sheet token.
        /// </summary>
        internal Dictionary<object, object> SheetNameToToken;

        /// <summary>
        /// Data object to its sheet token.
        /// </summary>
        internal Dictionary<object, object> ParentObjectToToken;

        /// <summary>
        /// Cell to the list of formula cells that depend on it, across the family.
        /// </summary>
        internal Dictionary<object, object> sheetDependentCells;

        /// <summary>
        /// Formula cell to the cells its formula references, across the family.
        /// </summary>
        internal Dictionary<object, object> sheetDependentFormulaCells;

        /// <summary>
        /// Cell to its <see cref="FormulaInfo"/>, across the family.
        /// </summary>
        internal Dictionary<object, object> sheetFormulaInfoTable;
    }
}
