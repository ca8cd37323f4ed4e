/*
 * Lets designer code serialization rebuild a value as a call to the parameterless
 * TextItemCollection constructor; every other conversion falls back to expandable-object behavior.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Reflection;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class TextItemBasicConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo
          (ITypeDescriptorContext context,
           System.Globalization.CultureInfo info,
           object value,
           Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                // The value itself is not read here; the descriptor has no arguments and is marked
                // incomplete, so the serializer also writes the object's properties after
                // construction.
                return new InstanceDescriptor(
                  typeof(TextItemCollection).GetConstructor(new Type[0]),null, false);
            }
            return base.ConvertTo(context, info, value, destType);
        }
    }
}
