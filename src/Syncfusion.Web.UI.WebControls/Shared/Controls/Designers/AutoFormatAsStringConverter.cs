/*
 * Type converter that lists the auto-format names of the edited text box as a drop-down in the
 * property grid, while still letting any string be typed.
 */
using System.Collections.Generic;

namespace Syncfusion.Web.UI.WebControls.Shared.Controls.Designers
{
    class AutoFormatAsStringConverter : System.ComponentModel.StringConverter
    {
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Returning false keeps free text entry allowed alongside the listed names.
            return false;
        }
        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            System.Collections.ICollection collection = null;
            // Without a context no names are looked up, and the collection passed on stays null.
            if (context != null)
            {
                // Instance is the object whose property is being edited, so the names come from
                // that particular text box.
                BaseEditTextBox BaseCntrl = context.Instance as BaseEditTextBox;
                collection = BaseTextBoxAutoFormatImpl.GetAutoFormats(BaseCntrl);
            }

            System.ComponentModel.TypeConverter.StandardValuesCollection stdCollection = new System.ComponentModel.TypeConverter.StandardValuesCollection(collection);

            return stdCollection;
        }
    }

}
