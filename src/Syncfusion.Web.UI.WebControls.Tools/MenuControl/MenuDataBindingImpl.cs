using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared;

#if (!TOOLS_BUILD)
  using Syncfusion.Web.UI.WebControls.Tools;
#endif

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
  /// <summary>
  /// Summary description for MenuDataBindingImpl.
  /// </summary>
  internal class MenuDataBindingImpl : CommonDataBindingImpl {
    #region 'Class lifetime'

    /// <summary>
    /// Creates a MenuDataBindingImpl configured with an HierarchyControl.
    /// </summary>
    /// <param name="hcHost"></param>
    public MenuDataBindingImpl(HierarchyControl hcHost) : base(hcHost) {}

    #endregion

    #region 'CommonDataBindingImpl Specializing Implementations'

    public override void SetupItemBindingData(HostedNode hnNode, 
                                              CommonItemBinding cibBinding, 
                                              Object oEnumerableItem) {
      base.SetupItemBindingData(hnNode, cibBinding, oEnumerableItem);

      //Handle the MenuItem-specific data binding input.
      MenuItemBinding miBinding = cibBinding as MenuItemBinding;
      if (miBinding != null) {
        PanelItemBase panelItemNew = hnNode as PanelItemBase;
        
        PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(oEnumerableItem);

        //Shortcut Binding
        string sShortcutField = miBinding.KeyboardShortcutField;
        String sShortcut = GetFieldPropertyValue(sShortcutField, pdc, oEnumerableItem);
        if (!Utilities.IsStringEmpty(sShortcut)) {
          panelItemNew.KeyboardShortcut = sShortcut;
        }

        //Checked Binding
        string sCheckedField = miBinding.CheckedField;
        String sChecked = GetFieldPropertyValue(sCheckedField, pdc, oEnumerableItem);
        panelItemNew.Checked = Utilities.IsStringEmpty(sChecked) ? miBinding.Checked:Utilities.IsBooleanValueTrue(sChecked);

        //Class Binding
        string sClassField = miBinding.ItemClassField;
        string sItemClass = GetFieldPropertyValue(sClassField, pdc, oEnumerableItem);

        if(sItemClass == "")
        {
            System.Web.SiteMapNode nodes = oEnumerableItem as System.Web.SiteMapNode;
            if (nodes != null)
            {
                sItemClass = nodes["itemclass"];
            }
        }

        if (!Utilities.IsStringEmpty(sItemClass)) {
          panelItemNew.ItemClass = (MenuItemClass)Enum.Parse(typeof(MenuItemClass), sItemClass);
        }

        //TemplateAreaFill
        panelItemNew.TemplateAreaFill = miBinding.TemplateAreaFill;

        //PopupLayout
        panelItemNew.PopupLayout = miBinding.PopupLayout;
      }
    }

    #endregion 
  }

}
