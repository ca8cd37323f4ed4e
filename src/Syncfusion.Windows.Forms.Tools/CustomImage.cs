/*
 * Lets the Windows Forms designer show a CustomImageCollection as an expandable property and
 * serialize it as a call to the public parameterless constructor. The collection itself adds
 * nothing to its base type.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;

namespace Syncfusion.Windows.Forms.Tools
{ 
	[TypeConverter(typeof(CustomImageBasicConverter))]
	public class CustomImageCollection : CustomImages
	{
		#region Constructor
		public CustomImageCollection()
			: base()
		{

		}
		#endregion
	}

	#region CustomImageBasicConverter
	internal class CustomImageBasicConverter : ExpandableObjectConverter
	{       
		#region Public Methods
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
		{
			if (destType == typeof(InstanceDescriptor))
				return true;

			return base.CanConvertTo(context, destType);
		}

		public override object ConvertTo(ITypeDescriptorContext 
			context, System.Globalization.CultureInfo info, object value, Type destType)
		{
			if (destType == typeof(InstanceDescriptor))
			{
				// The value being converted is ignored, so every instance gets the same
				// descriptor. Passing isComplete false tells the serializer to write the object's
				// own properties after constructing it.
				return new InstanceDescriptor(typeof(CustomImageCollection).GetConstructor(new Type[0]), null, false);
			}
			return base.ConvertTo(context, info, value, destType);
		}
		#endregion
	}
	#endregion
}
