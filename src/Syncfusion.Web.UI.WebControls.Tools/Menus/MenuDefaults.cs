using System;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
    /// <summary>
    /// An object containing all the standard default values for a <see cref="Menu"/>.
    /// </summary>
    public class MenuDefaults : ControlDefaults
    {
        /// <summary>
        /// Any default values that apply to a <see cref="Panel"/> of a menu.
        /// </summary>
        public abstract class PanelDefaults
        {
            /// <summary>
            /// Image path of the static menu system.
            /// </summary>
            public const string ImagePathRoot = "images";

            /// <summary>
            /// Image path to left arrow.
            /// </summary>
            public const string ImageArrow = "arr.gif";

            /// <summary>
            /// Image path to left arrow - right-to-left direction.
            /// </summary>
            public const string ImageArrowRTL = "arr_rtl.gif";

            /// <summary>
            /// Image path to check mark
            /// </summary>
            public const string ImageCheck = "check.gif";

            /// <summary>
            /// Image path to scrolling up arrow.
            /// </summary>
            public const string ImageScrollUp = "scroll_up.gif";

            /// <summary>
            /// Image path to scrolling down arrow.
            /// </summary>
            public const string ImageScrollDown = "scroll_down.gif";

            /// <summary>
            /// Near id name of transition filter used to show PopUp elements 
            /// </summary>
            public const TransitionFilter ExpandTransition = TransitionFilter.None;
	
            /// <summary>
            /// Near id name of transition filter used to hide PopUp elements 
            /// </summary>
            public const TransitionFilter CollapseTransition = TransitionFilter.None;


            /// <summary>
            /// Horizontal offset from left edge of the parent comtainer to show 
            /// PopUp elements  
            /// </summary>
            public const int SubPanelOffsetX = 0;

            /// <summary>
            /// Vertical offset from top edge of the parent container to show 
            /// PopUp elements 
            /// </summary>
            public const int SubPanelOffsetY = 0;

            /// <summary>
            /// Opening direction
            /// </summary>
            public const EMenuPanelLayout Layout = EMenuPanelLayout.Horizontal;

            /// <summary>
            /// The height of panels as a string.
            /// </summary>
            public const string HeightString = "";

            /// <summary>
            /// The height of panels as a <see cref="System.Web.UI.WebControls.Unit"/> type.
            /// </summary>
            public static Unit Height = Unit.Parse(HeightString);
        }

        /// <summary>
        /// Any default values that apply to the Root <see cref="Panel"/> of a menu.
        /// </summary>
        public class RootPanelDefaults : PanelDefaults
        {
            /// <summary>
            /// Opening direction
            /// </summary>
            public new const EMenuPanelLayout Layout = EMenuPanelLayout.Horizontal;
        }

        /// <summary>
        /// Any default values that apply to common <see cref="Panel"/> of a menu,
        /// i.e. any <see cref="Panel"/> that isn't the Root <see cref="Panel"/>.
        /// </summary>
        public class CommonPanelDefaults : PanelDefaults
        {
            /// <summary>
            /// Opening direction
            /// </summary>
            public new const EMenuPanelLayout Layout = EMenuPanelLayout.Vertical;
        }

        #region Default values

        /// <summary>
        /// Context menu type
        /// </summary>
        public const EContextMenuType ContextMenuType = EContextMenuType.None;
        
        /// <summary>
        /// ContextControlID
        /// </summary>
        public const string ContextControlID = "";

        /// <summary>
        /// A <see cref="Color"/> object defining the <see cref="Menu"/>'s drop shadow
        /// </summary>
        public static Color ShadowColor = Color.FromName(ShadowColorString);
        
        /// <summary>
        /// A System.String representation of the color defined in <see cref="ShadowColor"/>
        /// </summary>
        public const string ShadowColorString = "Black";

        /// <summary>
        /// Shadow strength
        /// </summary>
        public const int ShadowStrength = 0;

        /// <summary>
        /// Shadow direction
        /// </summary>
        public const int ShadowDirection = 135;
        
        /// <summary>
        /// Panel slide type
        /// </summary>
        public const PanelSlideType PanelSlideType = PanelSlideType.None;
        
        /// <summary>
        /// PopUp elements display type
        /// </summary>
        public const PanelSlideType ExpandType = PanelSlideType.None;
        
        /// <summary>
        /// PopUp elements hide type
        /// </summary>
        public const PanelSlideType CollapseType = PanelSlideType.None;
        

        /// <summary>
        /// Delay in milliseconds to show PopUp elements
        /// </summary>
        public const int ExpandDelay = 100;

        /// <summary>
        /// Delay in milliseconds to hide PopUp elements
        /// </summary>
        public const int CollapseDelay = 200;

        /// <summary>
        /// Duration in milliseconds to show PopUp elements
        /// </summary>
        public const int ExpandDuration = 100;

        /// <summary>
        /// Duration in milliseconds to hide PopUp elements
        /// </summary>
        public const int CollapseDuration = 100;
        
        /// <summary>
        /// Near id name of transition filter used to show PopUp elements 
        /// </summary>
        public const TransitionFilter ExpandTransition = TransitionFilter.None;
	
        /// <summary>
        /// Near id name of transition filter used to hide PopUp elements 
        /// </summary>
        public const TransitionFilter CollapseTransition = TransitionFilter.None;
        
        /// <summary>
        /// Indentation level of static submenus in horizontal orientation context menus.
        /// </summary>
        public const int StaticDisplayLevels = 1;

        /// <summary>
        /// Create a <see cref="Unit"/> type to used for the String value of <see cref="StaticSubMenuIndent"/>.
        /// </summary>
        public static Unit StaticSubMenuIndent = Unit.Parse(StaticSubMenuIndentString);

        /// <summary>
        /// Defines a System.String representation of the default static submenu indentation.
        /// </summary>
        public const string StaticSubMenuIndentString = "16px";

        /// <summary>
        /// Defines the vertical indentation of submenus for horizontal context menus if
        /// submenus do not fit vertically in the browser region.
        /// </summary>
        public const bool CollapseCascaded = true;

        /// <summary>
        /// Force expand on click.
        /// </summary>
        public const bool ExpandOnClick = false;

        /// <summary>
        /// Enable scrolling
        /// </summary>
        public const bool ScrollingEnabled = false;

        /// <summary>
        /// <see cref="System.Web.UI.WebControls.Style"/> information to be applied to
        /// the root <see cref="MenuItem"/>.
        /// </summary>
        public const string CustomCSS = "";

        /// <summary>
        /// Width of shortcut
        /// </summary>
        public static Unit ShortcutIndent = Unit.Parse(ShortcutIndentString);

        /// <summary>
        /// Width of shortcut string
        /// </summary>
        public const string ShortcutIndentString = "8px";

        /// <summary>
        /// Default value for <see cref="Menu.OnClientItemSelect"/> event.
        /// </summary>
        public const string ClientSideOnItemSelect = "";

        /// <summary>
        /// Default value for OnClientItemMouseOver event.
        /// </summary>
        public const string ClientSideOnItemMouseOver = "";

        /// <summary>
        /// Default value for <see cref="Menu.OnClientItemMouseOut"/> event.
        /// </summary>
        public const string ClientSideOnItemMouseOut = "";

        /// <summary>
        /// These instances are shared by every caller because the fields are static readonly.
        /// </summary>
        private static readonly ItemLookDefaults c_ildItemLook = new ItemLookDefaults();
        /// <summary>
        /// Constants cannot be read through an instance, so this object does not expose the hiding
        /// Layout value. Read RootPanelDefaults.Layout by type name.
        /// </summary>
        private static readonly PanelDefaults c_pdRootPanel = new RootPanelDefaults();
        private static readonly PanelDefaults c_pdCommonPanel = new CommonPanelDefaults();
        #endregion

        #region Default value properties

        /// <summary>
        /// All the default values to be applied to the <see cref="Menu"/>'s Root 
        /// <see cref="Panel"/>
        /// </summary>
        public static PanelDefaults RootPanel
        {
            // The declared type is PanelDefaults, so only its static members apply. Per-panel
            // constants must be read through the derived type name.
            get { return c_pdRootPanel; }
        }

        /// <summary>
        /// All the default values to be applied to each <see cref="Menu"/> <see cref="Panel"/>,
        /// excluding the Root <see cref="Panel"/>.
        /// </summary>
        public static PanelDefaults Panel
        {
            get { return c_pdCommonPanel; }
        }

        /// <summary>
        /// All the default values to be applied to each <see cref="MenuItem"/>, excluding
        /// <see cref="Menu.ItemLook"/>.
        /// </summary>
        public static ItemLookDefaults ItemLook
        {
            get { return c_ildItemLook; }
        }
        #endregion
    }
}
