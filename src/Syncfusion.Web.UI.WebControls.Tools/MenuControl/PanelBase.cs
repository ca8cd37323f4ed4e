/*
 * Keeps a menu panel's settings in its view state and answers them for rendering. Layout, own
 * height and own width are read from the panel alone. Height, width, the image folder and images,
 * transitions and sub panel offsets climb through the parent item to the panel that item sits in,
 * until some panel has set them, and then fall back to a default. Image URLs are built from the
 * inherited folder, or from the menu's built-in images when no image is set. Level, static or
 * dynamic display and the menu's rendering data come from the chain of parent items and the host's
 * services, while searches walk the items depth first.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// A panel of the menu: the root panel, or the sub menu of an item. Its layout and own popup
	/// height are its own; its image folder and images, popup height, transitions and the offset
	/// of its sub panels are inherited from the panel of its parent item when it does not set
	/// them. A panel is static (shown in place) up to the menu's StaticDisplayLevels, dynamic (a
	/// popup) below.
	/// </summary>
	[Serializable]
	public abstract class PanelBase : MenuNodeContainerBase, IHierarchyDOMAccess, IPanelSetup, IPanelGenericData, IPanelRenderingData
	{
		/// <summary>
		/// Returned by GetImagePathRoot when no panel up the chain sets a folder, and also given as
		/// the designer default of ImagePathRoot.
		/// </summary>
		private const string c_sDefaultImagePathRoot = "images";

		internal PanelBase(IItemHost iHost) : base(iHost)
		{
		}

		protected PanelBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#region Settings

		/// <summary>
		/// Only this panel's view state is read, with no inheritance; null means the key was never
		/// set here.
		/// </summary>
		private object GetOwn(string sKey)
		{
			return ViewState[sKey];
		}

		/// <summary>
		/// The panel's own value, else that of the panel its parent item is in (and so on up).
		/// </summary>
		private object GetInherited(string sKey)
		{
			// A null value means unset, so a value set on a nearer panel always wins over one set
			// further up.
			object oValue = ViewState[sKey];
			if (null == oValue)
			{
				// The climb goes through the parent item. For example, a level 2 panel with no
				// "Height" asks its level 1 host panel, which asks the root; the root has no
				// parent item, so null comes back.
				PanelItemBase pibParent = ParentItem;
				PanelBase pbHost = (null == pibParent) ? null : pibParent.ParentNode as PanelBase;
				if (null != pbHost)
				{
					oValue = pbHost.GetInherited(sKey);
				}
			}
			return oValue;
		}

		[DefaultValue(MenuPanelLayout.Vertical)]
		public MenuPanelLayout Layout
		{
			get { return GetLayout(); }
			set { SetLayout(value); }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit HeightOwn
		{
			get { return GetHeightOwn(); }
			set { SetHeightOwn(value); }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit Height
		{
			get { return GetHeight(); }
			set { SetHeight(value); }
		}

		[DefaultValue(typeof(Unit), "")]
		public Unit Width
		{
			get { return GetWidth(); }
			set { SetWidth(value); }
		}

		[DefaultValue(c_sDefaultImagePathRoot)]
		public string ImagePathRoot
		{
			get { return GetImagePathRoot(); }
			set { SetImagePathRoot(value); }
		}

		[DefaultValue("")]
		public string ImageArrow
		{
			get { return GetImageArrow(); }
			set { SetImageArrow(value); }
		}

		[DefaultValue("")]
		public string ImageCheck
		{
			get { return GetImageCheck(); }
			set { SetImageCheck(value); }
		}

		[DefaultValue(TransitionFilter.Inherit)]
		public TransitionFilter ExpandTransition
		{
			get { return GetExpandTransition(); }
			set { SetExpandTransition(value); }
		}

		[DefaultValue(TransitionFilter.Inherit)]
		public TransitionFilter CollapseTransition
		{
			get { return GetCollapseTransition(); }
			set { SetCollapseTransition(value); }
		}

		[DefaultValue(0)]
		public int SubPanelOffsetX
		{
			get { return GetSubPanelOffsetX(); }
			set { SetSubPanelOffsetX(value); }
		}

		[DefaultValue(0)]
		public int SubPanelOffsetY
		{
			get { return GetSubPanelOffsetY(); }
			set { SetSubPanelOffsetY(value); }
		}

		#endregion

		#region IPanelSetup, IPanelRenderingData

		public void SetLayout(MenuPanelLayout eValue) { ViewState["Layout"] = eValue; }
		public MenuPanelLayout GetLayout()
		{
			// Not inherited: a sub panel is Vertical unless its own layout is set, whatever its
			// parent panel uses.
			object oValue = GetOwn("Layout");
			return (null == oValue) ? MenuPanelLayout.Vertical : (MenuPanelLayout)oValue;
		}

		public void SetHeightOwn(Unit uValue) { ViewState["HeightOwn"] = uValue; }
		public Unit GetHeightOwn()
		{
			object oValue = GetOwn("HeightOwn");
			return (null == oValue) ? Unit.Empty : (Unit)oValue;
		}

		public void SetHeight(Unit uValue) { ViewState["Height"] = uValue; }

		/// <summary>
		/// The height of the panel's popup: inherited, else the menu's default popup height.
		/// </summary>
		public Unit GetHeight()
		{
			// A height set on this panel or any panel above it comes before the menu's height,
			// which is used only when none is set. With no menu rendering data the result is
			// Unit.Empty.
			object oValue = GetInherited("Height");
			if (null != oValue)
			{
				return (Unit)oValue;
			}
			IMenuRenderingData iMenu = MenuRenderingData;
			return (null == iMenu) ? Unit.Empty : iMenu.GetHeight();
		}

		public void SetWidthOwn(Unit uValue) { ViewState["WidthOwn"] = uValue; }
		public Unit GetWidthOwn()
		{
			object oValue = GetOwn("WidthOwn");
			return (null == oValue) ? Unit.Empty : (Unit)oValue;
		}

		public void SetWidth(Unit uValue) { ViewState["Width"] = uValue; }
		public Unit GetWidth()
		{
			// Inherited like Height, but with no menu fallback: Unit.Empty when no panel up the
			// chain sets it.
			object oValue = GetInherited("Width");
			return (null == oValue) ? Unit.Empty : (Unit)oValue;
		}

		public void SetImagePathRoot(string sValue) { ViewState["ImagePathRoot"] = sValue; }
		public string GetImagePathRoot()
		{
			// A value that is not a string is treated as unset and gives the "images" default.
			string sValue = GetInherited("ImagePathRoot") as string;
			return (null == sValue) ? c_sDefaultImagePathRoot : sValue;
		}

		public void SetImageArrow(string sValue) { ViewState["ImageArrow"] = sValue; }
		/// <summary>
		/// The ?? turns "nothing set anywhere" into string.Empty, which IsDefaultArrowImage reads
		/// as the signal to use the built-in arrow.
		/// </summary>
		public string GetImageArrow() { return GetInherited("ImageArrow") as string ?? string.Empty; }

		public void SetImageCheck(string sValue) { ViewState["ImageCheck"] = sValue; }
		public string GetImageCheck() { return GetInherited("ImageCheck") as string ?? string.Empty; }

		public void SetScrollUpImage(string sValue) { ViewState["ScrollUpImage"] = sValue; }
		/// <summary>
		/// Each scroll image, plain or hover, is inherited on its own key, so setting the plain one
		/// does not supply the hover one.
		/// </summary>
		public string GetScrollUpImage() { return GetInherited("ScrollUpImage") as string ?? string.Empty; }

		public void SetScrollUpImageHover(string sValue) { ViewState["ScrollUpImageHover"] = sValue; }
		public string GetScrollUpImageHover() { return GetInherited("ScrollUpImageHover") as string ?? string.Empty; }

		public void SetScrollDownImage(string sValue) { ViewState["ScrollDownImage"] = sValue; }
		public string GetScrollDownImage() { return GetInherited("ScrollDownImage") as string ?? string.Empty; }

		public void SetScrollDownImageHover(string sValue) { ViewState["ScrollDownImageHover"] = sValue; }
		public string GetScrollDownImageHover() { return GetInherited("ScrollDownImageHover") as string ?? string.Empty; }

		public void SetScrollLeftImage(string sValue) { ViewState["ScrollLeftImage"] = sValue; }
		public string GetScrollLeftImage() { return GetInherited("ScrollLeftImage") as string ?? string.Empty; }

		public void SetScrollLeftImageHover(string sValue) { ViewState["ScrollLeftImageHover"] = sValue; }
		public string GetScrollLeftImageHover() { return GetInherited("ScrollLeftImageHover") as string ?? string.Empty; }

		public void SetScrollRightImage(string sValue) { ViewState["ScrollRightImage"] = sValue; }
		public string GetScrollRightImage() { return GetInherited("ScrollRightImage") as string ?? string.Empty; }

		public void SetScrollRightImageHover(string sValue) { ViewState["ScrollRightImageHover"] = sValue; }
		public string GetScrollRightImageHover() { return GetInherited("ScrollRightImageHover") as string ?? string.Empty; }

		public void SetExpandTransition(TransitionFilter eValue) { ViewState["ExpandTransition"] = eValue; }
		public TransitionFilter GetExpandTransition()
		{
			object oValue = GetInherited("ExpandTransition");
			// Gives the Inherit value itself, not a concrete transition, when no panel up the
			// chain sets one.
			return (null == oValue) ? TransitionFilter.Inherit : (TransitionFilter)oValue;
		}

		public void SetCollapseTransition(TransitionFilter eValue) { ViewState["CollapseTransition"] = eValue; }
		public TransitionFilter GetCollapseTransition()
		{
			object oValue = GetInherited("CollapseTransition");
			return (null == oValue) ? TransitionFilter.Inherit : (TransitionFilter)oValue;
		}

		public void SetSubPanelOffsetX(int nValue) { ViewState["SubPanelOffsetX"] = nValue; }
		public int GetSubPanelOffsetX()
		{
			object oValue = GetInherited("SubPanelOffsetX");
			// 0 when no panel up the chain sets an offset; an offset set on the root reaches every
			// sub panel below it.
			return (null == oValue) ? 0 : (int)oValue;
		}

		public void SetSubPanelOffsetY(int nValue) { ViewState["SubPanelOffsetY"] = nValue; }
		public int GetSubPanelOffsetY()
		{
			object oValue = GetInherited("SubPanelOffsetY");
			return (null == oValue) ? 0 : (int)oValue;
		}

		/// <summary>
		/// Whether the panel's items show the built-in arrow (no arrow image is set).
		/// </summary>
		[Browsable(false)]
		public bool IsDefaultArrowImage
		{
			// True when the inherited arrow image is empty, so one arrow set on the root panel
			// switches off the built-in arrow for every sub panel that sets none.
			get { return Utilities.IsStringEmpty(GetImageArrow()); }
		}

		[Browsable(false)]
		public bool IsDefaultCheckImage
		{
			get { return Utilities.IsStringEmpty(GetImageCheck()); }
		}

		/// <summary>
		/// The arrow of the panel's items with a sub menu: the image set (in ImagePathRoot), else
		/// the built-in one (the right-to-left one for a right-to-left menu).
		/// </summary>
		[Browsable(false)]
		public string ImageArrowPath
		{
			get
			{
				// A set image is joined to the inherited folder; with ImageArrow "arrow.gif" and
				// no folder set, the URL is built from "images" and "arrow.gif".
				if (!IsDefaultArrowImage)
				{
					return Utilities.MakeImageURL(GetImagePathRoot(), GetImageArrow());
				}
				IMenuRenderingData iMenu = MenuRenderingData;
				// Without menu rendering data the menu counts as left to right, so the plain arrow
				// is used.
				bool bRTL = null != iMenu && RightToLeft.Yes == iMenu.GetRightToLeft();
				return GetBuiltinImageUrl(bRTL ? MenuBuiltinImage.ArrowRTL : MenuBuiltinImage.Arrow);
			}
		}

		[Browsable(false)]
		public string ImageCheckPath
		{
			get
			{
				return IsDefaultCheckImage ? GetBuiltinImageUrl(MenuBuiltinImage.Check)
					: Utilities.MakeImageURL(GetImagePathRoot(), GetImageCheck());
			}
		}

		/// <summary>
		/// The image of a scroll button of the panel: the one set (in ImagePathRoot), else the
		/// built-in one.
		/// </summary>
		internal string GetScrollImagePath(bool bScrollUp, bool bHoverImage)
		{
			// bScrollUp false always means the down images; the left and right scroll images are
			// not reached here.
			string sImage = bScrollUp ? (bHoverImage ? GetScrollUpImageHover() : GetScrollUpImage())
				: (bHoverImage ? GetScrollDownImageHover() : GetScrollDownImage());
			if (!Utilities.IsStringEmpty(sImage))
			{
				return Utilities.MakeImageURL(GetImagePathRoot(), sImage);
			}
			// A hover image has no built-in fallback and gives string.Empty, while the plain up
			// and down images fall back to the built-in ones.
			return bHoverImage ? string.Empty : GetBuiltinImageUrl(bScrollUp ? MenuBuiltinImage.ScrollUp : MenuBuiltinImage.ScrollDown);
		}

		/// <summary>
		/// A built-in image: in the menu's ImageFilesPath when it names one, else the menu's
		/// embedded image.
		/// </summary>
		private string GetBuiltinImageUrl(MenuBuiltinImage eImage)
		{
			IMenuRenderingData iMenu = MenuRenderingData;
			// A menu ImageFilesPath takes precedence: the built-in file name from
			// Utils.GetBuiltinImage is joined to it.
			if (null != iMenu && !Utilities.IsStringEmpty(iMenu.GetImageFilesPath()))
			{
				return Utilities.MakeImageURL(iMenu.GetImageFilesPath(), Utils.GetBuiltinImage(eImage));
			}
			// Otherwise a MenuCore host supplies the URL, and any other host, or none, gets
			// Utils.GetBuiltinImagePath.
			MenuCore mcCore = Host as MenuCore;
			return (null == mcCore) ? Utils.GetBuiltinImagePath(eImage) : mcCore.GetBuiltinImageUrl(eImage);
		}

		#endregion

		#region IPanelGenericData

		/// <summary>
		/// The item whose sub menu the panel is; null for the root panel.
		/// </summary>
		[Browsable(false)]
		public PanelItemBase ParentItem
		{
			// Null also when the parent node is anything other than a PanelItemBase, which makes
			// the panel count as a root in Level and GetInherited.
			get { return ParentNode as PanelItemBase; }
		}

		/// <summary>
		/// 0 for the root panel, one more for each sub menu below it.
		/// </summary>
		[Browsable(false)]
		public int Level
		{
			get
			{
				// Counted through parent items: the root gives 0, the sub panel of a root item
				// gives 1, and that panel's item's sub panel gives 2.
				PanelItemBase pibParent = ParentItem;
				PanelBase pbHost = (null == pibParent) ? null : pibParent.ParentNode as PanelBase;
				return (null == pbHost) ? 0 : pbHost.Level + 1;
			}
		}

		[Browsable(false)]
		public bool IsRootPanel
		{
			get { return 0 == Level; }
		}

		[Browsable(false)]
		public bool IsStatic
		{
			get
			{
				IMenuRenderingData iMenu = MenuRenderingData;
				// With StaticDisplayLevels 2, levels 0 and 1 are static and level 2 is a popup;
				// with no menu rendering data only the root (level 0) is static.
				return Level < ((null == iMenu) ? 1 : iMenu.GetStaticDisplayLevels());
			}
		}

		[Browsable(false)]
		public bool IsDynamic
		{
			get { return !IsStatic; }
		}

		[Browsable(false)]
		public bool IsEmpty
		{
			get { return 0 == Count; }
		}

		internal IMenuRenderingData MenuRenderingData
		{
			get
			{
				// Looked up on every call through the host's GetService, so a panel with no host
				// of its own or through its parents gets null.
				IItemHost iHost = Host;
				return (null == iHost) ? null : iHost.GetService(typeof(IMenuRenderingData)) as IMenuRenderingData;
			}
		}

		#endregion

		#region The panel's own settings (the root panel's, kept by the menu apart from its items)

		/// <summary>
		/// These act only on the panel's own settings, not on its items, so the items' view state
		/// is handled apart from them.
		/// </summary>
		internal void TrackOwnState()
		{
			((IStateManager)ViewState).TrackViewState();
		}

		internal object SaveOwnState()
		{
			return ((IStateManager)ViewState).SaveViewState();
		}

		internal void LoadOwnState(object oState)
		{
			// A null state is skipped, so a panel whose settings were never saved keeps what it
			// has.
			if (null != oState)
			{
				((IStateManager)ViewState).LoadViewState(oState);
			}
		}

		#endregion

		#region IHierarchyDOMAccess

		public IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare)
		{
			// Depth first: each item is tested, then its sub panel, before the next item; the
			// first match stops the search. Each node must be a PanelItemBase, or the loop's cast
			// throws.
			foreach (PanelItemBase pibChild in Nodes)
			{
				IHierarchyNode ihnFound = pibChild.GetItemBySearchCriteria(oValue, fnCompare);
				if (null != ihnFound)
				{
					return ihnFound;
				}
			}
			return null;
		}

		public bool Contains(IHierarchyNode node)
		{
			// The panel itself is never matched; only its items and the panels below them are
			// searched.
			foreach (PanelItemBase pibChild in Nodes)
			{
				if (pibChild.Contains(node))
				{
					return true;
				}
			}
			return false;
		}

		#endregion
	}
}
