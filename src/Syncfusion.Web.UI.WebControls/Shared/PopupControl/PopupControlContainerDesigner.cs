using System.ComponentModel;
using System.Collections;
using System.Web.UI.WebControls;

using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// PopupBase Designer for PopupControlContainer.
    /// </summary>
    internal class PopupControlContainerDesigner : PopupBaseDesigner
    {
        #region Override...
        
        /// <summary>
        /// Adds the style attributes of the compute container's rendering that will be passed to 
        /// the browser at design time.
        /// </summary>
        /// <param name="styleAttributes">A dictionary of CSS style attributes.</param>
        protected override void AddDesignTimeCssAttributes(IDictionary styleAttributes)
        {
            // Need to call first since it gets Border property which replaces below Border Style.
            base.AddDesignTimeCssAttributes(styleAttributes);

            // When auto format is off, only the base designer's attributes apply, including its
            // default border.
            if (HostControl.UseAutoFormat == true)
            {
                IAutoFormat iAutoFormat = HostControl;
                // If the current format is not a popup setting, the cast gives null and the next
                // line throws.
                PopupBaseAutoFormatSettingBase autoFormatBase
                    = iAutoFormat.GetCurrentAutoFormat() as PopupBaseAutoFormatSettingBase;

                // base override set default to dot border, thus have to reset.
                styleAttributes["border-width"] = autoFormatBase.BorderWidth.ToString() + "px";
                // Forced to solid to replace the dotted default the base designer sets.
                styleAttributes["border-style"] = "solid";

                styleAttributes["background-color"] = autoFormatBase.BackgroundColor;
                styleAttributes["border-color"] = autoFormatBase.BorderColor;

                // The filter is added only when it is non-empty, so an empty result leaves any
                // filter from the base call in place.
                string sFilter = autoFormatBase.GetShadowFilter();
                if (Utilities.IsStringEmpty(sFilter) == false)
                {
                    styleAttributes["filter"] = sFilter;
                }
            }
        }
        #endregion
    }
}
