using System;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;

using System.Windows.Forms.Design;
using Syncfusion.Windows.Forms.Tools.Design;

namespace Syncfusion.Windows.Forms.CellGrid.Helpers
{
    /// <summary>
    /// Provides for event handlers that use GridCellContextMenuOpeningEventArgs events.
    /// </summary>
    public sealed class CellContextMenuOpeningEventArgs:Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel.SyncfusionHandledEventArgs
    {		 
        private RowColumnIndex cell;
        private ContextMenuStrip contextmenu;
        /// <summary>
        /// Constructor for CellContextMenuOpeningEventArgs
        /// </summary>
        /// <param name="cell">RowColumnIndex of clicked cell</param>		
        public CellContextMenuOpeningEventArgs(RowColumnIndex cell)
        {
            // The cell is fixed at construction; CellContextMenu starts null until a handler
            // assigns one.
            this.cell=cell;
        }

        /// <summary>
        /// Property for Holding context menu to be shown.
        /// </summary>
        public ContextMenuStrip CellContextMenu
        {
            get{return this.contextmenu;}
            set
            {
                this.contextmenu=value;
            } 
        }

        /// <summary>
        ///Property for handling the RowColumnIndex of clicked cell
        /// </summary>
        public RowColumnIndex Cell
        {
            get{return this.cell;}
        }
    }

    /// <summary>
    /// Provides the data for GridControl events that encapsulates GridEventHandler.
    /// </summary>
    public class GridHandledEventArgs:GridEventArgs
    {
        private bool handled;

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public GridHandledEventArgs()
        {
            // Events go unhandled by default, so the grid keeps its own behavior unless a handler
            // sets Handled.
            this.handled=false;
        }

        public GridHandledEventArgs(bool handled)
        {
            this.handled=handled;
        }


        public bool Handled
        {
            get{return this.handled;}
            set{this.handled=value;}
        }		
    }

    /// <summary>
    /// Provides the data necessary for the GridControl events related to Cut & Paste.
    /// </summary>
    public class GridCutPasteEventArgs:GridHandledEventArgs
    {
        private GridRangeInfo range;
		
        /// <summary>
        /// Constructor accepting the cut or paste range.
        /// </summary>
        public GridCutPasteEventArgs(GridRangeInfo range)
        {
            // Range stays settable, so a handler may replace the cut or paste range before the
            // grid uses it.
            this.range=range;
        }
		
        /// <summary>
        /// Gets the cut and paste range.
        /// </summary>
        public GridRangeInfo Range
        {
            get{return this.range;}
            set{this.range=value;}
        }
    }

    /// <summary>
    /// Provides the data for GridControl events related to resizing columns or rows.
    /// </summary>
    public class ResizingColumnsEventArgs:Syncfusion.Windows.Forms.CellGrid.Helpers.GridCancelEventArgs
    {

        /// <summary>
        /// originalSource is ignored. ColumnIndex and Reason are set only inside this assembly,
        /// while handlers may change Width or set Cancel.
        /// </summary>
        public ResizingColumnsEventArgs(object originalSource)
        {
        }

        public int ColumnIndex{get; internal set;}

        /// <summary>
        /// Width is a double and starts at 0 until the grid assigns it.
        /// </summary>
        public double Width{get; set;}

        public ResizingReason Reason{get; internal set;}
    }

    /// <summary>
    /// Provides the data for GridControl events related to resizing columns or rows.
    /// </summary>
    public class ResizingRowsEventArgs:Syncfusion.Windows.Forms.CellGrid.Helpers.GridCancelEventArgs
    {

        /// <summary>
        /// originalSource is ignored. Handlers may change Height; RowIndex and Reason are read-only
        /// outside this assembly.
        /// </summary>
        public ResizingRowsEventArgs(object originalSource)
        {}

        public int RowIndex{get; internal set;}

        public double Height{get; set;}

        public ResizingReason Reason{get; internal set;}
    }

    /// <summary>
    /// Provides event arguments for the GridControl.CellCommentOpening event.
    /// </summary>
    public class CellCommentOpeningEventArgs : GridCancelEventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CellCommentOpeningEventArgs(RowColumnIndex cell)
        {
            this.Cell = cell;
            // -1 in Height and Width marks a size that no one has set, so it can be told apart
            // from a real 0 size.
            this.Height = -1;
            this.Width = -1;
        }

        /// <summary>
        /// Gets the RowColumnIndex for cell.
        /// </summary>
        public RowColumnIndex Cell { get; private set; }

        /// <summary>
        /// Comment and CommentBrush start null unless a handler supplies them.
        /// </summary>
        public string Comment { get; set; }

        public System.Drawing.Brush CommentBrush { get; set; }

        public int Height { get; set; }

        public int Width { get; set; }
    }

    /// <summary>
    /// Provides event arguments for GridControl.CellTooltipOpening event.
    /// </summary>
    public class CellTooltipOpeningEventArgs : GridCancelEventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CellTooltipOpeningEventArgs(RowColumnIndex cell)
        {
            this.Cell = cell;
        }

        /// <summary>
        /// Gets the RowColumnIndex for cell.
        /// </summary>
        public RowColumnIndex Cell { get; private set; }

        /// <summary>
        /// Both tooltip strings start null until a handler or the grid sets them.
        /// </summary>
        public string Tooltip { get; set; }

        public string DataValidationTooltip { get; set; }
    }

    /// <summary>
    /// Provides the data for GridControl.SelectionChanging Event
    /// </summary>
    public class SelectionChangingEventArgs: Syncfusion.Windows.Forms.CellGrid.Helpers.GridCancelEventArgs
    {

        /// <summary>
        /// Returns the Range of the cell user currently selected.
        /// </summary>
        public GridRangeInfo ActiveRange{get; set;}

        /// <summary>
        /// Returns the new ranges.
        /// </summary>
        public GridRangeInfoList NewRanges{get; set;}

        /// <summary>
        /// OldRanges can be set only inside this assembly, while handlers may replace NewRanges and
        /// ActiveRange.
        /// </summary>
        public GridRangeInfoList OldRanges{get; internal set;}

        public ActivationTrigger SelectionTrigger{get; internal set;}

    }

    /// <summary>
    /// Provide the data for GridControl.SelectionChanged event.
    /// </summary>
    public class SelectionChangedEventArgs : GridEventArgs
    {
        /// <summary>
        /// Returns selected range.
        /// </summary>
        public GridRangeInfo ActiveRange{get; internal set;}

        /// <summary>
        /// Returns new ranges.
        /// </summary>
        public GridRangeInfoList NewRanges{get; internal set;}

        /// <summary>
        /// Returns old ranges.
        /// </summary>
        public GridRangeInfoList OldRanges{get; internal set;}

        /// <summary>
        /// Every property here can be set only inside this assembly, because the selection has
        /// already changed.
        /// </summary>
        public ActivationTrigger SelectionTrigger{get; internal set;}
    }
}
