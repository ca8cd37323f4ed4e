using System;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// Clipboard commands of a grid. The grid holds no cell values, so the base class only keeps
    /// the copied range and whether it was cut; a grid over a data source puts the values on the
    /// clipboard and takes them back in the overrides.
    /// </summary>
    public class GridCopyPaste : IDisposable
    {
        private bool isDisposed;

        public GridCopyPaste()
        {
        }

        /// <summary>
        /// The grid whose selection is copied and pasted.
        /// </summary>
        public ObdeDex Grid { get; internal set; }

        /// <summary>
        /// The range last copied or cut; null when nothing was.
        /// </summary>
        public GridRangeInfo CopiedRange { get; private set; }

        /// <summary>
        /// True when the copied range is to be cleared once it is pasted.
        /// </summary>
        protected bool NeedToCut { get; set; }

        public virtual void Copy(GridRangeInfo range, bool needToCut)
        {
            this.CopiedRange = range;
            this.NeedToCut = needToCut;
        }

        public virtual void Copy()
        {
            if (Grid != null)
            {
                Copy(Grid.SelectedRanges.ActiveRange, false);
            }
        }

        public virtual void Cut()
        {
            if (Grid != null)
            {
                Copy(Grid.SelectedRanges.ActiveRange, true);
            }
        }

        public virtual void Paste()
        {
            if (Grid != null)
            {
                PasteFromClipboard(Grid.SelectedRanges.ActiveRange);
            }
        }

        public void Dispose()
        {
            if (!isDisposed)
            {
                isDisposed = true;
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Pastes what the clipboard holds into range.
        /// </summary>
        protected virtual void PasteFromClipboard(GridRangeInfo range)
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CopiedRange = null;
                Grid = null;
            }
        }
    }
}
