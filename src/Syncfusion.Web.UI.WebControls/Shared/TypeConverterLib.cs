/*
 * Design-time type converters that turn a value into a float, double, string or int. When
 * conversion fails and a descriptor context is given, they fall back to the property's default.
 * BaseTypeConverter accepts every source and destination type and converts to text with ToString.
 * It resolves the default from a sibling property named DefaultValue plus the property name, or
 * else from a DefaultValueAttribute. Without a context, a failed numeric conversion returns -1 and
 * a null string value returns an empty string.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Globalization;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Base type converter that can fall back to a property's default value.
	/// </summary>
	public class BaseTypeConverter : TypeConverter
	{

        /// <summary>
        /// Accepts any type; unsupported input is dealt with in each derived ConvertFrom instead of
        /// being rejected here.
        /// </summary>
        public override bool CanConvertFrom( ITypeDescriptorContext context, Type sourceType )
        {
            return true;
        }

        public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
        {
            return true;
        }

        /// <summary>
        /// Returns value.ToString() whatever the destination type, so value must be non-null.
        /// </summary>
        public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
        {
            return value.ToString();
        }

        /// <summary>
        /// This method is used only to provide default values for types not for instances.
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns></returns>
        public object GetDefaultValue( ITypeDescriptorContext context )
        {
            object defValueObj = null;

            // Requires a context that carries a PropertyDescriptor and an Instance; the derived
            // converters call this only when context is non-null.
            PropertyDescriptor curPropertyDescriptor = context.PropertyDescriptor;
            
			object objInstance = context.Instance;
            //We don't have many properties with TypeConverter - 
            //so performance here will not considered as a priority
            PropertyDescriptorCollection curPropertyDescriptorCollection = TypeDescriptor.GetProperties( objInstance );      
      
            // For a property named Step the sibling looked up is DefaultValueStep, matched
            // case-sensitively on the instance; its current value takes precedence over any
            // attribute.
            string sDefPropertyName = "DefaultValue" + curPropertyDescriptor.Name;
            PropertyDescriptor defPropertyDesc = curPropertyDescriptorCollection.Find( sDefPropertyName, /*ignoreCase = */false );
            
            if ( defPropertyDesc != null )
                defValueObj = defPropertyDesc.GetValue( objInstance );
            else                
            {
                AttributeCollection attributeCollection = curPropertyDescriptor.Attributes;
                Type type = typeof( DefaultValueAttribute );
                foreach ( Attribute curAttribute in attributeCollection ) 
                {
                    // Exact type comparison, so only DefaultValueAttribute itself matches and not
                    // its subclasses; the first match ends the loop, and with no source at all
                    // null is returned.
                    if ( curAttribute.GetType() == type ) 
                    {
                        DefaultValueAttribute defAttr = (DefaultValueAttribute)curAttribute;
                        defValueObj = defAttr.Value;
                        break;
                    }
                }
            }

            return defValueObj;
        }
	}

    public class FloatTypeConverter : BaseTypeConverter
    {
        public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
        {
            // -1 is returned when parsing fails and no context is given.
            float fResult = -1;
            
            bool bCorretValue=true;

            try
            {
                // float.Parse uses the current culture. A null value throws inside ToString and is
                // caught, so null is treated like unparsable input.
                fResult = float.Parse( value.ToString() );
            }
            catch ( Exception )
            {
                bCorretValue=false;
            }

            // The unboxing cast requires the default to be a boxed float; a default of another
            // type or null makes the cast throw.
            if ( ( context != null ) && ( bCorretValue == false ) )
                fResult = (float)GetDefaultValue( context );

            return fResult;
        }
    }

    public class DoubleTypeConverter : BaseTypeConverter
    {
        public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
        {
            double dResult = -1;
            bool bCorrectValue=true;
            
            try
            {
                dResult = Convert.ToDouble( value );
            }
            catch (  Exception )
            {
                bCorrectValue=false;
            }

            if ( ( context != null ) && ( bCorrectValue == false ) )
                dResult = (double)GetDefaultValue( context );

            return dResult;
        }
    }

    public class StringTypeConverter : BaseTypeConverter
    {
        public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
        {
            string sResult = string.Empty;

            // Only null triggers the default; any non-null value, even an empty string, is kept.
            // Without a context, null gives an empty string.
            if ( value != null )
                sResult = value.ToString();
            else if ( context != null )
                sResult = (string)GetDefaultValue( context );

            return sResult;
        }
    }

    public class IntTypeConverter : BaseTypeConverter
    {
        public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
        {
            int nResult = -1;
            bool bCorrectValue = true;
            
            try
            {
                // Convert.ToInt32 rounds doubles to even (2.5 gives 2, 3.5 gives 4) but throws on
                // text such as "3.5", which then falls back; null converts to 0.
                nResult = Convert.ToInt32( value );
            }
            catch (  Exception )
            {
                bCorrectValue = false;
            }
            if ( ( context != null ) && ( bCorrectValue == false ) )
            {
                nResult = (int)GetDefaultValue( context );
            }
            return nResult;
            
        }

    }
}
