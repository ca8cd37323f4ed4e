using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseDownRepeatButtonMarginChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseDownRepeatButtonMarginChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DownRepeatButtonMarginChanged event is triggered
    /// </summary>
    public class DateTimeBaseDownRepeatButtonMarginChangedCommandBehavior<T>
           : DateTimeBaseDownRepeatButtonMarginChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DownRepeatButtonMarginChanged event is triggered
    /// </summary>
    public class DateTimeBaseDownRepeatButtonMarginChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command when the down repeat button margin changes; the old and new margin in
        /// the arguments are ignored.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks DownRepeatButtonMarginChanged at attach time; the up button margin is handled by a
        /// separate behavior, not by this one.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.DownRepeatButtonMarginChanged += OnEventRaised;
        }
    }
}
