/*
 * Gives a property grid a drop-down of IDs that a derived class collects from the object being
 * edited, while still letting the user type any other text.
 */
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	public abstract class CommonObjectAsStringConverterBase : StringConverter
	{
        protected abstract string[] GetObjectListIDs( object oInstance);

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // False means a typed value outside the list is still accepted.
            return false;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            System.Collections.ICollection objectCollection = null;

            // With no context there is no instance to ask, so the ID list is never fetched and the
            // collection stays null.
            if ( context != null )
            {
                string [] sListIDs = GetObjectListIDs( context.Instance );
                if ( sListIDs != null )
                {
                    objectCollection = sListIDs;
                }
            }
            
            TypeConverter.StandardValuesCollection valueCollection = new TypeConverter.StandardValuesCollection( objectCollection );
            return valueCollection;
        }
    }
}
