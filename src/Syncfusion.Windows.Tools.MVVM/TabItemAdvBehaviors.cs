using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;

namespace Syncfusion.Windows.Tools.MVVM 
{
	/// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabItemAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabItemAdvHasHeaderChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabItemAdv"/> </typeparam>
	public class TabItemAdvHasHeaderChangedCommand : ControlCommandBase<TabItemAdvHasHeaderChangedCommandBehavior, TabItemAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabItemAdv"/> control.
	/// </summary>
	public class TabItemAdvHasHeaderChangedCommandBehavior : CommandBehaviorBase<TabItemAdv>
    {
        
        /// <summary>
		/// This method is the callbackmethod for the <c>HasHeaderChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabItemAdv"/></param>
		/// <param name="e">This provides event arguments of the HasHeaderChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs for every HasHeader change on this tab item. Whether the header is now shown is
            // not passed to the command.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>HasHeaderChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Attached per TabItemAdv, so each tab needs its own behavior to report its own header
            // changes.
            base.TargetObject.HasHeaderChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabItemAdvHasHeaderChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabItemAdvHasHeaderChangedCommandBehavior<T> : TabItemAdvHasHeaderChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabItemAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabItemAdvHeaderChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabItemAdv"/> </typeparam>
	public class TabItemAdvHeaderChangedCommand : ControlCommandBase<TabItemAdvHeaderChangedCommandBehavior, TabItemAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabItemAdv"/> control.
	/// </summary>
	public class TabItemAdvHeaderChangedCommandBehavior : CommandBehaviorBase<TabItemAdv>
    {
        
        /// <summary>
		/// This method is the callbackmethod for the <c>HeaderChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabItemAdv"/></param>
		/// <param name="e">This provides event arguments of the HeaderChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old and new header values in e are dropped, so the command has to read Header
            // itself.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>HeaderChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // PropertyChangedCallback accepts this handler because the sender parameter is typed
            // as object.
            base.TargetObject.HeaderChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabItemAdvHeaderChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabItemAdvHeaderChangedCommandBehavior<T> : TabItemAdvHeaderChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabItemAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabItemAdvIsSelectedChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabItemAdv"/> </typeparam>
	public class TabItemAdvIsSelectedChangedCommand : ControlCommandBase<TabItemAdvIsSelectedChangedCommandBehavior, TabItemAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabItemAdv"/> control.
	/// </summary>
	public class TabItemAdvIsSelectedChangedCommandBehavior : CommandBehaviorBase<TabItemAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>IsSelectedChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabItemAdv"/></param>
		/// <param name="e">This provides event arguments of the IsSelectedChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on both selection and deselection of this tab, because e is not checked for the
            // new value.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>IsSelectedChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Hooked on one tab item. A change of selection between two tabs raises this on each
            // tab that has the behavior attached.
            base.TargetObject.IsSelectedChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabItemAdvIsSelectedChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabItemAdvIsSelectedChangedCommandBehavior<T> : TabItemAdvIsSelectedChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabItemAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabItemAdvHoverBackgroundChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabItemAdv"/> </typeparam>
	public class TabItemAdvHoverBackgroundChangedCommand : ControlCommandBase<TabItemAdvHoverBackgroundChangedCommandBehavior, TabItemAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabItemAdv"/> control.
	/// </summary>
	public class TabItemAdvHoverBackgroundChangedCommandBehavior : CommandBehaviorBase<TabItemAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>HoverBackgroundChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabItemAdv"/></param>
		/// <param name="e">This provides event arguments of the HoverBackgroundChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The brush values in e are ignored. The command runs only to signal that the hover
            // background changed.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>HoverBackgroundChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Each attach adds one handler, and the command then runs once per handler on every
            // change.
            base.TargetObject.HoverBackgroundChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabItemAdvHoverBackgroundChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabItemAdvHoverBackgroundChangedCommandBehavior<T> : TabItemAdvHoverBackgroundChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabItemAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabItemAdvImageAlignmentChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabItemAdv"/> </typeparam>
	public class TabItemAdvImageAlignmentChangedCommand : ControlCommandBase<TabItemAdvImageAlignmentChangedCommandBehavior, TabItemAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabItemAdv"/> control.
	/// </summary>
	public class TabItemAdvImageAlignmentChangedCommandBehavior : CommandBehaviorBase<TabItemAdv>
    {
        
        /// <summary>
		/// This method is the callbackmethod for the <c>ImageAlignmentChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabItemAdv"/></param>
		/// <param name="e">This provides event arguments of the ImageAlignmentChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The image alignment in e is not forwarded, so the command sees only that a change
            // happened.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>ImageAlignmentChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Subscribed only on the attached TabItemAdv, through PropertyChangedCallback.
            base.TargetObject.ImageAlignmentChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabItemAdvImageAlignmentChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabItemAdvImageAlignmentChangedCommandBehavior<T> : TabItemAdvImageAlignmentChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabItemAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabItemAdvHeaderAlignmentChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabItemAdv"/> </typeparam>
	public class TabItemAdvHeaderAlignmentChangedCommand : ControlCommandBase<TabItemAdvHeaderAlignmentChangedCommandBehavior, TabItemAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabItemAdv"/> control.
	/// </summary>
	public class TabItemAdvHeaderAlignmentChangedCommandBehavior : CommandBehaviorBase<TabItemAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>HeaderAlignmentChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabItemAdv"/></param>
		/// <param name="e">This provides event arguments of the HeaderAlignmentChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any HeaderAlignment change runs the command the same way, with no parameter taken
            // from e.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>HeaderAlignmentChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Registers the handler on the target set by the base class before this override runs.
            base.TargetObject.HeaderAlignmentChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabItemAdvHeaderAlignmentChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabItemAdvHeaderAlignmentChangedCommandBehavior<T> : TabItemAdvHeaderAlignmentChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabItemAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabItemAdvImageChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabItemAdv"/> </typeparam>
	public class TabItemAdvImageChangedCommand : ControlCommandBase<TabItemAdvImageChangedCommandBehavior, TabItemAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabItemAdv"/> control.
	/// </summary>
	public class TabItemAdvImageChangedCommandBehavior : CommandBehaviorBase<TabItemAdv>
    {
     
        /// <summary>
		/// This method is the callbackmethod for the <c>ImageChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabItemAdv"/></param>
		/// <param name="e">This provides event arguments of the ImageChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs when the tab image changes. The new image in e is not passed to the command.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>ImageChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Each attach adds one subscription, so the command runs once per attached handler for
            // each image change.
            base.TargetObject.ImageChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabItemAdvImageChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabItemAdvImageChangedCommandBehavior<T> : TabItemAdvImageChangedCommandBehavior
    {
    }

}
