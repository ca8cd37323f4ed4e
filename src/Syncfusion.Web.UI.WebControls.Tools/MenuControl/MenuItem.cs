using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// A standard item of the menu: a panel item with an image (and its hover image, in the
	/// ImagePathRoot of its panel) and the looks it is drawn in (merged over the menu's default
	/// looks).
	/// </summary>
	[ItemType(MenuItemType.PanelItem)]
	[Serializable]
	[ToolboxItem(false)]
	public class MenuItem : PanelItemBase, ICommonItem, IStandardPanelItemSetup, IStandardPanelItemRenderingData, IMenuItemRenderingData
	{
		public MenuItem()
		{
		}

		internal MenuItem(IItemHost iHost) : base(iHost)
		{
		}

		protected MenuItem(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		private object GetValue(string sKey, object oDefault)
		{
			object oValue = ViewState[sKey];
			return (null == oValue) ? oDefault : oValue;
		}

		#region Properties

		[DefaultValue("")]
		[Editor(typeof(MenuImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImagePath
		{
			get { return GetImagePath(); }
			set { SetImagePath(value); }
		}

		[DefaultValue("")]
		[Editor(typeof(MenuImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageHoverPath
		{
			get { return GetImageHoverPath(); }
			set { SetImageHoverPath(value); }
		}

		/// <summary>
		/// The ID of the look (in the menu's ItemLooks) the item is drawn in.
		/// </summary>
		[DefaultValue("")]
		public string Look
		{
			get { return GetLook(); }
			set { SetLook(value); }
		}

		/// <summary>
		/// The ID of the look the item is drawn in while disabled.
		/// </summary>
		[DefaultValue("")]
		public string LookDisabled
		{
			get { return GetLookDisabled(); }
			set { SetLookDisabled(value); }
		}

		[Browsable(false)]
		public bool HasImage
		{
			get { return !Utilities.IsStringEmpty(GetImagePath()); }
		}

		[Browsable(false)]
		public string ImageFullPath
		{
			get { return GetFullPath(GetImagePath()); }
		}

		[Browsable(false)]
		public string ImageHoverFullPath
		{
			get { return GetFullPath(GetImageHoverPath()); }
		}

		/// <summary>
		/// The look the item is drawn in: the menu's default look with the item's look merged
		/// over it.
		/// </summary>
		[Browsable(false)]
		public MenuItemLookBase CombinedLook
		{
			get { return Combine(false, GetLook()); }
		}

		[Browsable(false)]
		public MenuItemLookBase CombinedLookDisabled
		{
			get { return Combine(true, GetLookDisabled()); }
		}

		#endregion

		#region IStandardPanelItemSetup

		public void SetImagePath(string sValue) { ViewState["ImagePath"] = sValue; }
		public string GetImagePath() { return (string)GetValue("ImagePath", string.Empty); }

		public void SetImageHoverPath(string sValue) { ViewState["ImageHoverPath"] = sValue; }
		public string GetImageHoverPath() { return (string)GetValue("ImageHoverPath", string.Empty); }

		public void SetLook(string sValue) { ViewState["Look"] = sValue; }
		public string GetLook() { return (string)GetValue("Look", string.Empty); }

		public void SetLookDisabled(string sValue) { ViewState["LookDisabled"] = sValue; }
		public string GetLookDisabled() { return (string)GetValue("LookDisabled", string.Empty); }

		#endregion

		/// <summary>
		/// An image of the item: in the ImagePathRoot of its panel; empty for none.
		/// </summary>
		private string GetFullPath(string sImage)
		{
			if (Utilities.IsStringEmpty(sImage))
			{
				return string.Empty;
			}
			PanelBase pbPanel = ParentNode as PanelBase;
			return Utilities.MakeImageURL((null == pbPanel) ? "images" : pbPanel.ImagePathRoot, sImage);
		}

		private MenuItemLookBase Combine(bool bDisabled, string sLook)
		{
			IItemHost iHost = Host;
			IItemLookCollection ilcLooks = (null == iHost) ? null : iHost.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
			if (null == ilcLooks)
			{
				return null;
			}
			MenuItemLookBase milbLook = (MenuItemLookBase)(bDisabled ? ilcLooks.DefaultItemLookDisabled : ilcLooks.DefaultItemLook).Clone();
			IItemLook ilOwn = Utilities.IsStringEmpty(sLook) ? null : ilcLooks.Find(sLook);
			if (null != ilOwn && ilOwn.Enabled)
			{
				milbLook.MergeIn(ilOwn);
			}
			return milbLook;
		}
	}
}
