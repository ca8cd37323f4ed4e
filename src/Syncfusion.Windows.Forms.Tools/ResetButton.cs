/*
 * Lets the Windows Forms designer show ResetButton as an expandable property and serialize it as a
 * call to the public parameterless constructor. The class itself adds nothing to its base type.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
namespace Syncfusion.Windows.Forms.Tools
{ 
	[TypeConverter(typeof(ResetButtonBasicConverter))]
	public class ResetButton: ResetButtonCustomizations
	{
		#region Constructor
		public ResetButton() : base()
		{
		}
		
		#endregion
	}

	#region ResetButtonBasicConverter
	internal class ResetButtonBasicConverter : ExpandableObjectConverter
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
				// The current value is ignored, so every instance gets the same descriptor.
				// Passing isComplete false makes the serializer write the object's own properties
				// after constructing it.
				return new InstanceDescriptor(typeof(ResetButton).GetConstructor(new Type[0]), null, false);
			}
			return base.ConvertTo(context, info, value, destType);
		}
		#endregion
	}
	#endregion
}
