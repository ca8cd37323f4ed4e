/*
 * Wraps the jQuery UI datepicker widget as an ASP.NET script control: server-side properties hold
 * the widget's options, and at render time they become one client component descriptor named
 * "datepicker" bound to the control's ClientID. Most options live in ViewState through
 * GetViewState and SetViewState, which keep an entry only while it differs from the default the
 * getter falls back to. The day and month name arrays, NoOfMonths and the three dates live in
 * plain fields instead. GetObjectData and the serialization constructor give these fields a
 * serialized form, and SaveViewState and LoadViewState carry a serialized copy of the control
 * beside the ordinary state so they survive postbacks. OnPreRender registers the jQuery and jQuery
 * UI scripts before the base pre-render runs, and GetScriptDescriptors then emits the options,
 * most of them only when they differ from their defaults.
 */
using System;
using System.Globalization;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.Util;
using Syncfusion.Web;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using System.Runtime.Serialization;
using Syncfusion.Web.UI.WebControls.Shared.jQueryUIDatePickerControl;
using System.Collections.Generic;


namespace Syncfusion.Web.UI.WebControls.Shared
{
    #region jQueryUIDatePicker
    /// <summary>
    /// jQueryUIDatePicker displays an inline or overlay calendar for selecting a date.
    /// </summary>
    [Serializable]
    [System.ComponentModel.Designer(typeof(jQueryUIDatePickerControl.jQueryUIDatePickerDesigner))]
    [ToolboxData("<{0}:jQueryUIDatePicker id=jQueryUIDatePicker runat=\"server\"></{0}:jQueryUIDatePicker>")]
    [System.Drawing.ToolboxBitmap(typeof(Utilities), "ToolboxIcons.jQueryUIDatePicker.bmp")]
    [ValidationProperty("CurrentText")]
    public class jQueryUIDatePicker : ScriptControl, ISerializable, INamingContainer
    {
        /// <summary>
        /// Full day names, Sunday first, so index 0 is the day that FirstDay = 0 refers to. The
        /// array is sent to the client as dayNames on every render whatever its content, so
        /// replacing it is how the widget's text is localized. Keep seven entries in
        /// Sunday-to-Saturday order.
        /// </summary>
        private string[] dayNames = new string[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

        /// <summary>
        /// Shortest day names, sent on every render as dayNamesMin. Same seven-entry, Sunday-first
        /// order as dayNames.
        /// </summary>
        private string[] dayNamesMin = new string[] { "Su", "Mo", "Tu", "We", "Th", "Fr", "Sa" };

        /// <summary>
        /// Abbreviated day names, sent on every render as dayNamesShort. Same order as dayNames.
        /// </summary>
        private string[] dayNamesShort = new string[] { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
        /// <summary>
        /// Month names January to December, sent on every render as monthNames. Index 0 is January,
        /// so twelve entries in calendar order are expected.
        /// </summary>
        private string[] monthNames = new string[] { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
        /// <summary>
        /// Abbreviated month names in the same January-first order, sent on every render as
        /// monthNamesShort.
        /// </summary>
        private string[] monthNamesShort = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        /// <summary>
        /// Months shown as rows and columns: {1, 1} shows a single month, and {2, 3} would show two
        /// rows of three, six months in all. The array is field-backed rather than in ViewState,
        /// and it is always emitted as numberOfMonths.
        /// </summary>
        private int[] noOfMonths = new int[] { 1, 1 };
        /// <summary>
        /// DateTime.MinValue is the starting point. GetScriptDescriptors sends minDate only when
        /// this field differs from jQueryUIDatePickerDefaults.MinDate.
        /// </summary>
        private DateTime minDate = DateTime.MinValue;
        /// <summary>
        /// DateTime.MaxValue is the starting point. maxDate is emitted only when the value differs
        /// from jQueryUIDatePickerDefaults.MaxDate.
        /// </summary>
        private DateTime maxDate = DateTime.MaxValue;
        /// <summary>
        /// Evaluated once per instance at construction, from the local clock, with the time part
        /// cut to midnight. Field initializers also run in the serialization constructor, where the
        /// stored value then overwrites this one.
        /// </summary>
        private DateTime defaultDate = DateTime.Now.Date;

        /// <summary>
        /// Initializes a new Instance of the <see cref="jQueryUIDatePicker"/> class.
        /// </summary>
        public jQueryUIDatePicker()
        {

            // Only the parameterless constructor runs InitProps; the serialization constructor
            // does not.
            InitProps();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="jQueryUIDatePicker"/> class.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public jQueryUIDatePicker(SerializationInfo info, StreamingContext context)
        {
            // Reads back the field-backed properties GetObjectData writes, under the same keys.
            dayNames = (string[])info.GetValue("DayNames", typeof(string[]));
            dayNamesMin = (string[])info.GetValue("DayNamesMin", typeof(string[]));
            dayNamesShort = (string[])info.GetValue("DayNamesShort", typeof(string[]));
            monthNames = (string[])info.GetValue("MonthNames", typeof(string[]));
            monthNamesShort = (string[])info.GetValue("MonthNamesShort", typeof(string[]));
            noOfMonths = (int[])info.GetValue("NoOfMonths", typeof(int[]));
            // Only the nine field-backed values are read here. On a copy built this way the
            // ViewState-backed options sit at their getter defaults, and LoadViewState takes only
            // the field values from it. SerializationInfo throws if any of these keys is absent.
            minDate = info.GetDateTime("MinDate");
            maxDate = info.GetDateTime("MaxDate");
            defaultDate = info.GetDateTime("DefaultDate");
        }
        /// <summary>
        /// Initialize the properties.
        /// </summary>
        private void InitProps()
        {
            // Every value written in this method equals the default that its setter compares
            // against. Each SetViewState call therefore stores null, and the getters keep
            // returning their built-in defaults.
            Inline = true;
            AltField = "";
            AltFormat = "";
            AppendText = "";
            ButtonImage = "";
            ButtonImageOnly = false;
            ButtonText = "...";
            ChangeMonth = false;
            ChangeYear = false;
            CloseText = "Done";
            ConstrainInput = true;
            CurrentText = "Today";
            DateFormat = "yy-mm-dd";
            Duration = DatePickerDuration.Slow;
            ShowAnim = DatePickerEffects.Show;
            ShowOn = DatePickerShowOn.OnFocus;
            GotoCurrent = false;
            FirstDay = 0;
            HideIfNOPrevNext = false;
            IsRTL = false;
            // MaxDate and MinDate receive the same extremes the field initializers already gave
            // them.
            MaxDate = DateTime.MaxValue;
            MinDate = DateTime.MinValue;
            NavigationAsDateFormat = false;
            NextText = "Next";
            // This assigns the field to itself, so the array keeps the {1, 1} from its
            // initializer.
            NoOfMonths = noOfMonths;
            PrevText = "Previous";
            // A cutoff of 10 matches the getter default, so shortYearCutOff is not sent unless it
            // is changed.
            ShortYearCutOff = 10;
            ShowButtonPanel = false;
            ShowCurrentAtPos = 0;
            ShowMonthAfterYear = false;
            ShowOtherMonths = false;
            StepMonths = 1;
            // Relative range: if the current year is N, the year dropdown spans N-10 to N+10,
            // which is 21 years.
            YearRange = "-10:+10";

            // An empty string for a client event means GetScriptDescriptors attaches no handler
            // for it.
            OnChangeMonthYear = "";
            OnClose = "";
            OnSelect = "";

            BeforeShow = "";
            BeforeShowDay = "";

        }
        /// <summary>
        /// Gets/Sets whether to display as inline element or not
        /// </summary>
        [DefaultValue(true)]
        [Description("Gets/Sets the bool value to display the datepicker as an inline element or as a popup.")]
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true)]
        public bool Inline
        {
            get
            {
                // TagKey reads this flag. True renders a div that hosts the calendar inline; false
                // renders an input element instead.
                return (bool)GetViewState("Inline", true);
            }
            set
            {
                SetViewState("Inline", value, true);
            }
        }
        /// <summary>
        /// Gets/Sets the display alternate filed
        /// </summary>
        [DefaultValue("")]
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true)]
        [Description("Gets/Sets the Alternate field to display the date selected from the DatePicker control.")]
        public string AltField
        {
            get
            {
                // GetScriptDescriptors sends altField only while this value is non-empty.
                return (string)GetViewState("AltField", string.Empty);
            }
            set
            {
                SetViewState("AltField", value, string.Empty);
            }
        }
        /// <summary>
        /// Gets/Sets the altrenate datepicker format
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets the date format for the DatePicker control.")]
        [Bindable(true)]
        [DefaultValue("")]
        public string AltFormat
        {
            get
            {
                // Sent as altFormat only while this value is non-empty. It is passed to the client
                // as written and is not checked against DateFormat.
                return (string)GetViewState("AltFormat", string.Empty);
            }
            set
            {
                SetViewState("AltFormat", value, string.Empty);
            }
        }
        /// <summary>
        /// Gets/Sets the text to be appended with each date 
        /// </summary>
        [DefaultValue("")]
        [Description("Gets/Sets the text to be displayed after each date field.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Browsable(true)]
        [Bindable(true)]
        public string AppendText
        {
            get
            {
                // Sent as appendText only while this value is non-empty.
                return (string)GetViewState("AppendText", string.Empty);
            }
            set
            {
                SetViewState("AppendText", value, string.Empty);
            }
        }
        /// <summary>
        /// Gets/Sets the button image to be displayed in the datepicker trigger button
        /// </summary>
        [UrlProperty]
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue("")]
        [Bindable(true)]
        [Editor(typeof(ImageUrlEditor), typeof(UITypeEditor))]
        [Description("Gets/Sets url of the popup button image.")]
        public string ButtonImage
        {
            get
            {
                // The URL is passed to the client exactly as stored, with no resolution of
                // application-relative paths in this class, and only while it is non-empty.
                return (string)GetViewState("ButtonImage", string.Empty);
            }
            set
            {
                SetViewState("ButtonImage", value, string.Empty);
            }
        }

        /// <summary>
        /// Gets or sets button image only.
        /// </summary>
        /// <value></value>
        [DefaultValue(false)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Browsable(true)]
        [Description("When set to true will allow to use only image as trigger instead of button.")]
        public bool ButtonImageOnly
        {
            get
            {
                // Sent only when true; false is never emitted.
                return (bool)GetViewState("ButtonImageOnly", false);
            }
            set
            {
                SetViewState("ButtonImageOnly", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets the button text to be displayed in datepicker trigger button
        /// </summary>
        [DefaultValue("...")]
        [Browsable(true)]
        [Bindable(true)]
        [Description("Gets/Sets the text to be displayed trigger button.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public string ButtonText
        {
            get
            {
                // GetScriptDescriptors compares against the same "..." literal, so setting the
                // text back to "..." stops buttonText from being sent.
                return (string)GetViewState("ButtonText", "...");
            }
            set
            {
                SetViewState("ButtonText", value, "...");
            }
        }
        /// <summary>
        /// Gets/Sets the change month options
        /// </summary>
        [Description("When set to true will display month dropdown in datepicker control.")]
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue(false)]
        [Bindable(true)]
        public bool ChangeMonth
        {
            get
            {
                // Sent as changeMonth only when true.
                return (bool)GetViewState("ChangeMonth", false);
            }
            set
            {
                SetViewState("ChangeMonth", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets the change year options
        /// </summary>
        [Description("When set to true will display year dropdown in datepicker control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Browsable(true)]
        [DefaultValue(false)]
        [Bindable(true)]
        public bool ChangeYear
        {
            get
            {
                // Sent as changeYear only when true.
                return (bool)GetViewState("ChangeYear", false);
            }
            set
            {
                SetViewState("ChangeYear", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets the value to close datepicker
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets the close button text for the datepicker control.")]
        [DefaultValue("Done")]
        [Browsable(true)]
        [Bindable(true)]
        public string CloseText
        {
            get
            {
                // Sent as closeText only when it differs from "Done".
                return (string)GetViewState("CloseText", "Done");
            }
            set
            {
                SetViewState("CloseText", value, "Done");
            }
        }
        /// <summary>
        /// Gets/Sets a value to constraint the current date format 
        /// </summary>
        [DefaultValue(true)]
        [Description("True if the input field is constrained to the current date format.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Browsable(true)]
        [Bindable(true)]
        public bool ConstrainInput
        {
            get
            {
                // Unlike most booleans here, this one has a default of true, so constrainInput is
                // emitted only when it is set to false.
                return (bool)GetViewState("ConstrainInput", true);
            }
            set
            {
                SetViewState("ConstrainInput", value, true);
            }
        }
        /// <summary>
        /// Gets/Sets the text for link to select current date
        /// </summary>
        [DefaultValue("Today")]
        [Browsable(true)]
        [Bindable(true)]
        [Description("Text to be displayed for the current day link.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public string CurrentText
        {
            get
            {
                // This is the control's ValidationProperty, so validators attached to the control
                // read this text.
                return (string)GetViewState("CurrentText", "Today");
            }
            set
            {
                SetViewState("CurrentText", value, "Today");
            }
        }
        /// <summary>
        /// Gets/Sets the datepicker date format
        /// </summary>
        [Description("Gets/Sets the various date formats.")]
        [Browsable(true)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue("yy-mm-dd")]
        public string DateFormat
        {
            get
            {
                // Always sent as dateFormat. The same string also formats MinDate, MaxDate and
                // DefaultDate on the server, after every 'm' is turned into 'M'.
                return (string)GetViewState("DateFormat", "yy-mm-dd");
            }
            set
            {
                SetViewState("DateFormat", value, "yy-mm-dd");
            }
        }
        /// <summary>
        /// Gets/Sets the datepicker day names
        /// </summary>
        [Description("Gets/Sets the day names.")]
        [Browsable(true)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public string[] DayNames
        {
            get
            {
                // Returns the live array and not a copy, so changing an element through this
                // getter changes what the next render sends.
                return dayNames;
            }
            set
            {
                dayNames = value;
            }
        }
        /// <summary>
        /// Gets/Sets the datepicker day names minimum
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets the min day names.")]
        public string[] DayNamesMin
        {
            get
            {
                // Live array; DayNamesMin is sent on every render.
                return dayNamesMin;
            }
            set
            {
                dayNamesMin = value;
            }
        }
        /// <summary>
        /// Gets/Sets the datepicker day names short
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true)]
        [Description("Gets/Sets the short day names.")]
        public string[] DayNamesShort
        {
            get
            {
                // Live array; DayNamesShort is sent on every render.
                return dayNamesShort;
            }
            set
            {
                dayNamesShort = value;
            }
        }
        /// <summary>
        /// Gets/Sets the selected date
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true)]
        [Description("Gets/Sets the selected date.")]
        public DateTime DefaultDate
        {
            get
            {
                // Field-backed, so this value is not in ViewState and reaches postbacks only
                // through the serialized copy made in SaveViewState.
                return defaultDate;
            }
            set
            {
                defaultDate = value;
            }
        }
        /// <summary>
        /// Gets/Sets the datepicker duration
        /// </summary>
        [DefaultValue(DatePickerDuration.Slow)]
        [Browsable(true)]
        [Bindable(true)]
        [Description("Gets/Sets the duration for opening the datepicker.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public DatePickerDuration Duration
        {
            get
            {
                // The boxed enum is cast back on read. Slow is the default and is never sent;
                // other values are sent as their lower-cased names.
                return (DatePickerDuration)GetViewState("Duration", DatePickerDuration.Slow);
            }
            set
            {
                SetViewState("Duration", value, DatePickerDuration.Slow);
            }
        }
        /// <summary>
        /// Gets/Sets the first day of the week
        /// </summary>
        [Description("Gets/Sets the first day of the week.")]
        [Browsable(true)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue(0)]
        public int FirstDay
        {
            get
            {
                // An index into the week starting from Sunday: 0 is not sent, while 1 sends
                // firstDay: 1 and starts weeks on dayNames[1].
                return (int)GetViewState("FirstDay", 0);
            }
            set
            {
                SetViewState("FirstDay", value, 0);
            }
        }
        /// <summary>
        /// Gets/Sets a value for the current day link
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets the current day link moves to the currently selected date instead of today.")]
        public bool GotoCurrent
        {
            get
            {
                // Sent as gotoCurrent only when true.
                return (bool)GetViewState("GotoCurrent", false);
            }
            set
            {
                SetViewState("GotoCurrent", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets a value to hide previous and next links
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Bindable(true)]
        [Description("Gets/Sets a value to hide previous and next links.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool HideIfNOPrevNext
        {
            get
            {
                // Emitted under the client key "hideIfNoPrevNext", which has a lower-case o, only
                // when true.
                return (bool)GetViewState("HideIfNOPrevNext", false);
            }
            set
            {
                SetViewState("HideIfNOPrevNext", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets the right to left display layout for datepicker
        /// </summary>
        [Description("Gets/Sets a value to set as RTL.")]
        [Browsable(true)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue(false)]
        public bool IsRTL
        {
            get
            {
                // Sent as isRTL only when true.
                return (bool)GetViewState("IsRTL", false);
            }
            set
            {
                SetViewState("IsRTL", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets the minumum date to show in datepicker
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the minimum date.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public DateTime MinDate
        {
            get
            {
                // Field-backed; it survives postbacks only through the serialized copy that
                // SaveViewState appends.
                return minDate;
            }
            set
            {
                minDate = value;
            }
        }
        /// <summary>
        /// Gets/Sets the maximum date to show in datepicker
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [Description("Gets/Sets the maximum date.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public DateTime MaxDate
        {
            get
            {
                // Field-backed like MinDate; formatted with DateFormat when it is sent.
                return maxDate;
            }
            set
            {
                maxDate = value;
            }
        }
        /// <summary>
        /// Gets/Sets month name
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets/Sets the month names.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public string[] MonthNames
        {
            get
            {
                // Live array, sent on every render as monthNames.
                return monthNames;
            }
            set
            {
                monthNames = value;
            }
        }
        /// <summary>
        /// Gets/sets the short month name
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [Description("Gets/Sets the short month names.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public string[] MonthNamesShort
        {
            get
            {
                // Live array, sent on every render as monthNamesShort.
                return monthNamesShort;
            }
            set
            {
                monthNamesShort = value;
            }
        }
        /// <summary>
        /// Gets/Sets the navigation types
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Bindable(true)]
        [Description("When true the formatDate function is applied to the prevText, nextText, and currentText values before display, allowing them to display the target month names.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool NavigationAsDateFormat
        {
            get
            {
                // Sent as navigationAsDateFormat only when true.
                return (bool)GetViewState("NavigationAsDateFormat", false);
            }
            set
            {
                SetViewState("NavigationAsDateFormat", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets the text to be displayed for next link
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [Description("Gets/Sets the value for the next text.")]
        [DefaultValue("Next")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public string NextText
        {
            get
            {
                // Sent as nextText only when it differs from "Next".
                return (string)GetViewState("NextText", "Next");
            }
            set
            {
                SetViewState("NextText", value, "Next");
            }
        }
        /// <summary>
        /// Gets/Sets the text to be displayed for previous link
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [Description("Gets/Sets the value for the previous text.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue("Previous")]
        public string PrevText
        {
            get
            {
                // Sent as prevText only when it differs from "Previous".
                return (string)GetViewState("PrevText", "Previous");
            }
            set
            {
                SetViewState("PrevText", value, "Previous");
            }
        }
        /// <summary>
        /// Gets/Sets the number of months
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Browsable(true)]
        [Bindable(true)]
        [Description("Gets/Sets the number of months to display in rows and columns.")]
        public int[] NoOfMonths
        {
            get
            {
                // Field-backed and always emitted as numberOfMonths, even at {1, 1}.
                return noOfMonths;
            }
            set
            {
                noOfMonths = value;
            }
        }
        /// <summary>
        /// Gets/Sets the cut off year
        /// </summary>
        [Description("Gets/Sets the cutoff year for determining the century for a date.")]
        [Browsable(true)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue(10)]
        public int ShortYearCutOff
        {
            get
            {
                // Sent as shortYearCutOff only when it differs from 10.
                return (int)GetViewState("ShortYearCutOff", 10);
            }
            set
            {
                SetViewState("ShortYearCutOff", value, 10);
            }
        }
        /// <summary>
        /// Gets/Sets the show animation
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue(DatePickerEffects.Show)]
        [Description("Gets/Sets animation effects while showing the datepicker.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public DatePickerEffects ShowAnim
        {
            get
            {
                // The default Show is never sent; any other value is sent as its lower-cased enum
                // name.
                return (DatePickerEffects)GetViewState("ShowAnim", DatePickerEffects.Show);
            }
            set
            {
                SetViewState("ShowAnim", value, DatePickerEffects.Show);
            }
        }
        /// <summary>
        /// Gets/Sets a value for showing the button panel
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Bindable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Description("When set to true will display the button panel.")]
        public bool ShowButtonPanel
        {
            get
            {
                // Sent as showButtonPanel only when true.
                return (bool)GetViewState("ShowButtonPanel", false);
            }
            set
            {
                SetViewState("ShowButtonPanel", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets display position of current month
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [Description(" Display position of current month in a multimonth display.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue(0)]
        public int ShowCurrentAtPos
        {
            get
            {
                // Sent as showCurrentAtPos only when non-zero. With NoOfMonths {1, 3} and a value
                // of 1, for example, the current month would sit in the second panel.
                return (int)GetViewState("ShowCurrentAtPos", 0);
            }
            set
            {
                SetViewState("ShowCurrentAtPos", value, 0);
            }
        }
        /// <summary>
        /// Gets/Sets a value for displaying month after year
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        [Description("Will display the month after a year in the datepicker header when set to true.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue(false)]
        public bool ShowMonthAfterYear
        {
            get
            {
                // Sent as showMonthAfterYear only when true.
                return (bool)GetViewState("ShowMonthAfterYear", false);
            }
            set
            {
                SetViewState("ShowMonthAfterYear", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets when to display the datepicker
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Browsable(true)]
        [Bindable(true)]
        [Description("Gets/Sets when to display the datepicker.")]
        public DatePickerShowOn ShowOn
        {
            get
            {
                // OnFocus is the fallback here and the value GetScriptDescriptors compares
                // against; other values go out lower-cased as showOn.
                return (DatePickerShowOn)GetViewState("ShowOn", DatePickerShowOn.OnFocus);
            }
            set
            {
                SetViewState("ShowOn", value, DatePickerShowOn.OnFocus);
            }
        }
        /// <summary>
        /// Gets/Sets a value for displaying other months
        /// </summary>
        [DefaultValue(false)]
        [Browsable(true)]
        [Bindable(true)]
        [Description("When set to true will display other months date in datepicker.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool ShowOtherMonths
        {
            get
            {
                // Sent as showOtherMonths only when true.
                return (bool)GetViewState("ShowOtherMonths", false);
            }
            set
            {
                SetViewState("ShowOtherMonths", value, false);
            }
        }
        /// <summary>
        /// Gets/Sets the number of months to step while clicking previous nad next link
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue(1)]
        [Description("Gets/Sets the number of months to be stepped over while clicking the prevous and next link button.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public int StepMonths
        {
            get
            {
                // Sent as stepMonths only when it differs from 1. With 3, for example, each
                // previous or next click would move three months.
                return (int)GetViewState("StepMonths", 1);
            }
            set
            {
                SetViewState("StepMonths", value, 1);
            }
        }

        /// <summary>
        /// Gets/Sets the year to be displayed in year dropdown
        /// </summary>
        [Browsable(true)]
        [DefaultValue("-10:+10")]
        [Bindable(true)]
        [Description("Control the range of years displayed in the year drop-down: either relative to current year (-nn:+nn) or absolute (nnnn:nnnn).")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public string YearRange
        {
            get
            {
                // Either relative ("-nn:+nn") or absolute ("nnnn:nnnn"). The string is sent
                // unparsed, and only when it differs from "-10:+10".
                return (string)GetViewState("YearRange", "-10:+10");
            }
            set
            {
                SetViewState("YearRange", value, "-10:+10");
            }
        }
        /// <summary>
        /// This  event will called before the datepicker is displayed
        /// </summary>
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("It is called just before the datepicker is displayed.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public string BeforeShow
        {
            get
            {
                // Client-side handler text, passed to AddEvent as beforeShow only while it is
                // non-empty.
                return (string)GetViewState("BeforeShow", "");
            }
            set
            {
                SetViewState("BeforeShow", value, "");
            }
        }

        /// <summary>
        /// This  event will called before the datepicker is displayed day wise
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue("")]
        [Description("It is called for each day in the datepicker before is it displayed.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public string BeforeShowDay
        {
            get
            {
                // Passed to AddEvent as beforeShowDay only while it is non-empty.
                return (string)GetViewState("BeforeShowDay", "");
            }
            set
            {
                SetViewState("BeforeShowDay", value, "");
            }
        }
        /// <summary>
        /// This event will called when the month or year is changed
        /// </summary>
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("It is called for each day in the datepicker before is it displayed.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public string OnChangeMonthYear
        {
            get
            {
                // Passed to AddEvent as onChangeMonthYear only while it is non-empty.
                return (string)GetViewState("OnChangeMonthYear", "");
            }
            set
            {
                SetViewState("OnChangeMonthYear", value, "");
            }
        }
        /// <summary>
        /// This event will trigger on close of datepicker 
        /// </summary>
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description(" Triggers when date picker is closed.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public string OnClose
        {
            get
            {
                // Passed to AddEvent as onClose only while it is non-empty.
                return (string)GetViewState("OnClose", "");
            }
            set
            {
                SetViewState("OnClose", value, "");
            }
        }
        /// <summary>
        /// This event will raised on day select
        /// </summary>
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("This event will trigger on date select.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        public string OnSelect
        {
            get
            {
                // Passed to AddEvent as onSelect only while it is non-empty.
                return (string)GetViewState("OnSelect", "");
            }
            set
            {
                SetViewState("OnSelect", value, "");
            }
        }

        #region "Helper Functions"
        /// <summary>
        /// Gets the current view state value 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        protected object GetViewState(string name, object defValue)
        {
            // The entry is null both when the option was never set and when SetViewState cleared
            // it for matching the default. In either case the caller's default comes back. Callers
            // cast the result, so each key must only ever hold the type its getter casts to.
            object sValue = ViewState[name];
            return (sValue == null) ? defValue : sValue;
        }

        /// <summary>
        /// Sets the View Sate vlaue
        /// </summary>
        /// <param name="name"></param>
        /// <param name="oValue"></param>
        /// <param name="defValue"></param>
        protected void SetViewState(string name, object oValue, object defValue)
        {
            // A null value is ignored, and whatever was stored before stays in place. For example,
            // assigning null to AltField leaves its earlier value.
            if (oValue != null)
            {
                // Equals on boxed values compares by value: a boxed false equals false, an enum
                // equals the same member, and strings compare character by character. For this to
                // work, the default passed in must be the one the getter uses.
                bool same = oValue.Equals(defValue);

                // Example: ButtonText = "Go" stores "Go". Setting it back to "..." stores null,
                // and the getter then returns its "..." default.
                ViewState[name] = (!same) ? oValue : null;
            }
        }
        #endregion
        #region overrided members
        /// <summary>
        /// This will change the inline div if control display as inline
        /// </summary>
        protected  override HtmlTextWriterTag TagKey
        {
            get
            {
                // Inline (the default) renders a div container; otherwise the control renders an
                // input element for the popup form.
                return Inline ? HtmlTextWriterTag.Div : HtmlTextWriterTag.Input;
            }
        }
        /// <summary>
        /// Initializes the webresource for the control in OnPreRender
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            // The resource manager is built around the hosting page. It registers scripts there,
            // so this needs the control to be on a page.
            Syncfusion.Web.UI.WebControls.Shared.Common.WebResourceManager resmgr = new Syncfusion.Web.UI.WebControls.Shared.Common.WebResourceManager(this.Page);
            // jQuery is registered before jQuery UI because the datepicker widget is built on
            // jQuery.
            resmgr.RegisterJQueryScriptSet();
            resmgr.RegisterJQueryUIScriptSet();
            // The ScriptControl base pre-render, which registers this control with the page's
            // ScriptManager, runs only after both script sets are registered.
            base.OnPreRender(e);
        }
        /// <summary>
        /// Saving the control property view state values.
        /// </summary>
        /// <returns>Saved state object</returns>
        protected override object SaveViewState()
        {
            // With view state on, the saved state is a two-element array: index 0 holds the base
            // StateBag state and index 1 holds the serialized control. LoadViewState reads exactly
            // this shape.
            if (EnableViewState)
            {
                // The serialized copy is the only way the field-backed properties reach the next
                // request, since they never enter the StateBag.
                return new object[] { base.SaveViewState(), ViewStateCompressor.SerializeObject(this) };
            }
            else
                return base.SaveViewState();
        }
        /// <summary>
        /// Loading the control property view state values.
        /// </summary>
        /// <param name="savedState"></param>
        protected override void LoadViewState(object savedState)
        {
            // The same flag picks which shape is expected, so it must match the one used in
            // SaveViewState.
            if (EnableViewState)
            {
                // When the state is null or not an array, nothing is loaded, and the base load is
                // skipped too.
                if (savedState != null && savedState is object[])
                {
                    object[] parts = (object[])savedState;
                    // Element 0 restores the StateBag, bringing back every ViewState-backed
                    // option.
                    base.LoadViewState(parts[0]);
                    // The field-backed properties (MinDate, MaxDate, DefaultDate, NoOfMonths and
                    // the name arrays) are not in the ordinary view state; they come back from the
                    // serialized control.
                    jQueryUIDatePicker picker = ViewStateCompressor.DeserializeObject<jQueryUIDatePicker>(parts[1].ToString());
                    // The setters simply replace the fields, so the control ends up holding the
                    // arrays taken from the deserialized copy.
                    DayNames = picker.DayNames;
                    DayNamesMin = picker.DayNamesMin;
                    DayNamesShort = picker.DayNamesShort;
                    MonthNames = picker.MonthNames;
                    MonthNamesShort = picker.MonthNamesShort;
                    NoOfMonths = picker.NoOfMonths;
                    MinDate = picker.MinDate;
                    MaxDate = picker.MaxDate;
                    DefaultDate = picker.DefaultDate;
                }
            }
            else
                base.LoadViewState(savedState);
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Gets the dat from serilization 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the nine field-backed values are written, under the same keys the serialization
            // constructor reads; ViewState-backed options are not included.
            info.AddValue("DayNames", dayNames);
            info.AddValue("DayNamesMin", dayNamesMin);
            info.AddValue("DayNamesShort", dayNamesShort);
            info.AddValue("MonthNames", monthNames);
            info.AddValue("MonthNamesShort", monthNamesShort);
            info.AddValue("NoOfMonths", noOfMonths);
            info.AddValue("MinDate", minDate);
            info.AddValue("MaxDate", maxDate);
            info.AddValue("DefaultDate", defaultDate);
        }
        #endregion

        #region "IScriptControl"

        /// <summary>
        /// Gets the script descriptor set for the control
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors()
        {
            // One descriptor for the client "datepicker" component, attached to the element whose
            // id is ClientID. That element is the div or input chosen by TagKey.
            Syncfusion.jQuery.jQueryComponentDescriptor controlDescriptor = new Syncfusion.jQuery.jQueryComponentDescriptor("datepicker", ClientID);
            // Most options follow one pattern: a value equal to the literal default also used in
            // its getter is left out of the descriptor, and any other value is added.
            if (this.AltField != "")
            {
                controlDescriptor.AddProperty("altField", this.AltField);
            }
            if (this.AltFormat != "")
            {
                controlDescriptor.AddProperty("altFormat", this.AltFormat);
            }
            if (this.AppendText != "")
            {
                controlDescriptor.AddProperty("appendText", this.AppendText);
            }
            if (this.ButtonImage != "")
            {
                controlDescriptor.AddProperty("buttonImage", this.ButtonImage);
            }
            // Booleans whose default is false are added only when true, so false never appears in
            // the output.
            if (this.ButtonImageOnly == true)
            {
                controlDescriptor.AddProperty("buttonImageOnly", this.ButtonImageOnly);
            }
            if (this.ButtonText != "...")
            {
                controlDescriptor.AddProperty("buttonText", this.ButtonText);
            }
            if (this.ChangeMonth == true)
            {
                controlDescriptor.AddProperty("changeMonth", this.ChangeMonth);
            }
            if (this.ChangeYear == true)
            {
                controlDescriptor.AddProperty("changeYear", this.ChangeYear);
            }
            if (this.CloseText != "Done")
            {
                controlDescriptor.AddProperty("closeText", this.CloseText);
            }
            // ConstrainInput is the reverse case because its default is true: it is added only
            // when false.
            if (this.ConstrainInput == false)
            {
                controlDescriptor.AddProperty("constrainInput", this.ConstrainInput);
            }
            if (this.CurrentText != "Today")
            {
                controlDescriptor.AddProperty("currentText", this.CurrentText);
            }
            // dateFormat and the name arrays that follow are always added, whatever their values.
            controlDescriptor.AddProperty("dateFormat", this.DateFormat);
            controlDescriptor.AddProperty("dayNames", this.DayNames);
            controlDescriptor.AddProperty("dayNamesMin", this.DayNamesMin);
            controlDescriptor.AddProperty("dayNamesShort", this.DayNamesShort);
            if (this.Duration != DatePickerDuration.Slow)
            {
                // The enum name is lower-cased, so for example a member named Fast would be sent
                // as "fast".
                controlDescriptor.AddProperty("duration", this.Duration.ToString().ToLower());
            }
            if (this.ShowAnim != DatePickerEffects.Show)
            {
                controlDescriptor.AddProperty("showAnim", this.ShowAnim.ToString().ToLower());
            }
            if (this.ShowOn != DatePickerShowOn.OnFocus)
            {
                controlDescriptor.AddProperty("showOn", this.ShowOn.ToString().ToLower());
            }
            if (this.FirstDay != 0)
            {
                controlDescriptor.AddProperty("firstDay", this.FirstDay);
            }
            if (this.GotoCurrent == true)
            {
                controlDescriptor.AddProperty("gotoCurrent", this.GotoCurrent);
            }
            if (this.HideIfNOPrevNext == true)
            {
                // The client key is spelled hideIfNoPrevNext, which differs in case from the
                // property name.
                controlDescriptor.AddProperty("hideIfNoPrevNext", this.HideIfNOPrevNext);
            }
            if (this.IsRTL == true)
            {
                controlDescriptor.AddProperty("isRTL", this.IsRTL);
            }
            controlDescriptor.AddProperty("monthNames", this.MonthNames);
            controlDescriptor.AddProperty("monthNamesShort", this.MonthNamesShort);
            if (this.NavigationAsDateFormat == true)
            {
                controlDescriptor.AddProperty("navigationAsDateFormat", this.NavigationAsDateFormat);
            }
            if (this.NextText != "Next")
            {
                controlDescriptor.AddProperty("nextText", this.NextText);
            }
            // numberOfMonths is always sent as the two-element int array.
            controlDescriptor.AddProperty("numberOfMonths", this.NoOfMonths);
            if (this.PrevText != "Previous")
            {
                controlDescriptor.AddProperty("prevText", this.PrevText);
            }
            if (this.ShortYearCutOff != 10)
            {
                controlDescriptor.AddProperty("shortYearCutOff", this.ShortYearCutOff);
            }
            if (this.ShowButtonPanel == true)
            {
                controlDescriptor.AddProperty("showButtonPanel", this.ShowButtonPanel);
            }
            if (this.ShowCurrentAtPos != 0)
            {
                controlDescriptor.AddProperty("showCurrentAtPos", this.ShowCurrentAtPos);
            }
            if (this.ShowMonthAfterYear == true)
            {
                controlDescriptor.AddProperty("showMonthAfterYear", this.ShowMonthAfterYear);
            }
            if (this.ShowOtherMonths == true)
            {
                controlDescriptor.AddProperty("showOtherMonths", this.ShowOtherMonths);
            }
            if (this.StepMonths != 1)
            {
                controlDescriptor.AddProperty("stepMonths", this.StepMonths);
            }
            if (this.YearRange != "-10:+10")
            {
                controlDescriptor.AddProperty("yearRange", this.YearRange);
            }
            //event 
            if (this.BeforeShow != "")
            {
                // Handlers are added with AddEvent rather than AddProperty, and only when the
                // stored text is non-empty.
                controlDescriptor.AddEvent("beforeShow", this.BeforeShow);
            }
            if (this.BeforeShowDay != "")
            {
                controlDescriptor.AddEvent("beforeShowDay", this.BeforeShowDay);
            }
            if (this.OnChangeMonthYear != "")
            {
                controlDescriptor.AddEvent("onChangeMonthYear", this.OnChangeMonthYear);
            }
            // Compared against jQueryUIDatePickerDefaults rather than the field initializer, so
            // only values differing from those defaults are emitted.
            if (this.minDate != jQueryUIDatePickerDefaults.MinDate)
            {
                // In .NET format strings "mm" means minutes and "MM" means months, so each 'm'
                // becomes 'M': "yy-mm-dd" turns into "yy-MM-dd", giving a two-digit year, month
                // and day. Invariant culture keeps digits and separators independent of the
                // server's culture.
                controlDescriptor.AddProperty("minDate", minDate.ToString(DateFormat.Replace('m', 'M'), CultureInfo.InvariantCulture));
            }
            if (this.MaxDate != jQueryUIDatePickerDefaults.MaxDate)
            {
                // Formatted the same way as minDate, from the field that the MaxDate property
                // returns.
                controlDescriptor.AddProperty("maxDate", maxDate.ToString(DateFormat.Replace('m', 'M'), CultureInfo.InvariantCulture));
            }
            if (this.DefaultDate != jQueryUIDatePickerDefaults.DefaultDate)
            {
                // Formatted like minDate. DefaultDate starts at the construction-day midnight, and
                // it is emitted only when it differs from jQueryUIDatePickerDefaults.DefaultDate.
                controlDescriptor.AddProperty("defaultDate", defaultDate.ToString(DateFormat.Replace('m', 'M'), CultureInfo.InvariantCulture));
            }
            if (this.OnClose != "")
            {
                controlDescriptor.AddEvent("onClose", this.OnClose);
            }
            if (this.OnSelect != "")
            {
                controlDescriptor.AddEvent("onSelect", this.OnSelect);
            }
            if (this.CssClass != "")
            {
                // A non-empty CssClass is passed to the descriptor with AddClass rather than as a
                // widget option.
                controlDescriptor.AddClass(CssClass);
            }
            // This is an iterator, so none of the checks above run until the script control
            // machinery enumerates it. It yields this single descriptor.
            yield return controlDescriptor;
        }

        /// <summary>
        /// Gets the script refernces for the control
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            // No script file is referenced from here (none at all: the page's script manager takes no
            // empty reference); OnPreRender registers jQuery and jQuery UI instead.
            yield break;
        }

        #endregion
    }

    #endregion

}
