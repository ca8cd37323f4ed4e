using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;

namespace Syncfusion.Windows.Tools.MVVM 
{
	/// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TaskBar"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TaskBarGroupOrientationChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TaskBar"/> </typeparam>
	public class TaskBarGroupOrientationChangedCommand : ControlCommandBase<TaskBarGroupOrientationChangedCommandBehavior, TaskBar>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TaskBar"/> control.
	/// </summary>
	public class TaskBarGroupOrientationChangedCommandBehavior : CommandBehaviorBase<TaskBar>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>GroupOrientationChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TaskBar"/></param>
		/// <param name="e">This provides event arguments of the GroupOrientationChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs the command for every change of GroupOrientation and drops the orientation
            // value carried in e, so a bound command gets no parameter and must read the current
            // orientation from the TaskBar or from a separate binding.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>GroupOrientationChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Subscribes once on the attached TaskBar through PropertyChangedCallback. Attaching
            // the behavior again adds a second handler, and the command would then run twice per
            // change.
            base.TargetObject.GroupOrientationChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TaskBarGroupOrientationChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TaskBarGroupOrientationChangedCommandBehavior<T> : TaskBarGroupOrientationChangedCommandBehavior
    {
    }

}
