/*
 * Receives notice of a changed paste option, passed as a PasteOptions value.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    public interface IPasteOptionChanged
    {
        void PasteOptionChanged(PasteOptions option);
    }
}
