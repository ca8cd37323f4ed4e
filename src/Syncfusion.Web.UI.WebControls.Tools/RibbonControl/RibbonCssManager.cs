using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;


namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl
{
    /// <summary>
    /// Represents the class that holds cssclass names.
    /// </summary>
    public class RibbonCssManager
    {
        /// <summary>
        /// Represent the ribbon container.
        /// </summary>
        public const string RibbonContainer = "ribbonContainer";
        /// <summary>
        /// Represent context container.
        /// </summary>
        public const string ContextContainer = "contextContainer";
        /// <summary>
        /// Represent help container.
        /// </summary>
        public const string HelpContainer = "helpContainer";
        /// <summary>
        /// Represent the toggle button container.
        /// </summary>
        public const string ToggleButton = "upButton";
        /// <summary>
        /// Represent the extra text container.
        /// </summary>
        public const string ExtraText = "extraText";
        /// <summary>
        /// Represent the context bar container.
        /// </summary>
        public const string ContextBar = "contextBar";
        /// <summary>
        /// Represent the tab bar container.
        /// </summary>
        public const string TabBar = "tabContBar";
        /// <summary>
        /// Represent the context tab container.
        /// </summary>
        public const string ContextTab = "tabCont";
        /// <summary>
        /// Represent the context tab text container.
        /// </summary>
        public const string ContextTitle = "contextTitle";
        /// <summary>
        /// Represent the help button container.
        /// </summary>
        public const string HelpButton = "helpButton";
        /// <summary>
        /// Represent the ribbon tab container.
        /// </summary>
        public const string RibbonTab = "ribbonTab";
        /// <summary>
        /// Represent the tab text container.
        /// </summary>
        public const string TabText = "tabText";
        /// <summary>
        /// Represent the menu text container.
        /// </summary>
        public const string MenuText = "menuText";
        /// <summary>
        /// Represent the image button.
        /// </summary>
        public const string ImageButton = "btnImage";
        /// <summary>
        /// Represent the button item container.
        /// </summary>
        public const string ButtonItem = "buttonItem";


        /// <summary>
        /// Represent the tab container.
        /// </summary>
        public const string TabContainer = "ribbonTabContainer";
        /// <summary>
        /// Represent the menu item container.
        /// </summary>
        public const string MenuItem = "menuItem";
        /// <summary>
        /// Represent the menu item right container.
        /// </summary>
        public const string MenuItemRight = "menuItemRight";
        /// <summary>
        /// Represent the menu container.
        /// </summary>
        public const string MenuContainer = "appMenuContainer";    
        /// <summary>
        /// Represent the group container.
        /// </summary>
        public const string GroupContainer = "groupContainer";    
        /// <summary>
        /// Represent the navigation pane.
        /// </summary>
        public const string NavigationPane = "navigationPane";
        /// <summary>
        /// Represent the group content.
        /// </summary>
        public const string GroupContent = "groupContent";
        /// <summary>
        /// Represent the group heading.
        /// </summary>
        public const string GroupHeading = "groupHeading";
        /// <summary>
        /// Represent the content items.
        /// </summary>
        public const string ContentItems = "contentItems";
        /// <summary>
        /// Represent the group text.
        /// </summary>
        public const string GroupText = "groupText";
        /// <summary>
        /// Represent the expander.
        /// </summary>
        public const string Expander = "expander";
        /// <summary>
        /// Represent the backstage container.
        /// </summary>
        public const string BackStage = "backStageContainer";
        /// <summary>
        /// Represent the backstage page.
        /// </summary>
        public const string BackStagePage = "backStagePage";
        /// <summary>
        /// Represent the backstage border.
        /// </summary>
        public const string BackStageBorder = "backStageBorder";
        /// <summary>
        /// Represent the backstage text.
        /// </summary>
        public const string BackStageText = "backStageText";
        /// <summary>
        /// Represent the left corner of backstage.
        /// </summary>
        public const string BackStageLeft = "backStageLeft";
        /// <summary>
        /// Represent the right corner of backstage.
        /// </summary>
        public const string BackStageRight = "backStageRight";
        /// <summary>
        /// Represent the screen tip.
        /// </summary>
        public const string ScreenTip = "screenTip";
        /// <summary>
        /// Represent the inner tab.
        /// </summary>
        public const string InnerTab = "ribbonTabOut";
        /// <summary>
        /// Represent the active inner tab.
        /// </summary>
        public const string InnerTabActive = "ribbonTabOutActive";
        /// <summary>
        /// Represent the application menu items.
        /// </summary>
        public const string AppMenuItems = "appMenuItems";
        /// <summary>
        /// Represent the sub menu items.
        /// </summary>
        public const string AppSubItems = "appSubItems";
        /// <summary>
        /// Represent the application menu text container.
        /// </summary>
        public const string MenuContainerText = "menuContainerText";
        /// <summary>
        /// Represent the group content items container.
        /// </summary>
        public const string GroupContentItems = "groupContentItems";
    }
}
