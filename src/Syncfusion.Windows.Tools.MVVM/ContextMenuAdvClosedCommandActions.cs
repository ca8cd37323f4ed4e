using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class ContextMenuAdvClosedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.ContextMenuAdvClosedCommandBehavior, Syncfusion.Windows.Shared.ContextMenuAdv>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the Closed event is triggered
    /// </summary>
    public class ContextMenuAdvClosedCommandBehavior<T>
           : ContextMenuAdvClosedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the Closed event is triggered
    /// </summary>
    public class ContextMenuAdvClosedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Shared.ContextMenuAdv>
    {
        /// <summary>
        /// Runs the command when the context menu closes; the routed event arguments are ignored
        /// and are not marked handled.
        /// </summary>
        protected virtual void OnEventRaised(object sender, RoutedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Subscribes to Closed at attach time; nothing here removes the handler, so it stays for
        /// the life of the menu.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.Closed += OnEventRaised;
        }
    }
}
