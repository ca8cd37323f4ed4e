namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event MaxDateTimeChanged available in the class DateTimeEdit.
    ///<summary>
    public class DateTimeEditMaxDateTimeChangedCommand : ControlCommandBase<DateTimeEditMaxDateTimeChangedCommandBehavior,Syncfusion.Windows.Shared.DateTimeEdit>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event MaxDateTimeChanged available in the class DateTimeEdit.
    ///</summary>
    public class DateTimeEditMaxDateTimeChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Shared.DateTimeEdit>
    {
       ///<summary>
        /// executes when the event MaxDateTimeChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event MaxDateTimeChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The command runs whenever MaxDateTimeChanged is raised, whatever the new maximum is.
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
            this.TargetObject.MaxDateTimeChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class DateTimeEditMaxDateTimeChangedCommandBehavior
    ///<summary>
    public class DateTimeEditMaxDateTimeChangedCommandBehavior<T> :  DateTimeEditMaxDateTimeChangedCommandBehavior
    {

    }
}
