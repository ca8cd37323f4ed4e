namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event CurrencySymbolPositionChanged available in the class CurrencyTextBox.
    ///<summary>
    public class CurrencyTextBoxCurrencySymbolPositionChangedCommand : ControlCommandBase<CurrencyTextBoxCurrencySymbolPositionChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event CurrencySymbolPositionChanged available in the class CurrencyTextBox.
    ///</summary>
    public class CurrencyTextBoxCurrencySymbolPositionChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
       ///<summary>
        /// executes when the event CurrencySymbolPositionChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event CurrencySymbolPositionChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The new symbol position in the event data is not read, so the command runs on any
            // change of CurrencySymbolPositionChanged. It must query the control itself if it
            // needs the value.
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
            this.TargetObject.CurrencySymbolPositionChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class CurrencyTextBoxCurrencySymbolPositionChangedCommandBehavior
    ///<summary>
    public class CurrencyTextBoxCurrencySymbolPositionChangedCommandBehavior<T> :  CurrencyTextBoxCurrencySymbolPositionChangedCommandBehavior
    {

    }
}
