/*
 * Maps a pair of enum values to a node type through a static two-level type table, then builds
 * that type by reflection, passing the item host to its constructor. GetPredefinedTreeViewNode
 * does the lookup and CreatePredefinedTreeViewNode does the construction.
 */
using System;
using System.Web.UI;
using System.Collections;
using System.Reflection;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Utils
{
	/// <summary>
	/// For internal usage only.
	/// This is a factory class that handels prepackaged item types.
	/// </summary>
	internal class TVFactory
	{
		// static initializer for Standard types
		private static readonly Type[] c_atStandardTreeViewNodeType = new Type[]{typeof (Panel),  typeof(TreeViewNode) };

		// make the big table
		static readonly Type[][] c_aatPredefinedTVTypes = new Type[][]{c_atStandardTreeViewNodeType};


		public static MenuNode GetPredefinedTreeViewNode(TVType gType,
			TVNType emitItemType, IItemHost iHost)
		{
			// The first enum picks the row and the second picks the column. The only row holds
			// Panel at 0 and TreeViewNode at 1, so any other int value throws
			// IndexOutOfRangeException.
			Type tType = c_aatPredefinedTVTypes[ (int)gType ][ (int)emitItemType ];
			MenuNode mi = CreatePredefinedTreeViewNode(tType, iHost);
			return mi;
		}
		

		private static Hashtable g_GroupItemInstanceCache = new Hashtable();

		private static MenuNode CreatePredefinedTreeViewNode(Type tMenuItemType, IItemHost iHost)
		{
           				
			Type[] atConstructorParams = new Type[]{typeof(IItemHost)};
			object []				 aoConstructorParams = new object[]{iHost};
			// Matches only an instance constructor that takes exactly one IItemHost, whether
			// public or non-public.
			ConstructorInfo ci = tMenuItemType.GetConstructor( BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic , null, atConstructorParams, null );
            MenuNode mi = (MenuNode)ci.Invoke( aoConstructorParams ); 
			
			return mi;
		}
	}
}
