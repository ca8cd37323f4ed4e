using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    //Interface to notify PasteOptionChanged
    public interface IPasteOptionChanged
    {
        void PasteOptionChanged(PasteOptions option);
    }

    //To Notify Fill Option Change in Fill Controller
    public interface IFillOptionChanged
    {
        /// <summary>
        /// Receives the chosen fill option as text rather than an enumeration value.
        /// </summary>
        void FillOptionChanged(string Option);
    }

    public enum SearchBy
    {
        ByRows,
        ByColumns,
    }

    //To define Paste Special Options
    public enum PasteOptions
    {
        /// <summary>
        /// Numeric values are fixed from zero, so code storing or casting them depends on this
        /// order.
        /// </summary>
        Paste = 0,
        Formula = 1,
        Value = 2,
        Format = 3,
        FormulaFormat = 4,
        ValueFormat = 5
    }

    /// <summary>
    /// None is zero, so a default MovingDirection means no movement.
    /// </summary>
    public enum MovingDirection
    {
        None = 0,
        Left = 1,
        Down = 2,
        Right = 3,
        Up = 4
    }
}
