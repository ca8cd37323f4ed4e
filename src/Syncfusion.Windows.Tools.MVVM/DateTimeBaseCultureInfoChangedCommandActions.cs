using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseCultureInfoChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseCultureInfoChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the CultureInfoChanged event is triggered
    /// </summary>
    public class DateTimeBaseCultureInfoChangedCommandBehavior<T>
           : DateTimeBaseCultureInfoChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the CultureInfoChanged event is triggered
    /// </summary>
    public class DateTimeBaseCultureInfoChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command whenever the culture changes; the old and new culture in the arguments
        /// are not passed to the command.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks CultureInfoChanged when the control is attached; the handler stays because nothing
        /// here removes it.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.CultureInfoChanged += OnEventRaised;
        }
    }
}
