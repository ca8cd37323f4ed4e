using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseUnderlyingDateTimeChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseUnderlyingDateTimeChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the UnderlyingDateTimeChanged event is triggered
    /// </summary>
    public class DateTimeBaseUnderlyingDateTimeChangedCommandBehavior<T>
           : DateTimeBaseUnderlyingDateTimeChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the UnderlyingDateTimeChanged event is triggered
    /// </summary>
    public class DateTimeBaseUnderlyingDateTimeChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// The old and new date values in the event arguments are not passed on; the command must
        /// read the current date from the control.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks UnderlyingDateTimeChanged when the control is attached; attaching twice would run
        /// the command twice for each change.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.UnderlyingDateTimeChanged += OnEventRaised;
        }
    }
}
