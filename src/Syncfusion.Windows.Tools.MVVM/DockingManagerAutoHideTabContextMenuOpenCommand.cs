namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event AutoHideTabContextMenuOpen available in the class DockingManager.
    ///<summary>
    public class DockingManagerAutoHideTabContextMenuOpenCommand : ControlCommandBase<DockingManagerAutoHideTabContextMenuOpenCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event AutoHideTabContextMenuOpen available in the class DockingManager.
    ///</summary>
    public class DockingManagerAutoHideTabContextMenuOpenCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event AutoHideTabContextMenuOpen occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event AutoHideTabContextMenuOpen</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.AutoHideTabContextMenuOpenEventArgs e)
        {
            // The AutoHideTabContextMenuOpenEventArgs are ignored, so the command cannot reach the
            // tab or the menu being opened. It only learns that the menu is opening.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the AutoHideTabContextMenuOpenEventArgs parameter to match
            // this event. Each attach to the same control adds one more subscription, and so one
            // more command run per raise.
            this.TargetObject.AutoHideTabContextMenuOpen += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerAutoHideTabContextMenuOpenCommandBehavior
    ///<summary>
    public class DockingManagerAutoHideTabContextMenuOpenCommandBehavior<T> :  DockingManagerAutoHideTabContextMenuOpenCommandBehavior
    {

    }
}
