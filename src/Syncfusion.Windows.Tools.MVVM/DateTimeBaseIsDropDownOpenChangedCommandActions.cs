using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseIsDropDownOpenChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseIsDropDownOpenChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsDropDownOpenChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsDropDownOpenChangedCommandBehavior<T>
           : DateTimeBaseIsDropDownOpenChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsDropDownOpenChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsDropDownOpenChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// The old and new open state in the event arguments are ignored, so the command runs the
        /// same way for both opening and closing.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks IsDropDownOpenChanged at attach time; it fires on both transitions, so one command
        /// handles open and close alike.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.IsDropDownOpenChanged += OnEventRaised;
        }
    }
}
