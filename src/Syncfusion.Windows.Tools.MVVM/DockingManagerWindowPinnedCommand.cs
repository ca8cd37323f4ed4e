namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event WindowPinned available in the class DockingManager.
    ///<summary>
    public class DockingManagerWindowPinnedCommand : ControlCommandBase<DockingManagerWindowPinnedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event WindowPinned available in the class DockingManager.
    ///</summary>
    public class DockingManagerWindowPinnedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event WindowPinned occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event WindowPinned</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.WindowPinnedEventArgs e)
        {
            // The WindowPinnedEventArgs are not read, so the command runs without knowing which
            // window was pinned. It fires once per raise of WindowPinned.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the WindowPinnedEventArgs parameter so this subscription
            // compiles. A repeated attach to the same control runs the command again for every
            // raise.
            this.TargetObject.WindowPinned += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerWindowPinnedCommandBehavior
    ///<summary>
    public class DockingManagerWindowPinnedCommandBehavior<T> :  DockingManagerWindowPinnedCommandBehavior
    {

    }
}
