using System.Web.UI.WebControls;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl
{
    /// <summary>
    /// Represents the class combine all the default values of Ribbon properties.
    /// </summary>
    public class RibbonDefaults
    {
        #region Fields

        #region BackStageView

        /// <summary>
        /// // Controls whether or not to display BackStageView Help Button
        /// </summary>
        public const bool ShowHelpButton = true;

        /// <summary>
        /// // Controls whether or not to display BackStageView Toggle Button
        /// </summary>
        public const bool ShowToggleButton = true;

        #endregion

        /// <summary>
        /// Controls whether or not the ribbon is resizable
        /// </summary>
        public const bool ShowResizable = false;

        /// <summary>
        /// // Specifies auto format property
        /// </summary>
        public const RibbonSkins AutoFormat = RibbonSkins.None;

        /// <summary>
        /// // specifes ribbon toggle button text
        /// </summary>
        public const string ExtraText = "";

        /// <summary>
        /// Controls whether or not to expand the group
        /// </summary>
        public const bool Expander = true;

        /// <summary>
        /// specifies expander click event
        /// </summary>
        public const string ExpanderClick = "";

        /// <summary>
        /// // Specifies application menu type as inbuilt
        /// </summary>
        public const AppMenuType ApplicationMenu = AppMenuType.None;

        /// <summary>
        /// // Specifies help button click event
        /// </summary>
        public const string HelpClick = "";

        /// <summary>
        /// //specifies name
        /// </summary>
        public const string ClientObjectId = "";

        /// <summary>
        /// // Specifies the name
        /// </summary>
        public const string Name = "";

        /// <summary>
        /// Specifies the application text
        /// </summary>
        public const string AppMenuText = "";

        /// <summary>
        /// // Specifies the text
        /// </summary>
        public const string Text = "";

        /// <summary>
        /// // Specifies the image url
        /// </summary>
        public const string ImageUrl = "";

        /// <summary>
        ///  // Specifies the custom css
        /// </summary>
        public const string CustomCSS = "";

        /// <summary>
        /// // Specifies the user control url
        /// </summary>
        public const string UserControl = "";

        /// <summary>
        ///  // Specifies the user color
        /// </summary>
        public const string AppMenuColor = "";

        /// <summary>
        /// // Controls whether or not to visible
        /// </summary>
        public const bool Visible = true;

        /// <summary>
        /// Specifies the color of the context tab
        /// </summary>
        public const string ContextColor = "#ffffff";

        /// <summary>
        /// //Specifies the height
        /// </summary>
        public static readonly Unit Height = Unit.Pixel(50);

        #endregion
    }
}
