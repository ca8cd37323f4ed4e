/*
 * Defines the enums and interfaces through which menu parts are configured and then read back for
 * rendering. Most parts come in pairs: a setup interface of setters (IMenuSetup, IPanelSetup,
 * IPanelItemSetup and its standard variant) and a matching interface of getters
 * (IMenuRenderingData, IPanelRenderingData, IPanelItemGenericData,
 * IStandardPanelItemRenderingData). The getter side also adds values that have no setter, such as
 * full image paths, ItemLook objects and CombinedState. The XML read processor takes the setup
 * interfaces to fill, and the write processor takes the generic and rendering ones.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// None is the first member, so a field of this type starts out as None (value 0).
	/// </summary>
	public enum EContextMenuType
    {
	    None,
		Simple,
		ControlSpecific,
		Custom
	}

	/// <summary>
	/// Max follows ScrollDown with value 5, one past the last image and equal to the number of
	/// built-in images.
	/// </summary>
	public enum EBuiltinImage
	{
		Arrow,
		ArrowRTL,
		Check,
		ScrollUp,
		ScrollDown,
        Max
	}

	/// <summary>
	/// Undefined is -1, so Common takes 0 and Separator 1; a default-initialised field therefore
	/// reads Common, not Undefined.
	/// </summary>
	public enum EMenuItemClass
    {
		Undefined = -1,
		Common,
		Separator
	}

	/// <summary>
	/// Max is 2, one past the last node kind and equal to their count.
	/// </summary>
	public enum EMenuItemType
    {
	    Panel,
	    PanelItem,
	    Max
	}

	public enum EMenuPanelLayout
    {
		Horizontal,
		Vertical
	}

    /// <summary>
    /// Set with SetTemplateAreaFill and read with GetTemplateAreaFill, alongside the template ID of
    /// a panel item.
    /// </summary>
    public enum ETemplateAreaFill
    {
        TextBlockArea,
        WholeItemArea
    }

	/// <summary>
	/// Each state is its own bit, so one value can hold several, e.g. Hover | Checked = 0x0002 |
	/// 0x0010 = 0x0012. Default is 0 with no bit set. Testing one state needs a bitwise AND,
	/// because equality fails once another bit is set: 0x0012 &amp; Hover is nonzero, but 0x0012 is
	/// not equal to Hover.
	/// </summary>
	[Flags]
	public enum EMenuItemState
    {
		Default		= 0,
		Active		= 0x0001,
		Hover		= 0x0002,
		Expanded	= 0x0004,
		Disabled	= 0x0008,
		Checked		= 0x0010
	}

	#region Miscelaneous Interfaces

	internal interface IIndexingProvider
    {
		void ReIndex();
		void Reset();
		void Increment();
		int	Current {get;}
	}

	/// <summary>
	/// Host and ParentNode can be set, but Index has no setter, so callers can only read it.
	/// </summary>
	internal interface IMenuNode
    {
		IItemHost Host { get; set; }
		MenuNode ParentNode { get; set; }
		int	Index { get; }
	}

    /// <summary>
    /// Groups the CSS class names for one item: the item itself, its left-image, text and
    /// right-image cells, and the containers and images inside them.
    /// </summary>
    public interface IStandardItemCSSSet
    {
        string ItemCSSClass { get; set; }

        string LeftImageCellCSSClass { get; set; }
        string TextCellCSSClass { get; set; }
        string RightImageCellCSSClass { get; set; }

        string TextContainerCSSClass { get; set; }

        string LeftImageCSSClass { get; set; }
        string RightImageCSSClass { get; set; }

        string LeftImageContainerCSSClass { get; set; }
        string RightImageContainerCSSClass { get; set; }
    }

    /// <summary>
    /// Adds the left and right image URLs to the CSS class set, so one object describes both the
    /// classes and the images of an item.
    /// </summary>
    public interface IItemLookStateData
        : IStandardItemCSSSet
    {
        string LeftImageURL { get; set; }
        string RightImageURL { get; set; }
    }
	#endregion

	#region Main Interfaces

	#region Collections

    /// <summary>
    /// Typed MenuNode list on top of IList. Insert here returns an int, unlike IList.Insert, which
    /// returns void, and Remove reports its outcome as a bool.
    /// </summary>
    internal interface IMenuNodesCollection :
		IList
	{
		MenuNode this [int nIdx] { get; set; }
		int		Add(MenuNode mnVal);
		int		Insert(MenuNode mnVal, int nIdx);
		bool	Remove(MenuNode mnVal);
		bool	Contains(MenuNode mnVal);
		int		IndexOf(MenuNode mnVal);

		/// <summary>
		/// Swap takes the two nodes themselves rather than their indexes.
		/// </summary>
		bool	Swap(MenuNode mnVal1, MenuNode mnVal2);
	}

    /// <summary>
    /// A node that also holds children. As an IMenuNode it has its own host, parent and index, and
    /// the item methods add, insert, remove and swap child MenuNodes.
    /// </summary>
    internal interface IMenuItemContainer :
		IList,
		IMenuNode
	{
	    int     AddItem(MenuNode mnNode);
	    int     InsertItem(MenuNode mnNode, int nIdx);
	    bool    RemoveItem(MenuNode mnNode);
        bool    SwapItems(MenuNode mnItem1, MenuNode mnItem2);
	}

	#endregion

	#region Setup/Rendering Interfaces

    /// <summary>
    /// Holds the getters matching IMenuSetup's three SetClientSideOnItem setters, which
    /// IMenuRenderingData leaves out.
    /// </summary>
    internal interface IMenuGenericData
    {
		string	GetClientSideOnItemSelect();
		string	GetClientSideOnItemMouseOver();
		string	GetClientSideOnItemMouseOut();
	}

    /// <summary>
    /// Setters for menu-wide options. Each has a getter with the same suffix in IMenuRenderingData,
    /// except the three client-side item handlers, which are read through IMenuGenericData.
    /// </summary>
    internal interface IMenuSetup
    {
		/// <summary>
		/// Uses the shared ERightToLeft enum (No or Yes) from the Common namespace rather than a
		/// bool.
		/// </summary>
		void	SetRightToLeft(Syncfusion.Web.UI.WebControls.Tools.Common.ERightToLeft eValue);
        void    SetContextMenu(EContextMenuType eValue);
        void    SetContextControlID(string sValue);

		/// <summary>
		/// Expansion and collapse are configured the same way: slide type, delay, duration and
		/// transition filter for each, plus the cascade and click switches.
		/// </summary>
		void	SetExpandType(Syncfusion.Web.UI.PanelSlideType eValue);
        void    SetCollapseType(Syncfusion.Web.UI.PanelSlideType eValue);
		void	SetExpandDelay(int nValue);
        void    SetCollapseDelay(int nValue);
        void    SetExpandDuration(int nValue);
        void    SetCollapseDuration(int nValue);
        void    SetExpandTransition(Syncfusion.Web.UI.TransitionFilter eValue);
        void    SetCollapseTransition(Syncfusion.Web.UI.TransitionFilter eValue);
        void    SetCollapseCascaded(bool bValue);
        void    SetExpandOnClick(bool bValue);

        void    SetScrollingEnabled(bool bValue);
        void    SetScrollDownLook(string sValue);
        void    SetScrollUpLook(string sValue);
        void 	SetHeight(Unit uValue);

        void    SetShadowColor(Color cValue);
        void    SetShadowDirection(int nValue);
        void    SetShadowStrength(int nValue);

		void	SetStaticDisplayLevels(int nValue);
		void	SetStaticSubMenuIndent(Unit uValue);

		void	SetClientSideOnItemSelect(string sValue);
        void	SetClientSideOnItemMouseOver(string sValue);
        void 	SetClientSideOnItemMouseOut(string sValue);

        void 	SetCustomCSS(string sValue);
		void 	SetScriptFilesPath(string sValue);
		void 	SetImageFilesPath(string sValue);

        void    SetControlRootCSSClass(string sValue);
        void    SetStaticPanelCSSClass(string sValue);
        void    SetDynamicPanelCSSClass(string sValue);

        void    SetShortcutIndent(Unit uValue);
	}

    /// <summary>
    /// Getter side of IMenuSetup. WriteContentData receives it together with IMenuGenericData for
    /// the same menu.
    /// </summary>
    internal interface IMenuRenderingData
    {
        Syncfusion.Web.UI.WebControls.Tools.Common.ERightToLeft GetRightToLeft();
        EContextMenuType    GetContextMenu();
        string              GetContextControlID();
        Syncfusion.Web.UI.PanelSlideType GetExpandType();
        Syncfusion.Web.UI.PanelSlideType GetCollapseType();
        int                 GetExpandDelay();
        int                 GetCollapseDelay();
        int                 GetExpandDuration();
        int                 GetCollapseDuration();
        Syncfusion.Web.UI.TransitionFilter GetExpandTransition();
        Syncfusion.Web.UI.TransitionFilter GetCollapseTransition();
        bool                GetCollapseCascaded();
        bool                GetExpandOnClick();

        bool 	            GetScrollingEnabled();
        Unit 	            GetHeight();
        string              GetScrollDownLook();
        string              GetScrollUpLook();

        Color               GetShadowColor();
        int                 GetShadowDirection();
        int                 GetShadowStrength();

        int                 GetStaticDisplayLevels();
        Unit                GetStaticSubMenuIndent();

        string              GetCustomCSS();
        string              GetScriptFilesPath();
        string              GetImageFilesPath();

        string              GetControlRootCSSClass();
        string              GetStaticPanelCSSClass();
        string              GetDynamicPanelCSSClass();

        Unit                GetShortcutIndent();
    }

    /// <summary>
    /// Setup shared by every item kind: an ID and a submenu container. IMenuItemGenericData reads
    /// both back, with HasSubmenu alongside GetSubMenu.
    /// </summary>
    internal interface IMenuItemSetup
    {
        void    SetID(string sValue);
		void	SetSubMenu(MenuNodeContainerBase mValue);
	}

	/// <summary>
	/// GetUniqueID sits next to GetID and has no setter in IMenuItemSetup.
	/// </summary>
	internal interface IMenuItemGenericData :
		IMenuNode
	{
        string              GetID();
        string              GetUniqueID();
	    MenuNodeContainerBase    GetSubMenu();
        bool				HasSubmenu{get;}
	}

    /// <summary>
    /// Setters for a panel item. ProcessPanelItemSetup receives this interface, while
    /// ProcessMenuItemSetup receives only its IMenuItemSetup base.
    /// </summary>
    internal interface IPanelItemSetup :
		IMenuItemSetup
	{
		void SetItemClass(EMenuItemClass emicValue);
		void SetText(string sValue);

		/// <summary>
		/// Disabled and Checked are set as separate bools. IPanelItemGenericData returns them
		/// separately and also through CombinedState, an EMenuItemState that can hold both bits at
		/// once.
		/// </summary>
		void SetDisabled(bool sValue);
		void SetChecked(bool sValue);

		void SetKeyboardShortcut(string sValue);
        void SetToolTip(string sValue);
        void SetNavigateUrl(string sValue);

		void SetClientOnItemSelect(string sValue);

        void SetTemplateID(string sValue);
        void SetTemplateAreaFill(ETemplateAreaFill eValue);
	}

	/// <summary>
	/// Adds arrow and check image paths to the base item rendering view; IGroupItemRenderingData
	/// and ITabItemRenderingData build on it.
	/// </summary>
	public interface IPanelItemRenderingData :
		IMenuItemRenderingData
	{
		string ImageArrowPath {get;}
		string ImageCheckPath {get;}
	}

	/// <summary>
	/// Adds image and look names for the standard item. The full paths and ItemLook objects on
	/// IStandardPanelItemRenderingData have no setters here.
	/// </summary>
	internal interface IStandardPanelItemSetup :
		IPanelItemSetup
	{
		void SetImagePath(string sValue);
		void SetImageHoverPath(string sValue);

		void SetLook(string sValue);
		void SetLookDisabled(string sValue);
	}

    /// <summary>
    /// Every setter in IStandardPanelItemSetup has a Get counterpart here. This side also adds
    /// HasImage, the full image paths, and CombinedLook and CombinedLookDisabled as ItemLook
    /// objects.
    /// </summary>
    public interface IStandardPanelItemRenderingData :
		IPanelItemRenderingData
	{
		bool			HasImage {get;}

		string			GetImagePath();
        string          ImageFullPath{get;}
		string			GetImageHoverPath();
        string          ImageHoverFullPath{get;}
		string			GetLook();
        ItemLook    CombinedLook {get;}

		string			GetLookDisabled();
        ItemLook    CombinedLookDisabled {get;}
	}

	/// <summary>
	/// An alternative to the standard rendering view that gives a single CSS class instead of
	/// images and looks.
	/// </summary>
	internal interface IBasicPanelItemRenderingData :
		IPanelItemRenderingData
	{
        string          CSSClass{get;}
	}

    /// <summary>
    /// Places a panel in the menu: the item it belongs to, its Level, and flags for root, static,
    /// dynamic and empty. IsStatic and IsDynamic are separate properties, so the interface does not
    /// force them to be opposites.
    /// </summary>
    internal interface IPanelGenericData :
		IMenuNode
	{
	    PanelItemBase	    ParentItem{get;}
	    int                 Level {get;}
	    bool                IsRootPanel {get;}
	    bool                IsStatic {get;}
	    bool                IsDynamic {get;}
	    bool                IsEmpty {get;}
	}

	/// <summary>
	/// Read side of IPanelItemSetup. Beyond the stored values it offers HostPanel, GetMnemonic and
	/// CombinedState, none of which have setters.
	/// </summary>
	internal interface IPanelItemGenericData :
		IMenuItemGenericData,
		IMenuNode
	{
		EMenuItemClass	GetItemClass();
        IPanelGenericData    HostPanel {get;}
		string			GetText();
        char            GetMnemonic();
		bool			GetDisabled();
		bool			GetChecked();
		string			GetKeyboardShortcut();
        string          GetToolTip();
		/// <summary>
		/// An EMenuItemState flag value, so several states such as Hover and Checked can be set at
		/// once.
		/// </summary>
		EMenuItemState	CombinedState{get;}
        string          GetNavigateUrl();
 
		string			GetClientOnItemSelect();
        string          GetTemplateID();
        ETemplateAreaFill GetTemplateAreaFill();
	}

    /// <summary>
    /// SetHeightOwn and SetHeight store separate values, and IPanelRenderingData returns each
    /// through its own getter.
    /// </summary>
    internal interface IPanelSetup
    {
        void    SetLayout(EMenuPanelLayout eValue);
        void    SetHeightOwn(Unit uValue);
        void 	SetHeight(Unit uValue);

        void    SetImagePathRoot(string sValue);
        void    SetImageArrow(string sValue);
        void    SetImageCheck(string sValue);

        void    SetScrollUpImage(string sValue);
        void    SetScrollUpImageHover(string sValue);

        void    SetScrollDownImage(string sValue);
        void    SetScrollDownImageHover(string sValue);

        void    SetExpandTransition(Syncfusion.Web.UI.TransitionFilter eValue);
        void    SetCollapseTransition(Syncfusion.Web.UI.TransitionFilter eValue);
        void    SetSubPanelOffsetX(int nValue);
        void    SetSubPanelOffsetY(int nValue);
    }

    /// <summary>
    /// Getter side of IPanelSetup. It also has ImageArrowPath and ImageCheckPath next to
    /// GetImageArrow and GetImageCheck, plus IsDefaultArrowImage and IsDefaultCheckImage, none of
    /// which have setters.
    /// </summary>
    public interface IPanelRenderingData
    {
        EMenuPanelLayout    GetLayout();
        Unit                GetHeightOwn();
        Unit                GetHeight();

        string              GetImagePathRoot();
        string              ImageArrowPath { get;}
        string              ImageCheckPath { get;}    
        
        string              GetImageArrow();
        string              GetImageCheck();

        string              GetScrollUpImage();
        string              GetScrollUpImageHover();

        string              GetScrollDownImage();
        string              GetScrollDownImageHover();
        
        Syncfusion.Web.UI.TransitionFilter GetExpandTransition();
        Syncfusion.Web.UI.TransitionFilter GetCollapseTransition();
        int                 GetSubPanelOffsetX();
        int                 GetSubPanelOffsetY();

        bool                IsDefaultArrowImage{get;}
        bool                IsDefaultCheckImage{get;}
    }

	/// <summary>
	/// Panel rendering view with a single CSS class, the panel counterpart of
	/// IBasicPanelItemRenderingData.
	/// </summary>
	public interface IBasicPanelRenderingData :
		IPanelRenderingData
	{
        string          CSSClass { get; }
	}

	#endregion

	#endregion
}
