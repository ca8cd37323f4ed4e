using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class ComboBoxAdvSelectionChangedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.ComboBoxAdvSelectionChangedCommandBehavior, Syncfusion.Windows.Tools.Controls.ComboBoxAdv>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the SelectionChanged event is triggered
    /// </summary>
    public class ComboBoxAdvSelectionChangedCommandBehavior<T>
           : ComboBoxAdvSelectionChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the SelectionChanged event is triggered
    /// </summary>
    public class ComboBoxAdvSelectionChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.ComboBoxAdv>
    {
        /// <summary>
        /// The added and removed items in the event arguments are ignored, so the command runs on
        /// every selection change, including one that clears the selection.
        /// </summary>
        protected virtual void OnEventRaised(object sender, SelectionChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Subscribes when the combo box becomes the target; no unsubscribe is shown, so the
        /// handler stays attached for the life of the control.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.SelectionChanged += OnEventRaised;
        }
    }
}
