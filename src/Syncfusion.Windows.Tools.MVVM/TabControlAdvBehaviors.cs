using System;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools.Controls;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvTabPanelStyleChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvTabPanelStyleChangedCommand : ControlCommandBase<TabControlAdvTabPanelStyleChangedCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvTabPanelStyleChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        

        /// <summary>
		/// This method is the callbackmethod for the <c>TabPanelStyleChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the TabPanelStyleChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs the bound command for every TabPanelStyle change. The old and new values in e
            // are not passed on, so the command has to read the current style from the control or
            // the view-model.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>TabPanelStyleChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Only the target from OnTargetAttached is hooked. The method group fits
            // PropertyChangedCallback because OnEventRaised takes object, which accepts any
            // sender. Each call adds one more subscription, so the command runs once per
            // subscription.
            base.TargetObject.TabPanelStyleChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvTabPanelStyleChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvTabPanelStyleChangedCommandBehavior<T> : TabControlAdvTabPanelStyleChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvTabScrollButtonVisibilityChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvTabScrollButtonVisibilityChangedCommand : ControlCommandBase<TabControlAdvTabScrollButtonVisibilityChangedCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvTabScrollButtonVisibilityChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>TabScrollButtonVisibilityChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the TabScrollButtonVisibilityChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs the command with no link to the event data, so the view-model cannot see from
            // here which visibility was set. An override can use e before or instead of calling
            // ExecuteCommand.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>TabScrollButtonVisibilityChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Subscribes on TargetObject, which the base class sets before this override runs.
            // Each extra attach adds one more handler, and the command then runs once for each
            // handler per change.
            base.TargetObject.TabScrollButtonVisibilityChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvTabScrollButtonVisibilityChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvTabScrollButtonVisibilityChangedCommandBehavior<T> : TabControlAdvTabScrollButtonVisibilityChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvTabScrollStyleChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvTabScrollStyleChangedCommand : ControlCommandBase<TabControlAdvTabScrollStyleChangedCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvTabScrollStyleChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>TabScrollStyleChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the TabScrollStyleChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The event arguments are ignored, so a change from any value to any other value
            // triggers the same command call.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>TabScrollStyleChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Fits PropertyChangedCallback through the object sender parameter. The handler stays
            // on the control for as long as the control keeps its delegate list.
            base.TargetObject.TabScrollStyleChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvTabScrollStyleChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvTabScrollStyleChangedCommandBehavior<T> : TabControlAdvTabScrollStyleChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvTabItemLayoutChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvTabItemLayoutChangedCommand : ControlCommandBase<TabControlAdvTabItemLayoutChangedCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvTabItemLayoutChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
      
        /// <summary>
		/// This method is the callbackmethod for the <c>TabItemLayoutChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the TabItemLayoutChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Every TabItemLayout change triggers the command the same way. An override that needs
            // the old or new layout must read it from e.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>TabItemLayoutChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Subscribes once per call to OnTargetAttached, so attaching the same behavior twice
            // runs the command twice for each change.
            base.TargetObject.TabItemLayoutChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvTabItemLayoutChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvTabItemLayoutChangedCommandBehavior<T> : TabControlAdvTabItemLayoutChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvTabItemSizeModeChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvTabItemSizeModeChangedCommand : ControlCommandBase<TabControlAdvTabItemSizeModeChangedCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvTabItemSizeModeChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>TabItemSizeModeChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the TabItemSizeModeChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The new size mode in e is not forwarded, so a bound command sees only that a change
            // happened.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>TabItemSizeModeChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Registered on the attached TabControlAdv only. Other tab controls need their own
            // behavior instance.
            base.TargetObject.TabItemSizeModeChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvTabItemSizeModeChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvTabItemSizeModeChangedCommandBehavior<T> : TabControlAdvTabItemSizeModeChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvKeepTabInFrontChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvKeepTabInFrontChangedCommand : ControlCommandBase<TabControlAdvKeepTabInFrontChangedCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvKeepTabInFrontChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>KeepTabInFrontChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the KeepTabInFrontChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs the command after KeepTabInFront changes, without saying whether the value is
            // now true or false. The view-model must read it from the control or its own binding.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>KeepTabInFrontChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Subscribes through PropertyChangedCallback, matching the delegate type of the other
            // property-change behaviors in this file.
            base.TargetObject.KeepTabInFrontChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvKeepTabInFrontChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvKeepTabInFrontChangedCommandBehavior<T> : TabControlAdvKeepTabInFrontChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvSelectedItemFontWeightChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvSelectedItemFontWeightChangedCommand : ControlCommandBase<TabControlAdvSelectedItemFontWeightChangedCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvSelectedItemFontWeightChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {

        /// <summary>
		/// This method is the callbackmethod for the <c>SelectedItemFontWeightChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the SelectedItemFontWeightChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The font weight values in e are dropped. The command gets no parameter from this
            // handler.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>SelectedItemFontWeightChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Each call adds a subscription. The command runs once per attached handler every time
            // the weight changes.
            base.TargetObject.SelectedItemFontWeightChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvSelectedItemFontWeightChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvSelectedItemFontWeightChangedCommandBehavior<T> : TabControlAdvSelectedItemFontWeightChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvTabClosingCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvTabClosingCommand : ControlCommandBase<TabControlAdvTabClosingCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvTabClosingCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        
        /// <summary>
		/// This method is the callbackmethod for the <c>TabClosing</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the TabClosing event</param>
		protected virtual void OnEventRaised(object sender, CloseTabEventArgs e)
        {
            // The CloseTabEventArgs in e are not read or changed, so the command cannot act on the
            // tab or the close through this handler. An override has to read e itself to do that.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>TabClosing</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Uses OnCloseTabsEventHandler because TabClosing carries CloseTabEventArgs, and the
            // handler signature must match that delegate for the subscription to compile.
            base.TargetObject.TabClosing += new OnCloseTabsEventHandler(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvTabClosingCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvTabClosingCommandBehavior<T> : TabControlAdvTabClosingCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvBeforeLabelEditCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvBeforeLabelEditCommand : ControlCommandBase<TabControlAdvBeforeLabelEditCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvBeforeLabelEditCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        
        /// <summary>
		/// This method is the callbackmethod for the <c>BeforeLabelEdit</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the BeforeLabelEdit event</param>
		protected virtual void OnEventRaised(object sender, BeforeLabelEditEventArgs e)
        {
            // The BeforeLabelEditEventArgs are ignored, so the command only learns that an edit is
            // about to start. Any use of e needs an override.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>BeforeLabelEdit</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // BeforeLabelEditHandler is the delegate the event requires. The OnEventRaised
            // overload here takes BeforeLabelEditEventArgs for that reason.
            base.TargetObject.BeforeLabelEdit += new BeforeLabelEditHandler(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvBeforeLabelEditCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvBeforeLabelEditCommandBehavior<T> : TabControlAdvBeforeLabelEditCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvAfterLabelEditCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvAfterLabelEditCommand : ControlCommandBase<TabControlAdvAfterLabelEditCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvAfterLabelEditCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>AfterLabelEdit</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the AfterLabelEdit event</param>
		protected virtual void OnEventRaised(object sender, AfterLabelEditEventArgs e)
        {
            // Runs after the label edit without passing the AfterLabelEditEventArgs on, so the
            // command gets no edited text from this path.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>AfterLabelEdit</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Bound through AfterLabelEditHandler to match the event's argument type. Each attach
            // adds one more handler.
            base.TargetObject.AfterLabelEdit += new AfterLabelEditHandler(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvAfterLabelEditCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvAfterLabelEditCommandBehavior<T> : TabControlAdvAfterLabelEditCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvDropDownContextMenuOpenCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvDropDownContextMenuOpenCommand : ControlCommandBase<TabControlAdvDropDownContextMenuOpenCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvDropDownContextMenuOpenCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>DropDownContextMenuOpen</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the DropDownContextMenuOpen event</param>
		protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // Runs the command when the drop-down context menu opens. The plain EventArgs carry no
            // data, so nothing is lost by ignoring e.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>DropDownContextMenuOpen</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Uses the standard EventHandler delegate because the event passes only EventArgs.
            base.TargetObject.DropDownContextMenuOpen += new EventHandler(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvDropDownContextMenuOpenCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvDropDownContextMenuOpenCommandBehavior<T> : TabControlAdvDropDownContextMenuOpenCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvDropDownContextMenuCloseCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvDropDownContextMenuCloseCommand : ControlCommandBase<TabControlAdvDropDownContextMenuCloseCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvDropDownContextMenuCloseCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        
        /// <summary>
		/// This method is the callbackmethod for the <c>DropDownContextMenuClose</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the DropDownContextMenuClose event</param>
		protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // The command runs on close with no parameter. Any pairing with the open command is
            // left to the view-model.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>DropDownContextMenuClose</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Subscribed through EventHandler, the same as the open event. Each attach adds its
            // own handler.
            base.TargetObject.DropDownContextMenuClose += new EventHandler(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvDropDownContextMenuCloseCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvDropDownContextMenuCloseCommandBehavior<T> : TabControlAdvDropDownContextMenuCloseCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvDragStartCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvDragStartCommand : ControlCommandBase<TabControlAdvDragStartCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvDragStartCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>DragStart</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the DragStart event</param>
		protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // Runs when a drag starts. EventArgs gives no tab or position, so the view-model must
            // get any drag state from elsewhere.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>DragStart</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Hooks DragStart on the attached control only. Attaching twice runs the command twice
            // per drag start.
            base.TargetObject.DragStart += new EventHandler(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvDragStartCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvDragStartCommandBehavior<T> : TabControlAdvDragStartCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvDragEndCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvDragEndCommand : ControlCommandBase<TabControlAdvDragEndCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvDragEndCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
       
        /// <summary>
		/// This method is the callbackmethod for the <c>DragEnd</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the DragEnd event</param>
		protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // Runs at drag end with no data from e, so the command cannot tell where the tab was
            // dropped from this call alone.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>DragEnd</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Plain EventHandler subscription. It mirrors DragStart so that start and end commands
            // can be bound as a pair.
            base.TargetObject.DragEnd += new EventHandler(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvDragEndCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvDragEndCommandBehavior<T> : TabControlAdvDragEndCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvAllowDragDropChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvAllowDragDropChangedCommand : ControlCommandBase<TabControlAdvAllowDragDropChangedCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvAllowDragDropChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        
        /// <summary>
		/// This method is the callbackmethod for the <c>AllowDragDropChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the AllowDragDropChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Fires whenever AllowDragDrop changes, whether drag-drop is being turned on or off. e
            // is not forwarded.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>AllowDragDropChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Subscribes through PropertyChangedCallback. Drag start and end still need their own
            // behaviors, since this one reacts only to the setting changing.
            base.TargetObject.AllowDragDropChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvAllowDragDropChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvAllowDragDropChangedCommandBehavior<T> : TabControlAdvAllowDragDropChangedCommandBehavior
    {
    }

    /// <summary>
	///  A concrete implementation of <see cref="ControlCommandBase"/> for the <see cref="TabControlAdv"/> component.
	/// </summary>
	/// <typeparam name="T">The type of <see cref="TabControlAdvTabItemOpenModeChangedCommandBehavior"/> </typeparam>
	/// <typeparam name="U">The type of <see cref="TabControlAdv"/> </typeparam>
	public class TabControlAdvTabItemOpenModeChangedCommand : ControlCommandBase<TabControlAdvTabItemOpenModeChangedCommandBehavior, TabControlAdv>
    {
    }

    /// <summary>
	///A concrete implemetation of <see cref="CommandBehaviorBase{T}"/> for <see cref="TabControlAdv"/> control.
	/// </summary>
	public class TabControlAdvTabItemOpenModeChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
		/// This method is the callbackmethod for the <c>TabItemOpenModeChanged</c> event.
		/// </summary>
		/// <param name="sender">The sender will be the <see cref="TabControlAdv"/></param>
		/// <param name="e">This provides event arguments of the TabItemOpenModeChanged event</param>
		protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The new open mode in e is ignored. The command is only told that TabItemOpenMode
            // changed.
            this.ExecuteCommand();
        }

        /// <summary>
		/// This method overrides the OnTargetAttached method, it register the <c>TabItemOpenModeChanged</c> event
		/// </summary>
		protected override void OnTargetAttached()
        {
            // Each call to OnTargetAttached adds one subscription on the attached control, and the
            // command runs once per subscription.
            base.TargetObject.TabItemOpenModeChanged += new PropertyChangedCallback(this.OnEventRaised);
        }
    }

    
    /// <summary>
    /// Represent the TabControlAdvTabItemOpenModeChangedCommandBehavior class for generic.
    /// </summary>
    /// <typeparam name="T">The command behavior type.</typeparam>
    public class TabControlAdvTabItemOpenModeChangedCommandBehavior<T> : TabControlAdvTabItemOpenModeChangedCommandBehavior
    {
    }
}
