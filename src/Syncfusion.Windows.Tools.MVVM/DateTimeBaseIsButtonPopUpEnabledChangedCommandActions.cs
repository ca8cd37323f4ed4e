using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseIsButtonPopUpEnabledChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseIsButtonPopUpEnabledChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsButtonPopUpEnabledChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsButtonPopUpEnabledChangedCommandBehavior<T>
           : DateTimeBaseIsButtonPopUpEnabledChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the IsButtonPopUpEnabledChanged event is triggered
    /// </summary>
    public class DateTimeBaseIsButtonPopUpEnabledChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command when the button popup setting turns on or off; the old and new values
        /// in the arguments are ignored.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks IsButtonPopUpEnabledChanged when the control is attached; the handler is never
        /// removed in this class.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.IsButtonPopUpEnabledChanged += OnEventRaised;
        }
    }
}
