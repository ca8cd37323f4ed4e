using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.TreeViewControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A node of a tree view. Its settings live in its view state, so a node expanded, checked or
	/// selected on the client stays so over post backs.
	/// </summary>
	[Serializable]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[ToolboxItem(false)]
	public class TreeViewNode : HierarchyNode, ICommonItem, ICommonItemWithSubItems, IObjectWithID
	{
		private TreeViewItemCollection m_ticItems;

		public TreeViewNode()
		{
			m_ticItems = new TreeViewItemCollection(this);
		}

		public TreeViewNode(string sText) : this()
		{
			Text = sText;
		}

		#region Settings

		[DefaultValue("")]
		public string Text
		{
			get { return (string)GetViewStateValue("Text", string.Empty); }
			set { ViewState["Text"] = value; }
		}

		/// <summary>
		/// A value of the node's own, not shown.
		/// </summary>
		[DefaultValue(TreeViewItemDefaults.Value)]
		public string Value
		{
			get { return (string)GetViewStateValue("Value", TreeViewItemDefaults.Value); }
			set { ViewState["Value"] = value; }
		}

		[DefaultValue("")]
		public string ToolTip
		{
			get { return (string)GetViewStateValue("ToolTip", string.Empty); }
			set { ViewState["ToolTip"] = value; }
		}

		[DefaultValue("")]
		public string NavigateUrl
		{
			get { return (string)GetViewStateValue("NavigateUrl", string.Empty); }
			set { ViewState["NavigateUrl"] = value; }
		}

		[DefaultValue("")]
		public string ClientOnItemSelect
		{
			get { return (string)GetViewStateValue("ClientOnItemSelect", string.Empty); }
			set { ViewState["ClientOnItemSelect"] = value; }
		}

		/// <summary>
		/// The image beside the node's text, relative to the tree's image base URL.
		/// </summary>
		[DefaultValue(TreeViewItemDefaults.LeftImagePath)]
		public string ImagePath
		{
			get { return (string)GetViewStateValue("ImagePath", TreeViewItemDefaults.LeftImagePath); }
			set { ViewState["ImagePath"] = value; }
		}

		[DefaultValue(TreeViewItemDefaults.LeftImageHoverPath)]
		public string ImageHoverPath
		{
			get { return (string)GetViewStateValue("ImageHoverPath", TreeViewItemDefaults.LeftImageHoverPath); }
			set { ViewState["ImageHoverPath"] = value; }
		}

		[Browsable(false)]
		public bool HasImage
		{
			get { return !Utilities.IsStringEmpty(ImagePath); }
		}

		[DefaultValue("")]
		public string Look
		{
			get { return (string)GetViewStateValue("Look", string.Empty); }
			set { ViewState["Look"] = value; }
		}

		[DefaultValue("")]
		public string LookDisabled
		{
			get { return (string)GetViewStateValue("LookDisabled", string.Empty); }
			set { ViewState["LookDisabled"] = value; }
		}

		[DefaultValue("")]
		public string TemplateID
		{
			get { return (string)GetViewStateValue("TemplateID", string.Empty); }
			set { ViewState["TemplateID"] = value; }
		}

		[DefaultValue(false)]
		public bool Disabled
		{
			get { return (bool)GetViewStateValue("Disabled", false); }
			set { ViewState["Disabled"] = value; }
		}

		[DefaultValue(TreeViewItemDefaults.Expanded)]
		public bool Expanded
		{
			get { return (bool)GetViewStateValue("Expanded", TreeViewItemDefaults.Expanded); }
			set { ViewState["Expanded"] = value; }
		}

		[DefaultValue(TreeViewItemDefaults.Checked)]
		public bool Checked
		{
			get { return (bool)GetViewStateValue("Checked", TreeViewItemDefaults.Checked); }
			set { ViewState["Checked"] = value; }
		}

		/// <summary>
		/// Whether the node shows a check box (besides those the tree shows on every node).
		/// </summary>
		[DefaultValue(TreeViewItemDefaults.ShowCheckBox)]
		public bool ShowCheckBox
		{
			get { return (bool)GetViewStateValue("ShowCheckBox", TreeViewItemDefaults.ShowCheckBox); }
			set { ViewState["ShowCheckBox"] = value; }
		}

		[DefaultValue(TreeViewItemDefaults.Selectable)]
		public bool Selectable
		{
			get { return (bool)GetViewStateValue("Selectable", TreeViewItemDefaults.Selectable); }
			set { ViewState["Selectable"] = value; }
		}

		/// <summary>
		/// How the node's sub nodes are had: ServerSide (or ServerSideCallback) posts an expand
		/// back, so the server may give the node its sub nodes then.
		/// </summary>
		[DefaultValue(TreeViewItemDefaults.ExpandMode)]
		public TreeViewNodeExpandMode ExpandMode
		{
			get { return (TreeViewNodeExpandMode)GetViewStateValue("ExpandMode", TreeViewItemDefaults.ExpandMode); }
			set { ViewState["ExpandMode"] = value; }
		}

		[DefaultValue(TreeViewItemDefaults.Selected)]
		public bool Selected
		{
			get { return (bool)GetViewStateValue("Selected", TreeViewItemDefaults.Selected); }
			set { ViewState["Selected"] = value; }
		}

		#endregion

		#region Tree

		/// <summary>
		/// The node's child nodes.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TreeViewItemCollection Items
		{
			get { return m_ticItems; }
		}

		IList ICommonItemWithSubItems.Items
		{
			get { return Items; }
		}

		public override IList SubNodes
		{
			get { return m_ticItems; }
			set
			{
				m_ticItems.Clear();
				foreach (TreeViewNode tvnNode in value)
				{
					m_ticItems.Add(tvnNode);
				}
			}
		}

		/// <summary>
		/// The node's parent; null for a node at the top of the tree.
		/// </summary>
		[Browsable(false)]
		public TreeViewNode Parent
		{
			get { return ParentNode as TreeViewNode; }
		}

		/// <summary>
		/// How deep the node stands: 0 at the top of the tree.
		/// </summary>
		[Browsable(false)]
		public int Level
		{
			get { return (null == Parent) ? 0 : Parent.Level + 1; }
		}

		[Browsable(false)]
		public TreeView TreeView
		{
			get
			{
				IItemHost iHost = Host;
				return (null == iHost) ? null : iHost.GetService(typeof(WebControl)) as TreeView;
			}
		}

		#endregion
	}
}
