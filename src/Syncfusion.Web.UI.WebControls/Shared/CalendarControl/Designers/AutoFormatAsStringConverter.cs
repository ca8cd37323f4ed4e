/*
 * Gives the property grid a drop-down of auto-format names taken from
 * CalendarAutoFormatImpl.GetAutoFormats for the Calendar being edited, while still letting the
 * user type any other string.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl.Designers
{
    internal class AutoFormatAsStringConverter:StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(
 ITypeDescriptorContext context)
        {
            // Returning false marks the list as suggestions only, so names that are not in it are
            // still accepted.
            return false;
        }

        public override TypeConverter.StandardValuesCollection
 GetStandardValues(ITypeDescriptorContext context)
        {
            ICollection formats = null;
            // With no context, formats stays null and is passed to the collection as it is; an
            // instance that is not a Calendar reaches GetAutoFormats as null.
            if (context != null)
            {
                Object control = context.Instance;
                Calendar theControl = control as Calendar;
                formats = CalendarAutoFormatImpl.GetAutoFormats(theControl);
            }
            TypeConverter.StandardValuesCollection standardValues = new TypeConverter.StandardValuesCollection(formats);
            return standardValues;
        }
    }
}
