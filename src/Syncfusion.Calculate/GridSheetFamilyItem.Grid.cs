namespace Syncfusion.Calculate
{
    using System.Collections;
    using System.Linq;

    /// <summary>
    /// What a family of grid sheets shares besides the cells: the named ranges kept by name and
    /// scope, and the lookups between sheets, their tokens and their grids.
    /// </summary>
    public partial class GridSheetFamilyItem
    {
        /// <summary>
        /// Named range (upper-case name, with its scope) to the range it refers to.
        /// </summary>
        internal Hashtable sheetNamedRanges;

        /// <summary>
        /// Named range to the cells whose formulas use it (the keys of a table).
        /// </summary>
        internal Hashtable sheetDependentNamedRangeCells;

        /// <summary>
        /// Named range to the range it refers to as written (blanks and quotes kept).
        /// </summary>
        internal Hashtable sheetNamedRangesOriginalNames;

        /// <summary>
        /// The sheet names of the family, longest first (so one that holds another is met first).
        /// </summary>
        internal ArrayList sheetNamesSized
        {
            get
            {
                if (SheetNameToToken == null)
                    return null;
                return new ArrayList(SheetNameToToken.Keys.Cast<object>().OrderByDescending(k => k.ToString().Length).ToList());
            }
        }

        /// <summary>
        /// The grid (data object) of a sheet token such as "!0!", or null.
        /// </summary>
        public object GetGridModelForToken(string token)
        {
            object model;
            if (token == null || TokenToParentObject == null || !TokenToParentObject.TryGetValue(token, out model))
                return null;
            return model;
        }

        /// <summary>
        /// The sheet token of a grid (data object), or an empty string.
        /// </summary>
        public string GetTokenForGridModel(object model)
        {
            object token;
            if (model == null || ParentObjectToToken == null || !ParentObjectToToken.TryGetValue(model, out token))
                return string.Empty;
            return token as string ?? string.Empty;
        }

        /// <summary>
        /// The sheet name (upper case) of a sheet token, or an empty string.
        /// </summary>
        public string GetSheetNameForToken(string token)
        {
            if (token == null || SheetNameToToken == null)
                return string.Empty;
            foreach (var pair in SheetNameToToken)
            {
                if (token.Equals(pair.Value as string))
                    return pair.Key as string ?? string.Empty;
            }
            return string.Empty;
        }
    }
}
