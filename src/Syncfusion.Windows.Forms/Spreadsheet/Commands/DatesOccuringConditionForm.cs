/*
 * Builds a dialog where the user picks a CFTimePeriods value and a highlight style, then applies a
 * dates-occurring conditional format to the grid's current selection. InitializeComponent scales
 * every position and size through DpiAware. It binds the period combo to all enum values and the
 * style combo to a list of resource strings. WireEvents routes OK to OnApplySettings and Cancel to
 * CancelAction, and UnWireEvents detaches the same handlers. OnApplySettings turns the active grid
 * range into an Excel address and hands it, with the chosen style text and period, to
 * WeltaTro.SetDatesOccuringConditionalFormat. The Description and Operator properties only store a
 * value and raise PropertyChanged; the apply path reads neither.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;


namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
	/// <summary>
	/// Class to represent DatesOccuring Conditional format
	/// </summary>       
	[ToolboxItem(false)]
	public class DatesOccuringConditionForm : CommandBaseForm, System.ComponentModel.INotifyPropertyChanged
	{
		#region Vriables

		private System.ComponentModel.IContainer components;

		private Label formatlabel;
		private ComboBoxExtn dateoptioncombo;
		/// <summary>
		/// Backing list for formatcombobox. The chosen entry's display string is what
		/// OnApplySettings passes on as the format.
		/// </summary>
		private List<string> dateoptionlist;
		private Label keylabel;		
		private ComboBoxExtn formatcombobox;
		private Button apply;
		private Button cancel;
		private string _description;
		private Syncfusion.XlsIO.ExcelComparisonOperator _operator;
		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DatesOccuringConditionForm"/> class.
		/// </summary>
		public DatesOccuringConditionForm()
		{
		    InitializeComponent();
		}

		#endregion
		#region Dispose

		/// <summary>
		/// Disposes the specified disposing.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here, and only when called from Dispose rather
			// than a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region InitializeComponent

		/// <summary>
		/// Initializes the component.
		/// </summary>
		private void InitializeComponent()
		{
			this.formatlabel = new Label();
			this.dateoptioncombo = new ComboBoxExtn();
			this.keylabel = new Label();
			this.formatcombobox = new ComboBoxExtn();
			this.apply = new Button();
			this.cancel = new Button();
			this.dateoptionlist = new List<string>();

			this.Size = new Size((int)DpiAware.LogicalToDeviceUnits(380), (int)DpiAware.LogicalToDeviceUnits(130));
			this.Text = GridResourceWrapper.DateOccuringTitle;

			this.formatlabel.AutoSize = false;
			this.formatlabel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(5),(int)DpiAware.LogicalToDeviceUnits(5));
			this.formatlabel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(300), (int)DpiAware.LogicalToDeviceUnits(20));
			this.formatlabel.Text = GridResourceWrapper.DateOccuringDescription;
			this.formatlabel.Font = new Font("Segoe UI", 9.25f, FontStyle.Bold);

			this.dateoptioncombo.Location = new Point((int)DpiAware.LogicalToDeviceUnits(5), (int)DpiAware.LogicalToDeviceUnits(30));
			this.dateoptioncombo.Size = new Size((int)DpiAware.LogicalToDeviceUnits(115), (int)DpiAware.LogicalToDeviceUnits(25));

			this.dateoptioncombo.DataSource = Enum.GetValues(typeof(CFTimePeriods));
			this.dateoptioncombo.DropDownStyle = ComboBoxStyle.DropDownList;

			this.keylabel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(125), (int)DpiAware.LogicalToDeviceUnits(30));
			this.keylabel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(30), (int)DpiAware.LogicalToDeviceUnits(20));
			this.keylabel.Text = GridResourceWrapper.With;

			this.formatcombobox.Location = new Point((int)DpiAware.LogicalToDeviceUnits(160), (int)DpiAware.LogicalToDeviceUnits(30));
			this.formatcombobox.Size = new Size((int)DpiAware.LogicalToDeviceUnits(193), (int)DpiAware.LogicalToDeviceUnits(25));
			this.dateoptionlist.Add(GridResourceWrapper.LightRedFillWithDarkRedText);
			this.dateoptionlist.Add(GridResourceWrapper.YellowFillWithDarkYellowText);
			this.dateoptionlist.Add(GridResourceWrapper.LightRedFillWithDarkRedText);
			this.dateoptionlist.Add(GridResourceWrapper.GreenFillWithDarkGreenText);
			this.dateoptionlist.Add(GridResourceWrapper.LightRedFill);
			this.dateoptionlist.Add(GridResourceWrapper.RedText);
			this.dateoptionlist.Add(GridResourceWrapper.RedBorder);
			this.formatcombobox.DataSource = dateoptionlist;
			this.formatcombobox.DropDownStyle = ComboBoxStyle.DropDownList;

			this.apply.Location = new Point((int)DpiAware.LogicalToDeviceUnits(200), (int)DpiAware.LogicalToDeviceUnits(60));
			this.apply.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
			this.apply.Text = GridResourceWrapper.Ok;

			this.cancel.Location = new Point((int)DpiAware.LogicalToDeviceUnits(280), (int)DpiAware.LogicalToDeviceUnits(60));
			this.cancel.Size = new Size((int)DpiAware.LogicalToDeviceUnits(75), (int)DpiAware.LogicalToDeviceUnits(23));
			this.cancel.Text = GridResourceWrapper.Cancel;

			this.Controls.Add(formatlabel);
			this.Controls.Add(dateoptioncombo);
			this.Controls.Add(keylabel);
			this.Controls.Add(formatcombobox);
			this.Controls.Add(apply);
			this.Controls.Add(cancel);		
		}

		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		public string Description
		{
			get
			{
				return _description;
			}
			set
			{
				_description = value;
				// Notifies binding listeners after the field is stored, so handlers that read
				// Description see the new value.
				OnPropertyChanged("Description");
			}
		}

		/// <summary>
		/// Gets or sets the operator.
		/// </summary>
		/// <value>The operator.</value>
		public Syncfusion.XlsIO.ExcelComparisonOperator Operator
		{
			get
			{
				return this._operator;
			}
			set
			{
				this._operator = value;
				OnPropertyChanged("Operator");
			}
		}


		#endregion
		#region Events

		/// <summary>
		/// Handles the Click event of the apply control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		void apply_Click(object sender, EventArgs e)
		{
			// Clicking OK writes the format directly; no separate validation step runs first.
			OnApplySettings();
		}

		/// <summary>
		/// Handles the Click event of the cancel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		void cancel_Click(object sender, EventArgs e)
		{
			CancelAction();
		}

		/// <summary>
		/// Called when [apply settings].
		/// </summary>
		protected override void OnApplySettings()
		{
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;

            // Starts as the enum's zero value, which is kept when no period is selected.
            Syncfusion.XlsIO.CFTimePeriods op = new Syncfusion.XlsIO.CFTimePeriods();
            // The style is passed as its localized text, not as an index.
            string format = formatcombobox.SelectedItem.ToString();
            // Guards against an empty selection so the cast below never sees null.
            if (dateoptioncombo != null && dateoptioncombo.SelectedItem != null)
                op = (CFTimePeriods)dateoptioncombo.SelectedItem;
            // The active range is first widened by GetExpandRange, then converted to an A1-style
            // address string. That string indexes WorkSheet.Range to get the cells the format
            // covers.
            string activeCellRange = GridExcelHelper.ConvertGridRangeToExcelRange(GridExcelHelper.GetExpandRange(WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, WeltaTro.ActiveGrid), WeltaTro.ActiveGrid);
            this.WeltaTro.SetDatesOccuringConditionalFormat(WorkSheet, WorkSheet.Range[activeCellRange], format, op);
            // Returns keyboard focus to the grid after the dialog's work is done.
            this.WeltaTro.ActiveGrid.Focus();
            // The base step runs only after the format has been written.
            base.OnApplySettings();
		}

		#endregion
		#region WireEvents

		/// <summary>
		/// Wires the events.
		/// </summary>
		protected override void WireEvents()
		{
			this.apply.Click += new EventHandler(apply_Click);
			this.cancel.Click += new EventHandler(cancel_Click);
			base.WireEvents();
		}
        #endregion

        #region UnwireEvents

        /// <summary>
        /// UnWires the events.
        /// </summary>
        protected override void UnWireEvents()
		{
			// Removing with new delegate instances works because delegates compare equal when
			// their target and method match.
			this.apply.Click -= new EventHandler(apply_Click);
			this.cancel.Click -= new EventHandler(cancel_Click);
			base.UnWireEvents();
        }

        #endregion
        #region PropertyChanged

        /// <summary>
        /// Event to notify property change
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
		/// Called when [property changed].
		/// </summary>
        /// <param name="propertyName">Name of the property.</param>
		private void OnPropertyChanged(string propertyName)
		{
			// Skips raising the event when no handler is attached.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

        #endregion
    }
}
