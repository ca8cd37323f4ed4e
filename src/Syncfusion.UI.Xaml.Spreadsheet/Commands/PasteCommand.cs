using Syncfusion.UI.Xaml.CellGrid;
using System;
using System.Linq;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command class to paste the cell content
    /// </summary>
    public class PasteCommand : ClipboardCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PasteCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public PasteCommand(WeltaTro spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Return whether the command can execute or not
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            // Clipboard access can throw when the clipboard is busy or unavailable; the catch then
            // enables the command rather than disabling it.
            try
            {
                // A pasteable shape wins before the system clipboard is inspected at all.
                if (WeltaTro.GraphicCopyPaste.CanPaste())
                {
                    return true;
                }

                // Get the content as a dataPackageView object.
                DataPackageView dataPackageView = Clipboard.GetContent();

                // Return false if the clipboard is empty.
                if (dataPackageView.AvailableFormats.Count <= 0)
                {
                    return false;
                }

                // Only text content can be pasted into cells, so an image-only or file-only
                // clipboard disables the command.
                if (!dataPackageView.Contains(StandardDataFormats.Text))
                {
                    return false;
                }

                return base.OnCanExecute(parameter);
            }
            catch (Exception)
            {
                // Failing open means a paste may still be attempted and must cope with an
                // unreadable clipboard.
                return true;
            }
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
            // A non-null parameter must be a PasteOptions value or the cast throws; it routes the
            // paste through the control with a cloned selection so later selection changes do not
            // alter the target.
            if(parameter != null)                
                this.WeltaTro.CopyPaste.Paste(this.WeltaTro.ActiveGrid.SelectedRanges.Clone(), (PasteOptions)parameter);
            else
                this.WeltaTro.ActiveGrid.CopyPaste.Paste();
            base.OnExecute(parameter);
        }
    }
}
