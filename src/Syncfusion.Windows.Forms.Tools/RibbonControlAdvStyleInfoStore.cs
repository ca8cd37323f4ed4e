/*
 * Declares the keys under which ribbon appearance values are kept in a serializable style store,
 * and ties all of them to one shared StaticData registry. Each public static field registers a
 * named, typed property (Font, Color, Image, or a nested style object) with that registry while
 * the class is being initialized. Instances then reach the registry through StaticDataStore.
 * GetStaticData creates the registry lazily on the first field initializer, so every key from this
 * class lands in the same registry.
 */
using System;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
	[Serializable]
	public class RibbonControlAdvStyleInfoStore : VisualStyleInfoStore
	{
		/// <summary>
		/// Public parameterless constructor, declared explicitly because declaring the
		/// serialization constructor removes the implicit default one.
		/// </summary>
		public RibbonControlAdvStyleInfoStore()
		{
		}
		
		/// <summary>
		/// Deserialization constructor that the formatter needs for a [Serializable] type; it adds
		/// nothing and leaves all reading of info and context to the base constructor.
		/// </summary>
		protected RibbonControlAdvStyleInfoStore(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}


		/// <summary>
		/// Points the base class at the registry built by GetStaticData. Reading sd is a static
		/// field access, so the runtime has already run the static field initializers, which create
		/// sd, and the value returned is not null.
		/// </summary>
		protected override StaticData StaticDataStore
		{
			get { return sd;}
		}
		
		#region Styles Properties
		/// <summary>
		/// Every CreateStyleInfoProperty call registers one property name together with its value
		/// type in the registry returned by GetStaticData; these first keys hold Font values.
		/// </summary>
		public static readonly StyleInfoProperty ContextMenuItemFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "ContextMenuItemFont");
		public static readonly StyleInfoProperty TitleFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "TitleFont");
		
	    public static readonly StyleInfoProperty TabFontProperty =  GetStaticData().CreateStyleInfoProperty(typeof(Font),"TabFont");

		/// <summary>
		/// From here the keys hold Color values for the header, the tab bottom line, the title and
		/// the tab and context menu separators.
		/// </summary>
		public static readonly StyleInfoProperty HeaderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderColor");

        public static readonly StyleInfoProperty TabBottomLineColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TabBottomLineColor");

        public static readonly StyleInfoProperty TitleColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TitleColor");

        public static readonly StyleInfoProperty TabSeparatorColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TabSeparatorColor");

        public static readonly StyleInfoProperty ContextMenuSeparatorColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ContextMenuSeparatorColor");

		/// <summary>
		/// Color keys for the quick drop-down button in its normal, pressed and hover states.
		/// </summary>
		public static readonly StyleInfoProperty QuickDropDownBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "QuickDropDownBackColor");

		public static readonly StyleInfoProperty QuickDropDownPressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "QuickDropDownPressedBackColor");

		public static readonly StyleInfoProperty QuickDropDownHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "QuickDropDownHoverBackColor");

		/// <summary>
		/// Context menu colors: background, hover and disabled item backgrounds, text, hover text,
		/// and the title band's background and foreground.
		/// </summary>
		public static readonly StyleInfoProperty ContextMenuBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ContextMenuBackColor");

		public static readonly StyleInfoProperty ContextMenuItemHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ContextMenuItemHoverBackColor");

		public static readonly StyleInfoProperty ContextMenuItemDisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ContextMenuItemDisabledBackColor");

		public static readonly StyleInfoProperty ContextMenuForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ContextMenuForeColor");

		public static readonly StyleInfoProperty ContextMenuItemHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ContextMenuItemHoverForeColor");

		public static readonly StyleInfoProperty ContextMenuTitleBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ContextMenuTitleBackground");

		public static readonly StyleInfoProperty ContextMenuTitleForegroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ContextMenuTitleForeground");

        /// <summary>
        /// A Font key declared among the Color keys; each key carries its own type, so its position
        /// in the list does not change what it holds.
        /// </summary>
        public static readonly StyleInfoProperty ContextMenuHeaderFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "ContextMenuHeaderFont");
		
		/// <summary>
		/// Colors for the ribbon display option button: background, hover background, text and
		/// hover text.
		/// </summary>
		public static readonly StyleInfoProperty RibbonDisplayOptionBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color),"RibbonDisplayOptionBackColor");

		public static readonly StyleInfoProperty RibbonDisplayOptionHoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color),"RibbonDisplayOptionHoverColor");

		public static readonly StyleInfoProperty RibbonDisplayOptionForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color),"RibbonDisplayOptionForeColor");

		public static readonly StyleInfoProperty RibbonDisplayOptionHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color),"RibbonDisplayOptionHoverForeColor");

		/// <summary>
		/// Close button backgrounds for the normal, hover and pressed states.
		/// </summary>
		public static readonly StyleInfoProperty CloseButtonBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonBackground");

		public static readonly StyleInfoProperty CloseButtonHoverBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonHoverBackground");

		public static readonly StyleInfoProperty CloseButtonPressedBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CloseButtonPressedBackground");

		/// <summary>
		/// Tab colors: the back color, the selected and checked back colors, then text colors for
		/// normal, checked and hover tabs.
		/// </summary>
		public static readonly StyleInfoProperty TabBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TabBackColor");

		public static readonly StyleInfoProperty SelectedTabColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedTabColor");

		public static readonly StyleInfoProperty CheckedTabColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CheckedTabColor");

		public static readonly StyleInfoProperty TabForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TabForeColor");

		public static readonly StyleInfoProperty CheckedTabForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CheckedTabForeColor");

        public static readonly StyleInfoProperty HoverTabForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTabForeColor");
		
		/// <summary>
		/// System button backgrounds for the normal, hover and pressed states.
		/// </summary>
		public static readonly StyleInfoProperty SystemButtonBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SystemButtonBackground");

		public static readonly StyleInfoProperty SystemButtonHoverBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SystemButtonHoverBackground");

		public static readonly StyleInfoProperty SystemButtonPressedBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SystemButtonPressedBackground");

		/// <summary>
		/// Back and text colors for tab groups.
		/// </summary>
		public static readonly StyleInfoProperty TabGroupColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TabGroupColor");

		public static readonly StyleInfoProperty TabGroupForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TabGroupForeColor");

		/// <summary>
		/// These four keys hold whole nested style objects rather than single values, so panel,
		/// tool strip, backstage and more-commands settings are each stored as one sub-object;
		/// RibbonPanelStyleInfo, for one, carries its own store and registry.
		/// </summary>
		public static readonly StyleInfoProperty RibbonPanelStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof (RibbonPanelStyleInfo), "RibbonPanelStyle");
        
		public static readonly StyleInfoProperty ToolStripExStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ToolStripExStyleInfo), "ToolStripExStyle");

        public static readonly StyleInfoProperty BackStageStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(BackStageStyleInfo), "BackStageStyle");

        public static readonly StyleInfoProperty MoreCommandsStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(MoreCommandsStyleInfo), "MoreCommandsStyle");

		/// <summary>
		/// Image keys for the minimize, maximize, restore and close system buttons; the four keys
		/// after them repeat the same set with an Inactive prefix.
		/// </summary>
		public static readonly StyleInfoProperty  MinimizeSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MinimizeSystemButtonImage");

		public static readonly StyleInfoProperty  MaximizeSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MaximizeSystemButtonImage");

		public static readonly StyleInfoProperty  RestoreSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "RestoreSystemButtonImage");

		public static readonly StyleInfoProperty  CloseSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CloseSystemButtonImage");

		public static readonly StyleInfoProperty  InactiveMinimizeSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "InactiveMinimizeSystemButtonImage");
		
		public static readonly StyleInfoProperty  InactiveMaximizeSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "InactiveMaximizeSystemButtonImage");

		public static readonly StyleInfoProperty  InactiveRestoreSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "InactiveRestoreSystemButtonImage");

		public static readonly StyleInfoProperty  InactiveCloseSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "InactiveCloseSystemButtonImage");

		/// <summary>
		/// Images for the display option button, active and inactive, and for its three choices
		/// (auto hide, show tabs, show tabs and commands), each with a separate checked image.
		/// </summary>
		public static readonly StyleInfoProperty  RibbonDisplayOptionImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "RibbonDisplayOptionImage");

		public static readonly StyleInfoProperty  InactiveRibbonDisplayOptionImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "InactiveRibbonDisplayOptionImage");

		public static readonly StyleInfoProperty  AutoHideImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "AutoHideImage");

		public static readonly StyleInfoProperty  ShowTabsImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "ShowTabsImage");

		public static readonly StyleInfoProperty  ShowTabsAndCommandsImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "ShowTabsAndCommandsImage");

		public static readonly StyleInfoProperty  AutoHideCheckedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "AutoHideCheckedImage");

		public static readonly StyleInfoProperty  ShowTabsCheckedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "ShowTabsCheckedImage");

		public static readonly StyleInfoProperty  ShowTabsAndCommandsCheckedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "ShowTabsAndCommandsCheckedImage");

		/// <summary>
		/// Images for the touch and mouse mode items, plain and checked, plus one for the system
		/// mode.
		/// </summary>
		public static readonly StyleInfoProperty  TouchModeItemImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "TouchModeItemImage");

		public static readonly StyleInfoProperty  MouseModeItemImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MouseModeItemImage");
		
		public static readonly StyleInfoProperty  TouchModeItemCheckedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "TouchModeItemCheckedImage");

		public static readonly StyleInfoProperty  MouseModeItemCheckedImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MouseModeItemCheckedImage");

		public static readonly StyleInfoProperty  SystemModeImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "SystemModeImage");

		#endregion





		/// <summary>
		/// Shared registry for every key above. It must keep no initializer: it is declared after
		/// the keys, and static initializers run in textual order, so an initializer here would run
		/// after theirs and replace the registry they were registered in.
		/// </summary>
		private static StaticData sd;
		/// <summary>
		/// Creates the registry on the first call and returns that same instance afterwards. Only
		/// the static field initializers call it, and the runtime runs type initialization once on
		/// a single thread.
		/// </summary>
		private static StaticData GetStaticData()
		{
			if (sd == null)
			{
				// Pairs this store type with RibbonControlAdvVisualStyle as its style type.
				sd = new StaticData(typeof(RibbonControlAdvStyleInfoStore), typeof(RibbonControlAdvVisualStyle), false);
			}
			return sd;
		}
	}


}
