using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Base for spreadsheet commands. ICommand calls go through the virtual OnCanExecute and
    /// OnExecute, which derived commands override.
    /// </summary>
    public class CommandBase : System.Windows.Input.ICommand
    {
        /// <summary>
        /// Gets or sets the WeltaTro control
        /// </summary>
        public WeltaTro WeltaTro
        {
            get;
            internal set;
        }

        /// <summary>
        /// Gets or sets the command name
        /// </summary>
        protected internal string CommandName
        {
            get;
            internal set;
        }


        /// <summary>
        /// Initializes a new instance of the CommandBase class
        /// </summary>
        /// <param name="spreadsheetControl">Instance of the WeltaTro control to which the command will be binded</param>
        /// <param name="commandName">Name of the command</param>
        internal CommandBase(WeltaTro spreadsheetControl, string commandName)
        {
            this.WeltaTro = spreadsheetControl;
            this.CommandName = commandName;
        }

        #region ICommand Members

        /// <summary>
        /// Calls the OnCanExecute method that will determine whether the command can be executed 
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        /// <returns>Returns true if the specified parameter can be executed; otherwise false</returns>
        public bool CanExecute(object parameter)
        {
            return OnCanExecute(parameter);
        }

        /// <summary>
        /// Determines whether the command can be executed
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        /// <returns>Returns true if the specified parameter can be executed; otherwise false</returns>
        public virtual bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid == null)
                return false;
            // When no cell is current the command stays available; otherwise it is blocked while a
            // cell or a comment is being edited.
            return WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell ? !WeltaTro.ActiveGrid.CurrentCell.IsEditing && !WeltaTro.Commands.IsCommentInEditing : true;
        }

        /// <summary>
        /// Raises the CanExecuteChanged event
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Raises the CanExecuteChanged event
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            // Raised only when there are subscribers.
            if (this.CanExecuteChanged != null)
                this.CanExecuteChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Calls the OnExecute method that will be used for execute the command
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        public virtual void Execute(object parameter)
        {
            var commands = this.WeltaTro.Commands;
            // A handler of the executing notification can cancel the command by returning false;
            // without a Commands collection the command always runs.
            if (commands != null && !commands.RaiseCommandExecuting(CommandName))
                return;
            // Any open popup is hidden before the command runs.
            this.WeltaTro.ActiveGrid.ShowHidePopup(false);
            OnExecute(parameter);
        }
        #endregion

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        protected virtual void OnExecute(object parameter)
        {
            // The default execution only returns focus to the grid.
            this.WeltaTro.FocusActiveGrid();
        }
    }
}
