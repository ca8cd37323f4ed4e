using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

using Syncfusion.XlsIO.Parser.Biff_Records;
#if UNIVERSAL
using Windows.System;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml;
using Windows.UI;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Core;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Popups;
using Windows.Storage.Pickers;
using Windows.Graphics.Display;
using Windows.UI.Xaml.Shapes;
#endif

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents the Spreadsheet Group button.
    /// </summary>
    public class SpreadsheetGroupButton : ToggleButton
    {
        private IOutlineWrapper outlineWrapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetGroupButton"/> class.
        /// </summary>
        public SpreadsheetGroupButton()
        {
            this.DefaultStyleKey = typeof(SpreadsheetGroupButton);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetGroupButton"/> class.
        /// </summary>
        /// <param name="outlineWrapper">The outline wrapper.</param>
        public SpreadsheetGroupButton(IOutlineWrapper outlineWrapper)
        {
            this.DefaultStyleKey = typeof(SpreadsheetGroupButton);
            OutlineWrapper = outlineWrapper;
        }

        /// <summary>
        /// Gets or sets the  outline wrapper.
        /// </summary>
        public IOutlineWrapper OutlineWrapper
        {
            get { return this.outlineWrapper; }
            set { this.outlineWrapper = value; }
        }
    }
}
