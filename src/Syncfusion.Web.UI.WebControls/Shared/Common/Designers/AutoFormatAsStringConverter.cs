/*
 * Supplies the auto-format names a converter offers for a property, taken from
 * AutoFormatImpl.GetAutoFormats. The IAutoFormat passed there is the instance itself or one
 * obtained from it as a service provider, or null when neither applies.
 */
using System;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Shared.Common.Designers
{
    /// <summary>
    /// <c>AutoFormatAsStringConverter</c> is used to convert AutoFormat
    /// enumerations to and from their string representations.
    /// </summary>
    public class AutoFormatAsStringConverter : CommonObjectAsStringConverterBase
    {
        #region IObjectListAsStringConverterEx override methods

        /// <summary>
        /// Gets the object list ids.
        /// </summary>
        protected override string[] GetObjectListIDs (object oInstance)
        {
            string[] arrIDs = null ;
            IAutoFormat iAutoFormat = null ;

            // A direct IAutoFormat wins; otherwise the instance is queried as an IServiceProvider,
            // and a failed lookup leaves the argument null.
            if (oInstance is IAutoFormat)
            {
                iAutoFormat = oInstance as IAutoFormat ;
            }
            else
            {
                IServiceProvider iServiceProvider = oInstance as IServiceProvider ;

                if (iServiceProvider != null)
                {
                    iAutoFormat = iServiceProvider.GetService(typeof(IAutoFormat)) as IAutoFormat ;
                }
            }

            arrIDs = AutoFormatImpl.GetAutoFormats(iAutoFormat) ;

            return arrIDs ;
        }

        
        #endregion // IObjectListAsStringConverterEx override methods
    }
}
