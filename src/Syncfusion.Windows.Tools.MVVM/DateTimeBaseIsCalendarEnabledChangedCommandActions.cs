using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseIsCalendarEnabledChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseIsCalendarEnabledChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsCalendarEnabledChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsCalendarEnabledChangedCommandBehavior<T>
           : DateTimeBaseIsCalendarEnabledChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsCalendarEnabledChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsCalendarEnabledChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command when the calendar setting turns on or off; the old and new values in
        /// the arguments are not passed on.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks IsCalendarEnabledChanged at attach time; attaching twice would run the command
        /// twice for each change.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.IsCalendarEnabledChanged += OnEventRaised;
        }
    }
}
