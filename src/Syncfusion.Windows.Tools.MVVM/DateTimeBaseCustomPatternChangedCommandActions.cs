using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseCustomPatternChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseCustomPatternChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the CustomPatternChanged event is triggered
    /// </summary>
    public class DateTimeBaseCustomPatternChangedCommandBehavior<T>
           : DateTimeBaseCustomPatternChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the CustomPatternChanged event is triggered
    /// </summary>
    public class DateTimeBaseCustomPatternChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command whenever the custom pattern changes; the old and new pattern in the
        /// arguments are not passed on.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks CustomPatternChanged when the control is attached; attaching twice would run the
        /// command twice per change.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.CustomPatternChanged += OnEventRaised;
        }
    }
}
