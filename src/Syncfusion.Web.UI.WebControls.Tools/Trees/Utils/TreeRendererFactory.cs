/*
 * Creates a tree renderer by looking up its type from the tree type enum. It then finds the
 * constructor whose signature matches the parameter types carried in ConstructorParams and invokes
 * it with the paired values.
 */
using System;
using System.Collections;
using System.Reflection;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Utils
{
	/// <summary>
	/// Creates the predefined tree renderers.
	/// </summary>
	public class TreeRendererFactory
	{
		private static Hashtable htMenuRendererInstanceCache = new Hashtable();

		private static readonly Type[] c_atPredefinedTreeRenderers = new 
			Type[]
			{
				typeof ( Designers.TreeViewRendererBase )
			};

		public TreeRendererFactory()
		{
			
		}

		internal static RendererBase GetPredefinedRenderer( TVType emtMenuType, RendererBase.ConstructorParams cpParams )
		{
			// The array holds a single renderer type, so only a tree type whose int value is 0 is
			// in range.
			Type tMenuRendererType = c_atPredefinedTreeRenderers[ (int)emtMenuType ] ;
			
			Type[] atRendererConstructorParamTypes = cpParams.ParamTypes ;
			object[] aoRendererConstructorParams = cpParams.ParamVals;

			ConstructorInfo ci = tMenuRendererType.GetConstructor( atRendererConstructorParamTypes );
			
			RendererBase rb = (RendererBase)ci.Invoke( aoRendererConstructorParams );
			
			return rb;
		
		}
	}
}
