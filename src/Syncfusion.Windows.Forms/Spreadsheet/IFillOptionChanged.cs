/*
 * Receives notice of a changed fill option, passed as a string naming the option.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    public interface IFillOptionChanged
    {
       void FillOptionChanged(string Option);
    }
}
