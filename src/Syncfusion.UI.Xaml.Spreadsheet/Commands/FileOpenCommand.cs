/*
 * Lets the user pick an .xls, .xlsx, .xlsm or .csv file and opens it in the control. The chosen
 * file's path and name are stored on the control. The file is added to the future access list, and
 * then it is opened. Any exception is shown in a message box and replaced by a freshly created
 * workbook. The one exception is an error with the exact protected-workbook message, which is
 * ignored.
 */
using Windows.Storage.AccessCache;
using Windows.Storage.Pickers;
using System;
using System.Collections.Generic;
using Windows.System.Profile;
using Windows.UI.Popups;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Defines methods and properties that are used to Open an existing Workbook or CSV file in spreadsheet.
    /// </summary>
    public class FileOpenCommand : CommandBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileOpenCommand" /> class.
        /// </summary>
        /// <param name="spreadsheetControl">WeltaTro object.</param>
        /// <param name="commandName">Name of the command.</param>
        public FileOpenCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <inheritdoc/>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        /// <inheritdoc/>
        protected override async void OnExecute(object parameter)
        {
            FileOpenPicker fileOpenPicker = new FileOpenPicker();
            fileOpenPicker.ViewMode = PickerViewMode.List;
            fileOpenPicker.SuggestedStartLocation = PickerLocationId.Desktop;
            fileOpenPicker.FileTypeFilter.Add(".xls");
            fileOpenPicker.FileTypeFilter.Add(".xlsx");
            fileOpenPicker.FileTypeFilter.Add(".xlsm");
            fileOpenPicker.FileTypeFilter.Add(".csv");

            try
            {
                var storageFile = await fileOpenPicker.PickSingleFileAsync();

                // Cancelling the picker yields null, so the current workbook is left untouched.
                if (storageFile != null)
                {
                    WeltaTro.FilePath = storageFile.Path;
                    // Strips the extension for the display name, e.g. Name "Budget.xlsx" with
                    // FileType ".xlsx" gives "Budget".
                    WeltaTro.FileName = storageFile.Name.Replace(storageFile.FileType, string.Empty);
                    // Adding the file to the future access list lets the app reach it again
                    // through the stored path later.
                    StorageApplicationPermissions.FutureAccessList.Add(storageFile);
                    await WeltaTro.Open(storageFile);
                }
            }
            catch (Exception ex)
            {
                // The message is compared as exact text, so only that wording is ignored.
                if (!ex.Message.Equals("Workbook is protected and password wasn't specified."))
                {
                    // The message box is not awaited, so Create runs at once and replaces whatever
                    // was loaded.
                    WeltaTro.DisplayMessageBox("Error: Could not read file from disk. Original error: " + ex.Message, MessageBoxType.OK);
                    WeltaTro.Create(1);
                }
            }
        }
    }
}
