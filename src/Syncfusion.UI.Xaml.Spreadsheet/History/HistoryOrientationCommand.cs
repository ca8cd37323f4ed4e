using System;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Represents the history orientation command.
    /// </summary>
    public class HistoryOrientationCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryOrientationCommand"/> class.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <param name="weltaTro">The WeltaTro instance.</param>
        public HistoryOrientationCommand(IRange range, WeltaTro weltaTro)
        {
            this.Range = range;
            this.WeltaTro = weltaTro;
            // The rotation is read once for the whole range, so cells that had different angles
            // all get this single value on restore.
            this.RotationAngle = range.CellStyle.Rotation;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the rotation angle.
        /// </summary>
        /// <value>
        /// The rotation angle.
        /// </value>
        private int RotationAngle { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Executes the specified history command mode.
        /// </summary>
        /// <param name="mode">The <see cref="CommandMode"/> mode.</param>
        public override void Execute(CommandMode mode)
        {
            switch (mode)
            {
                case CommandMode.Undo:
                    {
                        // The opposite command is built before the rotation changes, so it holds
                        // the angle now shown.
                        this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryOrientationCommand(this.Range, this.WeltaTro));
                    }

                    break;
                case CommandMode.Redo:
                    {
                        this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryOrientationCommand(this.Range, this.WeltaTro));
                    }

                    break;
            }

            // The same write serves undo and redo. The command only restores the angle it captured
            // when it was built.
            this.Range.CellStyle.Rotation = this.RotationAngle;
            base.Execute(mode);
        }
        #endregion
    }
}
