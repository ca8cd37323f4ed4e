using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Provides necessary events to activate the provided Command when the PopupHeightChanged event is triggered
    /// </summary>
    public class ColorPickerPalettePopupHeightChangedCommandBehavior<T>
           : ColorPickerPalettePopupHeightChangedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the PopupHeightChanged event is triggered
    /// </summary>
    public class ColorPickerPalettePopupHeightChangedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.ColorPickerPalette>
    {
        /// <summary>
        /// The event arguments are ignored, so the command is executed the same way whatever the
        /// old and new popup height are.
        /// </summary>
        protected virtual void OnEventRaised(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Called once the behavior has a target; the handler is only added here and nothing shown
        /// removes it, so it stays for the life of the palette.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.PopupHeightChanged += OnEventRaised;
        }
    }
}
