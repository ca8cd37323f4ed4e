using System.ComponentModel;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI;

using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// PopupBase Designer for WaitingPopup.
    /// </summary>
    internal class WaitingPopupDesigner : PopupBaseDesigner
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

            // Set before the auto-format check so the image stays centered and unrepeated even
            // when the background comes from elsewhere.
            styleAttributes["background-position"] = "center";
            styleAttributes["background-repeat"] = "no-repeat";

            if (HostControl.UseAutoFormat == true)
            {
                IAutoFormat iAutoFormat = HostControl;
                // If the current format is not a wait setting, the cast gives null and the next
                // line throws.
                WaitPopupAutoFormatSettingBase autoFormatBase 
                    = iAutoFormat.GetCurrentAutoFormat() as WaitPopupAutoFormatSettingBase;

                string sWaitingImageName = autoFormatBase.GetWaitingImageFullResourcePath();

                // The path always contains the prefix and a dot, so this check passes even when
                // the image name is empty.
                if (Utilities.IsStringEmpty(sWaitingImageName) == false)
                {
                    // This needs a Page on the host control; it turns the embedded-resource name
                    // into a URL the design surface can load.
                    string sUrlImageName
                        = HostControl.Page.ClientScript.GetWebResourceUrl(typeof(WaitingPopup), sWaitingImageName);

                    // For example, a resource URL u becomes "url(u )"; the space before the
                    // closing parenthesis is part of the format string.
                    styleAttributes["background-image"] = string.Format("url({0} )", sUrlImageName);
                }
            }
        }
        #endregion
    }
}
