namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the behavior class for the event CalendarPopupOpened available in the class DateTimeEdit.
    ///</summary>
    public class DateTimeEditCalendarPopupOpenedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Shared.DateTimeEdit>
    {
       ///<summary>
        /// executes when the event CalendarPopupOpened occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event CalendarPopupOpened</param>
        protected virtual void OnEventRaised(object sender, RoutedEventArgs e)
        {
            // The sender and the event data are not read here, so the bound command sees nothing
            // of the popup. Any data it needs must reach it another way, such as a binding.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler runs on each CalendarPopupOpened raise once the target is attached.
            // Attaching twice to the same control would add the handler twice, so the command
            // would run twice per raise.
            this.TargetObject.CalendarPopupOpened += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DateTimeEditCalendarPopupOpenedCommandBehavior
    ///<summary>
    public class DateTimeEditCalendarPopupOpenedCommandBehavior<T> :  DateTimeEditCalendarPopupOpenedCommandBehavior
    {

    }
}
