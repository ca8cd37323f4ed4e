/*
 * Holds compile-time default values for the multi-column drop-down combo; members marked new hide
 * the same-named constants of the generic drop-down defaults, so code that reaches them through
 * this type gets these values instead.
 */
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl;

namespace Syncfusion.Web.UI.WebControls.Shared.MultiColumnDropDownComboControl
{
	public class MultiColumnDropDownComboDefaults : GenericDropDownDefaults
	{

		/// <summary>
		/// Being const, this value is copied into calling code when it compiles, so changing it
		/// means rebuilding the callers as well.
		/// </summary>
		public new const string ScriptMultiColumnDropDownControlLink = "multicolumndropdown.js";

		public new const bool AutoPostBackOnSelectedGridItem		= false;
        public const bool AllowSorting								= false;
        public const bool AutoGenerateColumns						= true;
        public const bool ShowFooter								= false;
        public const bool ShowHeader								= true;
        public const bool MultiColumnComboAllowTextEditing          = false;
		
		public const string DataMember								= "";
		public const string DataKeyField					        = "";
		public const string GridCssClass							= "";
		public const string DataTextFormatField						= "";
		public new const string ClientSideOnSelectedIndexChange		= "";

		public const int	SelectedIndex							= -1;
	}
}
