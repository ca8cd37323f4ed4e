/*
 * Converts any object to and from a byte array with BinaryFormatter, for use as a TypeConverter.
 * CanConvertFrom and CanConvertTo add byte[] to what the base converter supports, and ConvertFrom
 * and ConvertTo do the work for that type, handing every other type to the base. Deserialization
 * runs between the virtual OnBeforeDeserialize and OnAfterDeserialize hooks, so a subclass can
 * prepare and finish state around it. Both directions write or read assembly names in simple form,
 * and only the reading side uses the custom binder.
 */
namespace Syncfusion.ComponentModel
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using Syncfusion.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;

    /// <summary>
    /// Defines a byte stream <see cref="System.ComponentModel.TypeConverter">type converter</see> that can be used on units (<see cref="UnitType"/>) to convert a unit to a byte stream.
    /// </summary>
    public class ByteStreamTypeConverter : System.ComponentModel.ExpandableObjectConverter
    {
        /// <summary>
        /// Raised before a byte stream is deserialized by a unit; allows units to handle their special deserilaization conditions.
        /// </summary>
        public virtual void OnBeforeDeserialize() { }


        /// <summary>
        /// Raised after the stream is deserialized by a unit; allows units to handle their special deserilaization conditions.
        /// </summary>
        public virtual void OnAfterDeserialize() { }

        /// <summary>
        /// Overrides <see cref="TypeConverter.CanConvertFrom(ITypeDescriptorContext,Type)"/> to return true if a byte stream can be converted to a unit.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            // Only an exact byte[] source is claimed here; every other source type is answered by
            // the base converter.
            if (sourceType == typeof(byte[]))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Overrides <see cref="TypeConverter.ConvertFrom(ITypeDescriptorContext,CultureInfo,object)"/> to convert a byte stream to a unit.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        [Obsolete("BinaryFormatter is deprecated, need to use Alternative.")]
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // The as cast yields null both for a null value and for any value that is not a
            // byte[], so both cases fall through to the base converter.
            byte[] currentValue = value as byte[];
            if (currentValue == null)
                return base.ConvertFrom(context, culture, value);

            MemoryStream ms = new MemoryStream(currentValue);

            BinaryFormatter formatter = new BinaryFormatter();
            // Simple assembly style matches the style used in ConvertTo, so streams written there
            // carry simple assembly names.
            formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
            // The binder from AppStateSerializer.CustomBinder decides which type each serialized
            // type name is bound to while reading.
            formatter.Binder = AppStateSerializer.CustomBinder;
            // The hooks bracket only the Deserialize call; if Deserialize throws,
            // OnAfterDeserialize is not reached and the exception goes to the caller.
            OnBeforeDeserialize();
            object newValue = formatter.Deserialize(ms);
            OnAfterDeserialize();

            ms.Close();

            return newValue;
        }

        /// <summary>
        /// Overrides <see cref="TypeConverter.CanConvertTo(ITypeDescriptorContext,Type)"/> to determine if the converter can convert to a byte stream.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(byte[]))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Overrides <see cref="TypeConverter.ConvertTo(ITypeDescriptorContext,CultureInfo,object,Type)"/> to convert a unit to a byte stream.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        [Obsolete("BinaryFormatter is deprecated, need to use Alternative.")]
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // A null value is never serialized; it goes to the base converter along with every
            // non-byte[] destination.
            if (value != null && destinationType == typeof(byte[]))
            {
                MemoryStream ms = new MemoryStream();

                BinaryFormatter formatter = new BinaryFormatter();
                formatter.AssemblyFormat = FormatterAssemblyStyle.Simple;
                formatter.Serialize(ms, value);

                // ToArray copies only the bytes written, so the array length equals the serialized
                // length, not the stream's buffer capacity.
                byte[] v = ms.ToArray();
                ms.Close();

                return v;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
