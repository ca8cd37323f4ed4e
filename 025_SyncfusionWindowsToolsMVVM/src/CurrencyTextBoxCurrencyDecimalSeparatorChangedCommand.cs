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
}
