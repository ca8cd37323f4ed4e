using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseUpRepeatButtonMarginChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseUpRepeatButtonMarginChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the UpRepeatButtonMarginChanged event is triggered
    /// </summary>
    public class DateTimeBaseUpRepeatButtonMarginChangedCommandBehavior<T>
           : DateTimeBaseUpRepeatButtonMarginChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the UpRepeatButtonMarginChanged event is triggered
    /// </summary>
    public class DateTimeBaseUpRepeatButtonMarginChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command when the up repeat button margin changes; the old and new margin in the
        /// arguments are ignored.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks UpRepeatButtonMarginChanged when the control is attached; the down button margin
        /// has its own separate behavior.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.UpRepeatButtonMarginChanged += OnEventRaised;
        }
    }
}
