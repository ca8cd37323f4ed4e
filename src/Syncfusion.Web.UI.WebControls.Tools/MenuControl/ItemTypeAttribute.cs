using System;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
  /// <summary>
  /// Specifies the usage characteristics of an attribute class.
  /// Use this to define properties that are static for a given type.
  /// (Inheritable Custom Attribute)
  /// </summary>
  internal class ItemTypeAttribute : CacheableAttribute {
    public ItemTypeAttribute(MenuItemType emitType) : base(emitType) {}

    /// <summary>
    /// The runtime type of oTarget must carry ItemTypeAttribute, directly or inherited. The lookup
    /// is cached per type.
    /// </summary>
    static public MenuItemType GetItemType(object oTarget) {
      ItemTypeAttribute attr = (ItemTypeAttribute)GetAttribute(typeof(ItemTypeAttribute),
                                                               oTarget.GetType());

      // m_oVal holds the boxed MenuItemType passed to the constructor.
      MenuItemType eItemType = (MenuItemType)attr.m_oVal;
      return eItemType;
    }
  }
}
