namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event WindowUnPinned available in the class DockingManager.
    ///<summary>
    public class DockingManagerWindowUnPinnedCommand : ControlCommandBase<DockingManagerWindowUnPinnedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event WindowUnPinned available in the class DockingManager.
    ///</summary>
    public class DockingManagerWindowUnPinnedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event WindowUnPinned occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event WindowUnPinned</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.WindowUnPinnedEventArgs e)
        {
            // The WindowUnPinnedEventArgs are not read, so the command runs without knowing which
            // window was unpinned. It fires once per raise of WindowUnPinned.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the WindowUnPinnedEventArgs parameter so this subscription
            // compiles. A repeated attach to the same control runs the command again for every
            // raise.
            this.TargetObject.WindowUnPinned += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerWindowUnPinnedCommandBehavior
    ///<summary>
    public class DockingManagerWindowUnPinnedCommandBehavior<T> :  DockingManagerWindowUnPinnedCommandBehavior
    {

    }
}
