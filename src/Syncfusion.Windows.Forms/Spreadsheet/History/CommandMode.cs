/*
 * Names the two directions a history command runs in: undo or redo.
 */
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public enum CommandMode
    {
        Undo,
        Redo,
    }
}
