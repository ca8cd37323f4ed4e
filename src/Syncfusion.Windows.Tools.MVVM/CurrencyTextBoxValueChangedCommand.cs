namespace Syncfusion.Windows.Tools.MVVM
{
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;

    

    ///<summary>
    /// Describes the base command class for the event ValueChanged available in the class CurrencyTextBox.
    ///<summary>
    public class CurrencyTextBoxValueChangedCommand : ControlCommandBase<CurrencyTextBoxValueChangedCommandBehavior,Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
    }

    ///<summary>
    /// Describes the behavior class for the event ValueChanged available in the class CurrencyTextBox.
    ///</summary>
    public class CurrencyTextBoxValueChangedCommandBehavior :  CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.CurrencyTextBox>
    {
       ///<summary>
        /// executes when the event ValueChanged occurs.
       ///</summary>
       ///<param name="sender"> Sender object of the event.</param>
       ///<param name="e"> Describes the data for event ValueChanged</param>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old and new amounts in the event data are discarded, so the command runs on
            // every ValueChanged raise. That includes raises whose new value it never sees.
            this.ExecuteCommand();
        }

        ///<summary>
        /// Describes the actions to be performed once the supporting command behaviour class is instantiated
        ///</summary>        
        protected override void OnTargetAttached()
        {
            // The handler signature must keep DependencyPropertyChangedEventArgs to match
            // ValueChanged. Attaching twice to the same text box makes each value change run the
            // command twice.
            this.TargetObject.ValueChanged += this.OnEventRaised;
        }
    }

    ///<summary>
    /// Generic class for the Behavior class CurrencyTextBoxValueChangedCommandBehavior
    ///<summary>
    public class CurrencyTextBoxValueChangedCommandBehavior<T> :  CurrencyTextBoxValueChangedCommandBehavior
    {

    }
}
