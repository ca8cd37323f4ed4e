/*
 * Dialog that reads a condition value and a highlight style from the user and applies a
 * conditional format to the active grid's selected range, expanded through GridExcelHelper and
 * converted to an Excel range string. The OK button and the Enter key both lead to
 * OnApplySettings, which checks the typed value against the current Operator. It then calls one of
 * two WeltaTro methods. Operator is set from outside the form, and setting it or Description
 * raises PropertyChanged.
 */
using Syncfusion.XlsIO;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Keeps the form out of the Visual Studio toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class ConditionalFormatForm : CommandBaseForm, INotifyPropertyChanged
    {
        #region Private variables
        private string _description;
        /// <summary>
        /// Selects both how the typed value is validated and which WeltaTro method receives the
        /// format in OnApplySettings.
        /// </summary>
        private ExcelComparisonOperator _operator;
        #endregion

        #region Constructor
        /// <summary>
        /// This is a constructor for creating new instance of conditional format.
        /// </summary>
        public ConditionalFormatForm()
        {
            //Required for windows form designer support
            InitializeComponent();
        }
        /// <summary>
        /// Disposes the resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Guards the dispose because InitializeComponent never creates a container for
            // components, so it may be null here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// This is a method for initializing components in the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.formatlabel = new Label();
            this.formattextbox = new TextBox();
            this.keylabel = new Label();
            this.formatcombobox = new ComboBoxExtn();
            this.apply = new Button();
            this.cancel = new Button();
            //
            // ConditionalFormatForm
            //
            this.Size = new Size((int)DpiAware.LogicalToDeviceUnits(470), (int)DpiAware.LogicalToDeviceUnits(130));
            //
            // formatlabel
            //
            this.formatlabel.AutoSize=false;
            this.formatlabel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(5), (int)DpiAware.LogicalToDeviceUnits(5));
            this.formatlabel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(230), (int)DpiAware.LogicalToDeviceUnits(20));
            this.formatlabel.Text = Resources.GridResourceWrapper.GreaterThanWindowDescription;
            this.formatlabel.Font = new Font("Segoe UI", 9.25f, FontStyle.Bold);
            //
            // formattextbox
            //
            this.formattextbox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(5), (int)DpiAware.LogicalToDeviceUnits(30));
            this.formattextbox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(210), (int)DpiAware.LogicalToDeviceUnits(25));
            //
            // keylabel
            //
            this.keylabel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(220), (int)DpiAware.LogicalToDeviceUnits(30));
            this.keylabel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(30), (int)DpiAware.LogicalToDeviceUnits(20));
            this.keylabel.Text = Resources.GridResourceWrapper.With;
            //
            // formatcombobox
            //
            this.formatcombobox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(250), (int)DpiAware.LogicalToDeviceUnits(30));
            this.formatcombobox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(193), (int)DpiAware.LogicalToDeviceUnits(25));
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.LightRedFillWithDarkRedText);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.YellowFillWithDarkYellowText);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.GreenFillWithDarkGreenText);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.LightRedFill);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.RedText);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.RedBorder);
            this.formatcombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.formatcombobox.SelectedIndex = 0; 
            //
            // apply
            //
            this.apply.Location = new Point((int)DpiAware.LogicalToDeviceUnits(290), (int)DpiAware.LogicalToDeviceUnits(60));
            this.apply.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
            this.apply.Text = Resources.GridResourceWrapper.Ok;
            //
            // cancel
            //
            this.cancel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(370), (int)DpiAware.LogicalToDeviceUnits(60));
            this.cancel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
            this.cancel.Text = Resources.GridResourceWrapper.Cancel;
            //
            // Add Control
            //
            this.Controls.Add(this.formatlabel);
            this.Controls.Add(this.formattextbox);
            this.Controls.Add(this.keylabel);
            this.Controls.Add(this.formatcombobox);
            this.Controls.Add(this.apply);
            this.Controls.Add(this.cancel);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                // The value is stored and PropertyChanged is raised on every set, even when the
                // new value equals the old one.
                _description = value;
                OnPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        public ExcelComparisonOperator Operator
        {
            get
            {
                return _operator;
            }
            set
            {
                // Setting Operator only stores it; it takes effect the next time OnApplySettings
                // runs.
                _operator = value;
                OnPropertyChanged("Operator");
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// This is action for cancel button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void cancel_Click(object sender, EventArgs e)
        {
            // Cancel hands off to the base form's CancelAction without reading the text box or the
            // combo box.
            CancelAction();
        }
        /// <summary>
        /// This is action for apply button click event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void apply_Click(object sender, EventArgs e)
        {
            // OK and the Enter key share this path, so both apply the same validation.
            OnApplySettings();
        }
        #endregion

        #region Process key commands
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter applies the settings and marks the key as handled, so it is not passed on to
            // the base handler or the focused control.
            if (keyData == Keys.Return)
            {
                OnApplySettings();
                return true;
            }
            // Any key other than Enter keeps its normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        
        #region Overrides
        /// <summary>
        /// Applies actions on Form loaded.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();
        }
        /// <summary>
        /// Applies the user settings.
        /// </summary>
        protected override void OnApplySettings()
        {
            string format = this.formattextbox.Text;
            string saveformat = string.Empty;
            // The combo box is a DropDownList with index 0 selected at creation, so SelectedItem
            // is one of the six style strings added in InitializeComponent.
            string type = this.formatcombobox.SelectedItem.ToString();
            //add for expand range
            string range = GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, this.WeltaTro.ActiveGrid), this.WeltaTro.ActiveGrid);
            // The range is computed before this check, but nothing is applied when the text box is
            // empty.
            if (string.IsNullOrEmpty(format))
            {
                WeltaTro.DisplayMessageBox(Resources.GridResourceWrapper.ValidationMessage_EnteredInvalidData, Resources.GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            double outvalue;
            // Non-numeric text is rejected only for operators other than Equal and ContainsText,
            // and only if it does not start with "=". With GreaterThan, "12.5" and "=A1" pass but
            // "abc" fails. With Equal, "abc" passes. TryParse follows the current culture, so
            // "12,5" parses only where the comma is the decimal separator.
            if (!Double.TryParse(this.formattextbox.Text, out outvalue)
                && Operator != ExcelComparisonOperator.Equal
                && Operator != ExcelComparisonOperator.ContainsText
                && !this.formattextbox.Text.StartsWith("="))
            {
                WeltaTro.DisplayMessageBox(Resources.GridResourceWrapper.ConditionValueError, Resources.GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // ContainsText uses its own method, which takes no saveformat argument. Every other
            // operator passes saveformat along as an empty string.
            if (this.Operator == ExcelComparisonOperator.ContainsText)
                this.WeltaTro.SetContainsConditionalFormat(this.WorkSheet,this.WorkSheet.Range[range], format, type, this.Operator);
            else
                this.WeltaTro.SetConditionConditionalFormat(this.WorkSheet, this.WorkSheet.Range[range], format, saveformat, type, this.Operator);
            // This line is reached only after validation passes and one of the format calls
            // returns.
            base.OnApplySettings();
        }
        #endregion
        #region Wire Events
        /// <summary>
        /// This is a method for wiring events.
        /// </summary>
        protected override void WireEvents()
        {
            // These handlers are attached here, not in InitializeComponent, so the buttons do
            // nothing until WireEvents runs.
            this.apply.Click += new EventHandler(apply_Click);
            this.cancel.Click += new EventHandler(cancel_Click);
            base.WireEvents();
        }
        #endregion

        #region UnWire Events
        /// <summary>
        /// This is a method for unwiring events
        /// </summary>
        protected override void UnWireEvents()
        {
            // Removing a new delegate works because delegates compare equal when they share the
            // same target and method.
            this.apply.Click -= new EventHandler(apply_Click);
            this.cancel.Click -= new EventHandler(cancel_Click);
            base.UnWireEvents();
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region Private Variables & Properties
        // Required designer variable.
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Occurs when a property value is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;       
        /// <summary>
        /// These controls are created in InitializeComponent, which the constructor calls, so they
        /// are null only before the constructor finishes.
        /// </summary>
        private Label formatlabel;
        private TextBox formattextbox;
        private Label keylabel;
        private Syncfusion.Windows.Forms.Spreadsheet.Commands.ComboBoxExtn formatcombobox;
        private Button apply;
        private Button cancel;      
        #endregion
    }
}
