/*
 * Category attribute for designer properties that takes a value of its own enum instead of a
 * string. The constructor turns the enum into the category text before the base CategoryAttribute
 * stores it. A few members map to spaced display names held in the constants, and every other
 * member is shown under its enum name as written.
 */
using System;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Shared.Common.Designers
{
	[AttributeUsage( AttributeTargets.All )]
	internal class CategoryExAttribute : CategoryAttribute
	{		
		/// <summary>
		/// Members with no case in GetCategory appear under their own name, so Appearance shows as
		/// "Appearance" and TreeViewLookAndFeel as "TreeViewLookAndFeel"; renaming such a member
		/// changes the text the designer shows.
		/// </summary>
		public enum ECategory
		{
			Action,
			Appearance,
			Behavior,
			ClientEvents,
			CollapseSettings,
			Data,
			DataBindings,
			Default,
			Design,
			DragDrop,
			ExpandSettings,
			Focus,
			Format,
			ImageSettings,
			Key,
			Layout,
			LookSettings,
			Misc,
			Mouse,
			PanelCSSSettings,
			ToolBarCSSSettings,
			TabStripCSSSettings,
			GroupBarCSSSettings,	
			ScrollSettings,
			SeparatorSettings,
			Popup,
			Resources,
			WindowStyle,
			LineImages,
			GridItemStyles,
			CSSSettings,
			GridSetting,
			CssClasses,
			WaitingPopupSetting,
			Information,
			Fields,
			Style,
			DropDownItemLook,
			TreeViewLookAndFeel
		}

		/// <summary>
		/// Texts for the members handled in GetCategory; a new spaced name needs both a constant
		/// here and a case there.
		/// </summary>
		private const string c_sClientEvents			= "Client Events";
		private const string c_sCollapseSettings		= "Collapse Settings";
		private const string c_sExpandSettings			= "Expand Settings";
		private const string c_sImageSettings			= "Image Settings";
		private const string c_sItemLookSettings		= "Item Look Settings";
		private const string c_sMiscSettings			= "Miscellaneous";	
		private const string c_sPanelCSSSettings		= "Panel CSS Settings";	
		private const string c_sToolBarCSSSettings		= "ToolBar CSS Settings";	
		private const string c_sTabStripCSSSettings		= "TabStrip CSS Settings";	
		private const string c_sGroupBarCSSSettings		= "GroupBar CSS Settings";	
		private const string c_sScrollSettings			= "Scroll Settings";
		private const string c_sSeparatorSettings		= "Separator Settings";
		private const string c_sPopupSettings			= "Popup Settings";
		private const string c_sLineImages				= "Line Images";
		private const string c_sDataBindings			= "Data Bindings";
		private const string c_sGridItemStyles			= "GridItem Styles";
		private const string c_sCSSSettings             = "CSS Settings";
		private const string c_sGridSettings			= "Grid Settings";

		/// <summary>
		/// GetCategory runs first because the base constructor takes the finished text, e.g.
		/// ECategory.ClientEvents becomes "Client Events".
		/// </summary>
		public CategoryExAttribute( ECategory eCategory ): base( GetCategory( eCategory ) )
		{			
		}

		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		private static string GetCategory( CategoryExAttribute.ECategory eCategory )
		{
			// The empty start value never survives, because every member either has its own case
			// or reaches default.
			String sCategory = string.Empty;

			// Some texts differ from the member name by more than spacing: LookSettings becomes
			// "Item Look Settings", Misc "Miscellaneous", Popup "Popup Settings" and GridSetting
			// "Grid Settings".
			switch( eCategory )
			{
				case ECategory.ClientEvents:
				{
					sCategory = c_sClientEvents;
					break;
				}
				case ECategory.ExpandSettings:
				{
					sCategory = c_sExpandSettings;
					break;
				}
				case ECategory.CollapseSettings:
				{
					sCategory = c_sCollapseSettings;
					break;
				}
				case ECategory.ImageSettings:
				{
					sCategory = c_sImageSettings;
					break;
				}
				case ECategory.LookSettings:
				{
					sCategory = c_sItemLookSettings;
					break;
				}
				case ECategory.Misc:
				{
					sCategory = c_sMiscSettings;
					break;
				}
				case ECategory.PanelCSSSettings:
				{
					sCategory = c_sPanelCSSSettings;
					break;
				}
				case ECategory.ToolBarCSSSettings:
				{
					sCategory = c_sToolBarCSSSettings;
					break;
				}
				case ECategory.TabStripCSSSettings:
				{
					sCategory = c_sTabStripCSSSettings;
					break;
				}
				case ECategory.GroupBarCSSSettings:
				{
					sCategory = c_sGroupBarCSSSettings;
					break;
				}
				case ECategory.ScrollSettings:
				{
					sCategory = c_sScrollSettings;
					break;
				}
				case ECategory.SeparatorSettings:
				{
					sCategory = c_sSeparatorSettings;
					break;
				}
				case ECategory.Popup:
				{
					sCategory = c_sPopupSettings;
					break;
				}	
				case ECategory.LineImages:
				{
					sCategory = c_sLineImages;
					break;
				}
				case ECategory.DataBindings:
				{
					sCategory = c_sDataBindings;
					break;
				}						
				case ECategory.GridItemStyles:
				{
					sCategory = c_sGridItemStyles;
					break;
				}
				case ECategory.CSSSettings:
				{
					sCategory = c_sCSSSettings;
					break;
				}
				case ECategory.GridSetting:
				{
					sCategory = c_sGridSettings;
					break;
				}
				default:
				{
					// An undefined numeric value, e.g. (ECategory)99, has no name and yields its
					// digits, "99".
					sCategory = eCategory.ToString();				
					break;
				}
			}

			return sCategory;
		}
	}
}
