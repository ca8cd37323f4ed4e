using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;

namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers 
{
    /// <summary>
    /// This is the base class for most of the type converters in the Syncfusion Web Server controls that provides type conversion for the <see cref="T:System.String"/> type.
    /// </summary>
    /// <remarks>
    /// <para>You can also view more code at project examples.</para>
    /// </remarks>
    public abstract class ExpandableObjectConverterBase : ExpandableObjectConverter  
    {
        /// <summary>
        /// Represents the type of the converted object.
        /// </summary>
        protected abstract Type Type
        {
            // Type is both the destination that ConvertTo accepts and the type that ConvertFrom
            // constructs. It needs a public parameterless constructor.
            get;
        }      

        /// <summary>
        /// Determines whether this converter can convert an object to the specified type, using the specified context.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext indicating the context of the conversion.</param>
        /// <param name="destinationType">A <see cref="System.Type"/> indicating the type to be converted. </param>
        /// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
        /// <remarks>
        /// <para>You can also view more sample codes at project examples.</para>
        /// </remarks>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // This returns true for Type even though ConvertTo produces a Type instance only from
            // a string.
            if (destinationType == Type)
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Converts the specified object to the specified type.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext indicating the context of the conversion.</param>
        /// <param name="culture">The CultureInfo used as the current UI culture.</param>
        /// <param name="oValue">The object to which to convert.</param>
        /// <param name="destinationType">The type to which to convert the object.</param>
        /// <returns>The objected converted to the specified type.</returns>
        /// <remarks>
        /// <para>You can also view more sample codes at project examples.</para>
        /// </remarks>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object oValue, Type destinationType)
        {
            object oResult = null;
            // A string headed for Type is passed through ConvertFrom. Its text is ignored, and the
            // result is a default instance.
            if (destinationType == Type && oValue is string)
            {
                oResult = ConvertFrom(context, culture, oValue as string);
            }
            else if (destinationType == typeof(string))
            {
                // The text form is whatever the value's ToString returns, so each settings type
                // controls its own string form.
                oResult = oValue.ToString();
            }
            else
            {
                oResult = base.ConvertTo(context, culture, oValue, destinationType);
            }

            return oResult;
        }

        /// <summary>
        /// Determines whether this converter can convert an object of the specified source type to the native type of the converter using the specified context.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context (optional)</param>
        /// <param name="sourceType">A Type that represents the type you wish to convert from.</param>
        /// <returns>true if the converter can convert to the native type of the converter; otherwise, false.</returns>
        /// <remarks>
        /// <para>You can also view more sample codes at project examples.</para>
        /// </remarks>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Any string source is accepted, because ConvertFrom never parses the text.
            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Converts the given object to the converter's native type using the specified ITypeDescriptorContext.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">The <see cref="System.Globalization.CultureInfo"/> to use as the current culture.</param>
        /// <param name="oValue">The object to convert.</param>
        /// <returns>An <see cref="System.Object"/> that represents the converted value.</returns>
        /// <remarks>
        /// <para>You can also view more sample codes at project examples.</para>
        /// </remarks>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object oValue)
        {
            object oResult = null;
            // Only an exact string type matches. The content is not read, so an empty string and
            // any other text both yield a new default instance.
            if (oValue != null && typeof(string) == oValue.GetType())
            {
                // An empty type array makes GetConstructor look for the public parameterless
                // constructor of Type.
                InstanceDescriptor iInstance = new
                    InstanceDescriptor(Type.GetConstructor(new Type[] { }), new object[] { });
                // Invoke calls that constructor with no arguments, so every string conversion
                // returns a fresh object.
                oResult = iInstance.Invoke();
            }
            else
            {
                // All non-string inputs, including null, are handled by ExpandableObjectConverter.
                oResult = base.ConvertFrom(context, culture, oValue);
            }
            return oResult;
        }
    }
}
