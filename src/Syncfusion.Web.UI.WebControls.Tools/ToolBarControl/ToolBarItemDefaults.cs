/*
 * Holds the compile-time default values for toolbar item properties, which ToolBarItemBinding uses
 * both as its view-state fallbacks and in its DefaultValue attributes.
 */
#region Using directives


#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
	/// <summary>
	/// Default values for all ToolBarControl properties.
	/// </summary>
	public class ToolBarItemDefaults
	{
		//*************************************************************
		// ToolBar Control Properties
		//*************************************************************
		public const ToolBarButtonType ButtonType = ToolBarButtonType.Regular;
		public const ToolBarControl.AppearanceMode AppearanceMode = ToolBarControl.AppearanceMode.Inherit;
		public const HorizontalAlign HorizontalAlign = ToolBarControl.HorizontalAlign.Inherit;
		public const VerticalAlign VerticalAlign = ToolBarControl.VerticalAlign.Inherit;
		public const TextPosition TextPosition = ToolBarControl.TextPosition.Inherit;
		public const string Text = "";
		public const string ClientID = "";
		public const string ToolTip = "";
		public const string ClientOnItemSelect = "";
		public const string ClientOnItemDropDown = "";
		public const string ImagePath = "";
		public const string ImageHoverPath = "";
		public const string TemplateID = "";
		public const string Look = "";
		public const string LookDisabled = "";

		//*************************************************************
		// ToolBarItem Properties
		//*************************************************************
		public const string KeyboardShortcut = "";
		
		/// <summary>
		/// Because these are const, their values are copied at compile time into every assembly
		/// that reads them. Changing one has no effect there until those assemblies are rebuilt.
		/// </summary>
		public const bool Pushed = false;
		public const bool ShowEllipsis = false;
		public const bool Disabled = false;
		/// <summary>
		/// TextWrap is the only bool here that defaults to true.
		/// </summary>
		public const bool TextWrap = true;
		
		/// <summary>
		/// The private constructor keeps the class from being instantiated from outside, so its
		/// members are reached only through the type name.
		/// </summary>
		private ToolBarItemDefaults()
		{
		}
	}
}
