using System;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Clipboard operations of a grid: copy, cut and paste of the selected ranges.
    /// </summary>
    public abstract class GridCopyPaste : IDisposable
    {
        /// <summary>
        /// Gets or sets whether the copied cells are cut (cleared when pasted).
        /// </summary>
        public bool NeedToCut { get; set; }

        /// <summary>
        /// Copies the selected cells to the clipboard.
        /// </summary>
        public abstract void Copy();

        /// <summary>
        /// Copies the range to the clipboard; needToCut marks it to be cleared when pasted.
        /// </summary>
        public abstract void Copy(GridRangeInfo range, bool needToCut);

        /// <summary>
        /// Cuts the selected cells to the clipboard.
        /// </summary>
        public abstract void Cut();

        /// <summary>
        /// Pastes the clipboard into the selected cells.
        /// </summary>
        public abstract void Paste();

        /// <summary>
        /// Pastes the text of the clipboard (copied outside the grid) at the range.
        /// </summary>
        protected abstract void PasteFromClipboard(GridRangeInfo range);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
