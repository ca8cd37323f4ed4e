#if UWP
using Syncfusion.XlsIO.Implementation.Collections;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// The UWP object model's name for the validation of a range whose cells hold one validation
    /// over several areas. This model keeps every validation, whatever its areas, as a
    /// <see cref="DataValidationWrapper"/>, which this class is.
    /// </summary>
    public class DataValidationArray : DataValidationWrapper
    {
        internal DataValidationArray(DataValidationCollection collection, WorksheetImpl sheet)
            : base(collection, sheet)
        {
        }
    }
}
#endif
