/*
 * Shows a popup page for typing a cell comment beside the spreadsheet's current cell and writes
 * the text back to that cell's range. ShowDialog must run first: it creates the Popup and hosts
 * this page in it, and the Loaded handler then reads that popup to place it. On load the page
 * saves a copy of the grid selection, loads any existing comment text and size, scrolls the cell
 * into view if it sits near the visible edge, and positions the popup to the cell's right. Losing
 * focus or pressing Escape saves the comment through AddComment and then closes the page.
 */
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    using Syncfusion.XlsIO;
    using Windows.Foundation;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Input;

    using Windows.UI.Xaml.Media;

    public sealed partial class InsertCommentPage : Page
    {
        /// <summary>
        /// To store the selected grid ranges.
        /// </summary>
        private Syncfusion.UI.Xaml.CellGrid.GridRangeInfoList selectedrangeslist;

        /// <summary>
        /// To show the comment popup page.
        /// </summary>
        private Popup ModalPopup;

        /// <summary>
        /// Specifies the current cell range.
        /// </summary>
        public IRange CurrentCellRange { get; set; }

        /// <summary>
        /// Specifies the spreadsheet.
        /// </summary>
        private WeltaTro weltaTro;

        /// <summary>
        /// Gets/Sets the spreadsheet.
        /// </summary>
        public WeltaTro WeltaTro
        {
            get { return weltaTro; }
            set { weltaTro = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InsertCommentPage"/> class.
        /// </summary>
        public InsertCommentPage()
        {
            this.InitializeComponent();
            WireEvents();
        }

        /// <summary>
        /// To display the comment popup page.
        /// </summary>
        public void ShowDialog()
        {
           
                // The Popup is created on the first show only and reused on later calls.
                if (this.ModalPopup == null)
                {
                    this.ModalPopup = new Popup();
                }               

                // Opening the popup with this page as its child loads the page, and
                // InsertCommentPage_Loaded sets offsets on ModalPopup, so the popup must exist
                // before this point.
                this.ModalPopup.Child = this;

                this.ModalPopup.IsOpen = true;
        }
        
        /// <summary>
        /// To close the popup page.
        /// </summary>
        public void Close()
        {          
          // The popup is hidden and detached before WeltaTro is cleared, because later
          // handlers on this page still read WeltaTro.
          this.ModalPopup.IsOpen = false;
          this.ModalPopup.Child = null;
          UnWireEvents();
          this.WeltaTro = null;
        }

        /// <summary>
        /// To add or remove the comment.
        /// </summary>
        private void AddComment()
        {
            var range = CurrentCellRange;
            // The page's current Height and Width become the comment's stored size, and
            // Convert.ToInt32 rounds them, so a width of 120.6 is stored as 121.
            range.AddComment().Text = CommentTextBox.Text;
            range.Comment.Height = Convert.ToInt32(Height);
            range.Comment.Width = Convert.ToInt32(Width);

            // When Commands is null, the comment is still saved, but the end-edit notice is
            // skipped.
            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.OnCommentEndEdit();
            }
        }

        private void InsertCommentPage_Unloaded(object sender, RoutedEventArgs e)
        {
            UnWireEvents();
        }

        private void CommentTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the text box commits the text and closes the page, so clicking anywhere else
            // saves the comment.
            AddComment();
            Close();
        }

        private void InsertCommentPage_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.WeltaTro.Commands != null)
            {
                this.WeltaTro.Commands.OnCommentEditing();
            }

            // A clone is kept so that Escape can put back the selection as it was when editing
            // began.
            this.selectedrangeslist = this.WeltaTro.ActiveGrid.SelectedRanges.Clone();

            var textbox = this.CommentTextBox;

            textbox.Focus(FocusState.Programmatic);

            this.CurrentCellRange = this.WeltaTro.CurrentCellRange;

            // Existing comment text is loaded for editing, and a cell without a comment starts
            // with an empty box.
            this.CommentTextBox.Text = this.CurrentCellRange.Comment != null ? this.CurrentCellRange.Comment.Text : string.Empty;

            var rowColumnIndex = this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange;

            // The active range is adjusted for covered cells before the edge checks, so those
            // checks use the adjusted Right and Bottom values.
            this.WeltaTro.ActiveGrid.SelectionController.AdjustBasedOnCoveredCell(ref rowColumnIndex);

            // If the cell is within two columns of the last visible one, the grid scrolls five
            // columns past it. For example, with last visible column 20 and Right 18, it scrolls
            // to column 23 so the popup has room.
            if (rowColumnIndex.Right >= this.WeltaTro.ActiveGrid.ScrollColumns.LastBodyVisibleLineIndex - 2)
            {
                this.WeltaTro.ActiveGrid.ScrollInView(new Syncfusion.UI.Xaml.Grid.ScrollAxis.RowColumnIndex(rowColumnIndex.Top, rowColumnIndex.Right + 5));
            }

            if (rowColumnIndex.Bottom >= this.WeltaTro.ActiveGrid.ScrollRows.LastBodyVisibleLineIndex - 2)
            {
                this.WeltaTro.ActiveGrid.ScrollInView(new Syncfusion.UI.Xaml.Grid.ScrollAxis.RowColumnIndex(rowColumnIndex.Top + 5, rowColumnIndex.Right));
            }

            // The page takes the comment's stored size, which AddComment later writes back.
            this.Height = this.CurrentCellRange.Comment.Height;

            this.Width = this.CurrentCellRange.Comment.Width;

            Rect rect = this.WeltaTro.ActiveGrid.GetCellRect(this.CurrentCellRange.Row, this.CurrentCellRange.Column);

            // Mapping the grid's origin to the root gives its position in the window, and that is
            // added to the cell rectangle, which is in grid coordinates.
            var transform = this.WeltaTro.ActiveGrid.TransformToVisual(null);

            var offset = transform.TransformPoint(new Point(0, 0));

            var col = this.WeltaTro.ActiveGrid.CurrentCell.Column;

            // A floating cell's text spills past its column, so the popup is placed after the
            // floating extent instead of at the cell's right edge.
            if (col != null && col.IsFloatingCell)
            {
                this.ModalPopup.HorizontalOffset = col.FloatingCellStartPosition + col.FloatingCellSize.Width + offset.X;
            }
            else
            {
                this.ModalPopup.HorizontalOffset = rect.Right + offset.X;
            }

            this.ModalPopup.VerticalOffset = rect.Top + offset.Y;
        }

        protected override void OnKeyDown(KeyRoutedEventArgs e)
        {
            // Escape restores the selection saved on load, commits the text if an edit is still
            // open, and then closes the page.
            if (e.Key == Windows.System.VirtualKey.Escape)
            {
                if (this.selectedrangeslist != null)
                {
                    this.WeltaTro.ActiveGrid.SelectedRanges = this.selectedrangeslist;
                    this.WeltaTro.ActiveGrid.InvalidateSelection();
                }

                // Text is saved only while the commands report an edit in progress, and Close runs
                // either way.
                if (this.WeltaTro.Commands.IsCommentInEditing)
                {
                    this.AddComment();
                }

                this.Close();
            }

            // The base handler receives every key, Escape included.
            base.OnKeyDown(e);
        }
    }
}
