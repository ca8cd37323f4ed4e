using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseIsVisibleRepeatButtonChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseIsVisibleRepeatButtonChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsVisibleRepeatButtonChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsVisibleRepeatButtonChangedCommandBehavior<T>
           : DateTimeBaseIsVisibleRepeatButtonChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsVisibleRepeatButtonChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsVisibleRepeatButtonChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command when repeat button visibility changes either way; the old and new
        /// values in the arguments are ignored.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks IsVisibleRepeatButtonChanged when the control is attached; the handler stays
        /// because nothing here removes it.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.IsVisibleRepeatButtonChanged += OnEventRaised;
        }
    }
}
