/*
 * Builds tab items by reflection. GetPredefinedTabItem looks up a Type in a jagged table, indexed
 * first by TabStripType and then by TabItemType. CreatePredefinedTabItem then invokes that type's
 * constructor that takes a single IItemHost, whether public or not, and passes the host through.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Collections;
using System.Reflection;
using Syncfusion.Web.UI.WebControls.Tools ;
using Syncfusion.Web.UI.WebControls.Tools.Menus ;

namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Utils
{
	public class TabItemFactory
	{
		private static readonly Type[] c_atTabItemType = { typeof(Panel), typeof(TabStripItem) } ;
		/// <summary>
		/// The table has one row holding two types, so tabType must convert to 0 and itemType to 0
		/// or 1; any other value throws IndexOutOfRangeException.
		/// </summary>
		private static readonly Type[][] c_aatPredefinedTabTypes = { c_atTabItemType } ;

		private static Hashtable TabItemInstanceCache = new Hashtable( ) ;

		
		public static MenuNode GetPredefinedTabItem( TabStripType tabType, TabItemType itemType, Tools.Common.IItemHost iHost )
		{
			Type tItemType =  c_aatPredefinedTabTypes[(int)tabType][(int)itemType] ;
			MenuNode miMenu = CreatePredefinedTabItem(tItemType, iHost) ;
			return miMenu ;
		}
		 
		private static MenuNode CreatePredefinedTabItem( Type tabItemType, Tools.Common.IItemHost iHost )
		{
			Type[] types = new Type[] {typeof( Syncfusion.Web.UI.WebControls.Tools.Common.IItemHost ) } ;
			object[] objs = new object[]{ iHost }  ;
			// GetConstructor returns null when the type has no (IItemHost) constructor, and the
			// Invoke that follows then throws; the cast throws if the new object is not a
			// MenuNode.
			ConstructorInfo cob = tabItemType.GetConstructor( BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, types, null );
			MenuNode miMenu = (MenuNode) cob.Invoke( objs );

			return miMenu ;
		}
	}
}
