using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class ComboBoxAdvDropDownClosedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.ComboBoxAdvDropDownClosedCommandBehavior, Syncfusion.Windows.Tools.Controls.ComboBoxAdv>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DropDownClosed event is triggered
    /// </summary>
    public class ComboBoxAdvDropDownClosedCommandBehavior<T>
           : ComboBoxAdvDropDownClosedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DropDownClosed event is triggered
    /// </summary>
    public class ComboBoxAdvDropDownClosedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.ComboBoxAdv>
    {
        /// <summary>
        /// Runs the command whenever the drop-down closes, whether or not the selection changed;
        /// the event arguments carry nothing used here.
        /// </summary>
        protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks DropDownClosed at attach time; a second attach would add the same handler again
        /// and run the command twice per close.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.DropDownClosed += OnEventRaised;
        }
    }
}
