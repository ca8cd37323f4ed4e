/*
 * Compile-time default values for menu item properties: empty strings for text fields, false for
 * the flags except Selectable, the Common item class and the TextBlockArea template fill.
 */
using Syncfusion.Web.UI.WebControls.Tools;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
  /// <summary>
  /// Summary description for MenuItemDefaults.
  /// </summary>
  internal class MenuItemDefaults
  {
    #region 'Public Constants'

    public const MenuItemClass Class     = MenuItemClass.Common;
    public const string        ID        = "";
    public const string        UniqueID  = "";

    public const string     Text     = "";

    public const string NavigateUrl = "";

    public const string ClientOnItemSelect  = "";

    public const bool Disabled     = false;

    public const bool Selected = false;

    public const bool Checked      = false;

    public const string KeyboardShortcut  = "";

    public const string ToolTip     = "";

    public const string TemplateID     = "";

    public const MenuItemTemplateAreaFill TemplateAreaFill = MenuItemTemplateAreaFill.TextBlockArea;

    /// <summary>
    /// Selectable is the only boolean default here that is true.
    /// </summary>
    public const bool Selectable = true;

    #endregion
  }
}
