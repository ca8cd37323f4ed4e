/*
 * Type converter that restricts a string property to the fixed list of date patterns in
 * DateFormats, shown as a drop-down list of choices.
 */
using System.Web.UI;

using System.ComponentModel;
namespace Syncfusion.Web.UI.WebControls.Tools
{
    public class RTEDateFormat : StringConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // True makes the list exclusive, so values outside DateFormats are not offered.
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(DateFormats);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// The order here is the order the choices are listed in.
        /// </summary>
        private string[ ] DateFormats = { "DD-MM-YYYY", "MM-DD-YYYY", "YYYY-MM-DD", "DD/MM/YYYY", "MM/DD/YYYY", "MM/DD/YYYY", "YYYY/MM/DD", "DDD MMM DD YYYY", "DDDD, MMMM DD, YYYY" };
	}
}
