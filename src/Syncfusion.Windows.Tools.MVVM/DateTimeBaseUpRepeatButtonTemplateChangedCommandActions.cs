using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseUpRepeatButtonTemplateChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseUpRepeatButtonTemplateChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the UpRepeatButtonTemplateChanged event is triggered
    /// </summary>
    public class DateTimeBaseUpRepeatButtonTemplateChangedCommandBehavior<T>
           : DateTimeBaseUpRepeatButtonTemplateChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the UpRepeatButtonTemplateChanged event is triggered
    /// </summary>
    public class DateTimeBaseUpRepeatButtonTemplateChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command when the up repeat button template changes; the old and new template in
        /// the arguments are not passed on.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks UpRepeatButtonTemplateChanged when the control is attached; attaching twice would
        /// run the command twice for each change.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.UpRepeatButtonTemplateChanged += OnEventRaised;
        }
    }
}
