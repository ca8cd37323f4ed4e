/*
 * Supplies the design-time view for the date picker and a set of default values for its
 * properties. The designer does not read the control's properties and shows only the placeholder
 * that ControlDesigner builds. The defaults class holds no logic. Code that reads its constants
 * gets their values compiled in, while its static DateTime fields are read at run time.
 */
using System;
using System.Web.UI;
using System.Web.UI.Design;

namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUIDatePickerControl
{
    /// <summary>
    /// Designer class for DatePicker Control.
    /// </summary>
    /// <remarks>Overrides the Base Designer Class</remarks>
    class jQueryUIDatePickerDesigner : ControlDesigner
    {
        /// <summary>
        /// Gets the DesignTime Html.
        /// </summary>
        /// <returns>Returns the PlaceHolderForm.</returns>
        public override string GetDesignTimeHtml()
        {
            // The base ControlDesigner helper builds a generic placeholder, so the design surface
            // shows a box instead of a rendered picker.
            return CreatePlaceHolderDesignTimeHtml();
        }
    }

    /// <summary>
    /// Constants class are holding the default values of DatePicker Control.
    /// </summary>
    class jQueryUIDatePickerDefaults
    {
        /// <summary>
        /// Support properties
        /// </summary>
        public const string AltField = "";
        public const string AltFormat = "";
        public const string AppendText = "";
        /// <summary>
        /// DateTime.Now is captured once, when the class is first initialized, so later reads
        /// return that moment and not the current time; because the field is static and not
        /// readonly, it can also be reassigned.
        /// </summary>
        public static DateTime DefaultDate = DateTime.Now;
        public const string ButtonImage = "";
        public const bool ButtonImageOnly = false;
        public const string ButtonText = "...";
        public const bool ChangeMonth = false;
        public const bool ChangeYear = false;
        public const string CloseText = "Done";
        public const bool ConstrainInput = true;
        public const string CurrentText = "Today";
        public const string DateFormat = "yy-mm-dd";
        public const bool Inline = true;
        public const DatePickerDuration DpDuraion = DatePickerDuration.Slow;
        public const int FirstDay = 0;
        public const bool GotoCurrent = false;
        public const bool HideIfNoPrevNext = false;
        public const bool IsRTL = false;
        public const bool NavigationAsDateFormat = false;
        public const string NextText = "Next";
        public const string PrevText = "Previous";
        public const int ShortYearCutOff = 10;
        public const DatePickerEffects DpShowAnim = DatePickerEffects.Show;
        public const bool ShowButtonPanel = false;
        public const int ShowCurrentAtPos = 0;
        public const bool ShowMonthAfterYear = false;
        public const DatePickerShowOn DpShowOn = DatePickerShowOn.OnFocus;
        public const bool ShowOtherMonths = false;
        public const int StepMonths = 1;
        /// <summary>
        /// MaxValue and MinValue cover the whole DateTime range, so by default no date falls
        /// outside the bounds.
        /// </summary>
        public static DateTime MaxDate = DateTime.MaxValue;
        public static DateTime MinDate = DateTime.MinValue;
        public const string DefaultEvents = "";
        public const string YearRange = "-10:+10";
    }
}
