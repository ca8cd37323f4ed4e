/*
 * Design-time designer for ColorPicker; its AutoFormats list is rebuilt from the control's
 * OwnAutoFormatImpl each time the property is read.
 */
using System.Web.UI.Design;

namespace Syncfusion.Web.UI.WebControls.Shared.ColorPickerControl
{
    internal class ColorPickerDesigner : ControlDesigner
    {
        public ColorPickerDesigner() : base()
        {
        }

        public ColorPicker HostControl
        {
            get
            {
                return this.Component as ColorPicker;
            }
        }

        public override DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                // A new collection is built on every read.
                return this.HostControl.OwnAutoFormatImpl.GetDesignerAutoFormats();
            }
        }
    }
}
