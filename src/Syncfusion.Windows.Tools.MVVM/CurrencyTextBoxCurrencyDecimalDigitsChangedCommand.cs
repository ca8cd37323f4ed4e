namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event CurrencyDecimalDigitsChanged available in the class CurrencyTextBox.
    ///<summary>
    public class CurrencyTextBoxCurrencyDecimalDigitsChangedCommand : ControlCommandBase<CurrencyTextBoxCurrencyDecimalDigitsChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event CurrencyDecimalDigitsChanged available in the class CurrencyTextBox.
    ///</summary>
    public class CurrencyTextBoxCurrencyDecimalDigitsChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
       ///<summary>
        /// executes when the event CurrencyDecimalDigitsChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event CurrencyDecimalDigitsChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The new digit count in the event data is not read, so the command runs on any change
            // of CurrencyDecimalDigitsChanged. It must query the control itself if it needs the
            // count.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler signature must keep DependencyPropertyChangedEventArgs so this
            // subscription compiles. Each attach to the same text box adds one more command run
            // per raise.
            this.TargetObject.CurrencyDecimalDigitsChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class CurrencyTextBoxCurrencyDecimalDigitsChangedCommandBehavior
    ///<summary>
    public class CurrencyTextBoxCurrencyDecimalDigitsChangedCommandBehavior<T> :  CurrencyTextBoxCurrencyDecimalDigitsChangedCommandBehavior
    {

    }
}
