namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.Windows.Forms.Spreadsheet.Resources;
    using Syncfusion.XlsIO; 
    using Syncfusion.XlsIO.Implementation;

    /// <summary>
    /// Represents the class that defines a new command in spreadsheet control.
    /// </summary>
    public class FileNewCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileNewCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FileNewCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // New, Save, Close, SaveAs, Open and Encrypt are always enabled and have no grid or
            // editing checks.
            return true;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            this.CreateNewWorkBook();
            base.OnExecute(parameter);
        }

        /// <summary>
        /// Creates new work book.
        /// </summary>
        private void CreateNewWorkBook()
        {
            if (this.ShowDialog())
            {
                // The new workbook is created with one worksheet.
                this.WeltaTro.Create(1);
            }
        }

        /// <summary>
        /// Shows the message box.
        /// </summary>
        /// <returns>Determine whether the dialog has opened or not.</returns>
        private bool ShowDialog()
        {
            bool canOpenDialog = true;
            // With DisplayAlerts off, the current workbook is replaced without asking to save.
            if (this.WeltaTro.DisplayAlerts)
            {
                // Yes saves and then continues. No continues without saving. Only Cancel stops the
                // new workbook from being created.
                DialogResult result = MessageBox.Show(GridResourceWrapper.ValidationMessage_SaveChanges, GridResourceWrapper.Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    this.WeltaTro.Save();
                }
                else if (result == DialogResult.Cancel)
                {
                    canOpenDialog = false;
                }
            }

            return canOpenDialog;
        }
    }

    /// <summary>
    /// Represents the class that defines a new command in spreadsheet control.
    /// </summary>
    public class FileSaveCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSaveCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FileSaveCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            try
            {
                // A workbook opened read-only cannot be written back to its file, so Save becomes
                // SaveAs.
                if (this.WeltaTro.isOpenReadOnly)
                {
                    this.WeltaTro.SaveAs();
                }
                else
                {
                    this.WeltaTro.Save();
                }
            }
            catch (Exception ex)
            {
                // Save errors are shown to the user instead of being rethrown, and the base still
                // runs afterwards.
                this.WeltaTro.DisplayMessageBox(ex.Message, GridResourceWrapper.Warning, MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that defines a new command in spreadsheet control.
    /// </summary>
    public class FileCloseCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileCloseCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FileCloseCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // The save prompt appears only when cells were modified and alerts are on. Otherwise
            // closing goes ahead without asking.
            if ((this.WeltaTro.Workbook as WorkbookImpl).IsCellModified == true && this.WeltaTro.DisplayAlerts == true)
            {
                if (this.WeltaTro.DisplayAlerts)
                {
                    DialogResult result = MessageBox.Show(GridResourceWrapper.ValidationMessage_SaveChanges, GridResourceWrapper.Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    // Cancel closes the prompt and leaves everything open.
                    if (result == DialogResult.Yes || result == DialogResult.No)
                    {
                        if (result == DialogResult.Yes)
                        {
                            this.WeltaTro.Save();
                        }

                        // If this is the last visible form, the whole application exits. Otherwise
                        // only the form that hosts the spreadsheet is closed.
                        if (Application.OpenForms.Cast<Form>().Count(form => form.Visible) == 1)
                            Application.Exit();
                        else
                        {
                            Form parentForm = this.WeltaTro.FindForm();
                            if (parentForm != null)
                                parentForm.Close();
                        }
                    }
                }
            }
            else
                if (Application.OpenForms.Cast<Form>().Count(form => form.Visible) == 1)
                    Application.Exit();
                else
                {
                    Form parentForm = this.WeltaTro.FindForm();
                    if (parentForm != null)
                        parentForm.Close();
                }

            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that defines a new command in spreadsheet control.
    /// </summary>
    public class FileSaveAsCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileSaveAsCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FileSaveAsCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            try
            {
                this.WeltaTro.SaveAs();
            }
            catch (Exception ex)
            {
                // Errors from SaveAs, such as a file locked by another process, are shown as a
                // warning instead of being rethrown.
                this.WeltaTro.DisplayMessageBox(ex.Message, GridResourceWrapper.Warning, MessageBoxButtons.OK, MessageBoxIcon.None);
            }

            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that defines a new command in spreadsheet control.
    /// </summary>
    public class FileOpenCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileOpenCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FileOpenCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            byte[] workbookData = null;
            OpenFileDialog fileDialog = new OpenFileDialog();
            // Filter indexes start at 1, so 4 selects the last entry, "All Excel Files".
            fileDialog.FilterIndex = 4;
            fileDialog.Filter = "Excel 97 to 2003 Workbook|*.xls|Excel Workbook(*.xlsx)|*.xlsx|CSV (Comma delimited)|*.csv|All Excel Files|*.xlsx;*.xlsm;*.xls;*.xlt;*.csv";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream stream = null;
                    if ((stream = fileDialog.OpenFile()) != null)
                    {
                        // The whole file is copied into memory and the stream is closed before the
                        // workbook is opened. The workbook then reads from its own copy and does
                        // not hold the file open.
                        workbookData = new byte[stream.Length];
                        stream.Read(workbookData, 0, (int)stream.Length);
                    }

                    stream.Close();
                    MemoryStream memStream = new MemoryStream(workbookData);
                    this.WeltaTro.Open(memStream);
                    // The path and name are set only after Open, so a file that fails to open
                    // leaves them as they were.
                    WeltaTro.FilePath = fileDialog.FileName;
                    WeltaTro.FileName = Path.GetFileNameWithoutExtension(fileDialog.SafeFileName);
                }
                catch (Exception ex)
                {
                    // A sharing violation is found by matching the exception message text. The
                    // user is then asked whether to open the file read-only.
                    if (ex is IOException && ex.Message.Contains("The process cannot access the file"))
                        WeltaTro.isOpenReadOnly = WeltaTro.DisplayMessageBox(fileDialog.FileName + " used by another process. Open as read-only? ", GridResourceWrapper.Open, MessageBoxButtons.YesNo, MessageBoxIcon.None);
                    else
                        WeltaTro.DisplayMessageBox(ex.Message, GridResourceWrapper.Warning, MessageBoxButtons.OK, MessageBoxIcon.None);
                    // isOpenReadOnly keeps its value after this, and FileSaveCommand later uses it
                    // to turn Save into SaveAs.
                    if (WeltaTro.isOpenReadOnly)
                        WeltaTro.OpenReadOnly(fileDialog.FileName);
                }
            }

            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that defines a new command in spreadsheet control.
    /// </summary>
    public class FileEncryptCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileEncryptCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FileEncryptCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            EncryptCommandForm form = new EncryptCommandForm();
            form.WeltaTro = this.WeltaTro;
            form.Text = GridResourceWrapper.EncryptDocument;
            // The dialog is modal. The base runs only after it has closed.
            form.ShowDialog();
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that defines a new command in spreadsheet control.
    /// </summary>
    public class GridLinesVisibilityCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GridLinesVisibilityCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public GridLinesVisibilityCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid == null)
            {
                return false;
            }

            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell ||
                !this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // This toggles from the active sheet's own gridline state, so each sheet keeps its own
            // setting.
            this.WeltaTro.SetGridLinesVisibility(!(this.WeltaTro.Workbook.ActiveSheet.IsGridLinesVisible));
        }
    }

    /// <summary>
    /// Represents the class that defines a new command in spreadsheet control.
    /// </summary>
    public class FormulaBarVisibilityCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormulaBarVisibilityCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public FormulaBarVisibilityCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid == null)
            {
                return false;
            }

            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell ||
                !this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // The formula bar setting belongs to the control, not to a sheet, so it applies to all
            // sheets.
            this.WeltaTro.FormulaBarVisibility = !(this.WeltaTro.FormulaBarVisibility);
            base.OnExecute(parameter);
        }
    }

    /// <summary>
    /// Represents the class that defines a new command in spreadsheet control.
    /// </summary>
    public class HeadingsVisibilityCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HeadingsVisibilityCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"><see cref="Spreadsheet"/> control.</param>
        /// <param name="commandName">Command name.</param>
        public HeadingsVisibilityCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Determines whether the command can be executed in its current state.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        /// <returns><see langword="true"/> if this command can be executed; otherwise, <see langword="false"/>.</returns>
        public override bool OnCanExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid == null)
            {
                return false;
            }

            return !this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell ||
                !this.WeltaTro.ActiveGrid.CurrentCell.IsEditing && !this.WeltaTro.Commands.IsCommentInEditing;
        }

        /// <summary>
        /// Executes the specified parameter.
        /// </summary>
        /// <param name="parameter">Callback command parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // This toggles from the active sheet's header state, so other sheets are not changed.
            this.WeltaTro.SetRowColumnHeadersVisibility(!(this.WeltaTro.Workbook.ActiveSheet.IsRowColumnHeadersVisible));
        }
    }
}
