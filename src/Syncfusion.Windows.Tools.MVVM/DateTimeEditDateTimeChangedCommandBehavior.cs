namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event DateTimeChanged available in the class DateTimeEdit.
    ///<summary>
    public class DateTimeEditDateTimeChangedCommand : ControlCommandBase<DateTimeEditDateTimeChangedCommandBehavior,Syncfusion.Windows.Shared.DateTimeEdit>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event DateTimeChanged available in the class DateTimeEdit.
    ///</summary>
    public class DateTimeEditDateTimeChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Shared.DateTimeEdit>
    {
       ///<summary>
        /// executes when the event DateTimeChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event DateTimeChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old and new values in the event data are ignored, so the command runs on every
            // DateTimeChanged raise. It cannot tell whether the date moved forward or back.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The parameter type of OnEventRaised must stay DependencyPropertyChangedEventArgs to
            // match this event. Each extra subscription to the same control makes one raise run
            // the command once more.
            this.TargetObject.DateTimeChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DateTimeEditDateTimeChangedCommandBehavior
    ///<summary>
    public class DateTimeEditDateTimeChangedCommandBehavior<T> :  DateTimeEditDateTimeChangedCommandBehavior
    {

    }
}
