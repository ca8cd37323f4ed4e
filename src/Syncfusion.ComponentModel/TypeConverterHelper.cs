/*
 * Converts a value to a requested type, trying the TypeConverter for the value's runtime type
 * first and otherwise falling back to NullableHelper.ChangeType.
 */
using System;
using System.ComponentModel;

namespace Syncfusion.ComponentModel
{
    /// <summary>
    /// TypeConverterHelper class = Syncfusion.ComponentModel.TypeConverterHelper 
    /// </summary>
    public class TypeConverterHelper
    {
        ///// Convert the value to specified type

        public static object ChangeType(object value, Type type)
        {
            return TypeConverterHelper.ChangeType(value, type, null);
        }

        public static object ChangeType(object value, Type type, IFormatProvider provider)
        {
           
            // The converter comes from the value's runtime type, so value must be non-null;
            // provider reaches only the fallback call.
            TypeConverter cv = TypeDescriptor.GetConverter(value.GetType());
            if (cv != null && cv.CanConvertTo(type))
                return cv.ConvertTo(value, type);
            else
                return NullableHelper.ChangeType(value, type, provider);
            
        }
    }
}
