namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event WindowClosed available in the class DockingManager.
    ///<summary>
    public class DockingManagerWindowClosedCommand : ControlCommandBase<DockingManagerWindowClosedCommandBehavior,Syncfusion.Windows.Tools.Controls.DockingManager>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event WindowClosed available in the class DockingManager.
    ///</summary>
    public class DockingManagerWindowClosedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.DockingManager>
    {
       ///<summary>
        /// executes when the event WindowClosed occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event WindowClosed</param>
        protected virtual void OnEventRaised(object sender, Syncfusion.Windows.Tools.Controls.WindowCloseEventArgs e)
        {
            // The WindowCloseEventArgs are not passed on, so the command runs without knowing
            // which window closed. It fires once per raise of WindowClosed.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler must keep the WindowCloseEventArgs parameter so this subscription
            // compiles. A repeated attach to the same control doubles the command runs for each
            // raise.
            this.TargetObject.WindowClosed += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DockingManagerWindowClosedCommandBehavior
    ///<summary>
    public class DockingManagerWindowClosedCommandBehavior<T> :  DockingManagerWindowClosedCommandBehavior
    {

    }
}
