using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// ***************************************************************************
	/// <since>
	/// 11.1000
	/// </since>
	/// <summary>
	/// This is the core class behind the Menu control.
	/// </summary>
	/// ***************************************************************************
	[Serializable]
	internal class MenuCore : Syncfusion.Web.UI.WebControls.Tools.Common.ControlCore, IMenuSetup, IMenuGenericData, IMenuRenderingData
	{
		#region Upgrading section

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// ---------------------------------------------------------------------------
		public MenuCore()
		{
		}
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Constructor used to deserialize instances.
		/// </summary>
        /// <param name="info">Stores all the data needed to serialize or deserialize object.</param>
        /// <param name="context">Describes the source and destination of the serialized data.</param>
		/// ---------------------------------------------------------------------------
		protected MenuCore(SerializationInfo info, StreamingContext context) : base (info, context)
		{
			// Restores only the fields declared on MenuCore; the base constructor has already
			// restored the base class's fields, and the two delegates map stored types and values
			// back to their runtime forms.
			SerializeHelper.DeserializeFieldsForType(this, typeof(MenuCore), info, context, 
				new SerializeHelper.GetDeserializedTypeDelegate(CoreUtilities.SerializationHelperGetDeserializedType), 
				new SerializeHelper.ConvertDeserializedObjectDelegate(CoreUtilities.SerializationHelperConvertDeserializedObjectDelegate));		
		}

		#region Implementation of ISerializable interface
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Returns object data for serialization.
		/// </summary>
        /// <param name="info">Stores all the data needed to serialize or deserialize object.</param>
        /// <param name="context">Describes the source and destination of the serialized data.</param>
		/// ---------------------------------------------------------------------------
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The base fields are written first, then MenuCore's own fields, which matches the
			// order the deserializing constructor reads them back in.
			base.GetObjectData(info, context);

			// Serializes the fields declared on MenuCore, including the lazily created look
			// collection and all setting fields; values are passed through the conversion delegate
			// so they can be stored.
			SerializeHelper.SerializeFieldsForType(this, typeof(MenuCore), info, context, 
				new SerializeHelper.ConvertToSerializableDelegate(CoreUtilities.SerializationHelperConvertToSerializableDelegate));		
		}

		#endregion
		
		#endregion

		#region Fields
		#region IMenuItemSetup fields

        private ItemLookCollection m_ilcItemLooks;
        
        #endregion IMenuItemSetup fields

		#region IMenuCoreGenericData fields
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ContextMenu.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private EContextMenuType m_eControlMenuType;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ExpandType.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private Syncfusion.Web.UI.PanelSlideType m_eExpandType;

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of CollapseType.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private Syncfusion.Web.UI.PanelSlideType m_eCollapseType;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ExpandOnClick.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private bool m_bExpandOnClick;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ScrollingEnabled.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private bool m_bScrollingEnabled;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ShadowStrength.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private int m_nShadowStrength;

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of StaticDisplayLevels.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private int m_nStaticDisplayLevels = 1;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of StaticSubMenuIndent
		/// </summary>
		/// ---------------------------------------------------------------------------
		private Unit m_uStaticSubMenuIndent = MenuDefaults.StaticSubMenuIndent;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ContextControlID
		/// </summary>
		/// ---------------------------------------------------------------------------
		private string m_sContextControlID = "";
				
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ExpandDelay
		/// </summary>
		/// ---------------------------------------------------------------------------
		private int m_nExpandDelay = 100;

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of CollapseDelay
		/// </summary>
		/// ---------------------------------------------------------------------------
		private int m_nCollapseDelay = 200;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ExpandDuration
		/// </summary>
		/// ---------------------------------------------------------------------------
		private int m_nExpandDuration = 100;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of CollapseDuration.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private int m_nCollapseDuration = 100;

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of CollapseCascaded.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private bool m_bCollapseCascaded = true;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ScrollDownLook.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private string m_sScrollDownLookID = "";

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ScrollUpLook.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private string m_sScrollUpLookID = "";

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ShadowColor.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private Color m_cShadowColor = MenuDefaults.ShadowColor;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ShadowDirection
		/// </summary>
		/// ---------------------------------------------------------------------------
		private int m_nShadowDirection = 135;
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of CustomCSS.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private string m_sCustomCSS = "";

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ControlRootCSSClass.
		/// </summary>
		/// ---------------------------------------------------------------------------
        private string m_sControlRootCSSClass = "menuRoot";

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of StaticPanelCSSClass.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private string m_sStaticPanelCSSClass = "menuStaticPanel";

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of DynamicPanelCSSClass.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private string m_sDynamicPanelCSSClass = "menuDynamicPanel";

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of ShortcutIndent.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private Unit m_uShortcutIndent = MenuDefaults.ShortcutIndent;

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of OnItemSelect.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private string m_sClientSideOnItemSelect = "";

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of OnItemMouseOver.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private string m_sClientSideOnItemMouseOver = "";

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Local copy of OnItemMouseOut.
		/// </summary>
		/// ---------------------------------------------------------------------------
		private string m_sClientSideOnItemMouseOut = "";

		#endregion IMenuCoreGenericData fields

		#endregion Fields

		#region Internal members
        #region IControlCore members

		#region IMenuCoreSetup members
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		///		The method returns the instance of the MenuItemTree being used by a 
		///		MenuCore control.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[Browsable(false)]
		internal MenuItemTree MenuItemTree
		{
			get
			{
                // ItemTree is kept by the base class; the cast assumes that only a MenuItemTree is
                // ever assigned, as CreateTree does.
                return (MenuItemTree)this.ItemTree;
			}
		}

		#endregion IMenuCoreSetup members

		#region IMenuItemSetup members
        [Browsable(false)]
        internal ItemLookCollection ItemLookCollection
        {
            get
            {
                // The item look collection is created on first access, so serialization or
                // GetService calls made before then still get a non-null collection.
                if (m_ilcItemLooks == null)
                {
                    // Created through a virtual factory so a derived core can supply its own
                    // collection type.
                    m_ilcItemLooks = this.CreateItemLookCollection();
                }
                return m_ilcItemLooks;
            }
        }

        /// ---------------------------------------------------------------------------
        /// <since>
        /// 11.1000
        /// </since>
        /// <summary>
        /// Creates ItemLookCollection to store styles for Items
        /// </summary>
        /// ---------------------------------------------------------------------------
        protected virtual ItemLookCollection CreateItemLookCollection()
        {
            return new ItemLookCollection();
        }

        #endregion IMenuItemSetup members

        #endregion IMenuCoreSetup members

		#region IMenuCoreGenericData members
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Determines whether this menu shall have a vertical or a horizontal layout.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(EMenuPanelLayout.Horizontal), 
		Bindable(true)]
		[Description("Layout of menu topmost panel."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public EMenuPanelLayout Layout
		{
			get
			{
				// Layout is not stored in a field of its own and lives on the root panel; it needs
				// CreateTree to have run first, or RootPanel is null and the access throws.
				return this.RootPanel.Layout;
			}
			set
			{
				this.RootPanel.Layout = value;
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Menu control's height.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(""), 
		Bindable(true)]
		[Description("Subpanels height. Allows to set subpanel popup height."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public Unit DefaultHeight
		{
			get
			{
				// Height is held by the root panel, so it is unavailable until a tree exists.
				return this.GetHeight();
			}
			set
			{
				this.SetHeight(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Holds base image URL.
		/// </summary>
		/// ---------------------------------------------------------------------------
        [DefaultValue("images")]
        [Bindable(true)]
		[Description("Specifies an image to use inside the object."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings)]
        public string ImageBaseURL
        {
            get
            {
				// The image base path is stored on the root panel, as are all the image properties
				// below.
				return this.RootPanel.ImagePathRoot;
            }
            set
            {
				this.RootPanel.ImagePathRoot = value;
            }
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Menu control's arrow image source.
		/// </summary>
		/// ---------------------------------------------------------------------------
        [DefaultValue("arr.gif")]
        [Bindable(true)]
		[Description("Specifies an arrow Image filename."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings)]
        public string ImageArrow
        {
            get
            {
				return this.RootPanel.ImageArrow;
            }
            set
            {
				this.RootPanel.ImageArrow = value;
            }
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Menu control's check image source.
		/// </summary>
		/// ---------------------------------------------------------------------------
        [DefaultValue("check.gif")]
        [Bindable(true)]
		[Description("Specifies the check image path."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings)]
        public string ImageCheck
        {
            get
            {
				return this.RootPanel.ImageCheck;
            }
            set
            {
				this.RootPanel.ImageCheck = value;
            }
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Subcontrol image source.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue("scroll_up.gif")]
		[Bindable(true)]
		[Description("Specifies image for scroll-up button."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings)]
		public string PopupsScrollUpImage
		{
			get
			{
				return this.RootPanel.ScrollUpImage;
			}
			set
			{
				this.RootPanel.ScrollUpImage = value;
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Subcontrol image source.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue("scroll_up.gif")]
		[Bindable(true)]
		[Description("Specifies hover image for scroll-up button."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings)]
		public string PopupsScrollUpImageHover
		{
			get
			{
				return this.RootPanel.ScrollUpImageHover;
			}
			set
			{
				this.RootPanel.ScrollUpImageHover = value;
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Subcontrol image source.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue("scroll_down.gif")]
		[Bindable(true)]
		[Description("Specifies image for scroll-down button."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings)]
		public string PopupsScrollDownImage
		{
			get
			{
				return this.RootPanel.ScrollDownImage;
			}
			set
			{
				this.RootPanel.ScrollDownImage = value;
			}
		}


		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Subcontrol image source.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue("scroll_down.gif")]
		[Bindable(true)]
		[Description("Specifies hover image for scroll-down button."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings)]
		public string PopupsScrollDownImageHover
		{
			get
			{
				return this.RootPanel.ScrollDownImageHover;
			}
			set
			{
				this.RootPanel.ScrollDownImageHover = value;
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Defines if control can shows as context menu.
		/// </summary>
		/// ---------------------------------------------------------------------------
        [DefaultValue(EContextMenuType.None)]
        [Bindable(true)]
		[Description("Determines whether this menu control is a context menu."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public EContextMenuType ContextMenu
        {
            get
            {
                return this.GetContextMenu();
            }
            set
            {
                this.SetContextMenu(value);
            }
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// ContextControlID.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(""), 
		Bindable(true)]
		[Description("ID of the element to which this context menu is bound. " ), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public string ContextControlID
        {
            get
            {
                return this.GetContextControlID();
            }
            set
            {
                this.SetContextControlID(value);
            }
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Transition effect used for expand animation.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(TransitionFilter.None)]
		[Bindable(true)]
		[Description("The transition effect to use for the expand animation."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ExpandSettings)]
		public TransitionFilter ExpandTransition
        {
            get
            {
				// Transitions are stored on the root panel, unlike expand and collapse types,
				// which are held in fields of this class.
				return this.GetExpandTransition();
			}
            set
            {
                this.SetExpandTransition(value);
            }
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Transition effect used for collapse animation.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(TransitionFilter.None)]
		[Bindable(true)]
		[Description("The transition effect to use for the collapse animation."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.CollapseSettings)]
		public TransitionFilter CollapseTransition
        {
            get
            {
				return this.GetCollapseTransition();
            }
            set
            {
                this.SetCollapseTransition(value);
            }
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Specifies subgroup's expand X offset.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(0), 
		Bindable(true)]
		[Description("Offset along X-axis from subgroup's normal expand position."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public int PopupOffsetX
		{
			get
			{
				// Popup offsets are held by the root panel as subpanel offsets.
				return this.RootPanel.SubPanelOffsetX;
			}
			set
			{
				this.RootPanel.SubPanelOffsetX = value;
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Specifies subgroup's expand Y offset.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(0), 
		Bindable(true)]
		[Description("Offset along Y-axis from subgroup's normal expand position."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public int PopupOffsetY
		{
			get
			{
				return this.RootPanel.SubPanelOffsetY;
			}
			set
			{
				this.RootPanel.SubPanelOffsetY = value;
			}
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Theoretical direction of expansion of the panel for slide effect.
		/// </summary>
		/// ---------------------------------------------------------------------------
        [DefaultValue(PanelSlideType.None)]
        [Bindable(true)]
		[Description("Sets the type of slide effect used when the menu expands."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ExpandSettings)]
        public PanelSlideType ExpandType
        {
            get
            {
                return this.GetExpandType();
            }
            set
            {
                this.SetExpandType(value);
            }
        }
        
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether ExpandType property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeExpandType()
        {
			// The default checked here must stay in step with the DefaultValue attribute; the
			// field itself starts at the enum's zero value.
			return (this.ExpandType != PanelSlideType.None);
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Theoretical direction of expansion of the panel for slide effect.
		/// </summary>
		/// ---------------------------------------------------------------------------
        [DefaultValue(PanelSlideType.None)]
        [Bindable(true)]
		[Description("Sets the type of slide effect used when the menu collapses."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.CollapseSettings)]
        public PanelSlideType CollapseType
        {
            get
            {
                return this.GetCollapseType();
            }
            set
            {
                this.SetCollapseType(value);
            }
        }
        
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether CollapseType property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeCollapseType()
        {
			return (this.CollapseType != PanelSlideType.None);
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Delay in milliseconds before subgroup will expand.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(100), 
		Bindable(true)]
		[Description("The delay in milliseconds before a menu opens."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ExpandSettings)]
		public int ExpandDelay
        {
            get
            {
                return this.GetExpandDelay();
            }

            set
            {
                this.SetExpandDelay(value);
            }
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether ExpandDelay property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeExpandDelay()
        {
			// 100 matches both the field initializer and the DefaultValue attribute; all three
			// must change together.
			return (this.ExpandDelay != 100);
        }
        
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Delay in milliseconds before subgroup will collapse.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(200), 
		Bindable(true)]
		[Description("The pause in milliseconds between when a menu loses the focus and collapses."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.CollapseSettings)]
		public int CollapseDelay
        {
            get
            {
                return this.GetCollapseDelay();
            }

            set
            {
                this.SetCollapseDelay(value);
            }
        }
        
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether CollapseDelay property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeCollapseDelay()
        {
			// 200 matches the m_nCollapseDelay initializer and the attribute.
			return (this.CollapseDelay != 200);
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Duration of expand animation.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(100), 
		Bindable(true)]
		[Description("The time in milliseconds that it takes each menu group to fully expand."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ExpandSettings)]
		public int ExpandDuration
        {
            get
            {
                return this.GetExpandDuration();
            }

            set
            {
                this.SetExpandDuration(value);
            }
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether ExpandDuration property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeExpandDuration()
        {
			// 100 matches the m_nExpandDuration initializer and the attribute.
			return (this.ExpandDuration != 100);
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Duration of collapse animation.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(100), 
		Bindable(true)]
		[Description("The time in milliseconds that it takes each menu group to fully collapse."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.CollapseSettings)]
		public int CollapseDuration
        {
            get
            {
                return this.GetCollapseDuration();
            }

            set
            {
                this.SetCollapseDuration(value);
            }
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether CollapseDuration property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeCollapseDuration()
        {
			// 100 matches the m_nCollapseDuration initializer and the attribute.
			return (this.CollapseDuration != 100);
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Flag for cascade hide effect.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(true), 
		Bindable(true)]
		[Description("Whether to start the collapse of a group only after its child group has completed its collapse."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.CollapseSettings)]
		public bool CollapseCascaded
		{
			get
			{
				return this.GetCollapseCascaded();
			}
			set
			{
				this.SetCollapseCascaded(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether CollapseCascaded property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeCollapseCascaded()
        {
			// The default is true, so only false is persisted.
			return (this.CollapseCascaded == false);
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Flag for expand on click event.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(false), 
		Bindable(true)]
		[Description("Whether to expand the menu only after a parent item is clicked, and to then collapse the menu only after a click away from it."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.ExpandSettings)]
		public bool ExpandOnClick
		{
			get
			{
				return this.GetExpandOnClick();
			}
			set
			{
                this.SetExpandOnClick(value);
			}
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether ExpandOnClick property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeExpandOnClick()
        {
			return (this.ExpandOnClick != false);
        }
        
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Flag for scrolling popup.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(false), 
		Bindable(true)]
		[Description("Whether to enable scrolling for popups."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public bool ScrollingEnabled
		{
			get
			{
				return this.GetScrollingEnabled();
			}
			set
			{
                this.SetScrollingEnabled(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether ScrollingEnabled property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeScrollingEnabled()
        {
			return (this.ScrollingEnabled != false);
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Name of scrolling up look.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(""), 
		Bindable(true)]
		[Description("The look to use for an up scroller."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		[TypeConverter(typeof(ItemLookAsStringTypeConverter))]
		public string ScrollUpLook
		{
			get
			{
				return this.GetScrollUpLook();
			}
			set
			{
                this.SetScrollUpLook(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Name of scrolling down look.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(""), 
		Bindable(true)]
		[Description("The look to use for an down scroller."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		[TypeConverter(typeof(ItemLookAsStringTypeConverter))]
		public string ScrollDownLook
		{
			get
			{
				return this.GetScrollDownLook();
			}
			set
			{
				this.SetScrollDownLook(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Shadow color of every popup.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(typeof(Color), "Black"), 
		Bindable(true)]
		[Description("Shadow color for each dynamic panel."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public Color ShadowColor
		{
			get
			{
				return this.GetShadowColor();
			}
			set
			{
				this.SetShadowColor(value);
			}
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether ShadowColor property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeShadowColor()
        {
			// Compares against MenuDefaults.ShadowColor, which also seeds the field; the attribute
			// states "Black" separately.
			return (this.ShadowColor != MenuDefaults.ShadowColor);
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Shadow strength of each popup.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(0), 
		Bindable(true)]
		[Description("Distance in pixels, that shadow filter effect extends."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public int ShadowStrength
		{
			get
			{
				return this.GetShadowStrength();
			}
			set
			{
				this.SetShadowStrength(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether ShadowStrength property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeShadowStrength()
        {
			return (this.ShadowStrength != 0);
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Shadow direction of each popup.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(135), 
		Bindable(true)]
		[Description("Direction of shadow offset in degrees."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public int ShadowDirection
		{
			get
			{
				return this.GetShadowDirection();
			}
			set
			{
				this.SetShadowDirection(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether ShadowDirection property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeShadowDirection()
        {
			// 135 matches the m_nShadowDirection initializer and the attribute.
			return (this.ShadowDirection != 135);
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Static subpanel count.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(1), 
		Bindable(true)]
		[Description("Number of static display levels."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public int StaticDisplayLevels
		{
			get
			{
				return this.GetStaticDisplayLevels();
			}
			set
			{
				this.SetStaticDisplayLevels(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Horizontal offset of static subpanel.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(typeof(Unit), "16px"), 
		Bindable(true)]
		[Description("Horizontal offset of static subpanel."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public Unit StaticSubMenuIndent
		{
			get
			{
				return this.GetStaticSubMenuIndent();
			}
			set
			{
				this.SetStaticSubMenuIndent(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Client script function for OnItemSelect event.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(""), 
		Bindable(true)]
		[Description("Client-side function to call on menu item selection."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Action)]
		public string ClientSideOnItemSelect
		{
			get
			{
				return this.GetClientSideOnItemSelect();
			}
			set
			{
				this.SetClientSideOnItemSelect(value);
			}
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Client script function for OnItemMouseOver event.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(""), 
		Bindable(true)]
		[Description("Client-side function to call when mouse enters menu item."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Action)]
		public string ClientSideOnItemMouseOver
		{
			get
			{
				return this.GetClientSideOnItemMouseOver();
			}
			set
			{
				this.SetClientSideOnItemMouseOver(value);
			}
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Client script function for OnItemMouseOut event.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(""), 
		Bindable(true)]
		[Description("Client-side function to call when mouse leaves menu item."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Action)]
		public string ClientSideOnItemMouseOut
		{
			get
			{
				return this.GetClientSideOnItemMouseOut();
			}
			set
			{
				this.SetClientSideOnItemMouseOut(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Links to user defined CSS files.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(""), 
		Bindable(true)]
		[Description("Links to CSS file with user-defined styles separated by semicolon."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Resources)]
		public string CustomCSS
		{
			get
			{
				return this.GetCustomCSS();
			}
			set
			{
				this.SetCustomCSS(value);
			}
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether CustomCSS property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeCustomCSS()
        {
			// An exact comparison with ""; since the setter trims, a value made only of whitespace
			// is never persisted.
			return (this.CustomCSS != "");
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// CSS style for to be used by the control root element. This property cannot 
		/// be set in control's Items collection. 
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue("menuRoot"), 
		Bindable(true)]
		[Description("CSS class of control's root HTML element"), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.PanelCSSSettings)]
        public string ControlRootCSSClass
        {
            get { return this.GetControlRootCSSClass(); }
            set { this.SetControlRootCSSClass(value); }
        }
        
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether ControlRootCSSClass property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeControlRootCSSClass()
        {
			// Case-sensitive comparison with the field initializer "menuRoot".
			return (this.ControlRootCSSClass != "menuRoot");
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// CSS style for to be used by the root static menu panel. This property cannot 
		/// be set in control's Items collection.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue("menuStaticPanel"), 
		Bindable(true)]
		[Description("CSS class of static panel HTML element."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.PanelCSSSettings)]
        public string StaticPanelCSSClass
        {
            get { return this.GetStaticPanelCSSClass(); }
            set { this.SetStaticPanelCSSClass(value); }
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether StaticPanelCSSClass property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeStaticPanelCSSClass()
        {
			// Case-sensitive comparison with the field initializer "menuStaticPanel".
			return (this.StaticPanelCSSClass != "menuStaticPanel");
        }
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// CSS style for to be used by the dynamic menu panels. This property cannot 
		/// be set in control's Items collection.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue("menuDynamicPanel"), 
		Bindable(true)]
		[Description("CSS class of dynamic panel HTML element"), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.PanelCSSSettings)]
        public string DynamicPanelCSSClass
        {
            get { return this.GetDynamicPanelCSSClass(); }
            set { this.SetDynamicPanelCSSClass(value); }
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
        /// <summary>
        /// Indicates whether DynamicPanelCSSClass property value should be serialized into persistent form.
        /// </summary>
        /// <returns>Returns true if property value differs from default.</returns>
		/// ---------------------------------------------------------------------------
        protected bool ShouldSerializeDynamicPanelCSSClass()
        {
			// Case-sensitive comparison with the field initializer "menuDynamicPanel".
			return (this.DynamicPanelCSSClass != "menuDynamicPanel");
        }
        		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Indentation between item text and item shortcut.
		/// </summary>
		/// ---------------------------------------------------------------------------
		[DefaultValue(typeof(Unit), "8px"), 
		Bindable(true)]
		[Description("Indent between item text and item shortcut."), Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public Unit ShortcutIndent
        {
            get
            {
                return this.GetShortcutIndent();
            }
            set
            {
                this.SetShortcutIndent(value);
            }
        }

		#endregion IMenuCoreGenericData members

		#region IMenuCoreSetup members
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Create the whole tree of menu items and subitems
		/// </summary>
		/// <param name="mnRoot"> Root node of created tree.</param>
		/// ---------------------------------------------------------------------------
		public void CreateTree(MenuNode mnRoot)
		{
            // The tree instance comes from a virtual factory so derived cores can supply their own
            // MenuItemTree subclass.
            MenuItemTree ittTree = this.CreateTreeInstance(mnRoot);
            // ItemTree is assigned before RootNode is set, so anything the base class does on
            // assignment sees a tree whose root is not yet attached.
            this.ItemTree = ittTree;
            // Once the root node is attached, TreeRoot and RootPanel resolve, and every property
            // that forwards to RootPanel becomes usable.
            ittTree.RootNode = mnRoot;
		}
	
        protected virtual MenuItemTree CreateTreeInstance(MenuNode mnRoot)
        { 
            // The root node argument is ignored by this default implementation; overrides may use
            // it.
            return new MenuItemTree();
        }
     /// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		///		Sets a value that indicates message reading direction. If your language 
		///		is written with characters that are read from right to left, such as 
		///		Arabic and Hebrew, you can set this property to RightToLeft.
		/// </summary>
		/// <param name="eValue"> Direction of reading messages.</param>
		/// ---------------------------------------------------------------------------
		public void SetRightToLeft(ERightToLeft eValue)
		{
			// Forwards to the inherited RightToLeft property; no menu-specific state is kept.
			this.RightToLeft = eValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		///		Gets a value that indicates message reading direction. If your language 
		///		is written with characters that are read from right to left, such as 
		///		Arabic and Hebrew, you can set this property to RightToLeft.
		/// </summary>
		/// <returns> 
		///		ERightToLeft.Yes - message is read from right to left.
		///		ERightToLeft.No - message is read from left to right.
		/// </returns>
		/// ---------------------------------------------------------------------------
		public ERightToLeft GetRightToLeft()
		{
			return this.RightToLeft;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ContextMenu.
		/// </summary>
		/// <param name="eValue"> ContextMenu value.</param>
		/// ---------------------------------------------------------------------------
		public void SetContextMenu(EContextMenuType eValue)
		{
			this.m_eControlMenuType = eValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ContextMenu.
		/// </summary>
		/// <returns> ContextMenu value.</returns>
		/// ---------------------------------------------------------------------------
		public EContextMenuType GetContextMenu()
		{
			return this.m_eControlMenuType;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ContextControlID.
		/// </summary>
		/// <param name="sValue"> ContextControlID value.</param>
		/// ---------------------------------------------------------------------------
		public void SetContextControlID(string sValue)
		{
			// Null or empty input is stored as string.Empty and any other value is trimmed, so "
			// ctl1 " becomes "ctl1" and the getter never returns null.
			this.m_sContextControlID = (Utilities.IsStringEmpty(sValue)) ? string.Empty : sValue.Trim();
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ContextControlID.
		/// </summary>
		/// <returns> ContextControlID value.</returns>
		/// ---------------------------------------------------------------------------
		public string GetContextControlID()
		{
			return this.m_sContextControlID;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ExpandType.
		/// </summary>
		/// <param name="eValue"> ExpandType value.</param>
		/// ---------------------------------------------------------------------------
		public void SetExpandType(Syncfusion.Web.UI.PanelSlideType eValue)
		{
			this.m_eExpandType = eValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ExpandType.
		/// </summary>
		/// <returns> ExpandType value.</returns>
		/// ---------------------------------------------------------------------------
		public Syncfusion.Web.UI.PanelSlideType GetExpandType()
		{
			return this.m_eExpandType;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets CollapseType.
		/// </summary>
		/// <param name="eValue"> CollapseType value.</param>
		/// ---------------------------------------------------------------------------
		public void SetCollapseType(Syncfusion.Web.UI.PanelSlideType eValue)
		{
			this.m_eCollapseType = eValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets CollapseType.
		/// </summary>
		/// <returns> CollapseType value.</returns>
		/// ---------------------------------------------------------------------------
		public Syncfusion.Web.UI.PanelSlideType GetCollapseType()
		{
			return this.m_eCollapseType;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ExpandDelay.
		/// </summary>
		/// <param name="nValue"> ExpandDelay value.</param>
		/// ---------------------------------------------------------------------------
		public void SetExpandDelay(int nValue)
		{
			// Milliseconds, stored with no range check; negative values are kept as given.
			this.m_nExpandDelay = nValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ExpandDelay.
		/// </summary>
		/// <returns> ExpandDelay value.</returns>
		/// ---------------------------------------------------------------------------
		public int GetExpandDelay()
		{
			return this.m_nExpandDelay;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ExpandDuration.
		/// </summary>
		/// <param name="nValue"> ExpandDuration value.</param>
		/// ---------------------------------------------------------------------------
		public void SetExpandDuration(int nValue)
		{
			this.m_nExpandDuration = nValue;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ExpandDuration.
		/// </summary>
		/// <returns> ExpandDuration value.</returns>
		/// ---------------------------------------------------------------------------
		public int GetExpandDuration()
		{
			return this.m_nExpandDuration;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets CollapseDelay.
		/// </summary>
		/// <param name="nValue"> CollapseDelay value.</param>
		/// ---------------------------------------------------------------------------
		public void SetCollapseDelay(int nValue)
		{
			this.m_nCollapseDelay = nValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets CollapseDelay.
		/// </summary>
		/// <returns> CollapseDelay value.</returns>
		/// ---------------------------------------------------------------------------
		public int GetCollapseDelay()
		{
			return this.m_nCollapseDelay;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets CollapseDuration.
		/// </summary>
		/// <param name="nValue"> CollapseDuration value.</param>
		/// ---------------------------------------------------------------------------
		public void SetCollapseDuration(int nValue)
		{
			this.m_nCollapseDuration = nValue;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets CollapseDuration.
		/// </summary>
		/// <returns> CollapseDuration value.</returns>
		/// ---------------------------------------------------------------------------
		public int GetCollapseDuration()
		{
			return this.m_nCollapseDuration;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ExpandTransition.
		/// </summary>
		/// <param name="eValue"> ExpandTransition value.</param>
		/// ---------------------------------------------------------------------------
		public void SetExpandTransition(TransitionFilter eValue)
		{
			// Written straight through to the root panel; it throws if no tree has been created.
			this.RootPanel.ExpandTransition = eValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ExpandTransition.
		/// </summary>
		/// <returns> ExpandTransition value.</returns>
		/// ---------------------------------------------------------------------------
		public TransitionFilter GetExpandTransition()
		{
			return this.RootPanel.ExpandTransition;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets CollapseTransition.
		/// </summary>
		/// <param name="eValue"> CollapseTransition value.</param>
		/// ---------------------------------------------------------------------------
		public void SetCollapseTransition(TransitionFilter eValue)
		{
			this.RootPanel.CollapseTransition = eValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets CollapseTransition.
		/// </summary>
		/// <returns> CollapseTransition value.</returns>
		/// ---------------------------------------------------------------------------
		public TransitionFilter GetCollapseTransition()
		{
			return this.RootPanel.CollapseTransition;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets CollapseCascaded.
		/// </summary>
		/// <param name="bValue"> CollapseCascaded value.</param>
		/// ---------------------------------------------------------------------------
		public void SetCollapseCascaded(bool bValue)
		{
			this.m_bCollapseCascaded = bValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets CollapseCascaded.
		/// </summary>
		/// <returns> CollapseCascaded value.</returns>
		/// ---------------------------------------------------------------------------
		public bool GetCollapseCascaded()
		{
			return this.m_bCollapseCascaded;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ExpandOnClick.
		/// </summary>
		/// <param name="bValue"> ExpandOnClick value.</param>
		/// ---------------------------------------------------------------------------
		public void SetExpandOnClick(bool bValue)
		{
			this.m_bExpandOnClick = bValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ExpandOnClick.
		/// </summary>
		/// <returns> ExpandOnClick value.</returns>
		/// ---------------------------------------------------------------------------
		public bool GetExpandOnClick()
		{
			return this.m_bExpandOnClick;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets Scrolling.
		/// </summary>
		/// <param name="bValue"> Scrolling value.</param>
		/// ---------------------------------------------------------------------------
		public void SetScrollingEnabled(bool bValue)
		{
			this.m_bScrollingEnabled = bValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets Scrolling.
		/// </summary>
		/// <returns> Scrolling value.</returns>
		/// ---------------------------------------------------------------------------
		public bool GetScrollingEnabled()
		{
			return this.m_bScrollingEnabled;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets Height.
		/// </summary>
		/// <param name="uValue"> Height value.</param>
		/// ---------------------------------------------------------------------------
		public void SetHeight(Unit uValue)
		{
			// Written straight through to the root panel, with no copy kept in this class.
			this.RootPanel.Height = uValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets Height.
		/// </summary>
		/// <returns> Height value.</returns>
		/// ---------------------------------------------------------------------------
		public Unit GetHeight()
		{
			return this.RootPanel.Height;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ScrollUpLook.
		/// </summary>
		/// <param name="sValue"> ScrollUpLook value.</param>
		/// ---------------------------------------------------------------------------
		public void SetScrollUpLook(string sValue)
		{
			// Stored as given, with no trimming or validation; the getter checks it against the
			// look collection.
			this.m_sScrollUpLookID = sValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ScrollUpLook.
		/// </summary>
		/// <returns> ScrollUpLook value.</returns>
		/// ---------------------------------------------------------------------------
		public string GetScrollUpLook()
		{
			// Returns the stored ID only when it names an existing look; otherwise it returns an
			// empty string, so a stale ID set earlier reads back as "" without being cleared from
			// the field.
			string sLook = "";
			// The look collection is fetched through GetService, so a subclass that overrides
			// GetService or CreateItemLookCollection changes which looks count as existing here.
			IItemLookCollection itlcLooks = this.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
			// itlcLooks is used without a null check; this relies on GetService in this class
			// always answering IItemLookCollection with the lazily created ItemLookCollection.
			IItemLook iliLook = itlcLooks.Find(this.m_sScrollUpLookID);
			if (iliLook != null)
			{
				sLook = this.m_sScrollUpLookID;
			}
			return sLook;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ScrollDownLook.
		/// </summary>
		/// <param name="sValue"> ScrollDownLook value.</param>
		/// ---------------------------------------------------------------------------
		public void SetScrollDownLook(string sValue)
		{
			// Stored as given; if the ID does not match a look, the getter returns "".
			this.m_sScrollDownLookID = sValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ScrollDownLook.
		/// </summary>
		/// <returns> ScrollDownLook value.</returns>
		/// ---------------------------------------------------------------------------
		public string GetScrollDownLook()
		{
			// Same rule as GetScrollUpLook: the setter stores any string, and the getter hides an
			// ID that has no matching look by returning "".
			string sLook = "";
			IItemLookCollection itlcLooks = this.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
			// Find is called with the raw stored ID, which may be empty or null because
			// SetScrollDownLook does not normalize its input.
			IItemLook iliLook = itlcLooks.Find(this.m_sScrollDownLookID);
			if (iliLook != null)
			{
				sLook = this.m_sScrollDownLookID;
			}
			return sLook;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ShadowColor.
		/// </summary>
		/// <param name="cValue"> ShadowColor value.</param>
		/// ---------------------------------------------------------------------------
		public void SetShadowColor(Color cValue)
		{
			this.m_cShadowColor = cValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ShadowColor.
		/// </summary>
		/// <returns> ShadowColor value.</returns>
		/// ---------------------------------------------------------------------------
		public Color GetShadowColor()
		{
			return this.m_cShadowColor;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ShadowDirection.
		/// </summary>
		/// <param name="nValue"> ShadowDirection value.</param>
		/// ---------------------------------------------------------------------------
		public void SetShadowDirection(int nValue)
		{
			// Degrees, stored as given; there is no wrapping into 0–359, so 495 stays 495.
			this.m_nShadowDirection = nValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ShadowDirection.
		/// </summary>
		/// <returns> ShadowDirection value.</returns>
		/// ---------------------------------------------------------------------------
		public int GetShadowDirection()
		{
			return this.m_nShadowDirection;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ShadowStrength.
		/// </summary>
		/// <param name="nValue"> ShadowStrength value.</param>
		/// ---------------------------------------------------------------------------
		public void SetShadowStrength(int nValue)
		{
			// Pixels, stored with no range check.
			this.m_nShadowStrength = nValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ShadowStrength.
		/// </summary>
		/// <returns> ShadowStrength value.</returns>
		/// ---------------------------------------------------------------------------
		public int GetShadowStrength()
		{
			return this.m_nShadowStrength;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets StaticDisplayLevels.
		/// </summary>
		/// <param name="nValue"> StaticDisplayLevels value.</param>
		/// ---------------------------------------------------------------------------
		public void SetStaticDisplayLevels(int nValue)
		{
			// Stored with no range check; zero or negative values are accepted here.
			this.m_nStaticDisplayLevels = nValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets StaticDisplayLevels.
		/// </summary>
		/// <returns> StaticDisplayLevels value.</returns>
		/// ---------------------------------------------------------------------------
		public int GetStaticDisplayLevels()
		{
			return this.m_nStaticDisplayLevels;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets StaticSubMenuIndent.
		/// </summary>
		/// <param name="uValue"> StaticSubMenuIndent value.</param>
		/// ---------------------------------------------------------------------------
		public void SetStaticSubMenuIndent(Unit uValue)
		{
			this.m_uStaticSubMenuIndent = uValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets StaticSubMenuIndent.
		/// </summary>
		/// <returns> StaticSubMenuIndent value.</returns>
		/// ---------------------------------------------------------------------------
		public Unit GetStaticSubMenuIndent()
		{
			return this.m_uStaticSubMenuIndent;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets OnItemSelect.
		/// </summary>
		/// <returns> OnItemSelect value.</returns>
		/// ---------------------------------------------------------------------------
		public string GetClientSideOnItemSelect()
		{
			return this.m_sClientSideOnItemSelect;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets OnItemSelect.
		/// </summary>
		/// <param name="sValue"> OnItemSelect value.</param>
		/// ---------------------------------------------------------------------------
		public void SetClientSideOnItemSelect(string sValue)
		{
			this.m_sClientSideOnItemSelect = sValue;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets OnItemMouseOver.
		/// </summary>
		/// <returns> OnItemMouseOver value.</returns>
		/// ---------------------------------------------------------------------------
		public string GetClientSideOnItemMouseOver()
		{
			return this.m_sClientSideOnItemMouseOver;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets OnItemMouseOver.
		/// </summary>
		/// <param name="sValue"> OnItemMouseOver value.</param>
		/// ---------------------------------------------------------------------------
		public void SetClientSideOnItemMouseOver(string sValue)
		{
			this.m_sClientSideOnItemMouseOver = sValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets OnItemMouseOut.
		/// </summary>
		/// <returns> OnItemMouseOut value.</returns>
		/// ---------------------------------------------------------------------------
		public string GetClientSideOnItemMouseOut()
		{
			return this.m_sClientSideOnItemMouseOut;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets OnItemMouseOut.
		/// </summary>
		/// <param name="sValue"> OnItemMouseOut value.</param>
		/// ---------------------------------------------------------------------------
		public void SetClientSideOnItemMouseOut(string sValue)
		{
			this.m_sClientSideOnItemMouseOut = sValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets links to user defined CSS files.
		/// </summary>
		/// <param name="sValue"> CSS file links.</param>
		/// ---------------------------------------------------------------------------
		public void SetCustomCSS(string sValue)
		{
			// The same normalization applies here: surrounding whitespace is removed, so
			// ShouldSerializeCustomCSS treats an all-blank value as the default "".
			this.m_sCustomCSS = (Utilities.IsStringEmpty(sValue)) 
				? string.Empty : sValue.Trim();
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets links to user defined CSS files.
		/// </summary>
		/// <returns> CSS file links.</returns>
		/// ---------------------------------------------------------------------------
		public string GetCustomCSS()
		{
			return this.m_sCustomCSS;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		///		Determines virtual directory with script files.
		/// </summary>
		/// <param name="sValue"> Folder to set.</param>
		/// ---------------------------------------------------------------------------
		public void SetScriptFilesPath(string sValue)
		{
			// Forwards to the inherited ScriptFilesPath.
			this.ScriptFilesPath = sValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		///		Determines virtual directory where script files are located.
		/// </summary>
		/// <returns> Folder for script files.</returns>
		/// ---------------------------------------------------------------------------
		public string GetScriptFilesPath()
		{
			return this.ScriptFilesPath;
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		///		Determines virtual directory with image files.
		/// </summary>
		/// <param name="sValue"> Folder to set.</param>
		/// ---------------------------------------------------------------------------
		public void SetImageFilesPath(string sValue)
		{
			// Forwards to the inherited ImageFilesPath.
			this.ImageFilesPath = sValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		///		Determines virtual directory where image files are located.
		/// </summary>
		/// <returns> Folder for image files.</returns>
		/// ---------------------------------------------------------------------------
		public string GetImageFilesPath()
		{
			return this.ImageFilesPath;
        }

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets the ControlRootCSSClass property to CSSClass.
		/// </summary>
		/// <param name="sValue"> New ControlRootCSSClass value.</param>
		/// ---------------------------------------------------------------------------
		public void SetControlRootCSSClass(string sValue)
		{
			// Normalized like the other CSS class setters; setting null stores "", which differs
			// from the "menuRoot" default and is therefore serialized.
			this.m_sControlRootCSSClass = 
				(Utilities.IsStringEmpty(sValue)) 
					? string.Empty : sValue.Trim();
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ControlRootCSSClass value.
		/// </summary>
		/// <returns>ControlRootCSSClass value.</returns>
		/// ---------------------------------------------------------------------------
		public string GetControlRootCSSClass()
		{
			return this.m_sControlRootCSSClass;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets the StaticPanelCSSClass property to CSSClass.
		/// </summary>
		/// <param name="sValue"> New StaticPanelCSSClass value.</param>
		/// ---------------------------------------------------------------------------
		public void SetStaticPanelCSSClass(string sValue)
		{
			// Trimmed or emptied, never null; an empty value differs from the "menuStaticPanel"
			// default and is therefore persisted.
			this.m_sStaticPanelCSSClass = 
				(Utilities.IsStringEmpty(sValue)) 
				? string.Empty : sValue.Trim();
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets StaticPanelCSSClass value.
		/// </summary>
		/// <returns>StaticPanelCSSClass value.</returns>
		/// ---------------------------------------------------------------------------
		public string GetStaticPanelCSSClass()
		{
			return this.m_sStaticPanelCSSClass;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets the DynamicPanelCSSClass property to CSSClass.
		/// </summary>
		/// <param name="sValue"> New DynamicPanelCSSClass value.</param>
		/// ---------------------------------------------------------------------------
		public void SetDynamicPanelCSSClass(string sValue)
		{
			// Trimmed or emptied, never null; comparison with the "menuDynamicPanel" default in
			// ShouldSerializeDynamicPanelCSSClass is an exact string match.
			this.m_sDynamicPanelCSSClass = 
				(Utilities.IsStringEmpty(sValue)) 
				? string.Empty : sValue.Trim();
		}
        
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets DynamicPanelCSSClass value.
		/// </summary>
		/// <returns>DynamicPanelCSSClass value.</returns>
		/// ---------------------------------------------------------------------------
		public string GetDynamicPanelCSSClass()
		{
			return this.m_sDynamicPanelCSSClass;
		}
		
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Sets ShortcutIndent.
		/// </summary>
		/// <param name="uValue"> ShortcutIndent value.</param>
		/// ---------------------------------------------------------------------------
		public void SetShortcutIndent(Unit uValue)
		{
			this.m_uShortcutIndent = uValue;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Gets ShortcutIndent.
		/// </summary>
		/// <returns> ShortcutIndent value.</returns>
		/// ---------------------------------------------------------------------------
		public Unit GetShortcutIndent()
		{
			return this.m_uShortcutIndent;
		}
		#endregion IMenuCoreSetup members
		#region IMenuCoreRenderer members
		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		/// Returns the specified service interface for the host Control.
		/// </summary>
		/// <param name="typeService"> The interface to retrieve.</param>
		/// ---------------------------------------------------------------------------
		public override object GetService(System.Type typeService)
		{
			object objService = null;
			// Services are matched by exact type equality, so a request for a derived or base
			// interface type falls through to the base class.
			if (typeof(IItemLookCollection) == typeService)
			{
				objService = this.ItemLookCollection;
			}
			else if (typeof(ITemplateCollection) == typeService)
			{
				// Templates come from the host only when it is a Menu; for any other host this
				// returns null instead of deferring to the base class.
				Menu mnudThis = this.HostControl as Menu;
				if (mnudThis != null)
				{
					objService = mnudThis.Templates;
				}
			}
			else if (typeof(IIndexingProvider) == typeService)
			{
				// The item tree serves as the indexing provider; before CreateTree has run this
				// returns whatever ItemTree holds, possibly null.
				objService = 
					this.MenuItemTree;
			}
			else
			{
				// Any other service type is left to the base control core.
				objService = base.GetService(typeService);
			}
			return objService;
		}

		/// ---------------------------------------------------------------------------
		/// <since>
		/// 11.1000
		/// </since>
		/// <summary>
		///		HTML tree root node property. 
		/// </summary>
		/// ---------------------------------------------------------------------------
		[Browsable(false)]
		public MenuNode TreeRoot
		{
			get
			{
				// MenuItemTree is null before CreateTree has run, so this access throws at that
				// point.
				return this.MenuItemTree.RootNode;
			}
		}

		internal PanelBase RootPanel
		{
			get
			{
				// RootPanel is the tree's root node cast to PanelBase; it is null when the root is
				// not a PanelBase or when no tree has been created yet.
				return TreeRoot as PanelBase;
			}
		}

		#endregion IMenuCoreRenderer members
        #endregion Internal members
	}

}
