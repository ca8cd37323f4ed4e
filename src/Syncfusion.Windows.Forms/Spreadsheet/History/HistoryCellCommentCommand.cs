/*
 * Undoes and redoes changes to a cell's comment, including adding or removing it. The constructor
 * records whether the range has a comment and, if so, its text, width and height. Execute pushes a
 * snapshot of the present comment onto the opposite stack, then makes the range match the saved
 * state.
 */
using System;
using System.Collections.Generic;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    public class HistoryCellCommentCommand : HistoryCommand
    {
        private CommentShapeImpl CellComment
        {
            get;
            set;
        }

        private string CommentText
        {
            get;
            set;
        }

        private int CommentWidth
        {
            get;
            set;
        }

        private int CommentHeight
        {
            get;
            set;
        }

        public HistoryCellCommentCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            WeltaTro = weltaTro;
            // When there is no comment, only CellComment is set to null. Execute reads a null
            // CellComment as meaning the cell should end with no comment.
            if (Range.Comment == null)
            {
                CellComment = null;
                return;
            }
            CellComment = Range.Comment as CommentShapeImpl;
            CommentText = Range.Comment.Text;
            CommentWidth = Range.Comment.Width;
            CommentHeight = Range.Comment.Height;
        }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryCellCommentCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryCellCommentCommand(Range, WeltaTro));
                    break;
            }
            // Removing the comment only when one exists means undoing an add on a cell that
            // already lacks a comment does nothing.
            if (CellComment == null)
            {
                if (this.Range.Comment != null)
                    this.Range.Comment.Remove();
            }
            else
            {
                // If the comment is gone since the snapshot, a new one is added so the saved text,
                // width and height can be applied.
                if (Range.Comment == null)
                    Range.AddComment();
                Range.Comment.Text = CommentText;
                Range.Comment.Width = CommentWidth;
                Range.Comment.Height = CommentHeight;

            }
            base.Execute(mode);
        }
    }
}
