using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseRepeatButtonBorderThicknessChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseRepeatButtonBorderThicknessChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the RepeatButtonBorderThicknessChanged event is triggered
    /// </summary>
    public class DateTimeBaseRepeatButtonBorderThicknessChangedCommandBehavior<T>
           : DateTimeBaseRepeatButtonBorderThicknessChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the RepeatButtonBorderThicknessChanged event is triggered
    /// </summary>
    public class DateTimeBaseRepeatButtonBorderThicknessChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command on every repeat button border thickness change; the old and new
        /// thickness in the arguments are not passed on.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks RepeatButtonBorderThicknessChanged at attach time; attaching twice would run the
        /// command twice for each change.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.RepeatButtonBorderThicknessChanged += OnEventRaised;
        }
    }
}
