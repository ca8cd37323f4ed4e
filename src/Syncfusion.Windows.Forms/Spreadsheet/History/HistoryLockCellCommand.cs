using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// The history command for cell locking.
    /// </summary>
    public class HistoryLockCellCommand : HistoryCommand
    {
        #region Constructor

        /// <summary>
        /// Initalizes a new instance of <see cref="HistoryLockCellCommand"/>.
        /// </summary>
        /// <param name="range">Worksheet range.</param>
        /// <param name="weltaTro">The spreadsheet object.</param>
        public HistoryLockCellCommand(IRange range, Spreadsheet weltaTro)
        {
            Range = range;
            // The lock state is read here, so the command restores the state the range had when it
            // was recorded, not the state it has when executed.
            IsLocked = range.CellStyle.Locked;
            WeltaTro = weltaTro;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the cell is locked.
        /// </summary>
        private bool IsLocked { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes a command.
        /// </summary>
        /// <param name="mode"><see cref="CommandMode"/> to execute.</param>
        public override void Execute(CommandMode mode)
        {
            // Before the stored state is applied, a new command snapshots the current state and
            // goes onto the opposite stack, so this change can itself be reversed.
            switch (mode)
            {
                case CommandMode.Undo:
                    WeltaTro.HistoryManager.RedoStack.Push(
                        new HistoryLockCellCommand(Range, WeltaTro));
                    break;
                case CommandMode.Redo:
                    WeltaTro.HistoryManager.UndoStack.Push(
                        new HistoryLockCellCommand(Range, WeltaTro));
                    break;
            }

            // This must run after the snapshot above, otherwise the snapshot would capture the
            // restored value instead of the one being replaced.
            Range.CellStyle.Locked = IsLocked;

            base.Execute(mode);
        }

        #endregion
    }
}
