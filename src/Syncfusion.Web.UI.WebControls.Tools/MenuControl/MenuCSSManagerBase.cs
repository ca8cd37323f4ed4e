/*
 * Supplies the fixed CSS class names for the menu's root, panels, sliding hosts and item tables,
 * plus a lookup from MenuItemState values to class-name suffixes such as "_Hover". The static
 * constructor fills that lookup once before the class is first used, and GetMenuItemStatePart then
 * only reads it; a state with no entry yields null.
 */
using System.Web.UI;
using System.Collections;
using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
  /// <summary>
  /// Summary description for MenuCSSManagerBase.
  /// </summary>
  internal class MenuCSSManagerBase : CSSManager
  {
    #region 'Class's constants.

    //These constants are for built-in CSS classes used internally.
    public const string DefaultControlRootElementClass      = "menuRoot";

    public const string DefaultStaticPanelElementClass      = "menuStaticPanel";
    public const string DefaultDynamicPanelElementClass     = "menuDynamicPanel";
    public const string DefaultDynamicPanelElementClass_RTL = "menuDynamicPanel_RTL";

    //These constants are for built-in CSS base classes for MenuItem.
    public const string DefaultRootPanelItemClassBase       = "menuRootPanelItem";
    public const string DefaultRootPanelItemDisabledClassBase = "menuRootPanelItemDisabled";

    public const string SlidingHostClassName                = "menuSlidingHost";
    public const string SlidingChildClassName               = "menuSlidingChild";
    public const string AccessKeyStubClassName              = "menuAccessKeyStub";
    public const string StaticInnerTableClassName           = "menuStaticTable";
    public const string StaticIndentCellClassName           = "menuStaticIndentTD";
    public const string StaticPanelCellClassName            = "menuStaticPanelTD";

    public const string PanelItemTableClassName             = "menuItemTable";

    #endregion

    #region Extra MenuItemState Parts (beyond the bit state)

    /// <summary>
    /// Each suffix is stored under the integer value of one MenuItemState member; see
    /// InitMenuItemStateParts.
    /// </summary>
    private const string c_sMenuItemStatePart_Hover           = "_Hover";
    private const string c_sMenuItemStatePart_Expanded        = "_Expanded";
    private const string c_sMenuItemStatePart_Active          = "_Active";
    private const string c_sMenuItemStatePart_Disabled        = "_Disabled";
    private const string c_sMenuItemStatePart_Checked         = "_Checked";
    private const string c_sMenuItemStatePart_Selected        = "_Selected";

    #endregion

    // Extra MenuItemState Part table (beyond the bit permutations) for lookup
    //
    static readonly Hashtable c_htMenuItemStateParts;

    /// <summary>MenuCSSManagerBase Static Constructor.
    /// </summary> 
    static MenuCSSManagerBase() {
      // The table must exist before InitMenuItemStateParts writes into it, so these two steps
      // cannot be swapped.
      c_htMenuItemStateParts = new Hashtable();

      InitMenuItemStateParts();
    }

    
    protected static string GetMenuItemStatePart(MenuItemState eState) {
      // The cast matters: keys are stored as boxed ints, and a boxed enum never equals a boxed
      // int, so looking up with the enum itself would always miss.
      return GetMenuItemStatePart((int)eState);
    }

    
    /// <summary>
    /// Returns null for any value other than the six registered states, since a Hashtable indexer
    /// gives null for a missing key.
    /// </summary>
    protected static string GetMenuItemStatePart(int nState) {
      // NOTE: internal, no argument validation
      string sMenuItemStatePart = (string)c_htMenuItemStateParts[nState];
      return sMenuItemStatePart;
    }


    private static void InitMenuItemStateParts() {
      c_htMenuItemStateParts[(int)MenuItemState.Hover] = c_sMenuItemStatePart_Hover;
      c_htMenuItemStateParts[(int)MenuItemState.Expanded] = c_sMenuItemStatePart_Expanded;

      c_htMenuItemStateParts[(int)MenuItemState.Active] = c_sMenuItemStatePart_Active;
      c_htMenuItemStateParts[(int)MenuItemState.Disabled] = c_sMenuItemStatePart_Disabled;

      c_htMenuItemStateParts[(int)MenuItemState.Checked] = c_sMenuItemStatePart_Checked;

      c_htMenuItemStateParts[(int)MenuItemState.Selected] = c_sMenuItemStatePart_Selected;
    }
  }
}
