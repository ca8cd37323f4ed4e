using System.Drawing.Design;
using Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl;

namespace Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownComboControl
{
	///<summary>
	/// Contains default values for 
	/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownCombo"/>.</summary>

	public class MultiColumnDropDownComboDefaults : GenericDropDownDefaults
	{

		///<summary>
		/// MultiColumnDropDownCombo script file path.
		///</summary>
		public const string		ScriptMultiColumnDropDownControlLink      = "multicolumndropdown.js";

		///<summary>
		/// AutoPostBackOnSelectedGridItem property default value.
		///</summary>
		public const bool	AutoPostBackOnSelectedGridItem = false;

		///<summary>
		/// AllowSorting property default value.
		///</summary>
		public const bool	AllowSorting = false;

		///<summary>
		/// AutoGenerateColumns property default value.</summary>
		public const bool	AutoGenerateColumns = true;
		
		///<summary>
		/// ShowFooter property default value.</summary>
		public const bool	ShowFooter = false;

		///<summary>
		///ShowHeader property default value.</summary>
		public const bool  ShowHeader = true;

		///<summary>
		/// MultiColumnComboAllowTextEditing property default value.
		///</summary>
		public const bool MultiColumnComboAllowTextEditing = false;

		///<summary>
		/// DataMember property default value.
		///</summary>
		public const string DataMember = "";

		///<summary>
		/// GridCssClass property default value.
		///</summary>
		public const string GridCssClass = "";

		///<summary>
		/// DataTextFormatField property default value.
		///</summary>
		public const string DataTextFormatField = "";

		///<summary>
		/// ClientSideOnSelectedIndexChange property default value.
		///</summary>
		public const string ClientSideOnSelectedIndexChange = "";

		///<summary>
		/// SelectedIndex property default value.
		///</summary>
		public const int SelectedIndex = -1;


	}
}
