/*
 * Lets designers edit an Insets as expandable sub-properties and emit it in generated code as a
 * constructor call. CreateInstance rebuilds the value from the four edited parts, and ConvertTo
 * hands code serialization an InstanceDescriptor for the four-int constructor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    public class InsetsConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Each entry is unboxed straight to int. The arguments go in left, top, right, bottom
        /// order, so Top=1, Left=2, Right=3, Bottom=4 gives new Insets(2, 1, 3, 4).
        /// </summary>
        public override object CreateInstance(ITypeDescriptorContext context, IDictionary propertyValues)
        {
            int top = (int)propertyValues["Top"];
            int left = (int)propertyValues["Left"];
            int right = (int)propertyValues["Right"];
            int bottom = (int)propertyValues["Bottom"];
            return new Insets(left, top, right, bottom);
        }

        /// <summary>
        /// Tells the property grid to rebuild the whole value through CreateInstance when one part
        /// changes.
        /// </summary>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor) && value is Insets)
            {
                Insets insets = (Insets)value;
                ConstructorInfo cer = typeof(Insets).GetConstructor(new Type[] { typeof(int), typeof(int), typeof(int), typeof(int) });
                // If no public four-int constructor is found, the base conversion below is used
                // instead.
                if (cer != null)
                {
                    return new InstanceDescriptor(cer, new object[] { insets.Left, insets.Top, insets.Right, insets.Bottom });
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
