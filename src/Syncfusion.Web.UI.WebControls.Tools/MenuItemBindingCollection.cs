/*
 * Binding collection whose indexer hides the base one to read and write MenuItemBinding entries.
 */
using System;
using System.Drawing.Design;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.MenuControl;

namespace Syncfusion.Web.UI.WebControls.Tools {
  /// <summary>
  /// Summary description for MenuItemBindingCollection.
  /// </summary>
  [Serializable]
  internal class MenuItemBindingCollection : CommonItemBindingCollection {

    public new virtual MenuItemBinding this[int nIdx] {
      get {
        CommonItemBinding cibItemBinding = base[nIdx];
        // An entry of another binding type comes back as null instead of throwing.
        return cibItemBinding as MenuItemBinding;
      }
      set {
        base[nIdx] = value;
      }
    }

  }

}
