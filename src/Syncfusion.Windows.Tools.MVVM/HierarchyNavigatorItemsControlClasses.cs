namespace Syncfusion.Windows.Tools.MVVM
{
    
    using System.Windows;
    using System.Windows.Controls;
	using Syncfusion.Windows.Tools;
	using Syncfusion.Windows.Tools.Controls;
    using Syncfusion.Windows.Shared;
    using System;
    
    /// <summary>
    /// MVVM Command for HierarchyNavigatorRefreshButtonClick event of HierarchyNavigatorItemsControl.
    /// </summary>
    public class HierarchyNavigatorItemsControlHierarchyNavigatorRefreshButtonClickCommand : ControlCommandBase<HierarchyNavigatorItemsControlHierarchyNavigatorRefreshButtonClickCommandBehavior, HierarchyNavigatorItemsControl>
    {
    }
    
    /// <summary>
    /// Behavior class for HierarchyNavigatorItemsControlHierarchyNavigatorRefreshButtonClickCommand.
    /// </summary>
    public class HierarchyNavigatorItemsControlHierarchyNavigatorRefreshButtonClickCommandBehavior : CommandBehaviorBase<HierarchyNavigatorItemsControl>
    {
        /// <summary>
        /// The click arguments are ignored, so every refresh button click runs the command the same
        /// way, whichever item raised it.
        /// </summary>
        protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // The command runs on each click; any guard against repeated clicks has to live in the
            // command's own CanExecute or handler.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added here with no matching removal in this class, so the target
            // keeps a reference to the behavior for as long as the target lives.
            this.TargetObject.HierarchyNavigatorRefreshButtonClick += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HierarchyNavigatorItemsControlHierarchyNavigatorRefreshButtonClickCommand
    /// </summary>
    public class HierarchyNavigatorItemsControlHierarchyNavigatorRefreshButtonClickCommandBehavior<T> : HierarchyNavigatorItemsControlHierarchyNavigatorRefreshButtonClickCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for HierarchyNavigatorSelectedItemChanged event of HierarchyNavigatorItemsControl.
    /// </summary>
    public class HierarchyNavigatorItemsControlHierarchyNavigatorSelectedItemChangedCommand : ControlCommandBase<HierarchyNavigatorItemsControlHierarchyNavigatorSelectedItemChangedCommandBehavior, HierarchyNavigatorItemsControl>
    {
    }
    
    /// <summary>
    /// Behavior class for HierarchyNavigatorItemsControlHierarchyNavigatorSelectedItemChangedCommand.
    /// </summary>
    public class HierarchyNavigatorItemsControlHierarchyNavigatorSelectedItemChangedCommandBehavior : CommandBehaviorBase<HierarchyNavigatorItemsControl>
    {
        /// <summary>
        /// The handler takes HierarchyNavigatorSelectedItemChangedEventArgs to match the event's
        /// delegate type, but it never reads the old or new item.
        /// </summary>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.HierarchyNavigatorSelectedItemChangedEventArgs e)
        {
            // A view model that needs the newly selected item must bind it some other way, because
            // this call passes nothing from the arguments.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The command runs once for each selection change the control raises, including one
            // that clears the selection, if the control raises it.
            this.TargetObject.HierarchyNavigatorSelectedItemChanged += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HierarchyNavigatorItemsControlHierarchyNavigatorSelectedItemChangedCommand
    /// </summary>
    public class HierarchyNavigatorItemsControlHierarchyNavigatorSelectedItemChangedCommandBehavior<T> : HierarchyNavigatorItemsControlHierarchyNavigatorSelectedItemChangedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for NavigationPopupOpening event of HierarchyNavigatorItemsControl.
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupOpeningCommand : ControlCommandBase<HierarchyNavigatorItemsControlNavigationPopupOpeningCommandBehavior, HierarchyNavigatorItemsControl>
    {
    }
    
    /// <summary>
    /// Behavior class for HierarchyNavigatorItemsControlNavigationPopupOpeningCommand.
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupOpeningCommandBehavior : CommandBehaviorBase<HierarchyNavigatorItemsControl>
    {
        /// <summary>
        /// Overriding this in a subclass is the way to react to the opening event's arguments; the
        /// default drops them.
        /// </summary>
        protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // This listens to the items control's own popup event, separate from the
            // HierarchyNavigator popup behaviors, so binding both gives two commands.
            this.TargetObject.NavigationPopupOpening += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HierarchyNavigatorItemsControlNavigationPopupOpeningCommand
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupOpeningCommandBehavior<T> : HierarchyNavigatorItemsControlNavigationPopupOpeningCommandBehavior
    {
    }
    
    /// <summary>
    /// Behavior for HierarchyNavigatorItemsControlNavigationPopupOpenedCommand
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupOpenedCommandBehavior<T> : HierarchyNavigatorItemsControlNavigationPopupOpenedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for NavigationPopupOpened event of HierarchyNavigatorItemsControl.
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupOpenedCommand : ControlCommandBase<HierarchyNavigatorItemsControlNavigationPopupOpenedCommandBehavior, HierarchyNavigatorItemsControl>
    {
    }
    
    /// <summary>
    /// Behavior class for HierarchyNavigatorItemsControlNavigationPopupOpenedCommand.
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupOpenedCommandBehavior : CommandBehaviorBase<HierarchyNavigatorItemsControl>
    {
        /// <summary>
        /// This behavior is declared after its generic subclass; the order of declarations in the
        /// file does not affect the inheritance.
        /// </summary>
        protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // The opened event runs the command with no information about the popup, the same as
            // the opening event.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // A subscription made once per attach means a behavior reused on a second target also
            // stays subscribed to the first.
            this.TargetObject.NavigationPopupOpened += OnEventRaised;
        }
    }

    /// <summary>
    /// MVVM Command for NavigationPopupClosing event of HierarchyNavigatorItemsControl.
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupClosingCommand : ControlCommandBase<HierarchyNavigatorItemsControlNavigationPopupClosingCommandBehavior, HierarchyNavigatorItemsControl>
    {
    }
    
    /// <summary>
    /// Behavior class for HierarchyNavigatorItemsControlNavigationPopupClosingCommand.
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupClosingCommandBehavior : CommandBehaviorBase<HierarchyNavigatorItemsControl>
    {
        /// <summary>
        /// The closing handler cannot cancel the close, because the arguments are plain EventArgs
        /// and are ignored anyway.
        /// </summary>
        protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // The command runs after the handlers that subscribed before it, because the control
            // raises the event to its subscribers in the order they were added.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // Closing and closed are separate behaviors, so a view model that binds both sees two
            // command runs for each close.
            this.TargetObject.NavigationPopupClosing += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HierarchyNavigatorItemsControlNavigationPopupClosingCommand
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupClosingCommandBehavior<T> : HierarchyNavigatorItemsControlNavigationPopupClosingCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for NavigationPopupClosed event of HierarchyNavigatorItemsControl.
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupClosedCommand : ControlCommandBase<HierarchyNavigatorItemsControlNavigationPopupClosedCommandBehavior, HierarchyNavigatorItemsControl>
    {
    }
    
    /// <summary>
    /// Behavior class for HierarchyNavigatorItemsControlNavigationPopupClosedCommand.
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupClosedCommandBehavior : CommandBehaviorBase<HierarchyNavigatorItemsControl>
    {
        /// <summary>
        /// The handler signature must stay compatible with the NavigationPopupClosed delegate, or
        /// the subscription below will not compile.
        /// </summary>
        protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // The closed command runs with no argument data, the same as every other behavior in
            // this file.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal shown in this class.
            this.TargetObject.NavigationPopupClosed += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HierarchyNavigatorItemsControlNavigationPopupClosedCommand
    /// </summary>
    public class HierarchyNavigatorItemsControlNavigationPopupClosedCommandBehavior<T> : HierarchyNavigatorItemsControlNavigationPopupClosedCommandBehavior
    {
    }
}
