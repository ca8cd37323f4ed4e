using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseIsScrollingOnCircleChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseIsScrollingOnCircleChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsScrollingOnCircleChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsScrollingOnCircleChangedCommandBehavior<T>
           : DateTimeBaseIsScrollingOnCircleChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsScrollingOnCircleChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsScrollingOnCircleChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command on every change of the scrolling setting in either direction; the old
        /// and new values in the arguments are ignored.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks IsScrollingOnCircleChanged at attach time; the handler is added only here and is
        /// never removed in this class.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.IsScrollingOnCircleChanged += OnEventRaised;
        }
    }
}
