using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseDownRepeatButtonTemplateChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseDownRepeatButtonTemplateChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DownRepeatButtonTemplateChanged event is triggered
    /// </summary>
    public class DateTimeBaseDownRepeatButtonTemplateChangedCommandBehavior<T>
           : DateTimeBaseDownRepeatButtonTemplateChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DownRepeatButtonTemplateChanged event is triggered
    /// </summary>
    public class DateTimeBaseDownRepeatButtonTemplateChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command when the down repeat button template changes; the old and new template
        /// in the arguments are not passed on.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks DownRepeatButtonTemplateChanged at attach time; the up button template is handled
        /// by a separate behavior, not by this one.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.DownRepeatButtonTemplateChanged += OnEventRaised;
        }
    }
}
