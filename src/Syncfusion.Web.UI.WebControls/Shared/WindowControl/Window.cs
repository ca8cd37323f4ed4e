/*
 * Declares default values for Window settings, a shared attribute-name constant, and the
 * design-time designer for the Window control. WindowDefaults has no behaviour: each member is a
 * const or static readonly field holding one default. WindowDesigner takes its autoformat list
 * from the Window it is attached to, so the designer offers what the control's own autoformat
 * implementation returns.
 */
using System.ComponentModel;
using System.Drawing;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Security.Permissions;

using Syncfusion.Web;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared;
using System.Web;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI.WebControls.Shared.WindowControl
{
    /// <summary>
    /// Every member is const except DisabledBackgroundColor, which is static readonly because a
    /// Color struct cannot be a C# constant.
    /// </summary>
    internal class WindowDefaults
    {
        #region Constants

        public const string ScriptWindowLink = "window.js";
        public const string CSSWindowDefaultLink = "wnd_default.css";
        public const string Image_Close = "nextday.gif";
        public const string Image_Resize = "prevday.gif";
        public const string DisableEffectImageLink = "disable.png";
        /// <summary>
        /// Color.Empty means no color is set; DisabledBackgroundColorStr gives the same default as
        /// an empty string.
        /// </summary>
        public static readonly System.Drawing.Color DisabledBackgroundColor = System.Drawing.Color.Empty;
        public const string DisabledBackgroundColorStr = "";
        public const bool PersistDuringAsyncPostBack = false;
        public const string Source = "";
        public const string BrowserDialogBoxDesignTimeTitle = "Browser dialog box";
        public const string BrowserDialogBoxDesignTimeText = "Dialog box text";
        public const string Title = "Window";
        public const string Status = "";
        public const bool InitiallyShown = false;
        public const bool AutoSize = false;
        public const WindowScrollingMode ScrollMode = WindowScrollingMode.Both;
        public const bool BrowserDialogBox = false;
        public const bool Modal = true;
        /// <summary>
        /// Same three file names as in WindowAutoFormatSettingBase, which returns its own copies;
        /// changing only these values does not change the images GetDialogboxImageSrc picks.
        /// </summary>
        public const string AlertImageFileName = "alert.gif";
        public const string PromptImageFileName = "prompt.gif";
        public const string ConfirmImageFileName = "confirm.gif";
        public const int Left = 0;
        public const int Top = 0;
        public const int MinWidth = 0;
        public const int MinHeight = 0;
        public const StartPositionType StartPosition = StartPositionType.CenterScreen;
        /// <summary>
        /// Apart from IconImageUrl these come in normal and hover pairs, seven pairs in all, and
        /// every one defaults to an empty string.
        /// </summary>
        public const string IconImageUrl = "";
        public const string PinOnImageUrl = "";
        public const string PinOnHoverImageUrl = "";
        public const string PinOffImageUrl = "";
        public const string PinOffHoverImageUrl = "";
        public const string RefreshImageUrl = "";
        public const string RefreshHoverImageUrl = "";
        public const string MinimizeImageUrl = "";
        public const string MinimizeHoverImageUrl = "";
        public const string MaximizeImageUrl = "";
        public const string MaximizeHoverImageUrl = "";
        public const string RestoreImageUrl = "";
        public const string RestoreHoverImageUrl = "";
        public const string CloseImageUrl = "";
        public const string CloseHoverImageUrl = "";
        /// <summary>
        /// All client-side handler names default to empty strings; most come in Before/After pairs
        /// for pin on, pin off, minimize, maximize, restore and refresh.
        /// </summary>
        public const string ClientSideOnBeforeOpen = "";
        public const string ClientSideOnOpen = "";
        public const string ClientSideOnBeforeClose = "";
        public const string ClientSideOnCloseUp = "";
        public const string ClientSideBeforePinOn = "";
        public const string ClientSideAfterPinOn = "";
        public const string ClientSideBeforePinOff = "";
        public const string ClientSideAfterPinOff = "";
        public const string ClientSideBeforeMin = "";
        public const string ClientSideAfterMin = "";
        public const string ClientSideBeforeMax = "";
        public const string ClientSideAfterMax = "";
        public const string ClientSideBeforeRestore = "";
        public const string ClientSideAfterRestore = "";
        public const string ClientSideBeforeRefresh = "";
        public const string ClientSideAfterRefresh = "";
        /// <summary>
        /// Root-relative paths, beginning with a slash, to a fixed resource folder, so they only
        /// resolve when the shared images and scripts are deployed there.
        /// </summary>
        public const string ImageFilesPath = "/Syncfusion_6_3_0_2/Resources/SharedWeb/Images";
        public const string ScriptFilesPath = "/Syncfusion_6_3_0_2/Resources/SharedWeb/Scripts";
        public const string CustomCSS = "";
        public const string ClientObjectId = "";
        public const string ClientSideOnDragStart = "";
        public const string ClientSideOnMove = "";
        public const string ClientSideOnDrop = "";
        public const string ClientSideOnResizeStart = "";
        public const string ClientSideOnResize = "";
        public const string ClientSideOnResizeEnd = "";
        public const string ClientSideOnLoad = "";
        public const WindowDraggingStyleType DraggingStyle = WindowDraggingStyleType.SolidOutline;
        public const WindowDraggingModeType DraggingMode = WindowDraggingModeType.FreeStyle;
        public const WindowResizeStyleType ResizeStyle = WindowResizeStyleType.SolidOutline;
        public const WindowResizeModeType ResizeMode = WindowResizeModeType.FreeStyle;
        /// <summary>
        /// Default visibility: icon, header and status bar shown, pin, refresh and min/max buttons
        /// hidden; the skin classes read the host's current values, not these.
        /// </summary>
        public const bool ShowIcon = true;
        public const bool ShowPinButton = false;
        public const bool ShowRefreshButton = false;
        public const bool ShowMinMaxButtons = false;
        public const bool ShowHeader = true;
        public const bool ShowStatusBar = true;
        public const bool AutoPostbackOnOkCancel = false;
        public const bool UseFrame = true;
        public const RightToLeft RightToLeft_Default = RightToLeft.No;
        public const string AutoFormat = "None";

        #endregion
    }




    /// <summary>
    /// Public const, so code in another assembly that uses it keeps the value it was compiled with
    /// until rebuilt.
    /// </summary>
    public class WindowConstans
    {
        /// <summary>
        /// Contains Name of the attribute for windows that have
        /// PersistContainer Property set to true
        /// </summary>
        public const string PersistContainerOnCallback_Attribute = "PersistContainer";
    }


    /// <summary>
    /// Adds design time support for the Window control.
    /// </summary>
    public class WindowDesigner : ControlDesigner
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WindowDesigner"/> class.
        /// </summary>
        public WindowDesigner()
        {
        }

        /// <summary>
        /// Gets the Window control the designer is attached to.
        /// </summary>
        /// <value>Window</value>
        public Window HostControl { get { return Component as Window; } }

        /// <summary>
        /// Gets the collection of autoformats supported by the window designer.
        /// </summary>
        public override DesignerAutoFormatCollection AutoFormats
        {
            // Delegates to the host Window's own autoformat implementation; since HostControl uses
            // an 'as' cast, a designer attached to something other than a Window gets null here
            // and this getter throws NullReferenceException.
            get { return this.HostControl.OwnAutoFormatImpl.GetDesignerAutoFormats(); }
        }
    }
}
