namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event CurrencyDecimalSeparatorChanged available in the class CurrencyTextBox.
    ///<summary>
    public class CurrencyTextBoxCurrencyDecimalSeparatorChangedCommand : ControlCommandBase<CurrencyTextBoxCurrencyDecimalSeparatorChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event CurrencyDecimalSeparatorChanged available in the class CurrencyTextBox.
    ///</summary>
    public class CurrencyTextBoxCurrencyDecimalSeparatorChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
       ///<summary>
        /// executes when the event CurrencyDecimalSeparatorChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event CurrencyDecimalSeparatorChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            this.TargetObject.CurrencyDecimalSeparatorChanged += this.OnEventRaised;
        }
    }
}
