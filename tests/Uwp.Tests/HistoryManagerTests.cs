/*
 * Checks the spreadsheet's undo and redo history with a logging change that, when replayed, puts a
 * copy of itself on the opposite stack. One test runs a single history through several steps: a
 * hidden sheet's change being skipped, redo, a new push clearing redo, and disabling. The other
 * checks that a transaction must be begun before it is committed and cannot be begun twice.
 */
using System;
using System.Collections.Generic;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;
using Xunit;

namespace Uwp.Tests
{
    public class HistoryManagerTests
    {
        /// <summary>
        /// A recorded change that, like the spreadsheet's own commands, puts its inverse on the
        /// other stack when it is replayed.
        /// </summary>
        private class RecordedChange : HistoryCommandBase
        {
            private readonly HistoryManager _manager;
            private readonly List<string> _log;
            private readonly string _name;

            public RecordedChange(HistoryManager manager, IRange range, string name, List<string> log)
            {
                _manager = manager;
                _name = name;
                _log = log;
                Range = range;
            }

            public override string Description { get { return _name; } }

            /// <summary>
            /// Each replay logs "name mode" and leaves a fresh copy on the opposite stack, so an
            /// undo makes the change redoable and a redo makes it undoable again; without the push
            /// both stacks would run dry after one replay.
            /// </summary>
            public override void Execute(CommandMode mode)
            {
                _log.Add(_name + " " + mode);
                if (mode == CommandMode.Undo)
                    _manager.RedoStack.Push(new RecordedChange(_manager, Range, _name, _log));
                else
                    _manager.UndoStack.Push(new RecordedChange(_manager, Range, _name, _log));
            }
        }

        [Fact]
        public void UndoSkipsChangesOfHiddenSheetsAndANewChangeEmptiesTheRedoHistory()
        {
            using (var engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(2);
                IWorksheet shown = book.Worksheets[0];
                IWorksheet hidden = book.Worksheets[1];
                hidden.Visibility = WorksheetVisibility.Hidden;
                var log = new List<string>();
                var history = new HistoryManager(null);

                history.Push(new RecordedChange(history, shown["A1"], "first", log));
                history.Push(new RecordedChange(history, hidden["A1"], "hidden", log));
                // Undo drops the hidden sheet's change without running it, since the log gains no
                // entry for it, and goes on to undo "first", so both leave the undo stack.
                history.Undo();
                Assert.Equal(new[] { "first Undo" }, log);
                Assert.Empty(history.UndoStack);

                history.Redo();
                Assert.Equal(new[] { "first Undo", "first Redo" }, log);
                history.Undo();
                Assert.Single(history.RedoStack);

                // The log now holds three entries and the redo stack one; the push must drop that
                // redo entry, so the next Redo replays nothing and the count stays at 3.
                history.Push(new RecordedChange(history, shown["B1"], "second", log));
                Assert.Empty(history.RedoStack);
                history.Redo();
                Assert.Equal(3, log.Count);

                history.Enabled = false;
                history.Undo();
                Assert.Equal(3, log.Count);
            }
        }

        [Fact]
        public void TransactionsDoNotNest()
        {
            var history = new HistoryManager(null);
            Assert.Throws<InvalidOperationException>(() => history.CommitTransaction());
            history.BeginTransaction("Bold");
            Assert.Throws<InvalidOperationException>(() => history.BeginTransaction("Italic"));
        }
    }
}
