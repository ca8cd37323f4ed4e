namespace Syncfusion.Web.UI.WebControls.Tools.Menus.Designers
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using Syncfusion.Web.UI.WebControls.Tools.Common;
    using System.ComponentModel.Design.Serialization;
    using System.Web.UI;

    /// <summary>
    /// Handles conversions between a string and ItemLook, using the current item hierarchy.
    /// User need to select an existing ItemLook from an app specifed ItemLookCollection instance or create a new one instance instead of specify any ID.
    /// This is optimized for using with nodes of a standard menu. 
    /// </summary>
    internal class ItemLookTypeConverter : ItemLookAsStringTypeConverter
    {
        /// <summary>
        /// Checks whether it is enable or not to convert to any type from this class (specified in destinationType parameter).
        /// </summary>
        /// <param name="context">ITypeDescriptorContext instance providing a format context. Can be null.</param>
        /// <param name="destinationType">Desired destination type. Cannot be null.</param>
        /// <returns>true if the convert can be performed, otherwise false.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // custom types handling
            if (destinationType == typeof(ItemLook))
            {
                // Declares conversion to ItemLook in addition to whatever the base converter
                // supports.
                return true;
            }

            // in any other cases call the base implementation
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Do requested conversion.
        /// This method throws an exception if the conversion cannot be performed. 
        /// A null reference is valid for the context parameter if it is not needed. It will also return nothing if it is used to convert to null.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext instance providing a format context. Can be null.</param>
        /// <param name="culture">CultureInfo instance. The culture to use. If null, then to use the current culture.</param>
        /// <param name="oValue">ItemLook instance to convert from. Cannot be null.</param>
        /// <param name="destinationType">Desired destination type. Cannot be null.</param>
        /// <returns>Converted value.</returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object oValue, Type destinationType)
        {
            // to return
            object destination = null;

            // custom types handling
            // ItemLook from string
            if (destinationType == typeof(ItemLook) && oValue is String)
            {
                // Only string values are converted to ItemLook here. Any other source value falls
                // through to the base converter.
                destination = ConvertFromString(context, culture, (string)oValue);
            }
            // string from ItemLook
            else if (destinationType == typeof(string))
            {
                // Any value is accepted here; values that are neither string nor ItemLook yield
                // null.
                destination = ConvertToString(context, culture, oValue);
            }
            // It requests an XML representation to create an instance of this type at design time. 
            else if (destinationType == typeof(InstanceDescriptor))
            {
                // create descriptor with parameterless constructor
                Type ItemLookType = typeof(ItemLook);
                // The descriptor names the parameterless constructor, so designer-generated code
                // creates an empty ItemLook.
                destination = new InstanceDescriptor(ItemLookType.GetConstructor(new Type[0]), new object[0]);
            }
            // all other calls to the base implamentation (with the same parameters)
            else
            {
                destination = base.ConvertTo(context, culture, oValue, destinationType);
            }

            return destination;
        }

        /// <summary>
        /// Checks whether it is enable or not to convert from any type into this class (specified in destinationType parameter).
        /// </summary>
        /// <param name="context">ITypeDescriptorContext instance providing a format context. Can be null.</param>
        /// <param name="sourceType">Desired source type. Cannot be null.</param>
        /// <returns>true if the convert can be performed, otherwise false.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Performs a conversion to be used by propertygrid.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext instance providing a format context. Can be null.</param>
        /// <param name="culture">CultureInfo instance. The culture to use. If null, then to use the current culture.</param>
        /// <param name="oValue">Value to convert from. Cannot be null.</param>
        /// <returns>Converted value.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object oValue)
        {
            // to return
            object destination = null;

            // custom handling -- the string values are replaced with ItemLook objects

            // do conversion from string
            if (oValue != null && typeof(string) == oValue.GetType())
            {
                // The exact type is checked; null is passed on to the base converter.
                destination = ConvertFromString(context, culture, (string)oValue);
            }
            // in all other cases call the base implementation
            else
            {
                destination = base.ConvertFrom(context, culture, oValue);
            }

            return destination;
        }

        /// <summary>
        /// Converts a string into an ItemLook.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext instance providing a format context. Can be null.</param>
        /// <param name="culture">CultureInfo instance. The culture to use. If null, then to use the current culture.</param>
        /// <param name="sValue">String value for conversion. Can be null.</param>
        /// <returns>ItemLook value, return null if no matched ItemLook is found in collection and call constructor to create new object when sValue is given.</returns>
        public object ConvertFromString(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, string sValue)
        {
            object oItemLook = null;

            // check whether we should look up instance in collection or create new object
            if (context != null)
            {
                // look up instance in collection
                ICollection collItemLook = GetCollectionService(context.Instance);
                // An existing look is searched for only when there is a context whose collection
                // is an ItemLookCollection.
                if (collItemLook != null)
                {
                    // found collection
                    ItemLookCollection Collector = collItemLook as ItemLookCollection;
                    if (Collector != null)
                    {
                        oItemLook = Collector.Find(sValue);
                    }
                }
            }

            // if no match was found, let check to do what to do
            if (oItemLook == null)
            {
                // create declarative ItemLook
                ItemLook itemLook = new ItemLook();
                // When there is no match, or no context, an ID-only look is created that carries
                // the given string, even if it is null.
                itemLook.IDOnly = true;
                itemLook.ID = sValue;

                oItemLook = itemLook;
            }

            return oItemLook;
        }

        /// <summary>
        /// Converts an instance to string.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext instance providing a format context. Can be null.</param>
        /// <param name="culture">CultureInfo instance. The culture to use. If null, then to use the current culture.</param>
        /// <param name="oValue">Value for conversion. Can be null.</param>
        /// <returns>Converted to string value.</returns>
        public string ConvertToString(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object oValue)
        {
            // A string passes through unchanged, an ItemLook yields its ID, and anything else
            // yields null.
            string sVal = oValue as string;

            ItemLook vl = oValue as ItemLook;

            if (vl != null)
            {
                sVal = vl.ID;
            }

            return sVal;
        }
    }
}
