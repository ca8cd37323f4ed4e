using Syncfusion.UI.Xaml.Controls.QuasaTra;
using System;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents the class that provides drop-down paste option.
    /// </summary>
    public partial class PasteDropDownItem : Control, IDisposable
    {
        #region Fields

        /// <summary>
        /// Copy paste internal fields
        /// </summary>
        private SpreadsheetCopyPaste copyPaste;

        #region Button Fields

        /// <summary>
        /// Paste button field.
        /// </summary>
        private QuasaTraButton PasteButton;

        /// <summary>
        /// Paste formula button field.
        /// </summary>
        private QuasaTraButton PasteFormulaButton;

        /// <summary>
        /// Paste value button field.
        /// </summary>
        private QuasaTraButton PasteValueButton;

        /// <summary>
        /// Paste all button field.
        /// </summary>
        private QuasaTraButton PasteAllButton;

        /// <summary>
        /// Paste formula format button field.
        /// </summary>
        private QuasaTraButton PasteFormulaFormatButton;

        /// <summary>
        /// Paste value format button field.
        /// </summary>
        private QuasaTraButton PasteValueFormatButton;

        /// <summary>
        /// Paste format button field.
        /// </summary>
        private QuasaTraButton PasteFormatButton;

        #endregion

        #endregion

        #region Internal properties

        /// <summary>
        /// Gets or sets the handler to inform paste option.
        /// </summary>
        internal IPasteOptionChanged PasteOptionChangedHandler
        {
            get;
            set;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PasteDropDownItem"/> class.
        /// </summary>
        public PasteDropDownItem()
        {
            // This makes the control use the default style and template keyed by its own type,
            // which must contain the parts looked up in OnApplyTemplate.
            this.DefaultStyleKey = typeof(PasteDropDownItem);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PasteDropDownItem"/> class.
        /// </summary>
        /// <param name="changedHandler">The handler to inform paste option changed.</param>
        public PasteDropDownItem(IPasteOptionChanged changedHandler) : this()
        {
            this.PasteOptionChangedHandler = changedHandler;
            // The list popup is read through this reference, so the handler passed in is expected
            // to be a SpreadsheetCopyPaste.
            this.copyPaste = changedHandler as SpreadsheetCopyPaste;
            // When the outer paste option popup closes, the inner list closes with it, so the list
            // never stays open on its own.
            this.copyPaste.PasteOptionPopup.Closed += PasteOptionPopup_Closed;
        }

        /// <summary>
        /// Invoked whenever application code or internal processes call ApplyTemplate; gets the template parts and wires their events.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.PasteButton = this.GetTemplateChild("PART_PasteButton") as QuasaTraButton;
            this.PasteFormulaButton = this.GetTemplateChild("PasteFormulaButton") as QuasaTraButton;
            this.PasteValueButton = this.GetTemplateChild("PasteValueButton") as QuasaTraButton;
            this.PasteAllButton = this.GetTemplateChild("PasteAllButton") as QuasaTraButton;
            this.PasteFormulaFormatButton = this.GetTemplateChild("PasteFormulaFormatButton") as QuasaTraButton;
            this.PasteValueFormatButton = this.GetTemplateChild("PasteValueFormatButton") as QuasaTraButton;
            this.PasteFormatButton = this.GetTemplateChild("PasteFormatButton") as QuasaTraButton;

            // The list popup from the template is stored on the copy-paste handler rather than on
            // this control, so the handler and the click handlers below all work on the same popup
            // instance.
            this.copyPaste.PasteOptionListPopup = this.GetTemplateChild("popup") as Popup;
            // Events are wired only after every part has been looked up, so each handler sees the
            // buttons and popup of the current template.
            this.WireEvents();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Invokes when paste option popup closed.
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The eventargs.</param>
        private void PasteOptionPopup_Closed(object sender, object e)
        {
            // The outer popup can close before a template has been applied, when the list popup
            // has not been assigned yet.
            if (this.copyPaste.PasteOptionListPopup != null)
            {
                this.copyPaste.PasteOptionListPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Occurs when paste button clicked in paste option.
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The eventargs.</param>
        private void PasteButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // The paste button only opens the list; the paste mode is chosen by one of the items
            // in it.
            this.copyPaste.PasteOptionListPopup.IsOpen = true;
        }

        /// <summary>
        /// Occurs when paste formula button clicked in paste option.
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The eventargs.</param>
        private void PasteFormulaButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // The list is closed before the handler is told of the choice, so it is already hidden
            // while the paste runs.
            this.copyPaste.PasteOptionListPopup.IsOpen = false;
            // With no handler the click only closes the list.
            if (this.PasteOptionChangedHandler != null)
            {
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.Formula);
            }
        }

        /// <summary>
        /// Occurs when paste value button clicked in paste option.
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The eventargs.</param>
        private void PasteValueButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            this.copyPaste.PasteOptionListPopup.IsOpen = false;
            if (this.PasteOptionChangedHandler != null)
            {
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.Value);
            }
        }

        /// <summary>
        /// Occurs when paste all button clicked in paste option.
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The eventargs.</param>
        private void PasteAllButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            this.copyPaste.PasteOptionListPopup.IsOpen = false;
            if (this.PasteOptionChangedHandler != null)
            {
                // The paste all item maps to PasteOptions.Paste, which stands for pasting
                // everything.
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.Paste);
            }
        }

        /// <summary>
        /// Occurs when paste formula and formatting button clicked in paste option.
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The eventargs.</param>
        private void PasteFormulaFormatButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            this.copyPaste.PasteOptionListPopup.IsOpen = false;
            if (this.PasteOptionChangedHandler != null)
            {
                // Formulas together with their formatting.
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.FormulaFormat);
            }
        }

        /// <summary>
        /// Occurs when paste value and formatting button clicked in paste option.
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The eventargs.</param>
        private void PasteValueFormatButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            this.copyPaste.PasteOptionListPopup.IsOpen = false;
            if (this.PasteOptionChangedHandler != null)
            {
                // Values together with their formatting.
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.ValueFormat);
            }
        }

        /// <summary>
        /// Occurs when paste formatting button clicked in paste option.
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The eventargs.</param>
        private void PasteFormatButton_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            this.copyPaste.PasteOptionListPopup.IsOpen = false;
            if (this.PasteOptionChangedHandler != null)
            {
                // Formatting only, without formulas or values.
                this.PasteOptionChangedHandler.PasteOptionChanged(PasteOptions.Format);
            }
        }

        /// <summary>
        /// Wire up the events.
        /// </summary>
        private void WireEvents()
        {
            this.PasteButton.Click += PasteButton_Click;

            // Each list item is optional in the template; an item that is not present just gets no
            // handler.
            if (this.PasteFormulaButton != null)
            {
                this.PasteFormulaButton.Click += PasteFormulaButton_Click;
            }

            if (this.PasteValueButton != null)
            {
                this.PasteValueButton.Click += PasteValueButton_Click;
            }

            if (this.PasteAllButton != null)
            {
                this.PasteAllButton.Click += PasteAllButton_Click;
            }

            if (this.PasteFormulaFormatButton != null)
            {
                this.PasteFormulaFormatButton.Click += PasteFormulaFormatButton_Click;
            }

            if (this.PasteValueFormatButton != null)
            {
                this.PasteValueFormatButton.Click += PasteValueFormatButton_Click;
            }

            if (this.PasteFormatButton != null)
            {
                this.PasteFormatButton.Click += PasteFormatButton_Click;
            }
        }

        /// <summary>
        /// Unwires the events wired by <see cref="WireEvents"/>.
        /// </summary>
        private void UnWireEvents()
        {
            if (this.PasteButton != null)
                this.PasteButton.Click -= PasteButton_Click;
            if (this.PasteFormulaButton != null)
                this.PasteFormulaButton.Click -= PasteFormulaButton_Click;
            if (this.PasteValueButton != null)
                this.PasteValueButton.Click -= PasteValueButton_Click;
            if (this.PasteAllButton != null)
                this.PasteAllButton.Click -= PasteAllButton_Click;
            if (this.PasteFormulaFormatButton != null)
                this.PasteFormulaFormatButton.Click -= PasteFormulaFormatButton_Click;
            if (this.PasteValueFormatButton != null)
                this.PasteValueFormatButton.Click -= PasteValueFormatButton_Click;
            if (this.PasteFormatButton != null)
                this.PasteFormatButton.Click -= PasteFormatButton_Click;
        }

        /// <summary>
        /// Unwires the buttons of the drop-down (managed cleanup only).
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;
            UnWireEvents();
        }

        #endregion

        /// <summary>
        /// Releases the resources used by the <see cref="PasteDropDownItem"/>.
        /// </summary>
        public void Dispose()
        {
            // The public Dispose passes true so the shared path knows it was called from code and
            // not from a finalizer; finalization is then suppressed because that work is already
            // done.
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
