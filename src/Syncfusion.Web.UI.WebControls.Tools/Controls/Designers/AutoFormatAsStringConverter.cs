namespace Syncfusion.Web.UI.WebControls.Tools.Controls.Designers
{
    using System.Collections;
    using System.ComponentModel;

    /// <summary>
    /// Lets the designer's property grid show the available auto format names for a text box as a
    /// drop-down list.
    /// </summary>
    internal class AutoFormatAsStringConverter : StringConverter
    {
        /// <summary>
        /// Gets a value indicating whether this object supports a standard set   
        /// of values that can be picked from a list. 
        /// </summary>
        /// <param name="context"> An ITypeDescriptorContext that provides a format
        /// context that can   be used to extract additional information about
        /// the environment from which this converter is invoked. This parameter
        /// or properties of this parameter can be null. </param>
        /// <returns>True if GetStandardValues should be called to find a   
        /// common set of values the object supports; otherwise, false.</returns>
        
        public override bool GetStandardValuesSupported(ITypeDescriptorContext
              context)
        {
            // True makes the property grid offer the names from GetStandardValues as a list.
            return true;
        }

        /// <summary>
        /// Gets a value indicating whether the list of standard values returned 
        /// from  GetStandardValues is an exclusive list.
        /// </summary>
        /// <param name="context"> An ITypeDescriptorContext that provides a format
        /// context that can   be used to extract additional information about
        /// the environment from which this converter is invoked. This parameter
        /// or properties of this parameter can be null</param>
        /// <returns>true if the StandardValuesCollection returned from   
        /// GetStandardValues is an exhaustive list of possible values; false   
        /// if other values are possible.</returns>
        
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext
            context)
        {
            // False lets the user type a name that is not in the list.
            return false;
        }

        /// <summary>
        /// Gets a collection of standard values for the data type this validator
        /// is   designed for.
        /// </summary>
        /// <param name="context"> An ITypeDescriptorContext that provides a   
        /// format context that can  be used to extract additional information   
        /// about the environment from which this converter is invoked. 
        /// This parameter or properties of this parameter can be null </param>
        /// <returns>A StandardValuesCollection that holds a standard set of   
         /// valid values, or null if the data type does not support a standard   set
        /// of values.</returns>


        public override TypeConverter.StandardValuesCollection 
               GetStandardValues(ITypeDescriptorContext context)
        {
            // Stays null when there is no context, and the collection is then built from null.
            ICollection oCollection = null;

            if (context != null)
            {
                // The instance may not be a BaseEditTextBox, and then a null control is passed to
                // GetAutoFormats.
                BaseEditTextBox oControl = context.Instance as BaseEditTextBox;
                oCollection = BaseTextBoxAutoFormatImpl.GetAutoFormats(oControl);
            }
            
            TypeConverter.StandardValuesCollection oStandardCollection =
                   new TypeConverter.StandardValuesCollection(oCollection);

            return oStandardCollection;
        }
    }

}
