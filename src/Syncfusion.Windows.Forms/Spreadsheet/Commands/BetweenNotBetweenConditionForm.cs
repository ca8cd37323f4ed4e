/*
 * Dialog for the "between" and "not between" highlight rules. It lays out a description label, two
 * value boxes and a list of six formats at positions scaled for the screen's DPI. Apply, reached
 * by the OK button or the Enter key, checks both values. It then adds the rule through
 * WeltaTro.SetConditionConditionalFormat to the active grid's selection, expanded over merged
 * cells. Cancel calls CancelAction. WireEvents and UnWireEvents attach and detach the two button
 * handlers as a pair.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// The dialog of the "between" and "not between" highlight rules: two numbers and the look
    /// the cells whose value lies between them (or not) take.
    /// </summary>
    public class BetweenNotBetweenConditionForm : CommandBaseForm, INotifyPropertyChanged
    {
        private string _description;
        private ExcelComparisonOperator _operator;
        private Label descriptionlabel;
        private TextBox firsttextbox;
        private Label andlabel;
        private TextBox secondtextbox;
        private Label withlabel;
        private ComboBoxExtn formatcombobox;
        private Button apply;
        private Button cancel;

        public BetweenNotBetweenConditionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every position and size is given in logical units and converted with
        /// DpiAware.LogicalToDeviceUnits, then truncated to int. The format list is a DropDownList
        /// starting at index 0, so the first format is chosen unless the user picks another.
        /// </summary>
        private void InitializeComponent()
        {
            this.descriptionlabel = new Label();
            this.firsttextbox = new TextBox();
            this.andlabel = new Label();
            this.secondtextbox = new TextBox();
            this.withlabel = new Label();
            this.formatcombobox = new ComboBoxExtn();
            this.apply = new Button();
            this.cancel = new Button();
            this.Size = new Size((int)DpiAware.LogicalToDeviceUnits(560), (int)DpiAware.LogicalToDeviceUnits(130));
            this.descriptionlabel.AutoSize = false;
            this.descriptionlabel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(5), (int)DpiAware.LogicalToDeviceUnits(5));
            this.descriptionlabel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(520), (int)DpiAware.LogicalToDeviceUnits(20));
            this.descriptionlabel.Font = new Font("Segoe UI", 9.25f, FontStyle.Bold);
            this.firsttextbox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(5), (int)DpiAware.LogicalToDeviceUnits(30));
            this.firsttextbox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(130), (int)DpiAware.LogicalToDeviceUnits(25));
            this.andlabel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(140), (int)DpiAware.LogicalToDeviceUnits(33));
            this.andlabel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(35), (int)DpiAware.LogicalToDeviceUnits(20));
            this.andlabel.Text = Resources.GridResourceWrapper.And;
            this.secondtextbox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(175), (int)DpiAware.LogicalToDeviceUnits(30));
            this.secondtextbox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(130), (int)DpiAware.LogicalToDeviceUnits(25));
            this.withlabel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(310), (int)DpiAware.LogicalToDeviceUnits(33));
            this.withlabel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(30), (int)DpiAware.LogicalToDeviceUnits(20));
            this.withlabel.Text = Resources.GridResourceWrapper.With;
            this.formatcombobox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(340), (int)DpiAware.LogicalToDeviceUnits(30));
            this.formatcombobox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(193), (int)DpiAware.LogicalToDeviceUnits(25));
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.LightRedFillWithDarkRedText);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.YellowFillWithDarkYellowText);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.GreenFillWithDarkGreenText);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.LightRedFill);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.RedText);
            this.formatcombobox.Items.Add(Resources.GridResourceWrapper.RedBorder);
            this.formatcombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.formatcombobox.SelectedIndex = 0;
            this.apply.Location = new Point((int)DpiAware.LogicalToDeviceUnits(380), (int)DpiAware.LogicalToDeviceUnits(60));
            this.apply.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
            this.apply.Text = Resources.GridResourceWrapper.Ok;
            this.cancel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(460), (int)DpiAware.LogicalToDeviceUnits(60));
            this.cancel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
            this.cancel.Text = Resources.GridResourceWrapper.Cancel;
            this.Controls.Add(this.descriptionlabel);
            this.Controls.Add(this.firsttextbox);
            this.Controls.Add(this.andlabel);
            this.Controls.Add(this.secondtextbox);
            this.Controls.Add(this.withlabel);
            this.Controls.Add(this.formatcombobox);
            this.Controls.Add(this.apply);
            this.Controls.Add(this.cancel);
        }

        /// <summary>
        /// Gets or sets the text above the two values.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                // Also shows the text in the bold label at the top of the dialog.
                descriptionlabel.Text = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Gets or sets the rule: Between or NotBetween.
        /// </summary>
        public ExcelComparisonOperator Operator
        {
            get { return _operator; }
            set
            {
                // Stored as given with no check. The value is passed unchanged to
                // SetConditionConditionalFormat.
                _operator = value;
                OnPropertyChanged("Operator");
            }
        }

        /// <summary>
        /// Gets or sets the first value.
        /// </summary>
        public string FirstValue
        {
            // Reads and writes the text box directly. There is no backing field, and
            // PropertyChanged is not raised.
            get { return firsttextbox.Text; }
            set { firsttextbox.Text = value; }
        }

        /// <summary>
        /// Gets or sets the second value.
        /// </summary>
        public string SecondValue
        {
            get { return secondtextbox.Text; }
            set { secondtextbox.Text = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Focus goes to the first value box before the base class finishes loading.
        /// </summary>
        protected override void OnLoaded()
        {
            firsttextbox.Focus();
            base.OnLoaded();
        }

        /// <summary>
        /// Both values must be numbers; the rule is added to the selected cells (expanded over
        /// merged cells) with the chosen look.
        /// </summary>
        protected override void OnApplySettings()
        {
            string firstValue = firsttextbox.Text;
            string secondValue = secondtextbox.Text;
            // A value that is empty or null gets a warning, and nothing is applied.
            if (string.IsNullOrEmpty(firstValue) || string.IsNullOrEmpty(secondValue))
            {
                WeltaTro.DisplayMessageBox(Resources.GridResourceWrapper.ValidationMessage_EnteredInvalidData, Resources.GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            double number;
            // Each value must parse as a double in the current culture or start with "=" as a
            // formula. For example, "10" and "=A1" pass, while "ten" fails. The parsed number
            // itself is discarded.
            if ((!double.TryParse(firstValue, out number) && !firstValue.StartsWith("=")) || (!double.TryParse(secondValue, out number) && !secondValue.StartsWith("=")))
            {
                WeltaTro.DisplayMessageBox(Resources.GridResourceWrapper.ConditionValueError, Resources.GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The format's display text is what gets passed on as the style.
            string style = formatcombobox.SelectedItem.ToString();
            // The active selection is widened over merged cells, turned into an Excel-style
            // address, and resolved to a range on WorkSheet.
            string range = GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, WeltaTro.ActiveGrid), WeltaTro.ActiveGrid);
            WeltaTro.SetConditionConditionalFormat(WorkSheet, WorkSheet.Range[range], firstValue, secondValue, style, Operator);
            // Both failed checks return before this line, so the base step runs only once the rule
            // has been set.
            base.OnApplySettings();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter applies the rule whichever control has focus, including the Cancel button.
            // Returning true stops further handling of the key.
            if (keyData == Keys.Return)
            {
                OnApplySettings();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Must stay paired with UnWireEvents, which removes these same two handlers.
        /// </summary>
        protected override void WireEvents()
        {
            this.apply.Click += apply_Click;
            this.cancel.Click += cancel_Click;
            base.WireEvents();
        }

        protected override void UnWireEvents()
        {
            this.apply.Click -= apply_Click;
            this.cancel.Click -= cancel_Click;
            base.UnWireEvents();
        }

        private void apply_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            CancelAction();
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Raised only when there are subscribers. Description and Operator call it; FirstValue
            // and SecondValue do not.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
