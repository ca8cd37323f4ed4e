namespace Syncfusion.Windows.Tools.MVVM
{
    using System.Windows;
    using System.Windows.Controls;
	using Syncfusion.Windows.Tools;
	using Syncfusion.Windows.Tools.Controls;
    using Syncfusion.Windows.Shared;
    
    /// <summary>
    /// MVVM Command for RangeChanged event of RangeSlider.
    /// </summary>
    public class RangeSliderRangeChangedCommand : ControlCommandBase<RangeSliderRangeChangedCommandBehavior, RangeSlider>
    {
    }
    
    /// <summary>
    /// Behavior class for RangeSliderRangeChangedCommand.
    /// </summary>
    public class RangeSliderRangeChangedCommandBehavior : CommandBehaviorBase<RangeSlider>
    {
        /// <summary>
        /// The range change carries DependencyPropertyChangedEventArgs, but its values are not
        /// forwarded to the command.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Dragging a thumb can raise this event many times in a row, and the command runs for
            // each of them.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // RangeChanged and ValueChanged are separate subscriptions, so a view model binding
            // both may run two commands for a single user action.
            this.TargetObject.RangeChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for RangeSliderRangeChangedCommand
    /// </summary>
    public class RangeSliderRangeChangedCommandBehavior<T> : RangeSliderRangeChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for ValueChanged event of RangeSlider.
    /// </summary>
    public class RangeSliderValueChangedCommand : ControlCommandBase<RangeSliderValueChangedCommandBehavior, RangeSlider>
    {
    }
    
    /// <summary>
    /// Behavior class for RangeSliderValueChangedCommand.
    /// </summary>
    public class RangeSliderValueChangedCommandBehavior : CommandBehaviorBase<RangeSlider>
    {
        /// <summary>
        /// The new value is in the event arguments, which this handler ignores.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The command runs for every value change the slider raises, including ones set from
            // code rather than by the user.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal in this class, so the slider keeps the
            // behavior alive.
            this.TargetObject.ValueChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for RangeSliderValueChangedCommand
    /// </summary>
    public class RangeSliderValueChangedCommandBehavior<T> : RangeSliderValueChangedCommandBehavior
    {
    }
}
