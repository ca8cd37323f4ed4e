/*
 * Creates the predefined menu node types through reflection, passing the host to each node's
 * constructor. The item type's integer value indexes the type table, so 0 gives Panel and 1 gives
 * MenuItem; any other value throws.
 */
using System;
using System.Collections;
using System.Reflection;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuItemFactory.
	/// </summary>
	internal class MenuItemFactory
	{
		static readonly Type[]	c_atStandardMenuItemTypes	= { typeof (Panel), typeof (MenuItem) };
		static private Hashtable m_htMenuItemInstanceCache	= new Hashtable ();


		static public MenuNode GetPredefinedMenuItem (EMenuItemType emitItemType, IItemHost iHost)
		{
			Type tMenuItemType				= c_atStandardMenuItemTypes[(int)emitItemType];
			MenuNode mn						= CreatePredefinedMenuItem (tMenuItemType, iHost);
			return mn;
		}


		/// <summary>
		/// Keeps one instance per type, so after the first call the cached node is returned and the
		/// iHost argument is ignored.
		/// </summary>
		static private MenuNode GetPredefinedMenuItemFromCache (Type tMenuItemType, IItemHost iHost)
		{
			MenuNode mn						= (MenuNode)m_htMenuItemInstanceCache[tMenuItemType];
			if (mn == null)
			{
				mn							= CreatePredefinedMenuItem (tMenuItemType, iHost);
				m_htMenuItemInstanceCache[tMenuItemType] = mn;
			}
			return mn;
		}


		static private MenuNode CreatePredefinedMenuItem (Type tMenuItemType, IItemHost iHost)
		{
			Type[] atParams					= new Type[] {typeof (IItemHost)};
			object[] aoParams				= new object[] {iHost};
			// Precondition: the type must declare an instance constructor, public or not, whose
			// only parameter is IItemHost; otherwise ci is null.
			ConstructorInfo ci				= tMenuItemType.GetConstructor (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
				null, atParams, null);
			MenuNode mn						= (MenuNode)ci.Invoke (aoParams);
			return mn;
		}
	}
}
