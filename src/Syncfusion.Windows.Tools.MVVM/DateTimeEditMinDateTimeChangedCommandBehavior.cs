namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event MinDateTimeChanged available in the class DateTimeEdit.
    ///<summary>
    public class DateTimeEditMinDateTimeChangedCommand : ControlCommandBase<DateTimeEditMinDateTimeChangedCommandBehavior,Syncfusion.Windows.Shared.DateTimeEdit>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event MinDateTimeChanged available in the class DateTimeEdit.
    ///</summary>
    public class DateTimeEditMinDateTimeChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Shared.DateTimeEdit>
    {
       ///<summary>
        /// executes when the event MinDateTimeChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event MinDateTimeChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The command runs whenever MinDateTimeChanged is raised, whatever the new minimum is.
            // The previous and new limits carried by the event data are not passed on.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler signature must keep DependencyPropertyChangedEventArgs so this
            // subscription compiles. If the target is attached more than once, the handler is
            // added each time and the command repeats per raise.
            this.TargetObject.MinDateTimeChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DateTimeEditMinDateTimeChangedCommandBehavior
    ///<summary>
    public class DateTimeEditMinDateTimeChangedCommandBehavior<T> :  DateTimeEditMinDateTimeChangedCommandBehavior
    {

    }
}
