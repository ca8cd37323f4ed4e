namespace Syncfusion.Windows.Tools.MVVM
{
    
    using System.Windows;
    using System.Windows.Controls;
	using Syncfusion.Windows.Tools;
	using Syncfusion.Windows.Tools.Controls;
    using Syncfusion.Windows.Shared;
    using System;
    
    /// <summary>
    /// MVVM Command for NavigationPopupOpened event of HierarchyNavigator.
    /// </summary>
    public class HierarchyNavigatorNavigationPopupOpenedCommand : ControlCommandBase<HierarchyNavigatorNavigationPopupOpenedCommandBehavior, HierarchyNavigator>
    {
    }

    /// <summary>
    /// Behavior class for HierarchyNavigatorNavigationPopupOpenedCommand.
    /// </summary>
    public class HierarchyNavigatorNavigationPopupOpenedCommandBehavior : CommandBehaviorBase<HierarchyNavigator>
    {
        /// <summary>
        /// Runs the command when the navigation popup has opened.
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
            this.TargetObject.NavigationPopupOpened += OnEventRaised;
        }
    }

    /// <summary>
    /// Behavior for HierarchyNavigatorNavigationPopupOpenedCommand
    /// </summary>
    public class HierarchyNavigatorNavigationPopupOpenedCommandBehavior<T> : HierarchyNavigatorNavigationPopupOpenedCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for NavigationPopupOpening event of HierarchyNavigator.
    /// </summary>
    public class HierarchyNavigatorNavigationPopupOpeningCommand : ControlCommandBase<HierarchyNavigatorNavigationPopupOpeningCommandBehavior, HierarchyNavigator>
    {
    }
    
    /// <summary>
    /// Behavior class for HierarchyNavigatorNavigationPopupOpeningCommand.
    /// </summary>
    public class HierarchyNavigatorNavigationPopupOpeningCommandBehavior : CommandBehaviorBase<HierarchyNavigator>
    {
        /// <summary>
        /// The sender and event arguments are dropped, so the bound command gets no data from the
        /// popup opening and only learns that it happened.
        /// </summary>
        protected virtual void OnEventRaised(object sender, EventArgs e)
        {
            // ExecuteCommand comes from the base class; what parameter the command receives is
            // decided there, not by this event.
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called when [target attached].
        /// </summary>
        protected override void OnTargetAttached()
        {
            // The handler is added with no matching removal in this class, so attaching the same
            // behavior twice would run the command twice per event.
            this.TargetObject.NavigationPopupOpening += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HierarchyNavigatorNavigationPopupOpeningCommand
    /// </summary>
    public class HierarchyNavigatorNavigationPopupOpeningCommandBehavior<T> : HierarchyNavigatorNavigationPopupOpeningCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for NavigationPopupClosing event of HierarchyNavigator.
    /// </summary>
    public class HierarchyNavigatorNavigationPopupClosingCommand : ControlCommandBase<HierarchyNavigatorNavigationPopupClosingCommandBehavior, HierarchyNavigator>
    {
    }
    
    /// <summary>
    /// Behavior class for HierarchyNavigatorNavigationPopupClosingCommand.
    /// </summary>
    public class HierarchyNavigatorNavigationPopupClosingCommandBehavior : CommandBehaviorBase<HierarchyNavigator>
    {
        /// <summary>
        /// This is virtual so a derived behavior can filter or enrich the closing event before the
        /// command runs; the default passes every event through.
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
            // The subscription runs only when a target is attached, so no command fires for a
            // closing that happens before attachment.
            this.TargetObject.NavigationPopupClosing += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HierarchyNavigatorNavigationPopupClosingCommand
    /// </summary>
    public class HierarchyNavigatorNavigationPopupClosingCommandBehavior<T> : HierarchyNavigatorNavigationPopupClosingCommandBehavior
    {
    }
    
    /// <summary>
    /// MVVM Command for NavigationPopupClosed event of HierarchyNavigator.
    /// </summary>
    public class HierarchyNavigatorNavigationPopupClosedCommand : ControlCommandBase<HierarchyNavigatorNavigationPopupClosedCommandBehavior, HierarchyNavigator>
    {
    }
    
    /// <summary>
    /// Behavior class for HierarchyNavigatorNavigationPopupClosedCommand.
    /// </summary>
    public class HierarchyNavigatorNavigationPopupClosedCommandBehavior : CommandBehaviorBase<HierarchyNavigator>
    {
        /// <summary>
        /// The closed event carries plain EventArgs, so nothing about which popup closed is
        /// available here.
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
            // The handler is attached to the HierarchyNavigator itself, not to its items, so only
            // navigator-level closes reach the command.
            this.TargetObject.NavigationPopupClosed += OnEventRaised;
        }
    }
    
    /// <summary>
    /// Behavior for HierarchyNavigatorNavigationPopupClosedCommand
    /// </summary>
    public class HierarchyNavigatorNavigationPopupClosedCommandBehavior<T> : HierarchyNavigatorNavigationPopupClosedCommandBehavior
    {
    }
}
