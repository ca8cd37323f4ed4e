using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Syncfusion.Windows.Tools.MVVM
{
    /// <summary>
    /// Action class used to declair MVVM commands
    /// </summary>
    public class ColorPickerPaletteDropDownOpenedCommand : Syncfusion.Windows.Shared.ControlCommandBase<Syncfusion.Windows.Tools.MVVM.ColorPickerPaletteDropDownOpenedCommandBehavior, Syncfusion.Windows.Tools.Controls.ColorPickerPalette>
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DropDownOpened event is triggered
    /// </summary>
    public class ColorPickerPaletteDropDownOpenedCommandBehavior<T>
           : ColorPickerPaletteDropDownOpenedCommandBehavior
    {
    }
    /// <summary>
    /// Provides necessary events to activate the provided Command when the DropDownOpened event is triggered
    /// </summary>
    public class ColorPickerPaletteDropDownOpenedCommandBehavior
            : Syncfusion.Windows.Shared.CommandBehaviorBase<Syncfusion.Windows.Tools.Controls.ColorPickerPalette>
    {
        /// <summary>
        /// The routed event arguments are not passed on; the command runs each time the drop-down
        /// opens, with nothing from the event reaching it.
        /// </summary>
        protected virtual void OnEventRaised(object sender, RoutedEventArgs e)
        {
            this.ExecuteCommand();
        }

        /// <summary>
        /// Hooks DropDownOpened when the target palette is attached; attaching twice would add the
        /// handler twice and run the command twice per opening.
        /// </summary>
        protected override void OnTargetAttached()
        {
            this.TargetObject.DropDownOpened += OnEventRaised;
        }
    }
}
