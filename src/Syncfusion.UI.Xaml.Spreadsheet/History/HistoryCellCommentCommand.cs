/*
 * Restores a cell's note for undo and redo. The constructor records whether the range has a
 * comment and, if it does, the comment's text, width and height. Execute pushes a snapshot of the
 * current comment onto the opposite stack. It then removes the comment when none was recorded, or
 * otherwise recreates it if needed and writes the recorded text and size back.
 */
using System.Collections.Generic;
using System.Windows;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
	public class HistoryCellCommentCommand : HistoryCommand
    {
        /// <summary>
        /// Acts as the marker of whether a comment existed at snapshot time. Restoring uses the
        /// separate text and size values, so a newly added comment object still gets them.
        /// </summary>
        private CommentShapeImpl CellComment { get; set; }

        private string CommentText { get; set; }

        private int CommentWidth { get; set; }

        private int CommentHeight { get; set; }

        public HistoryCellCommentCommand(IRange range, WeltaTro weltaTro)
        {
            Range = range;
            this.WeltaTro = weltaTro;
            if (Range.Comment == null)
            {
                CellComment = null;
            }
            else
            {
                this.CellComment = Range.Comment as CommentShapeImpl;
                CommentText = Range.Comment.Text;
                CommentWidth = Range.Comment.Width;
                CommentHeight = Range.Comment.Height;
            }
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryCellCommentCommand(Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryCellCommentCommand(Range, this.WeltaTro));
                    break;
                default:
                    break;
            }
            if (this.CellComment == null)
            {
                if (Range.Comment != null)
                {
                    Range.Comment.Remove();
                }
            }
            else
            {
                if (Range.Comment == null)
                {
                    Range.AddComment();
                }
                Range.Comment.Text = this.CommentText;
                Range.Comment.Width = this.CommentWidth;
                Range.Comment.Height = this.CommentHeight;
            }
            base.Execute(mode);
        }


    }
}
