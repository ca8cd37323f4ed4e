using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class DateTimeBaseRepeatButtonBackgroundChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.DateTimeBaseRepeatButtonBackgroundChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the RepeatButtonBackgroundChanged event is triggered
    /// </summary>
    public class DateTimeBaseRepeatButtonBackgroundChangedCommandBehavior<T>
           : DateTimeBaseRepeatButtonBackgroundChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the RepeatButtonBackgroundChanged event is triggered
    /// </summary>
    public class DateTimeBaseRepeatButtonBackgroundChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DateTimeBase>
    {
        /// <summary>
        /// Runs the command on every repeat button background change; the old and new brush in the
        /// arguments are not passed to the command.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks RepeatButtonBackgroundChanged at attach time; attaching twice would run the
        /// command twice per change.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.RepeatButtonBackgroundChanged += OnEventRaised;
        }
    }
}
