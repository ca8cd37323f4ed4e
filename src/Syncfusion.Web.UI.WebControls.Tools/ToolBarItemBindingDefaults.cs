/*
 * Holds internal const defaults for a toolbar item: button type, appearance and text position,
 * plus three flags, matching IToolBarItemDefaultBinding, and field names matching
 * IToolBarItemDataBinding. As consts, these values are compiled into each place that uses them.
 */
#region Using directives

using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;
using Styles	   = Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A defaults class generator.
	/// </summary>
	internal static class ToolBarItemBindingDefaults
	{
		#region Defaults: Toolbar-Default Binding 


		public const
		ToolBarButtonType ButtonType = ToolBarButtonType.Regular;

		/// <summary>
		/// AppearanceMode and TextPosition both default to their enum's Inherit member rather than
		/// a fixed value.
		/// </summary>
		public const
		AppearanceMode AppearanceMode  = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.AppearanceMode.Inherit;

		public const
		TextPosition TextPosition = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.TextPosition.Inherit;

		public const
		bool Pushed = false;
		
		public const
		bool ShowEllipsis = false;

		/// <summary>
		/// TextWrap is the only flag that defaults to true; Pushed and ShowEllipsis default to
		/// false.
		/// </summary>
		public const
		bool TextWrap = true;

		#endregion

	
		#region Defaults: Field Binding

		public const
		string  ButtonTypeField= "";
		
		public const
		string AppearanceModeField= "";
		
		public const
		string TextPositionField= "";
		
		public const
		string PushedField = "";
		
		public const
		string ShowEllipsisField = "";
		
		public const
		string TextWrapField = "";

		#endregion
	}

}
