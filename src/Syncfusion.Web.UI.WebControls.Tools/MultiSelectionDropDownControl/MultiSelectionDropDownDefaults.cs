using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.MultiSelectionDropDownControl
{
    /// <summary>
    /// Implements default values for Syncfusion Web Ajax MultiSelectionDropDown control.
    /// </summary>
    public class MultiSelectionDropDownDefaults : Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl.GenericDropDownDefaults
    {
        // Copy toolkit client script name here in order to avoid data sizing operation
        public const string ScriptMultiSelectionDropDownControlLink = "multiselectiondropdown.js";

        // Set default value for inner list autopostback event
        public const bool AutoPostBackOnItemCheckChanged = false;

        // Set default value for inner list datamember event
        public const string DataMember = "";

        // Set default value for inner list css class
        public const string CheckBoxListCssClass = "";

        // Set default value for inner list oncheckchanged event
        public const string ClientSideOnItemCheckChanged = "";

        // Set default value for multielection property
        public const bool MultiSelectionDropDown = false;

        // Set default value for cellspacing property
        public const int CheckBoxListCellSpacing = -1;

        // Set default value for cellpadding property
        public const int CheckBoxListCellPadding = -1;

        // Set default value for repeatcolumns property
        public const int CheckBoxListRepeatColumns = 0;

        // Set default value for repeat direction property
        public const RepeatDirection CheckBoxListRepeatDirection = RepeatDirection.Vertical;

        // Set default value for text separator property
        public const string TextSeparator = ", ";

        // Set default value for datavaluefield
        public const string DataValueField = "";

        // Set default value for datatextfield
        public const string DataTextField = "";

        // Set default value for appenddatabounditems
        public const bool AppendDataBoundItems = false;
    }
}
