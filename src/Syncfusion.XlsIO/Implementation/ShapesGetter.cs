using System;
using Syncfusion.XlsIO.Interfaces;
using Syncfusion.XlsIO.Implementation.Collections;

namespace Syncfusion.XlsIO.Implementation
{
     /// <summary>
     /// Implements IShapeGetter for worksheet.
     /// </summary>
     public class ShapesGetter : IShapeGetter, ICloneable
     {
        /// <summary>
        /// Get the shapes from the existing sheet.
        /// </summary>
        /// <param name="sheet" />
        /// <returns>Shape Collection</returns>
        public ShapeCollectionBase GetShapes(WorksheetBaseImpl sheet)
        {
            // Checked before the property read, so a null sheet fails as an ArgumentNullException
            // naming the parameter rather than a NullReferenceException.
            if (sheet == null)
            {
                throw new ArgumentNullException("sheet");
            }
            // Hands back whatever the sheet's property holds; no new collection is built here.
            return sheet.InnerShapesBase;
        }

        #region ICloneable Members
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public object Clone()
        {
            // Perform a shallow copy.
            return MemberwiseClone();
        }
        #endregion
     }
}
