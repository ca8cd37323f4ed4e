/*
 * Wraps a TreeViewNode for templating, storing it through the base container's item accessors and
 * reading it back as a typed node.
 */
using System.ComponentModel.Design;
using System.Web.UI;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using System.Xml.Serialization;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using System.Web;
using System.Diagnostics.CodeAnalysis;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region TreeViewNodeTemplateContainer

	/// <summary>
	/// ToolboxItem(false) keeps this container out of the designer toolbox.
	/// </summary>
	[ToolboxItem( false )]
	public class TreeViewNodeTemplateContainer : CommonItemTemplateContainer
	{
		public TreeViewNode TreeViewNode
		{
			get
			{
				ICommonItem item = base.GetItem();
				// The cast throws InvalidCastException if the base holds an item that is not a
				// TreeViewNode; a null item comes back as null.
				TreeViewNode node = ( TreeViewNode )item;
				return node;
			}
			set
			{
				base.SetItem( value );
			}
		}

		/// <summary>
		/// Passing the node to the base constructor means the getter returns it without a separate
		/// set.
		/// </summary>
		public TreeViewNodeTemplateContainer( TreeViewNode tvNode )
		:
		base( tvNode)
		{
		}
	}

	#endregion
}
