/*
 * Type converter that restricts a string property to the fixed list of time patterns in
 * TimeFormats, shown as a drop-down list of choices.
 */
using System.Web.UI;

using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public class RTETimeFormat : StringConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // True makes the list exclusive, so only TimeFormats entries are valid.
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(TimeFormats);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        private string[ ] TimeFormats = { "HH:MM:SS AM/PM", "HH:MM:SS", "HH:MM:SS:mS", "HH:MM:SS:mS AM/PM", "HH:MM:SS TZ" };
	}
}
