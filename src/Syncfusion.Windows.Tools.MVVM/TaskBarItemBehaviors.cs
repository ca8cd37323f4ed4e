using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;

namespace Syncfusion.Windows.Tools.MVVM 
{
	/// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TaskBarItem"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TaskBarItemArrowStyleChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TaskBarItem"/> </typeparam>
	public class TaskBarItemArrowStyleChangedCommand : ControlCommandBase<TaskBarItemArrowStyleChangedCommandBehavior, TaskBarItem>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TaskBarItem"/> control.
	/// </summary>
	public class TaskBarItemArrowStyleChangedCommandBehavior : CommandBehaviorBase<TaskBarItem>
    {
        
        /// <summary>
		/// This method is the callbackmethod for the <c>ArrowStyleChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TaskBarItem"/></param>
		/// <param name="e">This provides event arguments of the ArrowStyleChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The arrow style values in e are ignored. The command is only told that ArrowStyle
            // changed.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>ArrowStyleChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Hooked on the attached TaskBarItem only. Each attach adds one more handler.
            base.TargetObject.ArrowStyleChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TaskBarItemArrowStyleChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TaskBarItemArrowStyleChangedCommandBehavior<T> : TaskBarItemArrowStyleChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TaskBarItem"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TaskBarItemHeaderHeightChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TaskBarItem"/> </typeparam>
	public class TaskBarItemHeaderHeightChangedCommand : ControlCommandBase<TaskBarItemHeaderHeightChangedCommandBehavior, TaskBarItem>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TaskBarItem"/> control.
	/// </summary>
	public class TaskBarItemHeaderHeightChangedCommandBehavior : CommandBehaviorBase<TaskBarItem>
    {
     
        /// <summary>
		/// This method is the callbackmethod for the <c>HeaderHeightChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TaskBarItem"/></param>
		/// <param name="e">This provides event arguments of the HeaderHeightChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old and new heights in e are not forwarded, so the command must read
            // HeaderHeight from the item if it needs the value.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>HeaderHeightChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Subscribed through PropertyChangedCallback. The object sender parameter is what lets
            // this method fit that delegate.
            base.TargetObject.HeaderHeightChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TaskBarItemHeaderHeightChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TaskBarItemHeaderHeightChangedCommandBehavior<T> : TaskBarItemHeaderHeightChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TaskBarItem"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TaskBarItemIsExpandedChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TaskBarItem"/> </typeparam>
	public class TaskBarItemIsExpandedChangedCommand : ControlCommandBase<TaskBarItemIsExpandedChangedCommandBehavior, TaskBarItem>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TaskBarItem"/> control.
	/// </summary>
	public class TaskBarItemIsExpandedChangedCommandBehavior : CommandBehaviorBase<TaskBarItem>
    {
        
        /// <summary>
		/// This method is the callbackmethod for the <c>IsExpandedChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TaskBarItem"/></param>
		/// <param name="e">This provides event arguments of the IsExpandedChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on both expanding and collapsing, since e is never checked. The view-model has
            // to read IsExpanded to tell them apart.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>IsExpandedChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // One subscription per call. A behavior attached twice runs the command twice for each
            // expand or collapse.
            base.TargetObject.IsExpandedChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }
}
