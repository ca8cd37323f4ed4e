/*
 * Restricts a string property to a fixed dropdown of delimiter choices, with "none" first.
 */
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public class DelimiterConverter : StringConverter
    {
        /// <summary>
        /// These are the only values the property grid offers, and the exclusive flag keeps other
        /// text from being typed.
        /// </summary>
        private string[] listOfdelimSupported=
            {"none",",","!","@","#",";","$","^","*",":","~","%",".",};
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // True means only the listed standard values are allowed.
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new TypeConverter.StandardValuesCollection(listOfdelimSupported);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
