/*
 * Template container whose MenuItem property stores and reads its item through the base
 * container's SetItem and GetItem.
 */
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.MenuControl;

namespace Syncfusion.Web.UI.WebControls.Tools {
  /// <summary>
  /// Keeps the class out of the designer toolbox.
  /// </summary>
  [System.ComponentModel.ToolboxItem(false)]
  public class MenuItemTemplateContainer : CommonItemTemplateContainer {

    public MenuItemTemplateContainer(MenuItem miMenuItem) : base(miMenuItem) {}

    public new MenuItem MenuItem {
      get {
          ICommonItem ciItem = base.GetItem();
          return (MenuItem)ciItem;
      }
      set {
        base.SetItem(value);
      }
    }
  }
}
