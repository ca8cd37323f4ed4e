using System;
using System.Collections.Generic;
using Windows.UI.Xaml.Data;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    public partial class WeltaTroRibbon
    {
        /// <summary>
        /// Initializes a ribbon for the spreadsheet given as its data context; the number format
        /// box offers the formats of <see cref="NumberFormat"/>, the font box common font families.
        /// </summary>
        public WeltaTroRibbon()
        {
            this.DefaultStyleKey = typeof(WeltaTroRibbon);
            this.NumberFormatSource = NumberFormat.RibbonFormats();
            this.FontFamilyNames = new List<string> { "Arial", "Algerian", "Calibri", "Consolas", "Georgia", "Segoe UI", "Tahoma", "Times New Roman", "Verdana" };
            // MyDataContext follows the data context, so the ribbon wires itself to the
            // spreadsheet it is given.
            this.SetBinding(MyDataContextProperty, new Binding());
            this.Unloaded += WeltaTroRibbon_Unloaded;
        }

        /// <summary>
        /// Detaches the ribbon from its controls and from the spreadsheet (managed cleanup only).
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            this.UnWireEvents();
            this.UnWire(this.WeltaTro);
            this.WeltaTro = null;
        }
    }
}
