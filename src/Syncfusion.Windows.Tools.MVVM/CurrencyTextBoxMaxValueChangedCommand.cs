namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event MaxValueChanged available in the class CurrencyTextBox.
    ///<summary>
    public class CurrencyTextBoxMaxValueChangedCommand : ControlCommandBase<CurrencyTextBoxMaxValueChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event MaxValueChanged available in the class CurrencyTextBox.
    ///</summary>
    public class CurrencyTextBoxMaxValueChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
       ///<summary>
        /// executes when the event MaxValueChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event MaxValueChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old and new maximum in the event data are discarded, so the command runs on
            // every MaxValueChanged raise. It cannot tell how the limit moved.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler signature must keep DependencyPropertyChangedEventArgs to match
            // MaxValueChanged. Attaching twice to the same text box runs the command twice per
            // raise.
            this.TargetObject.MaxValueChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class CurrencyTextBoxMaxValueChangedCommandBehavior
    ///<summary>
    public class CurrencyTextBoxMaxValueChangedCommandBehavior<T> :  CurrencyTextBoxMaxValueChangedCommandBehavior
    {

    }
}
