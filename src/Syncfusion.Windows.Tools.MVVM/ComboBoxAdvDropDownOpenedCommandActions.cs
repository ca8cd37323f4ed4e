using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class ComboBoxAdvDropDownOpenedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.ComboBoxAdvDropDownOpenedCommandBehavior, Syncfusion.Windows.Tools.Controls.ComboBoxAdv>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DropDownOpened event is triggered
    /// </summary>
    public class ComboBoxAdvDropDownOpenedCommandBehavior<T>
           : ComboBoxAdvDropDownOpenedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DropDownOpened event is triggered
    /// </summary>
    public class ComboBoxAdvDropDownOpenedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.ComboBoxAdv>
    {
        /// <summary>
        /// Runs the command each time the drop-down opens; nothing from the event arguments is
        /// passed to the command.
        /// </summary>
        protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks DropDownOpened when the combo box is attached; the handler is added only here and
        /// is never removed in this class.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.DropDownOpened += OnEventRaised;
        }
    }
}
