/*
 * A dialog that sets either the row height or the column width of the grid's current selection,
 * depending on whether CellFormat is "RowHeight" or "ColumnWidth". The designer binds the text
 * box's Text to Value, and Value raises PropertyChanged so that the box follows changes to it.
 * OnLoaded picks the label text and blanks the box when the selection holds several ranges or when
 * the active range's rows or columns differ in size. OnApplySettings parses the text, checks the
 * limit for the chosen dimension, converts the number to pixels and applies it to every selected
 * range through WeltaTro. Only then does it pass to the base handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Syncfusion.Windows.Forms.Spreadsheet;
using System.ComponentModel;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    [ToolboxItem(false)]
    public partial class FormatForm : CommandBaseForm, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Value; assign through the property so the bound text box is notified.
        /// </summary>
        private double _value;

        public FormatForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Compared against "RowHeight" and "ColumnWidth" in OnLoaded and OnApplySettings. Calling
        /// Equals on a null value throws, so the caller sets this before the dialog loads.
        /// </summary>
        public string CellFormat { get; set; }
        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                // Raising PropertyChanged is what lets the binding on sizetxtbox refresh its text
                // from Value.
                OnPropertyChanged("Value");
            }
        }
        /// <summary>
        /// Applies one pixel width to every range in the selection, not only the active one. With
        /// two selected ranges, WeltaTro.ChangeColumnWidth is called twice.
        /// </summary>
        private void ChangeColumnWidth(double width)
        {
            int count = WeltaTro.ActiveGrid.SelectedRanges.Count;

            for (int i = 0; i < count; i++)
            {
                GridRangeInfo range = WeltaTro.ActiveGrid.SelectedRanges[i];
                WeltaTro.ChangeColumnWidth(range, width);
            }
        }
        /// <summary>
        /// Row counterpart of ChangeColumnWidth; the height it receives is already converted from
        /// points to pixels.
        /// </summary>
        private void ChangeRowHeight(double height)
        {
            int count = WeltaTro.ActiveGrid.SelectedRanges.Count;
            for (int i = 0; i < count; i++)
            {
                GridRangeInfo range = WeltaTro.ActiveGrid.SelectedRanges[i];
                WeltaTro.ChangeRowHeight(range, height);
            }
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            CancelAction();
        }

        private void Apply_Click(object sender, EventArgs e)
        {
            OnApplySettings();
        }

        /// <summary>
        /// Attaches the button handlers before the base wiring runs; UnWireEvents detaches the same
        /// pair.
        /// </summary>
        protected override void WireEvents()
        {
            this.Apply.Click += new EventHandler(Apply_Click);
            this.Cancel.Click += new EventHandler(Cancel_Click);
            base.WireEvents();
        }
        protected override void UnWireEvents()
        {
            this.Apply.Click -= new EventHandler(Apply_Click);
            this.Cancel.Click -= new EventHandler(Cancel_Click);
            base.UnWireEvents();
        }

        protected override void OnLoaded()
        {
            // A single number cannot describe several selected ranges, so the box starts empty.
            if (WeltaTro.ActiveGrid.SelectedRanges.Count > 1)
                sizetxtbox.Text = string.Empty;
            // Only the active range is checked for mixed sizes.
            GridRangeInfo selectedRange = WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;

            if (CellFormat.Equals("RowHeight"))
            {
                if (selectedRange.Height > 1)
                {
                    for (int i = selectedRange.Top; i <= selectedRange.Bottom; i++)
                    {
                        // Compares each row with the next and clears the box at the first
                        // mismatch. For rows 3 to 5 at 20, 20 and 25 px, the check at i=4 finds 20
                        // against 25 and clears the box.
                        if (WeltaTro.Workbook.ActiveSheet.GetRowHeightInPixels(i) != WeltaTro.Workbook.ActiveSheet.GetRowHeightInPixels(i + 1) && i + 1 <= selectedRange.Bottom)
                        {
                            sizetxtbox.Text = string.Empty;
                            break;
                        }
                    }
                }
                this.TitleLabel.Text = GridResourceWrapper.RowHeightDescription;
            }
            else if (CellFormat.Equals("ColumnWidth"))
            {
                if (selectedRange.Width > 1)
                {
                    for (int j = selectedRange.Left; j <= selectedRange.Right; j++)
                    {
                        // Same adjacent comparison as for rows, done on pixel column widths across
                        // Left..Right.
                        if (WeltaTro.Workbook.ActiveSheet.GetColumnWidthInPixels(j) != WeltaTro.Workbook.ActiveSheet.GetColumnWidthInPixels(j + 1) && j + 1 <= selectedRange.Right)
                        {
                            sizetxtbox.Text = string.Empty;
                            break;
                        }
                    }
                }
                this.TitleLabel.Text = GridResourceWrapper.ColumnWidthDescription;
            }
            // Moves focus to the text box so the user can type a value at once.
            sizetxtbox.Focus();

            base.OnLoaded();
        }

        protected override void OnApplySettings()
        {
            double _value;
            // TryParse without a provider uses the current culture's decimal separator. Unparsable
            // text shows a warning and returns before base.OnApplySettings.
            if (double.TryParse(sizetxtbox.Text, out _value))
            {
                // The workbook is needed for FileWidthToPixels in the column-width branch.
                WorkbookImpl workbook = WorkSheet.Workbook as WorkbookImpl;
                if (CellFormat.Equals("RowHeight"))
                {
                    // The conversion uses the typed value in points, and the limit check below
                    // also uses that raw point value. So 409 is accepted and 409.5 shows the
                    // warning.
                    int height = (int)ApplicationImpl.ConvertToPixels((float)_value, MeasureUnits.Point);
                    if (_value < 0 || _value > 409)
                    {
                        WeltaTro.DisplayMessageBox(GridResourceWrapper.ExceedRowHeightWarning, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Returning here skips base.OnApplySettings, so nothing is applied.
                        return;
                    }
                    ChangeRowHeight(height);
                }
                else if (CellFormat.Equals("ColumnWidth"))
                {
                    double width = workbook.FileWidthToPixels(_value);
                    // The limit applies to the typed value, not to the pixel width: 255 passes and
                    // 256 shows the warning.
                    if (_value < 0 || _value > 255)
                    {
                        WeltaTro.DisplayMessageBox(GridResourceWrapper.ExceedColumnWidthWarning, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    ChangeColumnWidth(width);
                }
            }
            else
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.DoubleValueError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Selects the rejected text so the user can type over it.
                sizetxtbox.SelectAll();
                return;
            }
            // Reached after a successful change, or when CellFormat matches neither name.
            base.OnApplySettings();
        }
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
