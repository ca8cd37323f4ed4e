namespace Syncfusion.Windows.Tools.MVVM
{
    using System.Windows;
    using System.Windows.Controls;
	using Syncfusion.Windows.Tools;
	using Syncfusion.Windows.Tools.Controls;
    using Syncfusion.Windows.Shared;
    
    /// <summary>
    /// MVVM Command for TabItemStyleChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvTabItemStyleChangedCommand : ControlCommandBase<TabControlAdvTabItemStyleChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvTabItemStyleChangedCommand.
    /// </summary>
    public class TabControlAdvTabItemStyleChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// Every TabControlAdv behavior below follows the same pattern: it ignores the property
        /// change arguments and runs the bound command.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A change in tab item style runs the command with no data about the old or new style.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The subscription is made when the target is attached; style changes before that are
            // not seen.
            this.TargetObject.TabItemStyleChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvTabItemStyleChangedCommand
    /// </summary>
    public class TabControlAdvTabItemStyleChangedCommandBehavior<T> : TabControlAdvTabItemStyleChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for SelectedIndexChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvSelectedIndexChangedCommand : ControlCommandBase<TabControlAdvSelectedIndexChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvSelectedIndexChangedCommand.
    /// </summary>
    public class TabControlAdvSelectedIndexChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// The old and new index are dropped, so the view model must read SelectedIndex itself.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A single user tab switch may raise both the index and the item events, so binding
            // both commands runs two commands.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // This subscribes to the index event only; the item change has its own behavior below.
            this.TargetObject.SelectedIndexChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvSelectedIndexChangedCommand
    /// </summary>
    public class TabControlAdvSelectedIndexChangedCommandBehavior<T> : TabControlAdvSelectedIndexChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for SelectedItemChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvSelectedItemChangedCommand : ControlCommandBase<TabControlAdvSelectedItemChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvSelectedItemChangedCommand.
    /// </summary>
    public class TabControlAdvSelectedItemChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// The command runs without the newly selected item, although the event arguments hold it.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal in this class.
            this.TargetObject.SelectedItemChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvSelectedItemChangedCommand
    /// </summary>
    public class TabControlAdvSelectedItemChangedCommandBehavior<T> : TabControlAdvSelectedItemChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for TabStripPlacementChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvTabStripPlacementChangedCommand : ControlCommandBase<TabControlAdvTabStripPlacementChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvTabStripPlacementChangedCommand.
    /// </summary>
    public class TabControlAdvTabStripPlacementChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// The tab strip placement change runs the command with no information about the new
        /// placement.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The subscription begins on attach and stays for as long as the target lives.
            this.TargetObject.TabStripPlacementChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvTabStripPlacementChangedCommand
    /// </summary>
    public class TabControlAdvTabStripPlacementChangedCommandBehavior<T> : TabControlAdvTabStripPlacementChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for ScrollingTimeChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvScrollingTimeChangedCommand : ControlCommandBase<TabControlAdvScrollingTimeChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvScrollingTimeChangedCommand.
    /// </summary>
    public class TabControlAdvScrollingTimeChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// The old and new scrolling time are discarded here.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal in this class.
            this.TargetObject.ScrollingTimeChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvScrollingTimeChangedCommand
    /// </summary>
    public class TabControlAdvScrollingTimeChangedCommandBehavior<T> : TabControlAdvScrollingTimeChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for IsAllTabsClosedChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvIsAllTabsClosedChangedCommand : ControlCommandBase<TabControlAdvIsAllTabsClosedChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvIsAllTabsClosedChangedCommand.
    /// </summary>
    public class TabControlAdvIsAllTabsClosedChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// The command runs when the flag changes in either direction, so the view model must read
        /// IsAllTabsClosed to tell which.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal in this class.
            this.TargetObject.IsAllTabsClosedChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvIsAllTabsClosedChangedCommand
    /// </summary>
    public class TabControlAdvIsAllTabsClosedChangedCommandBehavior<T> : TabControlAdvIsAllTabsClosedChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for EnableLabelEditChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvEnableLabelEditChangedCommand : ControlCommandBase<TabControlAdvEnableLabelEditChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvEnableLabelEditChangedCommand.
    /// </summary>
    public class TabControlAdvEnableLabelEditChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// Both enabling and disabling label editing run the same command, because the new value is
        /// ignored.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added when the target is attached, with no matching removal in this
            // class.
            this.TargetObject.EnableLabelEditChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvEnableLabelEditChangedCommand
    /// </summary>
    public class TabControlAdvEnableLabelEditChangedCommandBehavior<T> : TabControlAdvEnableLabelEditChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for ShowTabListContextMenuChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvShowTabListContextMenuChangedCommand : ControlCommandBase<TabControlAdvShowTabListContextMenuChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvShowTabListContextMenuChangedCommand.
    /// </summary>
    public class TabControlAdvShowTabListContextMenuChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// Turning the context menu setting on or off runs the command in the same way.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal in this class.
            this.TargetObject.ShowTabListContextMenuChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvShowTabListContextMenuChangedCommand
    /// </summary>
    public class TabControlAdvShowTabListContextMenuChangedCommandBehavior<T> : TabControlAdvShowTabListContextMenuChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for CloseButtonTypeChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvCloseButtonTypeChangedCommand : ControlCommandBase<TabControlAdvCloseButtonTypeChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvCloseButtonTypeChangedCommand.
    /// </summary>
    public class TabControlAdvCloseButtonTypeChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// The new close button type is in the arguments but is not forwarded to the command.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal in this class.
            this.TargetObject.CloseButtonTypeChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvCloseButtonTypeChangedCommand
    /// </summary>
    public class TabControlAdvCloseButtonTypeChangedCommandBehavior<T> : TabControlAdvCloseButtonTypeChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for HotTrackingEnabledChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvHotTrackingEnabledChangedCommand : ControlCommandBase<TabControlAdvHotTrackingEnabledChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvHotTrackingEnabledChangedCommand.
    /// </summary>
    public class TabControlAdvHotTrackingEnabledChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// A change to the hot tracking flag runs the command without passing on the flag's new
        /// value.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal in this class.
            this.TargetObject.HotTrackingEnabledChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvHotTrackingEnabledChangedCommand
    /// </summary>
    public class TabControlAdvHotTrackingEnabledChangedCommandBehavior<T> : TabControlAdvHotTrackingEnabledChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for RotateTextWhenVerticalChanged event of TabControlAdv.
    /// </summary>
    public class TabControlAdvRotateTextWhenVerticalChangedCommand : ControlCommandBase<TabControlAdvRotateTextWhenVerticalChangedCommandBehavior, TabControlAdv>
    {
    }
    
    /// <summary>
    /// Behavior class for TabControlAdvRotateTextWhenVerticalChangedCommand.
    /// </summary>
    public class TabControlAdvRotateTextWhenVerticalChangedCommandBehavior : CommandBehaviorBase<TabControlAdv>
    {
        /// <summary>
        /// The command runs on each change of the rotate-text flag, with no information about the
        /// new value.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal in this class.
            this.TargetObject.RotateTextWhenVerticalChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for TabControlAdvRotateTextWhenVerticalChangedCommand
    /// </summary>
    public class TabControlAdvRotateTextWhenVerticalChangedCommandBehavior<T> : TabControlAdvRotateTextWhenVerticalChangedCommandBehavior
    {
    }
}
