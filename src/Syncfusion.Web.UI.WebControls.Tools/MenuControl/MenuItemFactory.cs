/*
 * Builds the standard menu nodes by reflection: GetPredefinedMenuItem maps a MenuItemType to a
 * concrete class through a static type table, and CreatePredefinedMenuItem invokes that class's
 * constructor taking an IItemHost, passing the given host.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Reflection;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
  /// <summary>
  /// Summary description for MenuItemFactory.
  /// </summary>
  internal class MenuItemFactory {
    
    ///<summary>
    /// Returns a predefined menu item by type and non-extensible clone proxy
    ///</summary>
    public static MenuNode GetPredefinedMenuItem(MenuItemType emitItemType, IItemHost iHost) {

     
      // The enum's integer value is the table index: 0 gives Panel and 1 gives MenuItem, and any
      // other value throws IndexOutOfRangeException, so the table order must follow MenuItemType.
      Type tMenuItemType = c_atStandardMenuItemTypes[(int)emitItemType];
      MenuNode mnMenuItem = CreatePredefinedMenuItem(tMenuItemType, iHost);

      return mnMenuItem;
    }


    private static MenuNode CreatePredefinedMenuItem(Type tMenuItemType, IItemHost iHost) {
      Type[]                   atFormalParameterTypes;
      Object[]                 atActualInputs;
      ConstructorInfo          oInfo;
      MenuNode mnMenuItem;

      atFormalParameterTypes = new Type[]{ typeof(Syncfusion.Web.UI.WebControls.Tools.Common.IItemHost) };
      atActualInputs =         new Object[]{ iHost                                                    };
      
      // NonPublic is included so internal or protected constructors are found as well as public
      // ones.
      oInfo = tMenuItemType.GetConstructor( BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, 
                                            null, 
                                            atFormalParameterTypes, 
                                            null);
      
      // Exceptions thrown by the constructor surface wrapped in a TargetInvocationException.
      mnMenuItem = (MenuNode)oInfo.Invoke(atActualInputs);

      return mnMenuItem;
    }

    /// <summary>
    /// Initializes a new instance of the MenuItemFactory class
    /// </summary>
    public MenuItemFactory() {}


    // Static Fields
    static readonly Type[] c_atStandardMenuItemTypes = {
                                                         typeof(Panel),
                                                         typeof(MenuItem)
                                                       };

  }
}
