using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class ContextMenuAdvOpenedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.ContextMenuAdvOpenedCommandBehavior, Syncfusion.Windows.Shared.ContextMenuAdv>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the Opened event is triggered
    /// </summary>
    public class ContextMenuAdvOpenedCommandBehavior<T>
           : ContextMenuAdvOpenedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the Opened event is triggered
    /// </summary>
    public class ContextMenuAdvOpenedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Shared.ContextMenuAdv>
    {
        /// <summary>
        /// Runs the command when the context menu opens; the routed event arguments are ignored and
        /// are not marked handled.
        /// </summary>
        protected virtual void OnEventRaised(object sender, RoutedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Subscribes to Opened at attach time; attaching twice would run the command twice for
        /// each opening.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.Opened += OnEventRaised;
        }
    }
}
