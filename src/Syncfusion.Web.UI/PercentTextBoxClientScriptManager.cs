/*
 * Turns an edit control into the JavaScript line that creates its client-side object.
 * TextBoxClientScriptManagerBase does the work: its constructor clears two base-class flags, and
 * BuildControlConstructionBaseCode fills a template with the script object name, the SF_-prefixed
 * client class and the control id. Each subclass only returns a fixed ControlName, which also
 * serves as the script object class. Each subclass constructor also fixes which control type the
 * manager can be built for.
 */
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI
{
    /// <summary>
    /// Subclasses supply only ControlName, which feeds both GetScriptObjectClass and the
    /// SF_-prefixed constructor call, so the two always name the same client class.
    /// </summary>
    public abstract class TextBoxClientScriptManagerBase : CommonClientScriptManager
    {
        private const string c_sScriptObjectNameTemplate = "_sf{0}";

        /// <summary>
        /// Name of the Control.
        /// </summary>
        protected abstract string ControlName { get; }

        /// <summary>
        /// {0} is the script object name, {1} the control name and {2} the control id. With control
        /// name PercentTextBox this yields window.N = new SF_PercentTextBox("id"); followed by a
        /// newline.
        /// </summary>
        private const string c_sControlConstructTemplate =
            "window.{0} = new SF_{1}(\"{2}\");\n";

        public TextBoxClientScriptManagerBase(BaseEditTextBox bedtTextBox, string sScriptObjID)
            : base(bedtTextBox, sScriptObjID)
        {
            // Every subclass passes through this constructor, so these two flags are cleared for
            // all of them.
            AddCreateCodeToConstructor = false;
            CreateDefinitionCode = false;
        }

        /// <summary>
        /// Returns the client side class name of the object
        /// </summary>
        /// <returns>returns the clientside class name of the control</returns>
        public override string GetScriptObjectClass()
        {
            // Returns the bare name without the SF_ prefix that the construction code adds, for
            // example PercentTextBox.
            return ControlName;

        }

        /// <summary>
        /// Buils a code for constructing the object.
        /// </summary>
        /// <returns>a string containnig the construction code of the object.</returns>
        public override string BuildControlConstructionBaseCode()
        {
            // The id from GetControlID(true) is placed inside double quotes, and the result ends
            // with a newline.
            string sCode = string.Format(c_sControlConstructTemplate, ScriptObjectName, ControlName, GetControlID(true));
            return sCode;
        }
    }

    public class NumericTextBoxClientScriptManager : TextBoxClientScriptManagerBase
    {
        private const string c_sControlName = "NumericTextBox";

        /// <summary>
        /// Name of the controls.
        /// </summary>
        protected override string ControlName
        {
            get { return c_sControlName; }
        }


        /// <summary>
        /// Accepts any BaseEditTextBox, unlike the sibling managers below, whose constructors each
        /// demand one specific control type.
        /// </summary>
        public NumericTextBoxClientScriptManager(BaseEditTextBox bedtTextBox, string sScriptObjID)
            : base(bedtTextBox, sScriptObjID)
        {
        }
    }

    public class PercentTextBoxClientScriptManager : TextBoxClientScriptManagerBase
    {
        private const string c_sControlName = "PercentTextBox";

        /// <summary>
        /// Name of the controls.
        /// </summary>
        protected override string ControlName
        {
            get { return c_sControlName; }
        }


        /// <summary>
        /// PercentTextBox.GetClientScriptManager creates this manager with its ClientObjectId, so
        /// that control's client object is built with SF_PercentTextBox.
        /// </summary>
        public PercentTextBoxClientScriptManager(PercentTextBox bedtTextBox, string sScriptObjID)
            : base(bedtTextBox, sScriptObjID)
        {
        }
    }

    public class CurrencyTextBoxClientScriptManager : TextBoxClientScriptManagerBase
    {
        private const string c_sControlName = "CurrencyTextBox";

        /// <summary>
        /// Name of the controls.
        /// </summary>
        protected override string ControlName
        {
            get { return c_sControlName; }
        }


        public CurrencyTextBoxClientScriptManager(CurrencyTextBox bedtTextBox, string sScriptObjID)
            : base(bedtTextBox, sScriptObjID)
        {
        }
    }


    public class MaskedEditTextBoxClientScriptManager : TextBoxClientScriptManagerBase
    {
        private const string c_sControlName = "MaskedEditTextBox";

        /// <summary>
        /// Name of the controls.
        /// </summary>
        protected override string ControlName
        {
            get { return c_sControlName; }
        }


        public MaskedEditTextBoxClientScriptManager(MaskedEditTextBox bedtTextBox, string sScriptObjID)
            : base(bedtTextBox, sScriptObjID)
        {
        }
    }

    public class DateTimeTextBoxClientScriptManager : TextBoxClientScriptManagerBase
    {
        private const string c_sControlName = "DateTimeTextBox";

        /// <summary>
        /// Name of the controls.
        /// </summary>
        protected override string ControlName
        {
            get { return c_sControlName; }
        }


        public DateTimeTextBoxClientScriptManager(DateTimeTextBox bedtTextBox, string sScriptObjID)
            : base(bedtTextBox, sScriptObjID)
        {
        }
    }

    public class DropDownCalendarTextBoxClientScriptManager : TextBoxClientScriptManagerBase
    {
        /// <summary>
        /// The client class becomes SF_DropDownCalendarControl, whose name has no TextBox in it,
        /// unlike this manager's class name.
        /// </summary>
        private const string c_sControlName = "DropDownCalendarControl";

        /// <summary>
        /// Name of the controls.
        /// </summary>
        protected override string ControlName
        {
            get { return c_sControlName; }
        }


        public DropDownCalendarTextBoxClientScriptManager(DropDownCalendarControl bedtTextBox, string sScriptObjID)
            : base(bedtTextBox, sScriptObjID)
        {
        }
    }

    public class DropDownClientScriptManager : TextBoxClientScriptManagerBase
    {
        /// <summary>
        /// The client constructor becomes SF_DropDown.
        /// </summary>
        private const string c_sControlName = "DropDown";

        /// <summary>
        /// Name of the controls.
        /// </summary>
        protected override string ControlName
        {
            get { return c_sControlName; }
        }


        public DropDownClientScriptManager(DropDownControl bedtTextBox, string sScriptObjID)
            : base(bedtTextBox, sScriptObjID)
        {
        }
    }
}
