/*
 * Creates a new workbook after asking whether to save the current one. OnExecute starts
 * CreateNewWorkBook without awaiting it, so base.OnExecute runs before the user answers.
 * ShowDialog shows the save prompt when alerts are enabled and saves on a confirming answer. It
 * returns whether a new workbook may be created, and Create runs only when that result is true.
 */
using System;
using System.Threading.Tasks;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Defines the methods and properties that are used to Create New Workbook in spreadsheet.
    /// </summary>
    public class FileNewCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileNewCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">WeltaTro object.</param>
        /// <param name="commandName">Name of the command.</param>
        public FileNewCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <inheritdoc/>
        protected override void OnExecute(object parameter)
        {
            CreateNewWorkBook();
            base.OnExecute(parameter);
        }

        private async void CreateNewWorkBook()
        {
            if (await ShowDialog())
            {
                WeltaTro.Create(1);
            }
        }

        private async Task<bool> ShowDialog()
        {
            Tuple<bool, string> result = null;

            if (this.WeltaTro.DisplayAlerts)
            {           
                // Mobile devices get a Yes/No prompt; an empty button text is treated as the
                // prompt being dismissed, which cancels creation.
                if (Windows.System.Profile.AnalyticsInfo.VersionInfo.DeviceFamily == "Windows.Mobile")
                {
                    result = await GridExcelHelper.ShowMessageBox(Resources.GridResourceWrapper.ValidationMessage_SaveChanges, MessageBoxType.YesNo);
                    if (string.IsNullOrEmpty(result.Item2))
                    {
                        return false;
                    }
                }
                else
                {
                    result = await GridExcelHelper.ShowMessageBox(Resources.GridResourceWrapper.ValidationMessage_SaveChanges, MessageBoxType.YesNoCancel);
                }
                               
                // Choosing No skips saving and still allows the new workbook.
                if (result.Item2 == Resources.GridResourceWrapper.No)
                {
                    return await Task.FromResult(true);
                }
                else if (result.Item1)
                {
                    await this.WeltaTro.Save();
                }

                return await Task.FromResult(result.Item1);
            }
            else
            {
                // With alerts disabled there is no prompt or save, and a new workbook is created
                // directly.
                return await Task.FromResult(true);
            }
        }
    }
}
