/*
 * Edits the data validation rule for the cells selected in the active grid through a dialog with
 * three tabs: criteria (allowed type, operator, start and end bounds, blank and dropdown options),
 * input prompt, and error alert. The constructor builds the type and operator lists with
 * InitializeValues before the combo boxes bind to them. OnLoaded then copies the rule of the first
 * cell of the first selected range into the controls, and SetVisibility shows and relabels the
 * bound fields whenever the allowed type or operator changes. Checkvalues reads only the controls
 * and reports the first problem through ShowErrorMessage. TabControl_Selecting calls it to keep
 * the user on the current tab, and OnApplySettings calls it for each cell before it pushes a
 * history entry and passes the control values to CommandExtensions.ApplyDataValidation. All of
 * these steps share the combo boxes' selected values and the two bound text boxes, and the casts
 * on SelectedValue assume both combo boxes have a selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Validated with selective data.
    /// </summary>
    [ToolboxItem(false)]
    public class DataValidationForm : CommandBaseForm
    {
        /// <summary>
        /// DataValidationForm
        /// </summary>
        public DataValidationForm()
        {
            // InitializeComponent calls InitializeValues before it creates any control, so
            // AllowTypeList and DataList already exist when the combo boxes take them as
            // DataSource, and both properties are non-null once the constructor returns.
            InitializeComponent();
        }

        #region Fields

        private IContainer components = null;
        /// <summary>
        /// Tab holding the input prompt fields. It is added second to TabControl, so it sits
        /// between the criteria tab and the error alert tab.
        /// </summary>
        private TabPage InputMessageTab;
        /// <summary>
        /// Despite its name, this tab holds the error alert controls (style, icon, title and
        /// message) and shows the ErrorAlert caption. It is the third tab in TabControl.
        /// </summary>
        private TabPage SettingsTab;
        /// <summary>
        /// Despite its name, this tab holds the validation criteria and shows the Settings caption.
        /// It is added first to TabControl, so it is the tab shown when the form opens.
        /// </summary>
        private TabPage ErrorMessageTab;
        /// <summary>
        /// Second bound. SetVisibility shows it only for Between and Not between on the Whole,
        /// Decimal, TextLength, DateTime and Time types, and Checkvalues reads it only for those
        /// operators.
        /// </summary>
        private TextBox EndTextBox;
        private Label EndLabel;
        /// <summary>
        /// Single input whose meaning follows the allowed type and operator: minimum, maximum,
        /// value, length, date, time, list source or custom formula. SetVisibility changes
        /// StartLabel to match, and every check in Checkvalues starts from this text.
        /// </summary>
        private TextBox StartTextBox;
        private Label StartLabel;
        /// <summary>
        /// Bound to DataList, so SelectedValue is an ExcelDataValidationComparisonOperator and
        /// SelectedIndex follows the order of the entries in InitializeValues.
        /// </summary>
        private ComboBox DataComboBox;
        private Label DataLabel;
        /// <summary>
        /// Bound to AllowTypeList, so SelectedValue is an ExcelDataType. Its value decides which
        /// checks Checkvalues runs and which fields SetVisibility shows.
        /// </summary>
        private ComboBox AllowComboBox;
        private Label AllowLabel;
        /// <summary>
        /// Its Selecting event is where Checkvalues keeps the user on the current tab while the
        /// criteria are invalid.
        /// </summary>
        private TabControl TabControl;
        /// <summary>
        /// Resets every text field and both combo boxes to their first entries; the check boxes are
        /// left as they are.
        /// </summary>
        private Button ClearAllButton;
        /// <summary>
        /// Set as the form's AcceptButton, so pressing Enter also clicks it and runs
        /// OnApplySettings.
        /// </summary>
        private Button OKButton;
        /// <summary>
        /// Set as the form's CancelButton with DialogResult.Cancel, so pressing Escape also clicks
        /// it, and its click handler calls CancelAction.
        /// </summary>
        private Button Cancel_Button;
        /// <summary>
        /// Its Checked value is passed as the show-prompt flag on apply, and after each applied
        /// cell it also sets the grid's ShowTooltip.
        /// </summary>
        private CheckBox ShowPromptBox;
        /// <summary>
        /// Loaded from IsEmptyCellAllowed and passed back on apply. SetVisibility disables it for
        /// "Any value" and enables it for the other types except Formula.
        /// </summary>
        private CheckBox IgnoreBlankBox;
        /// <summary>
        /// Hidden unless the allowed type is List. OnLoaded sets it to the inverse of
        /// IsSuppressDropDownArrow, and it starts checked.
        /// </summary>
        private CheckBox IncellDropDownBox;
        private TextBox PromptBoxText;
        private TextBox PromptBoxTitle;
        private Label InputMessageLabel;
        private Label InputMessageTitleLabel;
        private Label ShowInputMessageLabel;
        /// <summary>
        /// Its items are Stop, Warning and Information in that order, and every index switch in
        /// this class relies on that order.
        /// </summary>
        private ComboBoxExtn StyleComboBox;
        private Label StyleLabel;
        private TextBox ErrorText;
        private TextBox ErrorTitleBox;
        private Label ErrorInputMessageLabel;
        private Label ErrorTitleLabel;
        private Label ErrorTextLabel;
        private CheckBox ShowErrorCheckBox;
        /// <summary>
        /// Shows the icon of the selected error style, taken from embedded resources in either the
        /// standard or the 200 DPI set.
        /// </summary>
        private PictureBox ImageBox;
        /// <summary>
        /// Gray panel with one pixel of padding around the borderless ErrorText. The visible pixel
        /// forms a border around the message box.
        /// </summary>
        private Panel ErrorContainer;
        /// <summary>
        /// One-pixel-high gray panel used as a divider line beside a tab heading; SpliterPanel1 and
        /// SpliterPanel2 do the same on the other tabs.
        /// </summary>
        private Panel SpliterPanel;
        private Panel SpliterPanel1;
        private Label ValidationLabel;
        private Panel SpliterPanel2;
        /// <summary>
        /// Uses the same border technique as ErrorContainer, around the borderless PromptBoxText.
        /// </summary>
        private Panel PromptContainer;

        /// <summary>
        /// The cell whose rule OnLoaded is reading. It is set through ValidationRange and read back
        /// through this field inside the same loop.
        /// </summary>
        IRange validationRange = null;
        /// <summary>
        /// Read only in OnLoaded. When true, the stored rule of the selected cell is not copied
        /// into the form.
        /// </summary>
        internal bool isClearSettings;
        /// <summary>
        /// Backing lists for the two combo boxes. InitializeValues creates them, and OnFormClosed
        /// clears them and sets them to null.
        /// </summary>
        private List<DV_ExcelDataTypeInfo> _allowTypeList;
        private List<DV_ComparisionOperatorInfo> _dataList;
        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when the call comes from Dispose() and false when it comes from a
            // finalizer, so the components container is released only in the first case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form itself, including its child controls, so the tabs,
            // boxes and buttons need no separate disposal here.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls of the form.
        /// </summary>
        private void InitializeComponent()
        {
            InitializeValues();
            this.SettingsTab = new TabPage();
            this.SpliterPanel = new Panel();
            this.ErrorContainer = new Panel();
            this.ErrorText = new TextBox();
            this.ImageBox = new PictureBox();
            this.StyleComboBox = new ComboBoxExtn();
            this.StyleLabel = new Label();
            this.ErrorTitleBox = new TextBox();
            this.ErrorInputMessageLabel = new Label();
            this.ErrorTitleLabel = new Label();
            this.ErrorTextLabel = new Label();
            this.ShowErrorCheckBox = new CheckBox();
            this.ErrorMessageTab = new TabPage();
            this.SpliterPanel1 = new Panel();
            this.ValidationLabel = new Label();
            this.EndTextBox = new TextBox();
            this.EndLabel = new Label();
            this.StartTextBox = new TextBox();
            this.StartLabel = new Label();
            this.DataComboBox = new ComboBox();
            this.DataLabel = new Label();
            this.AllowComboBox = new ComboBox();
            this.AllowLabel = new Label();
            this.TabControl = new TabControl();
            this.InputMessageTab = new TabPage();
            this.SpliterPanel2 = new Panel();
            this.PromptContainer = new Panel();
            this.PromptBoxText = new TextBox();
            this.PromptBoxTitle = new TextBox();
            this.InputMessageLabel = new Label();
            this.InputMessageTitleLabel = new Label();
            this.ShowInputMessageLabel = new Label();
            this.ShowPromptBox = new CheckBox();
            this.IgnoreBlankBox = new CheckBox();
            this.IncellDropDownBox = new CheckBox();
            this.ClearAllButton = new Button();
            this.OKButton = new Button();
            this.Cancel_Button = new Button();
            this.SettingsTab.SuspendLayout();
            this.ErrorContainer.SuspendLayout();
            ((ISupportInitialize)this.ImageBox).BeginInit();
            this.ErrorMessageTab.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.InputMessageTab.SuspendLayout();
            this.PromptContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // SettingsTab
            // 
            this.SettingsTab.Controls.Add(this.SpliterPanel);
            this.SettingsTab.Controls.Add(this.ErrorContainer);
            this.SettingsTab.Controls.Add(this.ImageBox);
            this.SettingsTab.Controls.Add(this.StyleComboBox);
            this.SettingsTab.Controls.Add(this.StyleLabel);
            this.SettingsTab.Controls.Add(this.ErrorTitleBox);
            this.SettingsTab.Controls.Add(this.ErrorInputMessageLabel);
            this.SettingsTab.Controls.Add(this.ErrorTitleLabel);
            this.SettingsTab.Controls.Add(this.ErrorTextLabel);
            this.SettingsTab.Controls.Add(this.ShowErrorCheckBox);
            this.SettingsTab.Location = new System.Drawing.Point(4, 22);
            this.SettingsTab.Name = "SettingsTab";
            this.SettingsTab.Padding = new Padding(3);
            this.SettingsTab.Size = new System.Drawing.Size(369, 208);
            this.SettingsTab.TabIndex = 1;
            this.SettingsTab.Text = GridResourceWrapper.ErrorAlert;
            this.SettingsTab.UseVisualStyleBackColor = true;
            // 
            // SpliterPanel
            // 
            this.SpliterPanel.BackColor = System.Drawing.Color.FromArgb(171, 173, 179);
            this.SpliterPanel.Location = new System.Drawing.Point(279, 36);
            this.SpliterPanel.Name = "SpliterPanel";
            this.SpliterPanel.Size = new System.Drawing.Size(80, 1);
            this.SpliterPanel.TabIndex = 14;
            // 
            // ErrorContainer
            // 
            this.ErrorContainer.BackColor = System.Drawing.Color.FromArgb(171, 173, 179);
            this.ErrorContainer.Controls.Add(this.ErrorText);
            this.ErrorContainer.Location = new System.Drawing.Point(164, 107);
            this.ErrorContainer.Name = "ErrorContainer";
            this.ErrorContainer.Padding = new Padding(1);
            this.ErrorContainer.Size = new System.Drawing.Size(199, 80);
            this.ErrorContainer.TabIndex = 13;
            // 
            // ErrorText
            // 
            this.ErrorText.BorderStyle = BorderStyle.None;
            this.ErrorText.Dock = DockStyle.Fill;
            this.ErrorText.Location = new System.Drawing.Point(1, 1);
            this.ErrorText.Multiline = true;
            this.ErrorText.Name = "ErrorText";
            this.ErrorText.ScrollBars = ScrollBars.Vertical;
            this.ErrorText.Size = new System.Drawing.Size(197, 78);
            this.ErrorText.TabIndex = 9;
            // 
            // ImageBox
            // 
            this.ImageBox.Location = new System.Drawing.Point(54, 116);
            this.ImageBox.Name = "ImageBox";
            this.ImageBox.Size = new System.Drawing.Size(48, 46);
            this.ImageBox.TabIndex = 12;
            this.ImageBox.TabStop = false;
            if (DpiAware.GetCurrentDpi() > 168)
            {
                this.ImageBox.Image = new System.Drawing.Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons_200dpi.Stop.png"));
            }
            else
            {
                this.ImageBox.Image = new System.Drawing.Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.Stop.png"));
            }
            // 
            // StyleComboBox
            // 
            this.StyleComboBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.StyleComboBox.FormattingEnabled = true;
            this.StyleComboBox.Items.AddRange(new object[] { GridResourceWrapper.Stop, GridResourceWrapper.Warning, GridResourceWrapper.Information });
            this.StyleComboBox.Location = new System.Drawing.Point(15, 66);
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(136, 23);
            this.StyleComboBox.TabIndex = 11;
            this.StyleComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.StyleComboBox.SelectedIndex = 0;
            // 
            // StyleLabel
            // 
            this.StyleLabel.AutoSize = true;
            this.StyleLabel.Location = new System.Drawing.Point(12, 49);
            this.StyleLabel.Name = "StyleLabel";
            this.StyleLabel.Size = new System.Drawing.Size(34, 13);
            this.StyleLabel.TabIndex = 10;
            this.StyleLabel.Text = GridResourceWrapper.Style;
            // 
            // ErrorTitleBox
            // 
            this.ErrorTitleBox.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ErrorTitleBox.Location = new System.Drawing.Point(164, 66);
            this.ErrorTitleBox.Name = "ErrorTitleBox";
            this.ErrorTitleBox.Size = new System.Drawing.Size(199, 23);
            this.ErrorTitleBox.TabIndex = 8;
            // 
            // ErrorInputMessageLabel
            // 
            this.ErrorInputMessageLabel.AutoSize = true;
            this.ErrorInputMessageLabel.Location = new System.Drawing.Point(161, 91);
            this.ErrorInputMessageLabel.Name = "ErrorInputMessageLabel";
            this.ErrorInputMessageLabel.Size = new System.Drawing.Size(83, 13);
            this.ErrorInputMessageLabel.TabIndex = 7;
            this.ErrorInputMessageLabel.Text = GridResourceWrapper.ErrorMessage;
            // 
            // ErrorTitleLabel
            // 
            this.ErrorTitleLabel.AutoSize = true;
            this.ErrorTitleLabel.Location = new System.Drawing.Point(162, 49);
            this.ErrorTitleLabel.Name = "ErrorTitleLabel";
            this.ErrorTitleLabel.Size = new System.Drawing.Size(31, 13);
            this.ErrorTitleLabel.TabIndex = 6;
            this.ErrorTitleLabel.Text = GridResourceWrapper.Title;
            // 
            // ErrorTextLabel
            // 
            this.ErrorTextLabel.AutoSize = true;
            this.ErrorTextLabel.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ErrorTextLabel.Location = new System.Drawing.Point(6, 26);
            this.ErrorTextLabel.Name = "ErrorTextLabel";
            this.ErrorTextLabel.Size = new System.Drawing.Size(274, 13);
            this.ErrorTextLabel.TabIndex = 2;
            this.ErrorTextLabel.Text = GridResourceWrapper.ErrorAlertDescription;
            // 
            // ShowErrorCheckBox
            // 
            this.ShowErrorCheckBox.AutoSize = true;
            this.ShowErrorCheckBox.Checked = true;
            this.ShowErrorCheckBox.CheckState = CheckState.Checked;
            this.ShowErrorCheckBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ShowErrorCheckBox.Location = new System.Drawing.Point(6, 6);
            this.ShowErrorCheckBox.Name = "ShowErrorCheckBox";
            this.ShowErrorCheckBox.Size = new System.Drawing.Size(242, 17);
            this.ShowErrorCheckBox.TabIndex = 1;
            this.ShowErrorCheckBox.Text = GridResourceWrapper.ShowErrorMessage;
            this.ShowErrorCheckBox.UseVisualStyleBackColor = true;
            // 
            // ErrorMessageTab
            // 
            this.ErrorMessageTab.Controls.Add(this.SpliterPanel1);
            this.ErrorMessageTab.Controls.Add(this.ValidationLabel);
            this.ErrorMessageTab.Controls.Add(this.EndTextBox);
            this.ErrorMessageTab.Controls.Add(this.EndLabel);
            this.ErrorMessageTab.Controls.Add(this.StartTextBox);
            this.ErrorMessageTab.Controls.Add(this.StartLabel);
            this.ErrorMessageTab.Controls.Add(this.DataComboBox);
            this.ErrorMessageTab.Controls.Add(this.DataLabel);
            this.ErrorMessageTab.Controls.Add(this.AllowComboBox);
            this.ErrorMessageTab.Controls.Add(this.AllowLabel);
            this.ErrorMessageTab.Controls.Add(this.IgnoreBlankBox);
            this.ErrorMessageTab.Controls.Add(this.IncellDropDownBox);
            this.ErrorMessageTab.Location = new System.Drawing.Point(4, 22);
            this.ErrorMessageTab.Name = "ErrorMessageTab";
            this.ErrorMessageTab.Padding = new Padding(3);
            this.ErrorMessageTab.Size = new System.Drawing.Size(369, 208);
            this.ErrorMessageTab.TabIndex = 0;
            this.ErrorMessageTab.Text = GridResourceWrapper.Settings;
            this.ErrorMessageTab.UseVisualStyleBackColor = true;
            // 
            // SpliterPanel1
            // 
            this.SpliterPanel1.BackColor = System.Drawing.Color.FromArgb(171, 173, 179);
            this.SpliterPanel1.Location = new System.Drawing.Point(112, 18);
            this.SpliterPanel1.Name = "SpliterPanel1";
            this.SpliterPanel1.Size = new System.Drawing.Size(240, 1);
            this.SpliterPanel1.TabIndex = 17;
            // 
            // ValidationLabel
            // 
            this.ValidationLabel.AutoSize = true;
            this.ValidationLabel.Location = new System.Drawing.Point(8, 11);
            this.ValidationLabel.Name = "ValidationLabel";
            this.ValidationLabel.Size = new System.Drawing.Size(98, 13);
            this.ValidationLabel.TabIndex = 16;
            this.ValidationLabel.Text = GridResourceWrapper.ValidationCriteria;
            // 
            // EndTextBox
            // 
            this.EndTextBox.Location = new System.Drawing.Point(19, 166);
            this.EndTextBox.Name = "EndTextBox";
            this.EndTextBox.Size = new System.Drawing.Size(278, 22);
            this.EndTextBox.TabIndex = 7;
            // 
            // EndLabel
            // 
            this.EndLabel.AutoSize = true;
            this.EndLabel.Location = new System.Drawing.Point(16, 150);
            this.EndLabel.Name = "EndLabel";
            this.EndLabel.Size = new System.Drawing.Size(27, 13);
            this.EndLabel.TabIndex = 6;
            this.EndLabel.Text = GridResourceWrapper.EndDate;
            // 
            // StartTextBox
            // 
            this.StartTextBox.Location = new System.Drawing.Point(19, 125);
            this.StartTextBox.Name = "StartTextBox";
            this.StartTextBox.Size = new System.Drawing.Size(278, 22);
            this.StartTextBox.TabIndex = 5;
            // 
            // StartLabel
            // 
            this.StartLabel.AutoSize = true;
            this.StartLabel.Location = new System.Drawing.Point(16, 109);
            this.StartLabel.Name = "StartLabel";
            this.StartLabel.Size = new System.Drawing.Size(31, 13);
            this.StartLabel.TabIndex = 4;
            this.StartLabel.Text = GridResourceWrapper.StartDate;
            // 
            // DataComboBox
            // 
            this.DataComboBox.FormattingEnabled = true;
            this.DataComboBox.Location = new System.Drawing.Point(19, 86);
            this.DataComboBox.Name = "DataComboBox";
            this.DataComboBox.Size = new System.Drawing.Size(165, 21);
            this.DataComboBox.TabIndex = 3;
            this.DataComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DataComboBox.DataSource = DataList;
            this.DataComboBox.DisplayMember = "DV_ComparisionOperatorName";
            this.DataComboBox.ValueMember = "DV_ComparisionOperator";
            // 
            // DataLabel
            // 
            this.DataLabel.AutoSize = true;
            this.DataLabel.Location = new System.Drawing.Point(16, 70);
            this.DataLabel.Name = "DataLabel";
            this.DataLabel.Size = new System.Drawing.Size(34, 13);
            this.DataLabel.TabIndex = 2;
            this.DataLabel.Text = GridResourceWrapper.Datatitle;
            // 
            // IncellDropDownBox
            // 
            this.IncellDropDownBox.Location = new System.Drawing.Point(190, 70);
            this.IncellDropDownBox.Size = new System.Drawing.Size(150, 20);
            this.IncellDropDownBox.Checked = true;
            this.IncellDropDownBox.Text = GridResourceWrapper.InCellDropDown;
            this.IncellDropDownBox.Visible = false;
            // 
            // AllowComboBox
            // 
            this.AllowComboBox.FormattingEnabled = true;
            this.AllowComboBox.Location = new System.Drawing.Point(19, 47);
            this.AllowComboBox.Name = "AllowComboBox";
            this.AllowComboBox.Size = new System.Drawing.Size(165, 21);
            this.AllowComboBox.TabIndex = 1;
            this.AllowComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AllowComboBox.DataSource = AllowTypeList;
            this.AllowComboBox.DisplayMember = "DV_ExcelDataTypeName";
            this.AllowComboBox.ValueMember = "DV_ExcelDataType";
            // 
            // IgnoreBlankBox
            // 
            this.IgnoreBlankBox.Location = new System.Drawing.Point(190, 47);
            this.IgnoreBlankBox.Text = GridResourceWrapper.IgnoreBlank;
            this.IgnoreBlankBox.Size = new System.Drawing.Size(150, 20);
            this.IgnoreBlankBox.Checked = true;
            // 
            // AllowLabel
            // 
            this.AllowLabel.AutoSize = true;
            this.AllowLabel.Location = new System.Drawing.Point(16, 30);
            this.AllowLabel.Name = "AllowLabel";
            this.AllowLabel.Size = new System.Drawing.Size(39, 13);
            this.AllowLabel.TabIndex = 0;
            this.AllowLabel.Text = GridResourceWrapper.Allow;
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.ErrorMessageTab);
            this.TabControl.Controls.Add(this.InputMessageTab);
            this.TabControl.Controls.Add(this.SettingsTab);
            this.TabControl.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TabControl.Location = new System.Drawing.Point(7, 12);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(377, 234);
            this.TabControl.TabIndex = 0;
            // 
            // InputMessageTab
            // 
            this.InputMessageTab.Controls.Add(this.SpliterPanel2);
            this.InputMessageTab.Controls.Add(this.PromptContainer);
            this.InputMessageTab.Controls.Add(this.PromptBoxTitle);
            this.InputMessageTab.Controls.Add(this.InputMessageLabel);
            this.InputMessageTab.Controls.Add(this.InputMessageTitleLabel);
            this.InputMessageTab.Controls.Add(this.ShowInputMessageLabel);
            this.InputMessageTab.Controls.Add(this.ShowPromptBox);
            this.InputMessageTab.Location = new System.Drawing.Point(4, 22);
            this.InputMessageTab.Name = "InputMessageTab";
            this.InputMessageTab.Padding = new Padding(3);
            this.InputMessageTab.Size = new System.Drawing.Size(369, 208);
            this.InputMessageTab.TabIndex = 2;
            this.InputMessageTab.Text = GridResourceWrapper.InputMessage;
            this.InputMessageTab.UseVisualStyleBackColor = true;
            // 
            // SpliterPanel2
            // 
            this.SpliterPanel2.BackColor = System.Drawing.Color.FromArgb(171, 173, 179);
            this.SpliterPanel2.Location = new System.Drawing.Point(260, 40);
            this.SpliterPanel2.Name = "SpliterPanel2";
            this.SpliterPanel2.Size = new System.Drawing.Size(100, 1);
            this.SpliterPanel2.TabIndex = 15;
            // 
            // PromptContainer
            // 
            this.PromptContainer.BackColor = System.Drawing.Color.FromArgb(171, 173, 179);
            this.PromptContainer.Controls.Add(this.PromptBoxText);
            this.PromptContainer.Location = new System.Drawing.Point(17, 115);
            this.PromptContainer.Name = "PromptContainer";
            this.PromptContainer.Padding = new Padding(1);
            this.PromptContainer.Size = new System.Drawing.Size(343, 76);
            this.PromptContainer.TabIndex = 6;
            // 
            // PromptBoxText
            // 
            this.PromptBoxText.BorderStyle = BorderStyle.None;
            this.PromptBoxText.Dock = DockStyle.Fill;
            this.PromptBoxText.Location = new System.Drawing.Point(1, 1);
            this.PromptBoxText.Multiline = true;
            this.PromptBoxText.Name = "PromptBoxText";
            this.PromptBoxText.ScrollBars = ScrollBars.Vertical;
            this.PromptBoxText.Size = new System.Drawing.Size(341, 74);
            this.PromptBoxText.TabIndex = 5;
            // 
            // PromptBoxTitle
            // 
            this.PromptBoxTitle.Location = new System.Drawing.Point(17, 75);
            this.PromptBoxTitle.Name = "PromptBoxTitle";
            this.PromptBoxTitle.Size = new System.Drawing.Size(343, 22);
            this.PromptBoxTitle.TabIndex = 4;
            // 
            // InputMessageLabel
            // 
            this.InputMessageLabel.AutoSize = true;
            this.InputMessageLabel.Location = new System.Drawing.Point(14, 99);
            this.InputMessageLabel.Name = "InputMessageLabel";
            this.InputMessageLabel.Size = new System.Drawing.Size(86, 13);
            this.InputMessageLabel.TabIndex = 3;
            this.InputMessageLabel.Text = GridResourceWrapper.InputmessageDescription;
            // 
            // InputMessageTitleLabel
            // 
            this.InputMessageTitleLabel.AutoSize = true;
            this.InputMessageTitleLabel.Location = new System.Drawing.Point(14, 57);
            this.InputMessageTitleLabel.Name = "InputMessageTitleLabel";
            this.InputMessageTitleLabel.Size = new System.Drawing.Size(31, 13);
            this.InputMessageTitleLabel.TabIndex = 2;
            this.InputMessageTitleLabel.Text = GridResourceWrapper.Title;
            // 
            // ShowInputMessageLabel
            // 
            this.ShowInputMessageLabel.AutoSize = true;
            this.ShowInputMessageLabel.Location = new System.Drawing.Point(4, 34);
            this.ShowInputMessageLabel.Name = "ShowInputMessageLabel";
            this.ShowInputMessageLabel.Size = new System.Drawing.Size(254, 13);
            this.ShowInputMessageLabel.TabIndex = 1;
            this.ShowInputMessageLabel.Text = GridResourceWrapper.InputmessageDescription;
            // 
            // ShowPromptBox
            // 
            this.ShowPromptBox.AutoSize = true;
            this.ShowPromptBox.Checked = true;
            this.ShowPromptBox.CheckState = CheckState.Checked;
            this.ShowPromptBox.Location = new System.Drawing.Point(6, 10);
            this.ShowPromptBox.Name = "ShowPromptBox";
            this.ShowPromptBox.Size = new System.Drawing.Size(241, 17);
            this.ShowPromptBox.TabIndex = 0;
            this.ShowPromptBox.Text = GridResourceWrapper.ShowInputMessage;
            this.ShowPromptBox.UseVisualStyleBackColor = true;
            // 
            // ClearAllButton
            // 
            this.ClearAllButton.Location = new System.Drawing.Point(8, 256);
            this.ClearAllButton.Name = "ClearAllButton";
            this.ClearAllButton.Size = new System.Drawing.Size(75, 23);
            this.ClearAllButton.TabIndex = 1;
            this.ClearAllButton.Text = GridResourceWrapper.ClearAll;
            this.ClearAllButton.UseVisualStyleBackColor = true;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(227, 256);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = GridResourceWrapper.Ok;
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(308, 256);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 23);
            this.Cancel_Button.TabIndex = 3;
            this.Cancel_Button.Text = GridResourceWrapper.Cancel;
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // DataValidationForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(393, 287);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.ClearAllButton);
            this.Controls.Add(this.TabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataValidationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Data Validation";
            this.SettingsTab.ResumeLayout(false);
            this.SettingsTab.PerformLayout();
            this.ErrorContainer.ResumeLayout(false);
            this.ErrorContainer.PerformLayout();
            ((ISupportInitialize)this.ImageBox).EndInit();
            this.ErrorMessageTab.ResumeLayout(false);
            this.ErrorMessageTab.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.InputMessageTab.ResumeLayout(false);
            this.InputMessageTab.PerformLayout();
            this.PromptContainer.ResumeLayout(false);
            this.PromptContainer.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Allowed Types
        /// </summary>
        public List<DV_ExcelDataTypeInfo> AllowTypeList
        {
            get
            {
                return _allowTypeList;
            }
            set
            {
                // Assigning a new list replaces only the backing field. AllowComboBox keeps the
                // list it was bound to in InitializeComponent, so the items it shows do not
                // change.
                _allowTypeList = value;
            }
        }
        /// <summary>
        /// Data Validation Types
        /// </summary>
        public List<DV_ComparisionOperatorInfo> DataList
        {
            get
            {
                return _dataList;
            }
            set
            {
                // As with AllowTypeList, DataComboBox stays bound to the list it received in
                // InitializeComponent.
                _dataList = value;
            }
        }


        /// <summary>
        /// ValidationRange properties
        /// </summary>
        public IRange ValidationRange
        {
            get { return validationRange; }
            set
            {
                // Set once for each cell that OnLoaded visits, before the rule of that cell is
                // read.
                validationRange = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Check the values for validation.
        /// </summary>
        /// <param name="range"></param>
        /// <returns></returns>
        bool Checkvalues(IRange range)
        {
            #region Variable

            // Both combo boxes are bound to lists of info objects, so SelectedValue holds the enum
            // itself and can be cast directly. The cast assumes an item is selected.
            ExcelDataType allowtypecomboboxsselectedValue = (ExcelDataType)AllowComboBox.SelectedValue;

            // The operator is read even for types that ignore it, such as List and Formula,
            // because DataComboBox keeps its last selection while it is disabled.
            ExcelDataValidationComparisonOperator comboboxsselectedValue = (ExcelDataValidationComparisonOperator)DataComboBox.SelectedValue;

            // Despite its name, this flag first records that the start value is a valid reference.
            // It is later cleared and reused for the end value.
            bool isExceptionForEndValue = false;

            #endregion

            // "Any value" has no bounds to check, so every other field is ignored and the settings
            // always count as valid.
            if (allowtypecomboboxsselectedValue == ExcelDataType.Any)
            {
                // Because this return comes before any text is read, text left over in the start
                // and end boxes never blocks "Any value".
                return true;
            }

            // A start value such as "=Total" or "=B3" is a reference rather than a literal for the
            // bounded types. List and Formula text has its own rules and is left out here. A comma
            // marks a list rather than a single reference, and a bare "=" is left for the parsing
            // below.
            if (!string.IsNullOrEmpty(StartTextBox.Text) && StartTextBox.Text.StartsWith("=") && !StartTextBox.Text.Contains(",") && StartTextBox.Text.Length > 1 && allowtypecomboboxsselectedValue != ExcelDataType.List && allowtypecomboboxsselectedValue != ExcelDataType.Formula)
            {
                // A name or a single cell may hold only letters, digits, underscores and dots
                // after the "=". For example, "=B3" and "=Rate_1" match, but "=B3+1" does not.
                Regex nameRange = new Regex(@"^=[a-zA-Z0-9_.]*$");
                // A colon means a multi-cell range, which cannot stand for a single bound.
                if (this.StartTextBox.Text.Contains(":"))
                {
                    // For example, "=A1:A5" stops here with the reference message.
                    ShowErrorMessage("ReferenceError");
                    return false;
                }
                else if (nameRange.IsMatch(this.StartTextBox.Text))
                {
                    // Every "=" is removed, not only the first, before the text is looked up as a
                    // name or cell.
                    string startTextBoxText = StartTextBox.Text.Replace("=", "");
                    // The "=" is already removed, so "=B3" is looked up as "B3", both as a defined
                    // name and as a cell address.
                    int firstFormularow = GridExcelHelper.RowIndex(startTextBoxText);
                    int firstFormulacol = GridExcelHelper.ColumnIndex(startTextBoxText);
                    // The text is accepted if it is a defined name in the workbook, compared in
                    // upper case, or if it parses to a cell strictly inside the active grid's row
                    // and column counts. For example, "B3" gives row 3 and column 2, which passes
                    // when the grid has more than 3 rows and 2 columns.
                    if (WeltaTro.Workbook.Names.Contains(startTextBoxText.ToUpper()) || (firstFormularow > 0 && firstFormulacol > 0 && firstFormularow < WeltaTro.ActiveGrid.RowCount && firstFormulacol < WeltaTro.ActiveGrid.ColumnCount))
                    {
                        // This flag tells the literal-parsing branches below not to report the
                        // start value, because it is a reference and not a number or date.
                        isExceptionForEndValue = true;
                    }

                    // A reference that is neither a defined name nor a cell inside the grid stops
                    // here with the name-or-range message.
                    if (!isExceptionForEndValue)
                    {
                        ShowErrorMessage("NameRangeError");
                        return false;
                    }
                }
                else
                {
                    // Any "=" text that holds a character other than a letter, digit, underscore
                    // or dot, such as "=SUM(A1)", is rejected here as a formula.
                    ShowErrorMessage("FormulaError");
                    return false;
                }
            }

            // Non-empty start text is parsed according to the allowed type. Empty start text goes
            // to the "please enter" messages in the else branch.
            if (!string.IsNullOrEmpty(StartTextBox.Text))
            {
                // These defaults stay in place when the start value is a reference. The min/max
                // comparison further down then uses them.
                int integerFirst = 0;
                double doubleFirst = 0;
                // When a parse below fails, TryParse overwrites its target with the type's
                // default: 0 for the numbers and DateTime.MinValue for the dates.
                DateTime dateFirst = DateTime.Today;

                // Text length bounds are whole numbers too, so they share the int parse. Text such
                // as "2.5" or "10%" gets the whole-number message instead of the generic numeric
                // one.
                if (allowtypecomboboxsselectedValue == ExcelDataType.Whole || allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
                {
                    // int.TryParse reads in the current culture and accepts a leading sign, so
                    // "-3" parses while "2.5" and "1e3" do not.
                    if (!int.TryParse(StartTextBox.Text, out integerFirst))
                    {
                        // When the start is a reference, the failed parse is passed over without a
                        // message, and integerFirst is 0 for the order check below.
                        if ((!isExceptionForEndValue))
                        {
                            if (StartTextBox.Text.Contains(".") || StartTextBox.Text.Contains("%"))
                            {
                                ShowErrorMessage("WholeNumberError");
                            }
                            else
                            {
                                // The message names the bound the start box represents for the
                                // chosen operator: the single value, or the minimum of a range.
                                if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Equal || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotEqual)
                                {
                                    // Equal and Not equal take a single value, so the plain
                                    // numeric message is used.
                                    ShowErrorMessage("NumericValueError");
                                }
                                else if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Between || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotBetween)
                                {
                                    // For Between and Not between, the start box is the minimum,
                                    // so the minimum wording is used.
                                    ShowErrorMessage("MinNumericValueError");
                                }
                                else
                                {
                                    // Greater than, Less than and their "or equal" forms share the
                                    // plain numeric message.
                                    ShowErrorMessage("NumericValueError");
                                }
                            }
                            // Each message above ends the check, so the user has to correct the
                            // start value before the end value is looked at.
                            return false;
                        }
                    }
                }

                else if (allowtypecomboboxsselectedValue == ExcelDataType.Decimal)
                {
                    // Decimal accepts anything double.TryParse reads in the current culture,
                    // including exponent forms such as "1e3".
                    if (!double.TryParse(StartTextBox.Text, out doubleFirst))
                    {
                        // A reference start skips the message, and doubleFirst is 0 for the order
                        // check below.
                        if ((!isExceptionForEndValue))
                        {
                            if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Equal || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotEqual)
                            {
                                // The Decimal messages follow the Whole pattern, but without the
                                // whole-number message, since "." is valid here.
                                ShowErrorMessage("NumericValueError");
                            }
                            else if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Between || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotBetween)
                            {
                                ShowErrorMessage("MinNumericValueError");
                            }
                            else
                            {
                                ShowErrorMessage("NumericValueError");
                            }

                            return false;
                        }
                    }
                }
                else if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime)
                {
                    // A date that does not parse as text may still be a serial number. For
                    // example, "45000" is read as a double and converted with FromOADate, so it
                    // passes.
                    if (!DateTime.TryParse(StartTextBox.Text, out dateFirst))
                    {
                        if ((!isExceptionForEndValue))
                        {
                            double result;
                            // Only text that fails as a date but reads as a number reaches
                            // FromOADate. Text that is neither, such as "soon", fails both and
                            // gets a message.
                            if (double.TryParse(StartTextBox.Text, out result))
                            {
                                dateFirst = CalcEngineHelper.FromOADate(result);
                            }
                            else
                            {
                                if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Equal || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotEqual)
                                {
                                    // Equal and Not equal get the general date message, because
                                    // the start box is the only date.
                                    ShowErrorMessage("DateError");
                                }
                                else
                                {
                                    // For Less than and Less than or equal, the single start box
                                    // holds the upper bound, so the end-date wording is used.
                                    if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Less_Than || comboboxsselectedValue == ExcelDataValidationComparisonOperator.LessThanEqual)
                                    {
                                        ShowErrorMessage("EndDateError");
                                    }
                                    else
                                    {
                                        // Between, Not between, Greater than and Greater than or
                                        // equal use the start-date wording.
                                        ShowErrorMessage("StartDateError");
                                    }
                                }
                                // The return sits inside the non-numeric branch, so a serial
                                // number falls through to the end-value checks with dateFirst
                                // already set.
                                return false;
                            }

                        }
                    }
                }
                else if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                {
                    // Time has no numeric fallback, unlike DateTime. A serial fraction such as
                    // "0.5" is rejected here.
                    if (!DateTime.TryParse(StartTextBox.Text, out dateFirst))
                    {
                        if ((!isExceptionForEndValue))
                        {
                            if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Equal || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotEqual)
                            {
                                // Time follows the DateTime message pattern: a general message for
                                // a single time, end wording for the Less forms, and start wording
                                // for the rest.
                                ShowErrorMessage("TimeError");
                            }
                            else
                            {
                                if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Less_Than || comboboxsselectedValue == ExcelDataValidationComparisonOperator.LessThanEqual)
                                {
                                    ShowErrorMessage("EndTimeError");
                                }
                                else
                                {
                                    // Between, Not between and the Greater forms use the
                                    // start-time wording.
                                    ShowErrorMessage("StartTimeError");
                                }
                            }
                            return false;
                        }
                    }
                }
                else if (allowtypecomboboxsselectedValue == ExcelDataType.List)
                {
                    // A list source that starts with "=" must contain at least one cell reference
                    // of one column letter followed by a digit, with optional "$" signs, such as
                    // "=A1" or "=$B$2:$B$9". The pattern is not anchored, so it only has to occur
                    // somewhere in the text.
                    if (this.StartTextBox.Text.StartsWith("="))
                    {
                        const string reference = @"([$][A-Z][$][1-9])|([$][A-Z][1-9])|([A-Z][$][1-9])|([A-Z][1-9])";
                        // IgnoreCase lets "=a1" match as well as "=A1". Text that names no cell,
                        // such as "=Items", fails and gets the reference message. A literal list
                        // such as "Yes,No" has no "=" and is not checked here.
                        if (!Regex.IsMatch(StartTextBox.Text, reference, RegexOptions.IgnoreCase))
                        {
                            ShowErrorMessage("ReferenceError");
                            return false;
                        }
                    }
                }

                // List and Formula have no second bound, so they count as valid once the start
                // text has passed.
                if (allowtypecomboboxsselectedValue != ExcelDataType.List && allowtypecomboboxsselectedValue != ExcelDataType.Formula)
                {
                    // Only Between and Not between use the end box. Every other operator is
                    // complete with the start value alone.
                    if (comboboxsselectedValue != ExcelDataValidationComparisonOperator.NotBetween && comboboxsselectedValue != ExcelDataValidationComparisonOperator.Between)
                    {
                        // For example, Greater than with "5" on Whole passes once "5" has parsed,
                        // and EndTextBox is not read at all.
                        return true;
                    }

                    // The start's reference flag is cleared so that the end value is judged on its
                    // own text.
                    isExceptionForEndValue = false;

                    // Both bounds are required for Between and Not between. An empty end box
                    // always fails here, even for types that show no message.
                    if (string.IsNullOrEmpty(EndTextBox.Text))
                    {
                        // Only the three numeric types get the minimum/maximum wording.
                        if (allowtypecomboboxsselectedValue == ExcelDataType.Whole || allowtypecomboboxsselectedValue == ExcelDataType.Decimal || allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
                        {
                            ShowErrorMessage("MinMaxErrorText");
                        }
                        // DateTime and Time share one message that asks for both a start and an
                        // end.
                        if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime || allowtypecomboboxsselectedValue == ExcelDataType.Time)
                        {
                            ShowErrorMessage("EndDateStartDateError");
                        }
                        return false;
                    }

                    // The end value goes through the same reference rules as the start: no range,
                    // and it must be a known name or a cell inside the grid.
                    if (EndTextBox.Text.StartsWith("=") && !EndTextBox.Text.Contains(",") && EndTextBox.Text.Length > 1)
                    {
                        // A multi-cell end such as "=B1:B9" is rejected before any lookup.
                        if (this.EndTextBox.Text.Contains(":"))
                        {
                            ShowErrorMessage("ReferenceError");
                            return false;
                        }
                        // As for the start, every "=" is removed before the name and cell lookup.
                        string endTextboxText = EndTextBox.Text.Replace("=", "");
                        int secondFormularow = GridExcelHelper.RowIndex(endTextboxText);
                        int secondFormulacol = GridExcelHelper.ColumnIndex(endTextboxText);

                        if (WeltaTro.Workbook.Names.Contains(endTextboxText.ToUpper()) || (secondFormularow > 0 && secondFormulacol > 0 && secondFormularow < WeltaTro.ActiveGrid.RowCount && secondFormulacol < WeltaTro.ActiveGrid.ColumnCount))
                        {
                            isExceptionForEndValue = true;
                        }

                        // An end reference that fails both lookups stops here. One that passes
                        // skips all literal parsing and the order check below.
                        if (!isExceptionForEndValue)
                        {
                            ShowErrorMessage("NameRangeError");
                            return false;
                        }
                    }

                    // Literal parsing and the min/max order check are only done when the end value
                    // is not a reference.
                    if (!isExceptionForEndValue)
                    {
                        // These are the same kind of out targets as for the start, and a failed
                        // parse sets them to 0 or DateTime.MinValue.
                        int integerSecond = 0;
                        double doubleSecond = 0;
                        DateTime dateSecond = DateTime.Today;

                        if (allowtypecomboboxsselectedValue == ExcelDataType.Whole || allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
                        {
                            // "12.0" fails the integer parse and, because it contains ".", gets
                            // the whole-number message.
                            if (!int.TryParse(EndTextBox.Text, out integerSecond))
                            {
                                if ((!isExceptionForEndValue))
                                {
                                    if (EndTextBox.Text.Contains(".") || EndTextBox.Text.Contains("%"))
                                    {
                                        ShowErrorMessage("WholeNumberError");
                                    }
                                    else
                                    {
                                        // For Between and Not between, the end box is the maximum,
                                        // so the maximum wording is used.
                                        if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Less_Than || comboboxsselectedValue == ExcelDataValidationComparisonOperator.LessThanEqual || comboboxsselectedValue == ExcelDataValidationComparisonOperator.Between || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotBetween)
                                        {
                                            ShowErrorMessage("MaxNumericValueError");
                                        }
                                        else
                                        {
                                            ShowErrorMessage("MinNumericValueError");
                                        }
                                    }
                                    return false;
                                }
                            }
                        }
                        // These type tests are separate ifs rather than an else chain. The types
                        // exclude each other, so at most one parse runs on the end value.
                        if (allowtypecomboboxsselectedValue == ExcelDataType.Decimal)
                        {
                            if (!double.TryParse(EndTextBox.Text, out doubleSecond))
                            {
                                if ((!isExceptionForEndValue))
                                {
                                    if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Less_Than || comboboxsselectedValue == ExcelDataValidationComparisonOperator.LessThanEqual || comboboxsselectedValue == ExcelDataValidationComparisonOperator.Between || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotBetween)
                                    {
                                        ShowErrorMessage("MaxNumericValueError");
                                    }
                                    else
                                    {
                                        ShowErrorMessage("MinNumericValueError");
                                    }

                                    return false;
                                }
                            }
                        }
                        if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime)
                        {
                            if (!DateTime.TryParse(EndTextBox.Text, out dateSecond))
                            {
                                if ((!isExceptionForEndValue))
                                {
                                    double result;
                                    // A numeric end date is accepted as a serial date, the same as
                                    // the start, so that it can be ordered against the start
                                    // below.
                                    if (double.TryParse(EndTextBox.Text, out result))
                                    {
                                        // For example, an end of "45010" is accepted as a serial
                                        // date and is then ordered against the start below.
                                        dateSecond = CalcEngineHelper.FromOADate(result);
                                    }
                                    else
                                    {
                                        if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Less_Than || comboboxsselectedValue == ExcelDataValidationComparisonOperator.LessThanEqual || comboboxsselectedValue == ExcelDataValidationComparisonOperator.Between || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotBetween)
                                        {
                                            ShowErrorMessage("EndDateError");
                                        }
                                        else
                                        {
                                            ShowErrorMessage("StartDateError");
                                        }

                                        return false;
                                    }
                                }
                            }
                        }
                        else if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                        {
                            // As for the start, a Time end has no numeric fallback.
                            if (!DateTime.TryParse(EndTextBox.Text, out dateSecond))
                            {
                                if ((!isExceptionForEndValue))
                                {
                                    if (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Less_Than || comboboxsselectedValue == ExcelDataValidationComparisonOperator.LessThanEqual || comboboxsselectedValue == ExcelDataValidationComparisonOperator.Between || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotBetween)
                                    {
                                        ShowErrorMessage("EndTimeError");
                                    }
                                    else
                                    {
                                        ShowErrorMessage("StartTimeError");
                                    }

                                    return false;
                                }
                            }
                        }
                        // Equal bounds are allowed; only a start greater than the end fails. For
                        // example, 5 and 5 pass, while 7 and 5 show the min/max error.
                        if (allowtypecomboboxsselectedValue == ExcelDataType.Whole || allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
                        {
                            // For example, Between 10 and 3 on Whole fails here with the min/max
                            // message, while 3 and 10 pass.
                            if (integerFirst > integerSecond)
                            {
                                ShowErrorMessage("MinMaxError");
                                return false;
                            }
                        }
                        if (allowtypecomboboxsselectedValue == ExcelDataType.Decimal)
                        {
                            // Decimal compares as doubles, so "2.5" and "2.50" count as equal and
                            // pass.
                            if ((doubleFirst > doubleSecond))
                            {
                                ShowErrorMessage("MinMaxError");
                                return false;
                            }
                        }
                        // DateTime and Time are compared as full DateTime values. Times parsed
                        // from text such as "9:00" carry today's date, so only the time of day
                        // decides.
                        if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime)
                        {
                            // With serial inputs, a start of 45010 and an end of 45000 fail here,
                            // because the start is later.
                            if (dateFirst > dateSecond)
                            {
                                ShowErrorMessage("MinMaxDateError");
                                return false;
                            }
                        }
                        if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                        {
                            // For example, Between "17:00" and "9:00" fails, because both carry
                            // the same date and 17:00 is later.
                            if (dateFirst > dateSecond)
                            {
                                ShowErrorMessage("MinMaxTimeError");
                                return false;
                            }
                        }
                    }
                    // Reached when both bounds have passed, or when the end is a valid reference
                    // and the order check is skipped.
                    return true;
                }

                else
                {
                    // List and Formula are valid here once the start text has passed. A Formula
                    // start is not checked at all, and a List start is checked only when it begins
                    // with "=".
                    return true;
                }
            }
            else
            {
                // Here the start box is always empty, so for Between or Not between on the bounded
                // types this first test always applies. The message asks for both bounds in the
                // wording of the type.
                if ((StartTextBox.Text == string.Empty || (EndTextBox.Text == string.Empty && DataComboBox.Enabled)) && (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Between || comboboxsselectedValue == ExcelDataValidationComparisonOperator.NotBetween) && (allowtypecomboboxsselectedValue != ExcelDataType.List && allowtypecomboboxsselectedValue != ExcelDataType.Formula))
                {
                    // The Time and DateTime wording asks for both a start and an end; the numeric
                    // types ask for a minimum and a maximum.
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        ShowErrorMessage("EnterStartEndTime");
                    }

                    else if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime)
                    {
                        ShowErrorMessage("EnterStartEndDate");
                    }
                    else
                    {
                        ShowErrorMessage("EnterMinMaxValue");
                    }
                }
                else if (EndTextBox.Text == string.Empty && (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Less_Than || comboboxsselectedValue == ExcelDataValidationComparisonOperator.LessThanEqual))
                {

                    // Less than and Less than or equal hide the end box, so its text is normally
                    // empty, and this branch catches an empty start for those operators. The
                    // messages ask for the maximum or the end, which is what the start box holds
                    // here.
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        ShowErrorMessage("EnterEndTime");
                    }

                    else if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime)
                    {
                        ShowErrorMessage("EnterEndDate");
                    }
                    else if (allowtypecomboboxsselectedValue == ExcelDataType.List)
                    {
                        // List and Formula can still reach this branch, because DataComboBox keeps
                        // its operator while it is disabled.
                        ShowErrorMessage("EnterSource");
                    }
                    else if (allowtypecomboboxsselectedValue == ExcelDataType.Formula)
                    {
                        ShowErrorMessage("EnterFormula");
                    }
                    else
                    {
                        ShowErrorMessage("EnterMaximum");
                    }
                }
                else if (StartTextBox.Text == string.Empty && (comboboxsselectedValue == ExcelDataValidationComparisonOperator.Greater_Than || comboboxsselectedValue == ExcelDataValidationComparisonOperator.GreaterThanorEqual))
                {
                    // Greater than and Greater than or equal ask for the minimum or start, the
                    // bound the start box holds for them.
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        ShowErrorMessage("EnterStartTime");
                    }

                    else if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime)
                    {
                        ShowErrorMessage("EnterStartDate");
                    }
                    else if (allowtypecomboboxsselectedValue == ExcelDataType.List)
                    {
                        ShowErrorMessage("EnterSource");
                    }
                    else if (allowtypecomboboxsselectedValue == ExcelDataType.Formula)
                    {
                        ShowErrorMessage("EnterFormula");
                    }
                    else
                    {
                        ShowErrorMessage("EnterMinimum");
                    }

                }
                else if (StartTextBox.Text == string.Empty)
                {
                    // Equal and Not equal on every type, and List or Formula with any other
                    // operator, end in this branch.
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        ShowErrorMessage("EnterTime");
                    }

                    else if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime)
                    {
                        ShowErrorMessage("EnterDate");
                    }
                    else if (allowtypecomboboxsselectedValue == ExcelDataType.List)
                    {
                        ShowErrorMessage("EnterSource");
                    }
                    else if (allowtypecomboboxsselectedValue == ExcelDataType.Formula)
                    {
                        ShowErrorMessage("EnterFormula");
                    }
                    else if (allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
                    {
                        // Text length asks for a length rather than a value.
                        ShowErrorMessage("EnterLength");
                    }
                    else
                    {
                        ShowErrorMessage("EnterValue");
                    }
                }
                else
                {
                    // This is reached only when no message was chosen above; every branch that
                    // showed a message falls through to return false.
                    return true;
                }
                // Every message branch above falls through to this return, so the caller gets
                // false once the message is dismissed.
                return false;
            }
        }
        /// <summary>
        /// Maps a message key to its localized text, shown as an exclamation box with the shared
        /// caption. A key not listed shows nothing.
        /// </summary>
        void ShowErrorMessage(string message)
        {
            // Keys are matched as exact, case-sensitive strings, so a key passed by Checkvalues
            // must equal one of these cases for a box to appear.
            switch (message)
            {
                case "MinMaxError":
                    // MessageBox.Show is modal, so Checkvalues does not return until the user
                    // closes the box, and tab switching and applying wait on it.
                    MessageBox.Show(GridResourceWrapper.MinMaxError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "MinMaxDateError":
                    MessageBox.Show(GridResourceWrapper.MinMaxDateError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "MinMaxTimeError":
                    MessageBox.Show(GridResourceWrapper.MinMaxTimeError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "StartDateError":
                    MessageBox.Show(GridResourceWrapper.StartDateError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EndDateError":
                    MessageBox.Show(GridResourceWrapper.EndDateError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "StartTimeError":
                    MessageBox.Show(GridResourceWrapper.StartTimeError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EndTimeError":
                    MessageBox.Show(GridResourceWrapper.EndTimeError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "NumericValueError":
                    MessageBox.Show(GridResourceWrapper.NumericValueError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "NameRangeError":
                    MessageBox.Show(GridResourceWrapper.NameRangeError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "WholeNumberError":
                    MessageBox.Show(GridResourceWrapper.WholeNumberError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "DateError":
                    MessageBox.Show(GridResourceWrapper.DateError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "TimeError":
                    MessageBox.Show(GridResourceWrapper.TimeError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "ReferenceError":
                    MessageBox.Show(GridResourceWrapper.ReferenceError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "FormulaError":
                    MessageBox.Show(GridResourceWrapper.FormulaError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "MinNumericValueError":
                    MessageBox.Show(GridResourceWrapper.MinNumericValueError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "MaxNumericValueError":
                    MessageBox.Show(GridResourceWrapper.MaxNumericValueError, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterTime":
                    MessageBox.Show(GridResourceWrapper.EnterTime, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterDate":
                    MessageBox.Show(GridResourceWrapper.EnterDate, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterStartEndDate":
                    MessageBox.Show(GridResourceWrapper.EnterStartEndDate, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterStartEndTime":
                    MessageBox.Show(GridResourceWrapper.EnterStartEndTime, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterMinMaxValue":
                    MessageBox.Show(GridResourceWrapper.EnterMinMaxValue, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterSource":
                    MessageBox.Show(GridResourceWrapper.EnterSource, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterValue":
                    MessageBox.Show(GridResourceWrapper.EnterValue, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterFormula":
                    MessageBox.Show(GridResourceWrapper.EnterFormula, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterLength":
                    MessageBox.Show(GridResourceWrapper.EnterLength, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterStartDate":
                    MessageBox.Show(GridResourceWrapper.EnterStartDate, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterStartTime":
                    MessageBox.Show(GridResourceWrapper.EnterStartDate, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterMinimum":
                    MessageBox.Show(GridResourceWrapper.EnterMinimum, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterEndDate":
                    MessageBox.Show(GridResourceWrapper.EnterEndDate, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterEndTime":
                    MessageBox.Show(GridResourceWrapper.EnterEndTime, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case "EnterMaximum":
                    MessageBox.Show(GridResourceWrapper.EnterMaximum, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                // Here the key and the resource name differ: MinMaxErrorText shows
                // MinimumMaximumErrorText.
                case "MinMaxErrorText":
                    MessageBox.Show(GridResourceWrapper.MinimumMaximumErrorText, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                // Likewise, EndDateStartDateError shows EndDateStartDateErrorText. Checkvalues
                // uses it for both DateTime and Time.
                case "EndDateStartDateError":
                    MessageBox.Show(GridResourceWrapper.EndDateStartDateErrorText, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                // A key that is not listed shows no box.
                default:
                    break;
            }
        }
        /// <summary>
        /// Runs at the start of InitializeComponent, because the combo boxes bind to these lists as
        /// their data sources there. The order of the entries sets the item indexes: index 0 is Any
        /// for the allowed type and Between for the operator. ClearAll and OnLoaded rely on that
        /// when they reset to index 0.
        /// </summary>
        void InitializeValues()
        {
            _allowTypeList = new List<DV_ExcelDataTypeInfo>();
            // Each entry pairs a localized display name with an enum value. AllowComboBox shows
            // DV_ExcelDataTypeName and returns DV_ExcelDataType as its SelectedValue.
            _allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.AnyValue, DV_ExcelDataType = ExcelDataType.Any });
            _allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.WholeNumber, DV_ExcelDataType = ExcelDataType.Whole });
            _allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.Decimal, DV_ExcelDataType = ExcelDataType.Decimal });
            _allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.List, DV_ExcelDataType = ExcelDataType.List });
            _allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.DateAndTime, DV_ExcelDataType = ExcelDataType.DateTime });
            _allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.Time, DV_ExcelDataType = ExcelDataType.Time });
            _allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.TextLength, DV_ExcelDataType = ExcelDataType.TextLength });
            // The Custom entry maps to the Formula data type, so the start box then holds a
            // formula.
            _allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.Custom, DV_ExcelDataType = ExcelDataType.Formula });

            // Between is listed first, so a bounded type chosen after a reset shows both the
            // minimum and the maximum boxes.
            _dataList = new List<DV_ComparisionOperatorInfo>();
            // The two-bound operators come first, then Equal and Not equal, then the four
            // one-bound comparisons. OnLoaded finds the stored operator in this order with
            // FindIndex.
            _dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.Between_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.Between });
            _dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.Notbetween_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.NotBetween });
            _dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.Equalto_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.Equal });
            _dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.NotEqualTo_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.NotEqual });
            _dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.GreaterThan_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.Greater_Than });
            _dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.Lessthan_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.Less_Than });
            _dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.GreaterThanOrEqualTo_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.GreaterThanorEqual });
            _dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.LessThanOrEqualTo_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.LessThanEqual });
        }
        /// <summary>
        /// Shows, hides and relabels the bound fields to match the allowed type and operator. Each
        /// branch sets every field it relies on and then returns, so the branches do not depend on
        /// each other's earlier state.
        /// </summary>
        void SetVisibility(ExcelDataType allowtypecomboboxsselectedValue, ExcelDataValidationComparisonOperator CompareOperator)
        {
            if (allowtypecomboboxsselectedValue == ExcelDataType.Any)
            {
                // Disabling keeps the operator selection, which Checkvalues and OnApplySettings
                // still read.
                DataComboBox.Enabled = false;
                // With "Any value" the blank option does not apply, so it is disabled rather than
                // hidden.
                IgnoreBlankBox.Enabled = false;
                IncellDropDownBox.Visible = false;
                StartLabel.Visible = false;
                StartTextBox.Visible = false;
                EndLabel.Visible = false;
                EndTextBox.Visible = false;
                // Returning here leaves the label texts from the previous call; only their
                // visibility changes.
                return;
            }

            if (allowtypecomboboxsselectedValue == ExcelDataType.List)
            {
                // A list takes its values from a single source box, so the operator list is
                // disabled and the end box is hidden.
                DataComboBox.Enabled = false;
                // Both Enabled and Visible are set, so a switch from "Any value" to List restores
                // the blank option.
                IgnoreBlankBox.Enabled = true;
                IgnoreBlankBox.Visible = true;
                // List is the only type that shows the in-cell dropdown option.
                IncellDropDownBox.Visible = true;
                StartLabel.Visible = true;
                // The start box is relabelled as the list source, which may be a comma list or a
                // reference that starts with "=".
                StartLabel.Text = GridResourceWrapper.Source;
                StartTextBox.Visible = true;
                EndLabel.Visible = false;
                EndTextBox.Visible = false;
                return;
            }

            if (allowtypecomboboxsselectedValue == ExcelDataType.Formula)
            {
                // A custom formula is a single expression, so no operator or second bound applies.
                // The blank option keeps whatever state it had.
                DataComboBox.Enabled = false;
                IncellDropDownBox.Visible = false;
                StartLabel.Visible = true;
                // The start box is relabelled to hold the custom formula.
                StartLabel.Text = GridResourceWrapper.Formula;
                StartTextBox.Visible = true;
                EndLabel.Visible = false;
                EndTextBox.Visible = false;
                return;
            }
            if (allowtypecomboboxsselectedValue == ExcelDataType.Whole || allowtypecomboboxsselectedValue == ExcelDataType.Decimal || allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
            {
                // The numeric types re-enable the operator list and the blank option that "Any
                // value", List or Formula may have disabled.
                DataComboBox.Enabled = true;
                IgnoreBlankBox.Enabled = true;
                IncellDropDownBox.Visible = false;

                // Between and Not between lay out the same fields: the minimum in the start box
                // and the maximum in the end box.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Between)
                {
                    StartLabel.Visible = true;
                    StartLabel.Text = GridResourceWrapper.Minimum;
                    StartTextBox.Visible = true;
                    EndLabel.Visible = true;
                    EndLabel.Text = GridResourceWrapper.Maximum;
                    EndTextBox.Visible = true;
                    return;
                }
                if (CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                {
                    StartLabel.Visible = true;
                    StartLabel.Text = GridResourceWrapper.Minimum;
                    StartTextBox.Visible = true;
                    EndLabel.Visible = true;
                    EndLabel.Text = GridResourceWrapper.Maximum;
                    EndTextBox.Visible = true;
                    return;
                }

                // Greater than and its "or equal" form use only the start box, which holds the
                // minimum.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Greater_Than)
                {
                    StartLabel.Visible = true;
                    StartLabel.Text = GridResourceWrapper.Minimum;
                    StartTextBox.Visible = true;
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                if (CompareOperator == ExcelDataValidationComparisonOperator.GreaterThanorEqual)
                {
                    StartLabel.Visible = true;
                    StartLabel.Text = GridResourceWrapper.Minimum;
                    StartTextBox.Visible = true;
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                // Operators with one bound always use the start box. For Less than, that box holds
                // the maximum, so it is relabelled.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Less_Than)
                {
                    StartLabel.Visible = true;
                    StartLabel.Text = GridResourceWrapper.Maximum;
                    StartTextBox.Visible = true;
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                if (CompareOperator == ExcelDataValidationComparisonOperator.LessThanEqual)
                {
                    StartLabel.Visible = true;
                    StartTextBox.Visible = true;
                    StartLabel.Text = GridResourceWrapper.Maximum;
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                // For Equal and Not equal, the label reads Length for TextLength and Value for
                // Whole and Decimal.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Equal)
                {
                    StartLabel.Visible = true;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
                    {
                        StartLabel.Text = GridResourceWrapper.Length;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.Value;
                    }
                    StartTextBox.Visible = true;
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                if (CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                {
                    StartLabel.Visible = true;
                    StartTextBox.Visible = true;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
                    {
                        StartLabel.Text = GridResourceWrapper.Length;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.Value;
                    }
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

            }
            else if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime || allowtypecomboboxsselectedValue == ExcelDataType.Time)
            {
                // Date and time types re-enable the same controls as the numeric types.
                DataComboBox.Enabled = true;
                IgnoreBlankBox.Enabled = true;
                IncellDropDownBox.Visible = false;

                // The labels are chosen by type. Between tests for DateTime and Not between tests
                // for Time, which gives the same labels either way.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Between)
                {
                    StartLabel.Visible = true;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.DateTime)
                    {
                        StartLabel.Text = GridResourceWrapper.StartDate;
                        EndLabel.Text = GridResourceWrapper.EndDate;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.StartTime;
                        EndLabel.Text = GridResourceWrapper.EndTime;
                    }
                    StartTextBox.Visible = true;
                    EndLabel.Visible = true;
                    EndTextBox.Visible = true;
                    return;
                }
                if (CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                {
                    StartLabel.Visible = true;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        StartLabel.Text = GridResourceWrapper.StartTime;
                        EndLabel.Text = GridResourceWrapper.EndTime;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.StartDate;
                        EndLabel.Text = GridResourceWrapper.EndDate;
                    }
                    StartTextBox.Visible = true;
                    EndLabel.Visible = true;
                    EndTextBox.Visible = true;
                    return;
                }

                // The lower bound goes in the start box with start wording.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Greater_Than)
                {
                    StartLabel.Visible = true;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        StartLabel.Text = GridResourceWrapper.StartTime;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.StartDate;
                    }
                    StartTextBox.Visible = true;
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                if (CompareOperator == ExcelDataValidationComparisonOperator.GreaterThanorEqual)
                {
                    StartLabel.Visible = true;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        StartLabel.Text = GridResourceWrapper.StartTime;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.StartDate;
                    }
                    StartTextBox.Visible = true;
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                // The single start box holds the latest allowed date or time here, so the end
                // wording labels it.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Less_Than)
                {
                    StartLabel.Visible = true;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        StartLabel.Text = GridResourceWrapper.EndTime;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.EndDate;
                    }

                    StartTextBox.Visible = true;
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                if (CompareOperator == ExcelDataValidationComparisonOperator.LessThanEqual)
                {
                    StartLabel.Visible = true;
                    StartTextBox.Visible = true;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        StartLabel.Text = GridResourceWrapper.EndTime;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.EndDate;
                    }

                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                // A single date or time gets the plain Date or Time label.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Equal)
                {
                    StartLabel.Visible = true;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        StartLabel.Text = GridResourceWrapper.Time;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.Date;
                    }
                    StartTextBox.Visible = true;
                    EndLabel.Visible = false;
                    EndTextBox.Visible = false;
                    return;
                }

                if (CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                {
                    StartLabel.Visible = true;
                    StartTextBox.Visible = true;

                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        StartLabel.Text = GridResourceWrapper.Time;
                    }
                    else
                    {
                        StartLabel.Text = GridResourceWrapper.Date;
                    }
                    EndLabel.Visible = false;
                    // This is the last branch, so it needs no return. An operator outside these
                    // eight leaves the fields as they were.
                    EndTextBox.Visible = false;
                }
            }
        }
        #endregion

        #region Event Methods
        /// <summary>
        /// StyleComboBox_SelectedIndexChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StyleComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The range is the active selection of the active grid, taken from the form's
            // worksheet.
            IRange range = this.WorkSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, WeltaTro.ActiveGrid)];
            // The indexes follow the order of StyleComboBox.Items: Stop, Warning, Information.
            switch (this.StyleComboBox.SelectedIndex)
            {
                // Each case swaps the preview icon and writes the matching ExcelErrorStyle to the
                // active range.
                case 0:
                    // Above 168 DPI the 200 DPI icon set is loaded; otherwise the standard set is
                    // used.
                    if (DpiAware.GetCurrentDpi() > 168)
                    {
                        this.ImageBox.Image = new System.Drawing.Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons_200dpi.Stop.png"));
                    }
                    else
                    {
                        this.ImageBox.Image = new System.Drawing.Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.Stop.png"));
                    }
                    // This handler writes the style straight to the selected range as soon as the
                    // index changes, before OK is pressed.
                    range.DataValidation.ErrorStyle = ExcelErrorStyle.Stop;
                    break;
                // Index 1 is Warning.
                case 1:
                    if (DpiAware.GetCurrentDpi() > 168)
                    {
                        this.ImageBox.Image = new System.Drawing.Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons_200dpi.Warning.png"));
                    }
                    else
                    {
                        this.ImageBox.Image = new System.Drawing.Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.Warning.png"));

                    }
                    range.DataValidation.ErrorStyle = ExcelErrorStyle.Warning;
                    break;
                // Index 2 is Information.
                case 2:
                    if (DpiAware.GetCurrentDpi() > 168)
                    {
                        this.ImageBox.Image = new System.Drawing.Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons_200dpi.Information.png"));
                    }
                    else
                    {
                        this.ImageBox.Image = new System.Drawing.Bitmap(typeof(Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet).Assembly.GetManifestResourceStream("Syncfusion.Windows.Forms.Spreadsheet.Resources.Icons.Information.png"));

                    }
                    range.DataValidation.ErrorStyle = ExcelErrorStyle.Information;
                    break;
                // Index -1, when nothing is selected, changes neither the icon nor the range.
                default:
                    break;
            }
        }

        /// <summary>
        /// ShowErrorCheckBox_Click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowErrorCheckBox_Click(object sender, System.EventArgs e)
        {
            // Unchecking keeps the error title, text and style values but disables their fields.
            // The icon is hidden rather than disabled.
            if (ShowErrorCheckBox.Checked)
            {
                // Re-enables the fields that unchecking disabled and shows the icon again.
                StyleComboBox.Enabled = true;
                StyleLabel.Enabled = true;
                ImageBox.Visible = true;
                ErrorText.Enabled = true;
                ErrorTitleBox.Enabled = true;
            }
            else
            {
                StyleComboBox.Enabled = false;
                StyleLabel.Enabled = false;
                ImageBox.Visible = false;
                ErrorText.Enabled = false;
                ErrorTitleBox.Enabled = false;
            }
        }

        /// <summary>
        /// ShowPromptBox_Click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowPromptBox_Click(object sender, System.EventArgs e)
        {
            // The prompt fields follow the check box; their text is kept either way.
            PromptBoxTitle.Enabled = ShowPromptBox.Checked;
            PromptBoxText.Enabled = ShowPromptBox.Checked;
        }

        /// <summary>
        /// Cancel_Button_Click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Button_Click(object sender, System.EventArgs e)
        {
            // CancelAction comes from the base form. Because the button's DialogResult is Cancel,
            // it also closes the form when the form is shown modally.
            this.CancelAction();
        }

        /// <summary>
        /// OKButton_Click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // Validation and applying both happen in OnApplySettings, which is also the path that
            // the AcceptButton takes.
            this.OnApplySettings();
        }

        /// <summary>
        /// ClearAllButton_Click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearAllButton_Click(object sender, System.EventArgs e)
        {
            // Index 0 is "Any value" and "between" in the lists built by InitializeValues. Setting
            // it fires SelectedValueChanged, which hides the bound fields.
            AllowComboBox.SelectedIndex = 0;
            // Index 0 is Between. Because "Any value" disables the operator list, the reset
            // operator matters only once another type is chosen.
            DataComboBox.SelectedIndex = 0;
            // Clearing the text fields leaves the check boxes as they are, so the prompt, error
            // and blank options keep their states.
            StartTextBox.Text = string.Empty;
            EndTextBox.Text = string.Empty;
            PromptBoxTitle.Text = string.Empty;
            PromptBoxText.Text = string.Empty;
            ErrorTitleBox.Text = string.Empty;
            ErrorText.Text = string.Empty;
            // Resetting the style to Stop fires StyleComboBox_SelectedIndexChanged, which also
            // writes Stop to the selected range.
            StyleComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// TabControl_Selecting event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The user cannot leave a tab while the bounds are invalid. The message is shown and
            // the tab change is cancelled. "Any value" is never checked.
            if (this.AllowComboBox.SelectedValue != null && (ExcelDataType)this.AllowComboBox.SelectedValue != ExcelDataType.Any)
            {
                // The active range of the active grid is converted to an Excel-style address.
                string range = GridExcelHelper.ConvertGridRangeToExcelRange(WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, WeltaTro.ActiveGrid);

                // The range is taken from the workbook's active sheet. Checkvalues reads only the
                // form's fields, so the range does not change the outcome.
                IRange commonrange = this.WeltaTro.Workbook.ActiveSheet.Range[range];

                if (!Checkvalues(commonrange))
                {
                    // Cancelling the Selecting event keeps the current tab selected.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// AllowComboBox_SelectedValueChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AllowComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the data source is being bound, so the layout is only
            // updated once a value exists.
            if (AllowComboBox.SelectedValue != null)
                SetVisibility((ExcelDataType)AllowComboBox.SelectedValue, (ExcelDataValidationComparisonOperator)DataComboBox.SelectedValue);
        }

        /// <summary>
        /// DataComboBox_SelectedValueChanged event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Both combo boxes must have a value, because SetVisibility takes both enums.
            if (DataComboBox.SelectedValue != null && DataComboBox.SelectedValue != null && AllowComboBox.SelectedValue != null)
                SetVisibility((ExcelDataType)AllowComboBox.SelectedValue, (ExcelDataValidationComparisonOperator)DataComboBox.SelectedValue);
        }

        #endregion

        #region Overrides


        /// <summary>
        /// Wire evnets
        /// </summary>
        protected override void WireEvents()
        {
            // Handlers are attached here rather than in InitializeComponent. Setting the initial
            // data sources and indexes there therefore runs no handler.
            this.DataComboBox.SelectedValueChanged += new System.EventHandler(this.DataComboBox_SelectedValueChanged);
            // Both SelectedValueChanged handlers call SetVisibility, so the fields follow each
            // change of type or operator.
            this.AllowComboBox.SelectedValueChanged += new System.EventHandler(this.AllowComboBox_SelectedValueChanged);
            // Tab switching is gated by Checkvalues.
            this.TabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl_Selecting);
            this.ClearAllButton.Click += new System.EventHandler(this.ClearAllButton_Click);
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
            this.ShowPromptBox.Click += new System.EventHandler(this.ShowPromptBox_Click);
            this.ShowErrorCheckBox.Click += new System.EventHandler(this.ShowErrorCheckBox_Click);
            // Style changes update the icon and write the error style to the selection at once.
            this.StyleComboBox.SelectedIndexChanged += new System.EventHandler(this.StyleComboBox_SelectedIndexChanged);
            // The base call runs after these handlers are attached.
            base.WireEvents();
        }

        /// <summary>
        /// Clears the type and operator lists when the form is closed.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The lists are cleared and released on close. After this, any code that reads
            // AllowTypeList or DataList gets null.
            AllowTypeList.Clear();
            // Clear empties the list that the combo box is bound to before the reference is
            // dropped.
            AllowTypeList = null;

            DataList.Clear();
            DataList = null;
            // The base call runs last, so FormClosed subscribers see the lists already released.
            base.OnFormClosed(e);
        }

        /// <summary>
        /// called when [form loaded].
        /// </summary>
        /// <returns></returns>
        protected override void OnLoaded()
        {
            // Both combo boxes start at index 0 so that the casts passed to SetVisibility below
            // are valid even when no cell is read.
            AllowComboBox.SelectedIndex = 0;
            // These assignments select "Any value" and Between before any cell is read.
            DataComboBox.SelectedIndex = 0;
            // Without selected ranges, no cell is read and the form keeps these defaults.
            if (this.WeltaTro.ActiveGrid.SelectedRanges != null)
            {
                // With isClearSettings set, the selected cell's rule is not read, and the form
                // opens with its defaults.
                if (!isClearSettings)
                {
                    // Each selected range is expanded first, but the method returns after the
                    // first cell it visits, so only the top-left cell of the first range is read.
                    foreach (GridRangeInfo rowCol in this.WeltaTro.ActiveGrid.SelectedRanges)
                    {
                        // The selected range is expanded before its cells are walked.
                        GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(rowCol, WeltaTro.ActiveGrid);
                        GridExcelHelper.ConvertGridRangeToExcelRange(expandRange, WeltaTro.ActiveGrid);
                        for (int i = expandRange.Left; i <= expandRange.Right; i++)
                        {
                            // i walks the columns and j walks the rows, so Range[j, i] takes the
                            // row first.
                            for (int j = expandRange.Top; j <= expandRange.Bottom; j++)
                            {
                                ValidationRange = this.WorkSheet.Range[j, i];
                                // With both combo boxes at index 0, this call lays out the "Any
                                // value" state and hides the bound fields before the stored type
                                // is applied below.
                                SetVisibility((ExcelDataType)AllowComboBox.SelectedValue, (ExcelDataValidationComparisonOperator)DataComboBox.SelectedValue);
                                bool firstIsReference = false;
                                bool secondIsReference = false;
                                // The stored formula text has no "=", so the same name and cell
                                // lookup that Checkvalues uses decides whether it is a reference.
                                if (ValidationRange.DataValidation.FirstFormula != null)
                                {
                                    string firstFormula = ValidationRange.DataValidation.FirstFormula;
                                    int firstFormularow = GridExcelHelper.RowIndex(firstFormula);
                                    int firstFormulacol = GridExcelHelper.ColumnIndex(firstFormula);

                                    if (WeltaTro.Workbook.Names.Contains(firstFormula.ToUpper()) || (firstFormularow > 0 && firstFormulacol > 0 && firstFormularow < WeltaTro.ActiveGrid.RowCount && firstFormulacol < WeltaTro.ActiveGrid.ColumnCount))
                                    {
                                        // A reference bound is shown with a leading "=", which is
                                        // how OnApplySettings recognises references.
                                        firstIsReference = true;
                                    }
                                }
                                // The second bound gets the same test on its own.
                                if (ValidationRange.DataValidation.SecondFormula != null)
                                {
                                    string secondFormula = ValidationRange.DataValidation.SecondFormula;
                                    int secondFormularow = GridExcelHelper.RowIndex(secondFormula);
                                    int secondFormulacol = GridExcelHelper.ColumnIndex(secondFormula);

                                    if (WeltaTro.Workbook.Names.Contains(secondFormula.ToUpper()) || (secondFormularow > 0 && secondFormulacol > 0 && secondFormularow < WeltaTro.ActiveGrid.RowCount && secondFormulacol < WeltaTro.ActiveGrid.ColumnCount))
                                    {
                                        secondIsReference = true;
                                    }
                                }

                                // Prompt and error texts are copied as stored, and the check boxes
                                // follow the stored show and blank flags.
                                PromptBoxTitle.Text = ValidationRange.DataValidation.PromptBoxTitle;
                                PromptBoxText.Text = ValidationRange.DataValidation.PromptBoxText;
                                ErrorTitleBox.Text = ValidationRange.DataValidation.ErrorBoxTitle;
                                ErrorText.Text = ValidationRange.DataValidation.ErrorBoxText;
                                ShowPromptBox.Checked = ValidationRange.DataValidation.ShowPromptBox;
                                ShowErrorCheckBox.Checked = ValidationRange.DataValidation.ShowErrorBox;
                                IgnoreBlankBox.Checked = ValidationRange.DataValidation.IsEmptyCellAllowed;
                                // FindIndex returns -1 when the stored type is not in the list.
                                AllowComboBox.SelectedIndex = AllowTypeList.FindIndex(dv => dv.DV_ExcelDataType == ValidationRange.DataValidation.AllowType);
                                // The operator index is found the same way, and setting an index
                                // of -1 clears the selection.
                                DataComboBox.SelectedIndex = DataList.FindIndex(dv => dv.DV_ComparisionOperator == ValidationRange.DataValidation.CompareOperator);

                                // The enabled state of the prompt and error fields follows the
                                // stored flags, because the Checked changes above do not raise the
                                // Click handlers that manage it.
                                if (!this.validationRange.DataValidation.ShowPromptBox)
                                {
                                    // Only the disabled state is set here. When the flag is on,
                                    // the fields keep the state they had when the form opened.
                                    PromptBoxTitle.Enabled = false;
                                    PromptBoxText.Enabled = false;
                                }
                                if (!this.validationRange.DataValidation.ShowErrorBox)
                                {
                                    // These are the same five changes that ShowErrorCheckBox_Click
                                    // makes when the box is unchecked.
                                    StyleComboBox.Enabled = false;
                                    StyleLabel.Enabled = false;
                                    ImageBox.Visible = false;
                                    ErrorText.Enabled = false;
                                    ErrorTitleBox.Enabled = false;
                                }
                                // Any style other than Stop or Warning is shown as Information,
                                // index 2.
                                if (ValidationRange.DataValidation.ErrorStyle == ExcelErrorStyle.Stop)
                                {
                                    // Setting the index raises SelectedIndexChanged when its
                                    // handler is attached, and that handler writes the style back
                                    // to the selection.
                                    StyleComboBox.SelectedIndex = 0;
                                }
                                else if (ValidationRange.DataValidation.ErrorStyle == ExcelErrorStyle.Warning)
                                {
                                    StyleComboBox.SelectedIndex = 1;
                                }
                                else
                                {
                                    StyleComboBox.SelectedIndex = 2;
                                }

                                if (ValidationRange.DataValidation.AllowType == ExcelDataType.List)
                                {
                                    // A List rule can carry either a formula or a value list, and
                                    // the formula takes priority.
                                    if (this.validationRange.DataValidation.FirstFormula != null)
                                    {
                                        // Quotes are removed so that a literal list such as
                                        // "\"a,b\"" appears as a,b.
                                        StartTextBox.Text = this.validationRange.DataValidation.FirstFormula.Replace("\"", "");
                                    }
                                    else
                                    {
                                        // Without a formula, the stored values are joined with
                                        // commas and empty entries are skipped. For example, ["a",
                                        // "", "b"] gives "a,b". The trailing comma is then
                                        // trimmed.
                                        string source = string.Empty;
                                        // ListOfValues is joined only when no formula is stored.
                                        foreach (string value in this.validationRange.DataValidation.ListOfValues)
                                        {
                                            if (!string.IsNullOrEmpty(value))
                                            {
                                                source += value + ",";
                                            }
                                        }
                                        // For example, "a,b," becomes "a,b", and an empty source
                                        // leaves the box empty.
                                        if (source.Length > 0 && source.LastIndexOf(',') == source.Length - 1)
                                        {
                                            StartTextBox.Text = source.Substring(0, source.Length - 1); ;
                                        }
                                        else
                                        {
                                            StartTextBox.Text = source;
                                        }
                                    }
                                    // A formula with "\0" separators is rebuilt as a comma list.
                                    // For example, "\"x\0y\"" becomes "x,y".
                                    if (this.validationRange.DataValidation.FirstFormula != null && this.validationRange.DataValidation.FirstFormula.Contains("\0"))
                                    {
                                        StartTextBox.Text = ValidationRange.DataValidation.FirstFormula.Replace("\0", ",").Replace("\"", "");
                                    }
                                    // The dropdown option is shown only when a List rule is
                                    // loaded.
                                    IncellDropDownBox.Visible = true;
                                    // The check box shows the dropdown, while the stored flag
                                    // suppresses it, so the value is inverted.
                                    IncellDropDownBox.Checked = !ValidationRange.DataValidation.IsSuppressDropDownArrow;
                                }
                                else if (ValidationRange.DataValidation.AllowType == ExcelDataType.DateTime)
                                {
                                    // DateTime.ToString writes in the current culture, and
                                    // DateTime.TryParse in Checkvalues reads back in the same
                                    // culture.
                                    StartTextBox.Text = ValidationRange.DataValidation.FirstDateTime.ToString();
                                    // The end box is filled even for one-bound operators, where it
                                    // stays hidden.
                                    EndTextBox.Text = ValidationRange.DataValidation.SecondDateTime.ToString();
                                }
                                else if (this.validationRange.DataValidation.AllowType == ExcelDataType.Time)
                                {
                                    // A Time rule also shows its stored date part, because the
                                    // full DateTime is written.
                                    StartTextBox.Text = ValidationRange.DataValidation.FirstDateTime.ToString();
                                    EndTextBox.Text = ValidationRange.DataValidation.SecondDateTime.ToString();
                                }
                                else if (this.validationRange.DataValidation.AllowType == ExcelDataType.Formula)
                                {
                                    // Custom formulas are shown without an added "=".
                                    StartTextBox.Text = ValidationRange.DataValidation.FirstFormula;
                                }
                                else
                                {
                                    // For example, a stored "B3" that is a cell inside the grid
                                    // shows as "=B3", a stored "10" shows as "10", and a null
                                    // formula gives an empty box.
                                    StartTextBox.Text = ValidationRange.DataValidation.FirstFormula != null ? (firstIsReference ? "=" : string.Empty) + ValidationRange.DataValidation.FirstFormula : string.Empty;
                                    EndTextBox.Text = ValidationRange.DataValidation.SecondFormula != null ? (secondIsReference ? "=" : string.Empty) + ValidationRange.DataValidation.SecondFormula : string.Empty;
                                }
                                // Only the first cell of the first selected range is loaded. The
                                // return also skips base.OnLoaded on this path.
                                return;
                            }
                        }
                    }
                }
            }
            // Reached only when nothing was loaded: the selected ranges are null, isClearSettings
            // is set, or no cell was visited.
            base.OnLoaded();
        }

        /// <summary>
        /// OnApplySettings event.
        /// </summary>
        /// <returns></returns>
        protected override void OnApplySettings()
        {
            // The settings are applied only when an allowed type is selected. Otherwise the flag
            // stays true and the base apply still runs.
            bool isApplyValidation = true;
            if (AllowComboBox.SelectedValue != null)
            {
                // Cells are taken from the workbook's active sheet.
                IWorksheet worksheet = WeltaTro.Workbook.ActiveSheet;
                foreach (GridRangeInfo rowCol in this.WeltaTro.ActiveGrid.SelectedRanges)
                {
                    // Each selected range is expanded the same way as in OnLoaded, so the apply
                    // covers the cells that loading looked at.
                    GridRangeInfo expandRange = GridExcelHelper.GetExpandRange(rowCol, WeltaTro.ActiveGrid);
                    GridExcelHelper.ConvertGridRangeToExcelRange(expandRange, WeltaTro.ActiveGrid);
                    // One transaction covers every cell of every selected range, so the whole
                    // apply undoes as a single step. A transaction that is already open is joined
                    // rather than nested.
                    if (!this.WeltaTro.HistoryManager.InTransaction)
                        this.WeltaTro.HistoryManager.BeginTransaction("DataValidation");
                    // Columns run in the outer loop and rows in the inner one, as in OnLoaded.
                    for (int i = expandRange.Left; i <= expandRange.Right; i++)
                    {
                        for (int j = expandRange.Top; j <= expandRange.Bottom; j++)
                        {
                            // Range takes the row first, then the column.
                            IRange range = worksheet.Range[j, i];
                            // The form's values are checked again for each cell, so an invalid
                            // entry shows its message before anything is applied to that cell.
                            if (Checkvalues(range))
                            {
                                // The history entry is pushed before the rule is applied, while
                                // the cell still holds its previous rule.
                                if (WeltaTro.HistoryManager.Enabled)
                                    WeltaTro.HistoryManager.Push(new History.HistoryDataValidationCommand(range, WeltaTro));
                                // The allowed type and operator are cast again for each cell. All
                                // other values are passed as the raw control text and check
                                // states.
                                isApplyValidation = CommandExtensions.ApplyDataValidation(this.WeltaTro, worksheet, range, (ExcelDataType)AllowComboBox.SelectedValue, (ExcelDataValidationComparisonOperator)DataComboBox.SelectedValue, StartTextBox.Text, EndTextBox.Text, PromptBoxTitle.Text, PromptBoxText.Text, ErrorTitleBox.Text, ErrorText.Text, ShowPromptBox.Checked, ShowErrorCheckBox.Checked, IgnoreBlankBox.Checked, IncellDropDownBox.Checked);
                            }
                            else
                            {
                                // An invalid check marks the apply as failed.
                                isApplyValidation = false;
                                // The apply stops at the first invalid check, and
                                // base.OnApplySettings is not called.
                                if (this.WeltaTro.HistoryManager.InTransaction)
                                    this.WeltaTro.HistoryManager.CommitTransaction();
                                // Cells already applied keep their new rule, and the history
                                // entries pushed for them are kept in the committed transaction.
                                return;
                            }
                            // The whole expanded range is repainted after every cell, so the grid
                            // reflects the new rule at once.
                            WeltaTro.ActiveGrid.InvalidateCell(expandRange, true);
                            // Grid tooltips follow the prompt check box, which is set again after
                            // each cell.
                            WeltaTro.ActiveGrid.ShowTooltip = this.ShowPromptBox.Checked;
                        }
                    }
                    // The commit sits inside the loop over selected ranges, so each range's cells
                    // form their own transaction and the next range opens a new one.
                    if (this.WeltaTro.HistoryManager.InTransaction)
                        this.WeltaTro.HistoryManager.CommitTransaction();
                }
            }
            // Only the result of the last cell applied decides whether the base apply runs.
            if (isApplyValidation)
            {
                // After an invalid check, the early return skips this call.
                base.OnApplySettings();
            }
        }

        #endregion
    }
}
