using System.Linq;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// The Spreadsheet namespace contains the classes pertaining to the Spreadsheet library. The <see cref="WeltaTro"/> enables users to 
    /// view, enter, and modify text and numerical data like Microsoft Excel and Google Sheet.
    /// </summary>
    /// <remarks>
    /// <para><b>Data Persistence and Rendering in memory - </b></para>
    /// <para>The <see cref="WeltaTro"/> uses a powerful, cross-platform, COM - free, native .NET <see cref="XlsIO"/> library 
    /// to open, build, edit, and save Excel spreadsheets without Microsoft Excel dependencies.</para>
    /// <para></para>
    /// <para><b>Formula computation support - </b></para>
    /// <para>It offers an internal Calc Engine to compute more than 300 Excel - like formulas.</para>
    /// <para></para>
    /// <para><b>Conditional Formatting and Formulae - </b></para>
    /// <para>You can set up UI rules to view and edit Conditional Formatting. In addition, there are built-in libraries for more than 170 lookup, 
    /// logical, mathematical, and statistical operations.</para>
    /// <para></para>
    /// <para><b>Cell and data management - </b></para>
    /// <para>Row and column resizing and hiding, import and export from Excel, clip boarding, marking cells as readonly, conditional formatting, merging 
    /// and sorting cells, inserting or deleting rows and columns, creating a name for the cell range, inserting and editing 
    /// comments, double-click cell editing, data validation, filtering, inserting and editing hyperlinks, and undo/redo functionality.
    /// </para>
    /// <para></para>
    /// <para><b>Styling - </b></para>
    /// <para>Styling features include number formatting, alignment, font, border and background, cell styles, and table styles.</para>
    /// <para></para>
    /// <para><b>Charts - </b></para>
    /// <para>You can insert and edit column, line, area, scatter, pie and bar charts in the spreadsheet.</para>
    /// <para></para>
    /// <para><b>Images - </b></para>
    /// <para>You can insert and edit pictures, shapes, &amp; icons in the spreadsheet.</para>
    /// <para></para>
    /// <para><b>Smartart - </b></para>
    /// <para>You can insert and edit smartart in the spreadsheet.</para>
    /// <para></para>
    /// <para><b>Charts and smartarts in shapes - </b></para>
    /// <para>You can also insert and edit charts and smartarts in shapes</para>
    /// <para></para>
    /// <para><b>Window and work sheet actions - </b></para>
    /// <para>Support for freeze pane and splitting window options. Various worksheet actions such as hide and unhide, insert and 
    /// delete, move and copy, tab color, and rename options are also available.</para>
    /// <para></para>
    /// <para><b>Ribbon - </b></para>
    /// <para>You can customize ribbon to your Extensible Application such as file operation, clip boarding, document formatting, spell check, table styles, and chart formatting using APIs.</para>
    /// </remarks>
    internal class NamespaceDoc
    {
    }
}
