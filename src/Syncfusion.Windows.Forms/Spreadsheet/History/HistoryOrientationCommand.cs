/*
 * Undoes and redoes text rotation. The rotation angle of a range's cell style is saved when the
 * command is built and restored on Execute.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;

    /// <summary>
    /// Represents the text orientation command.
    /// </summary>
    public class HistoryOrientationCommand : HistoryCommand
    {
        public HistoryOrientationCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            WeltaTro = weltaTro;
            // A command built inside Execute reads the angle still in place, before this command
            // overwrites it.
            this.RotationAngle = range.CellStyle.Rotation;
        }

        private int RotationAngle { get; set; }

        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    // The opposite command is created first, so it holds the angle that is about
                    // to be replaced.
                    WeltaTro.HistoryManager.RedoStack.Push(new HistoryOrientationCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(new HistoryOrientationCommand(Range, WeltaTro));
                    break;
            }

            this.Range.CellStyle.Rotation = RotationAngle;
            base.Execute(mode);
        }
    }
}
