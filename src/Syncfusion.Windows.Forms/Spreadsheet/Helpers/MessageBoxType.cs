/*
 * Button sets a spreadsheet message box can show, from Close alone to Yes, No and Cancel.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.Helpers
{

    public enum MessageBoxType
    {
        Close,
        OK,
        OKCancel,
        YesNo,
        RetryCancel,
        YesNoCancel
    }
}
