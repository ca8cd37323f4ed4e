using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBasePatternChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBasePatternChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the PatternChanged event is triggered
    /// </summary>
    public class DateTimeBasePatternChangedCommandBehavior<T>
           : DateTimeBasePatternChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the PatternChanged event is triggered
    /// </summary>
    public class DateTimeBasePatternChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command whenever the pattern changes; the old and new values in the arguments
        /// are ignored.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks PatternChanged at attach time; the handler stays attached because nothing here
        /// removes it.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.PatternChanged += OnEventRaised;
        }
    }
}
