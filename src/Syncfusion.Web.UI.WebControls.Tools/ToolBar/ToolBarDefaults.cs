/*
 * Supplies the compile-time default values for the toolbar's settings. Because they are constants,
 * they can appear in the DefaultValue attributes on ToolBar's properties and in its defaults
 * table, and the two stay in agreement.
 */
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
    /// <summary>
    /// ToolBar Constants.
    /// </summary>
    public class ToolBarDefaults
    {
        #region -------------- ToolBar Public Member Default Values. -------

        /// <summary>
        /// The empty string means no custom CSS; setting CustomCSS to empty or null stores nothing
        /// and the getter returns this.
        /// </summary>
        public const string CustomCSS = "";
        public const ELayout Layout = ELayout.Horizontal;
        public const ETextPosition TextPosition = ETextPosition.ImageOverText;
        public const EHorizontalAlign HorizontalAlign = EHorizontalAlign.Center;
        public const EVerticalAlign VerticalAlign = EVerticalAlign.Middle;
        public const EAppearanceMode AppearanceMode = EAppearanceMode.TextOnly;

        /// <summary>
        /// Both resource paths are root-relative, since they start with a slash.
        /// </summary>
        public const string ImageFilesPath = "/Syncfusion/Resources/ToolsWeb/Images";
        public const string ScriptFilesPath = "/Syncfusion/Resources/ToolsWeb/Scripts";

        // Client-Side Handlers.
        public const string ClientSideOnItemSelect = "";
        public const string ClientSideOnItemMouseOver = "";
        public const string ClientSideOnItemMouseOut = "";

        public const string ImageBaseURL = "images";
        public const string SelectedItemID = "";

        // CSS Classes.
        public const string ControlRootCSSClass = "toolbarRoot";
        public const string ControlRootTableCSSClass = "toolbarRootTable";

        /// <summary>
        /// WidthRestrictionEnabled.
        /// </summary>
        public const bool WidthRestrictionEnabled = false;

        #endregion

        #region -------------- Private Constructor. ------------------
        /// <summary>
        /// A private constructor keeps the class from being instantiated; it only carries
        /// constants.
        /// </summary>
        private ToolBarDefaults()
        {
        }

        #endregion
    }

}
