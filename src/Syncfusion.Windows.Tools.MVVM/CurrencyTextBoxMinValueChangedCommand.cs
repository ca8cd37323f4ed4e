namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event MinValueChanged available in the class CurrencyTextBox.
    ///<summary>
    public class CurrencyTextBoxMinValueChangedCommand : ControlCommandBase<CurrencyTextBoxMinValueChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event MinValueChanged available in the class CurrencyTextBox.
    ///</summary>
    public class CurrencyTextBoxMinValueChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
       ///<summary>
        /// executes when the event MinValueChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event MinValueChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old and new minimum in the event data are discarded, so the command runs on
            // every MinValueChanged raise. It cannot tell how the limit moved.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler signature must keep DependencyPropertyChangedEventArgs to match
            // MinValueChanged. Attaching twice to the same text box runs the command twice per
            // raise.
            this.TargetObject.MinValueChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class CurrencyTextBoxMinValueChangedCommandBehavior
    ///<summary>
    public class CurrencyTextBoxMinValueChangedCommandBehavior<T> :  CurrencyTextBoxMinValueChangedCommandBehavior
    {

    }
}
