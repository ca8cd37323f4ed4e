/*
 * Command contract: CanExecute reports whether Execute may run for a given parameter.
 */
using System;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public interface ICommand
    {
        bool CanExecute(Object parameter);

         void Execute(Object parameter);

    }
}
