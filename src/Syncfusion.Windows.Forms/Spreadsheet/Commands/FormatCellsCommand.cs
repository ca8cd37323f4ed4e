/*
 * Opens a tabbed modal dialog that shows the format of the first selected cell and, on OK, writes
 * the edited format to every selected range. FormatCellsCommand creates FormatCellsForm, picks the
 * tab from the command parameter and shows it over the spreadsheet's form. The form fills a
 * FormatCellsSettings from one cell through FromCell and loads its controls from it; on OK,
 * ApplySettings copies the controls back into that same settings object and calls Apply. Apply
 * pushes history entries for each expanded range before changing it, all inside one transaction,
 * then repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Opens the Format Cells dialog for the selected cells; Execute(n) opens it on its tab n
    /// (0 number, 1 alignment, 2 font, 3 border, 4 fill, 5 protection).
    /// </summary>
    public class FormatCellsCommand : CommandBase
    {
        public FormatCellsCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        public override bool OnCanExecute(object parameter)
        {
            // The command is unavailable with no grid, with shapes selected, or when the helper
            // says the active sheet's cells can't be formatted.
            if (WeltaTro.ActiveGrid == null || GridExcelHelper.HasSelectedShapes(WeltaTro.ActiveGrid)
                || !GridExcelHelper.CanFormatCells(WeltaTro.Workbook.ActiveSheet))
                return false;
            return base.OnCanExecute(parameter);
        }

        protected override void OnExecute(object parameter)
        {
            using (FormatCellsForm form = new FormatCellsForm(WeltaTro))
            {
                // A parameter that isn't an int, including null, opens the first tab.
                int tab = parameter is int ? (int)parameter : 0;
                form.SelectTab(tab);
                // ShowDialog blocks until the dialog closes; the using block disposes the form
                // afterwards, whether OK or Cancel was pressed.
                form.ShowDialog(WeltaTro.FindForm());
            }
            // This runs after the dialog closes whatever the result; any changes were already
            // applied by the OK click.
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// The settings of the Format Cells dialog, read from the first selected cell and put on
    /// every selected cell when applied (one undo step).
    /// </summary>
    public class FormatCellsSettings
    {
        public string NumberFormat { get; set; }
        public ExcelHAlign HorizontalAlignment { get; set; }
        public ExcelVAlign VerticalAlignment { get; set; }
        public int IndentLevel { get; set; }
        public bool WrapText { get; set; }
        public string FontName { get; set; }
        public double FontSize { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Strikethrough { get; set; }
        public ExcelUnderline Underline { get; set; }
        public Color FontColor { get; set; }
        /// <summary>Gets or sets the fill colour; Color.Empty is no fill.</summary>
        public Color FillColor { get; set; }
        /// <summary>Gets or sets the line of the outline border; None leaves the borders alone.</summary>
        public ExcelLineStyle OutlineBorder { get; set; }
        public bool Locked { get; set; }
        public bool Hidden { get; set; }

        /// <summary>
        /// The settings of a cell.
        /// </summary>
        public static FormatCellsSettings FromCell(IRange cell)
        {
            IStyle style = cell.CellStyle;
            // Every property is read from this one cell, so a mixed selection shows only its first
            // cell's format.
            return new FormatCellsSettings
            {
                NumberFormat = cell.NumberFormat,
                HorizontalAlignment = cell.HorizontalAlignment,
                VerticalAlignment = cell.VerticalAlignment,
                IndentLevel = style.IndentLevel,
                WrapText = cell.WrapText,
                FontName = style.Font.FontName,
                FontSize = style.Font.Size,
                Bold = style.Font.Bold,
                Italic = style.Font.Italic,
                Strikethrough = style.Font.Strikethrough,
                Underline = style.Font.Underline,
                FontColor = style.Font.RGBColor,
                FillColor = style.FillPattern == ExcelPattern.None ? Color.Empty : style.Color,
                OutlineBorder = ExcelLineStyle.None,
                Locked = style.Locked,
                Hidden = style.FormulaHidden
            };
        }

        /// <summary>
        /// Puts the settings on the selected cells of the active sheet, as one undo step.
        /// </summary>
        public void Apply(Spreadsheet spreadsheet)
        {
            SpreadsheetGrid grid = spreadsheet.ActiveGrid;
            IWorksheet sheet = spreadsheet.Workbook.ActiveSheet;
            History.HistoryManager history = spreadsheet.HistoryManager;
            // Everything below sits in one transaction, so all ranges and all properties undo
            // together as a single step.
            history.BeginTransaction("FormatCells");
            // ToList takes a copy of the selection before any cell is changed.
            foreach (GridRangeInfo gridRange in grid.SelectedRanges.ToList())
            {
                // The range is widened by the helper before use, so the history, the change and
                // the repaint all cover the same expanded area.
                GridRangeInfo expanded = GridExcelHelper.GetExpandRange(gridRange, grid);
                IRange range = sheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(expanded, grid)];
                // The history entries are pushed before any property is set, so each one records
                // the old values of this range.
                if (history.Enabled)
                {
                    history.Push(new HistoryNumberFormatCommand(range, spreadsheet));
                    history.Push(new HistoryHAlignCommand(range, spreadsheet));
                    history.Push(new HistoryVAlignCommand(range, spreadsheet));
                    history.Push(new HistoryWrapText(range, spreadsheet));
                    history.Push(new HistoryFontCommand(range, spreadsheet));
                    history.Push(new HistoryBoldCommand(range, spreadsheet));
                    history.Push(new HistoryItalicCommand(range, spreadsheet));
                    history.Push(new HistoryUnderlineCommand(range, spreadsheet));
                    history.Push(new HistoryStrikethroughCommand(range, spreadsheet));
                    history.Push(new HistoryFormatCommand(range, spreadsheet));
                    history.Push(new HistoryBorderCommand(range, spreadsheet));
                    history.Push(new HistoryLockCellCommand(range, spreadsheet));
                    history.Push(new HistoryHiddenCellCommand(range, spreadsheet));
                }
                // An empty or null format is written as "General" rather than as an empty format
                // string.
                range.NumberFormat = string.IsNullOrEmpty(NumberFormat) ? "General" : NumberFormat;
                range.HorizontalAlignment = HorizontalAlignment;
                range.VerticalAlignment = VerticalAlignment;
                range.IndentLevel = IndentLevel;
                range.WrapText = WrapText;
                IStyle style = range.CellStyle;
                // An empty font name keeps the cell's current font.
                if (!string.IsNullOrEmpty(FontName))
                    style.Font.FontName = FontName;
                // A size of zero or less keeps the current size.
                if (FontSize > 0)
                    style.Font.Size = FontSize;
                style.Font.Bold = Bold;
                style.Font.Italic = Italic;
                style.Font.Strikethrough = Strikethrough;
                style.Font.Underline = Underline;
                style.Font.RGBColor = FontColor;
                // Color.Empty removes the fill pattern; any other colour is written as the fill
                // colour.
                if (FillColor.IsEmpty)
                    style.FillPattern = ExcelPattern.None;
                else
                    style.Color = FillColor;
                if (OutlineBorder != ExcelLineStyle.None)
                {
                    style.Borders[ExcelBordersIndex.EdgeLeft].LineStyle = OutlineBorder;
                    style.Borders[ExcelBordersIndex.EdgeRight].LineStyle = OutlineBorder;
                    style.Borders[ExcelBordersIndex.EdgeTop].LineStyle = OutlineBorder;
                    style.Borders[ExcelBordersIndex.EdgeBottom].LineStyle = OutlineBorder;
                }
                style.Locked = Locked;
                style.FormulaHidden = Hidden;
                // The expanded range is repainted straight away, so each range shows its new
                // format.
                grid.InvalidateCell(expanded, true);
            }
            history.CommitTransaction();
            // The current cell is refreshed once after the commit.
            spreadsheet.RefreshCurrentCell();
        }
    }

    /// <summary>
    /// The Format Cells dialog: number format, alignment, font, border, fill and protection of
    /// the selected cells.
    /// </summary>
    public class FormatCellsForm : Form
    {
        /// <summary>
        /// These formats fill the number box's list; the box stays editable, so any other format
        /// can be typed in.
        /// </summary>
        private static readonly string[] NumberFormats =
        {
            "General", "0", "0.00", "#,##0", "#,##0.00", "$#,##0.00", "0%", "0.00%", "0.00E+00",
            "m/d/yyyy", "d-mmm-yy", "h:mm AM/PM", "h:mm:ss", "# ?/?", "@"
        };

        private readonly Spreadsheet spreadsheet;
        /// <summary>
        /// Filled once in the constructor and reused by ApplySettings, which overwrites it with the
        /// control values and applies it.
        /// </summary>
        private readonly FormatCellsSettings settings;
        private readonly TabControl tabs = new TabControl();
        private readonly ComboBox numberFormat = new ComboBox();
        private readonly ComboBox horizontal = new ComboBox();
        private readonly ComboBox vertical = new ComboBox();
        private readonly NumericUpDown indent = new NumericUpDown();
        private readonly CheckBox wrap = new CheckBox();
        private readonly ComboBox fontName = new ComboBox();
        private readonly ComboBox fontSize = new ComboBox();
        private readonly CheckBox bold = new CheckBox();
        private readonly CheckBox italic = new CheckBox();
        private readonly CheckBox strike = new CheckBox();
        private readonly ComboBox underline = new ComboBox();
        private readonly Button fontColor = new Button();
        private readonly ComboBox border = new ComboBox();
        private readonly Button fill = new Button();
        private readonly CheckBox noFill = new CheckBox();
        private readonly CheckBox locked = new CheckBox();
        private readonly CheckBox hidden = new CheckBox();

        public FormatCellsForm(Spreadsheet spreadsheet)
        {
            this.spreadsheet = spreadsheet;
            SpreadsheetGrid grid = spreadsheet.ActiveGrid;
            // With no selected range, the current cell stands in as the first range.
            GridRangeInfo first = grid.SelectedRanges.Count > 0 ? grid.SelectedRanges[0] : GridRangeInfo.Cell(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex);
            // Math.Max keeps the row and column at least 1, so a range whose Top or Left is 0
            // still reads a real cell.
            settings = FormatCellsSettings.FromCell(spreadsheet.Workbook.ActiveSheet.Range[Math.Max(1, first.Top), Math.Max(1, first.Left)]);

            Text = GridResourceWrapper.Context_FormatCells;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 300);
            tabs.Location = new Point(8, 8);
            tabs.Size = new Size(404, 246);
            Controls.Add(tabs);

            TabPage number = AddPage(GridResourceWrapper.Number);
            AddRow(number, 0, GridResourceWrapper.Number, numberFormat);
            numberFormat.Items.AddRange(NumberFormats);
            numberFormat.Text = settings.NumberFormat;

            TabPage alignment = AddPage(GridResourceWrapper.Alignment);
            horizontal.DropDownStyle = ComboBoxStyle.DropDownList;
            horizontal.Items.AddRange(Enum.GetNames(typeof(ExcelHAlign)));
            // The list holds enum names, so SelectedItem is set by name and ApplySettings parses
            // the same name back into the enum.
            horizontal.SelectedItem = settings.HorizontalAlignment.ToString();
            vertical.DropDownStyle = ComboBoxStyle.DropDownList;
            vertical.Items.AddRange(Enum.GetNames(typeof(ExcelVAlign)));
            vertical.SelectedItem = settings.VerticalAlignment.ToString();
            indent.Maximum = 15;
            // The indent is clamped to 0 to 15 to fit the box's range; for example 20 shows as 15
            // and is applied as 15.
            indent.Value = Math.Max(0, Math.Min(15, settings.IndentLevel));
            wrap.Text = GridResourceWrapper.WrapText;
            wrap.Checked = settings.WrapText;
            AddRow(alignment, 0, "Horizontal", horizontal);
            AddRow(alignment, 1, "Vertical", vertical);
            AddRow(alignment, 2, "Indent", indent);
            AddRow(alignment, 3, string.Empty, wrap);

            TabPage font = AddPage("Font");
            // Only the first 200 installed font families are listed; the box is editable, so
            // another name can still be typed.
            fontName.Items.AddRange(FontFamily.Families.Select(f => f.Name).Take(200).ToArray());
            fontName.Text = settings.FontName;
            fontSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24", "28", "36", "48", "72" });
            // The size box is editable too; ApplySettings parses its text and keeps the old size
            // when parsing fails.
            fontSize.Text = settings.FontSize.ToString();
            bold.Text = "Bold";
            bold.Checked = settings.Bold;
            italic.Text = "Italic";
            italic.Checked = settings.Italic;
            strike.Text = "Strikethrough";
            strike.Checked = settings.Strikethrough;
            underline.DropDownStyle = ComboBoxStyle.DropDownList;
            underline.Items.AddRange(Enum.GetNames(typeof(ExcelUnderline)));
            underline.SelectedItem = settings.Underline.ToString();
            fontColor.BackColor = settings.FontColor;
            fontColor.Click += (s, e) => PickColor(fontColor);
            AddRow(font, 0, "Font", fontName);
            AddRow(font, 1, "Size", fontSize);
            AddRow(font, 2, string.Empty, bold);
            AddRow(font, 3, string.Empty, italic);
            AddRow(font, 4, string.Empty, strike);
            AddRow(font, 5, "Underline", underline);
            AddRow(font, 6, "Color", fontColor);

            TabPage borderPage = AddPage("Border");
            border.DropDownStyle = ComboBoxStyle.DropDownList;
            border.Items.AddRange(Enum.GetNames(typeof(ExcelLineStyle)));
            // The border list always starts at None, matching FromCell, so OK without a choice
            // changes no border.
            border.SelectedItem = ExcelLineStyle.None.ToString();
            AddRow(borderPage, 0, "Outline", border);

            TabPage fillPage = AddPage("Fill");
            noFill.Text = "No Color";
            noFill.Checked = settings.FillColor.IsEmpty;
            // With no fill the button shows white, while the No Color box, not the button colour,
            // decides what is applied.
            fill.BackColor = settings.FillColor.IsEmpty ? Color.White : settings.FillColor;
            // Picking a colour unticks No Color so the pick takes effect; cancelling the colour
            // dialog leaves the box as it is.
            fill.Click += (s, e) => { if (PickColor(fill)) noFill.Checked = false; };
            AddRow(fillPage, 0, "Background", fill);
            AddRow(fillPage, 1, string.Empty, noFill);

            TabPage protection = AddPage("Protection");
            locked.Text = "Locked";
            locked.Checked = settings.Locked;
            hidden.Text = "Hidden";
            hidden.Checked = settings.Hidden;
            AddRow(protection, 0, string.Empty, locked);
            AddRow(protection, 1, string.Empty, hidden);

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 264), Size = new Size(75, 26) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(337, 264), Size = new Size(75, 26) };
            // The Click handler runs before the OK DialogResult closes the form, so the settings
            // are applied first; Cancel applies nothing.
            ok.Click += (s, e) => ApplySettings();
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Gets the settings the dialog shows and applies.
        /// </summary>
        public FormatCellsSettings Settings
        {
            // This is the same object ApplySettings fills and applies, so after OK it holds the
            // values that were written.
            get { return settings; }
        }

        /// <summary>
        /// Shows the tab of the given index (out-of-range indexes show the first).
        /// </summary>
        public void SelectTab(int index)
        {
            tabs.SelectedIndex = index >= 0 && index < tabs.TabCount ? index : 0;
        }

        /// <summary>
        /// Reads the settings from the controls and puts them on the selected cells.
        /// </summary>
        public void ApplySettings()
        {
            // The typed text is taken as it is; an empty text becomes "General" in Apply.
            settings.NumberFormat = numberFormat.Text;
            settings.HorizontalAlignment = (ExcelHAlign)Enum.Parse(typeof(ExcelHAlign), (string)horizontal.SelectedItem);
            settings.VerticalAlignment = (ExcelVAlign)Enum.Parse(typeof(ExcelVAlign), (string)vertical.SelectedItem);
            settings.IndentLevel = (int)indent.Value;
            settings.WrapText = wrap.Checked;
            settings.FontName = fontName.Text;
            double size;
            // A size that doesn't parse or isn't above 0 keeps the value read from the cell; for
            // example "abc" or "0" leaves 11 at 11.
            if (double.TryParse(fontSize.Text, out size) && size > 0)
                settings.FontSize = size;
            settings.Bold = bold.Checked;
            settings.Italic = italic.Checked;
            settings.Strikethrough = strike.Checked;
            settings.Underline = (ExcelUnderline)Enum.Parse(typeof(ExcelUnderline), (string)underline.SelectedItem);
            settings.FontColor = fontColor.BackColor;
            // No Color ticked gives Color.Empty, which Apply turns into removing the fill pattern.
            settings.FillColor = noFill.Checked ? Color.Empty : fill.BackColor;
            settings.OutlineBorder = (ExcelLineStyle)Enum.Parse(typeof(ExcelLineStyle), (string)border.SelectedItem);
            settings.Locked = locked.Checked;
            settings.Hidden = hidden.Checked;
            // Apply writes to the current selection of the active grid, not to the cell the
            // settings were read from.
            settings.Apply(spreadsheet);
        }

        private TabPage AddPage(string text)
        {
            TabPage page = new TabPage(text);
            tabs.TabPages.Add(page);
            return page;
        }

        private static void AddRow(TabPage page, int row, string label, Control control)
        {
            if (!string.IsNullOrEmpty(label))
                page.Controls.Add(new Label { Text = label, Location = new Point(10, 14 + row * 28), AutoSize = true });
            control.Location = new Point(110, 10 + row * 28);
            // Check boxes get 200 pixels and every other control 260, all starting at x 110 to
            // leave room for the label.
            control.Width = control is CheckBox ? 200 : 260;
            page.Controls.Add(control);
        }

        private bool PickColor(Button button)
        {
            // The colour dialog starts at the button's present colour.
            using (ColorDialog dialog = new ColorDialog { Color = button.BackColor })
            {
                // Only OK changes the button; the return value tells the fill button whether to
                // untick No Color.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return false;
                button.BackColor = dialog.Color;
                return true;
            }
        }
    }
}
