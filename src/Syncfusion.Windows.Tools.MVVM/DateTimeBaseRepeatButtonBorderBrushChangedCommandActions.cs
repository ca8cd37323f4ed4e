using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseRepeatButtonBorderBrushChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseRepeatButtonBorderBrushChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the RepeatButtonBorderBrushChanged event is triggered
    /// </summary>
    public class DateTimeBaseRepeatButtonBorderBrushChangedCommandBehavior<T>
           : DateTimeBaseRepeatButtonBorderBrushChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the RepeatButtonBorderBrushChanged event is triggered
    /// </summary>
    public class DateTimeBaseRepeatButtonBorderBrushChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command on every repeat button border brush change; the old and new brush in
        /// the arguments are ignored.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks RepeatButtonBorderBrushChanged when the control is attached; the handler is never
        /// removed in this class.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.RepeatButtonBorderBrushChanged += OnEventRaised;
        }
    }
}
