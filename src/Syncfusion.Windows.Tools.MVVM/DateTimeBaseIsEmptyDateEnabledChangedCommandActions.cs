using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseIsEmptyDateEnabledChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseIsEmptyDateEnabledChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsEmptyDateEnabledChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsEmptyDateEnabledChangedCommandBehavior<T>
           : DateTimeBaseIsEmptyDateEnabledChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsEmptyDateEnabledChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsEmptyDateEnabledChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command when the empty date setting turns on or off; the old and new values are
        /// not passed to the command.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks IsEmptyDateEnabledChanged at attach time; attaching twice would run the command
        /// twice for each change.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.IsEmptyDateEnabledChanged += OnEventRaised;
        }
    }
}
