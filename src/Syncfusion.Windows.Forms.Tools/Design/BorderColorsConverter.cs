/*
 * Lets a designer edit and save BorderColors values. The property grid shows the four colours as
 * sub-properties and rebuilds the whole value through CreateInstance when one of them is edited.
 * Designer code is written as a call to the four-Color constructor, described by an
 * InstanceDescriptor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace Syncfusion.Windows.Forms.Tools.Design
{
	/// <summary>
	/// Shows <see cref="BorderColors"/> in a property grid as its four colours, rebuilds it when
	/// one changes, and writes it to designer code through its constructor.
	/// </summary>
	public class BorderColorsConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			// Advertising InstanceDescriptor is what makes the designer serializer ask ConvertTo
			// for a constructor call; every other target is left to the expandable converter.
			return destinationType == typeof( InstanceDescriptor ) || base.CanConvertTo( context, destinationType );
		}

		public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
		{
			if ( value is BorderColors )
			{
				BorderColors colors = (BorderColors)value;
				if ( destinationType == typeof( InstanceDescriptor ) )
				{
					ConstructorInfo ctor = typeof( BorderColors ).GetConstructor( new Type[] { typeof( Color ), typeof( Color ), typeof( Color ), typeof( Color ) } );
					// The argument order Left, Top, Right, Bottom must match the constructor's
					// parameter order; all four have the same type, so a swap would still compile.
					return new InstanceDescriptor( ctor, new object[] { colors.Left, colors.Top, colors.Right, colors.Bottom } );
				}
				if ( destinationType == typeof( string ) )
				{
					TypeConverter colorConverter = TypeDescriptor.GetConverter( typeof( Color ) );
					// Each side is formatted by the Color converter with the given culture and the
					// parts are joined by "; ", so Red, Blue, Red, Blue gives "Red; Blue; Red;
					// Blue".
					return string.Join( "; ", new string[] {
						colorConverter.ConvertToString( context, culture, colors.Left ),
						colorConverter.ConvertToString( context, culture, colors.Top ),
						colorConverter.ConvertToString( context, culture, colors.Right ),
						colorConverter.ConvertToString( context, culture, colors.Bottom ) } );
				}
			}
			return base.ConvertTo( context, culture, value, destinationType );
		}

		public override bool GetCreateInstanceSupported( ITypeDescriptorContext context )
		{
			// Returning true makes the grid build a new value through CreateInstance when a
			// sub-property changes, instead of setting that sub-property on the old value.
			return true;
		}

		public override object CreateInstance( ITypeDescriptorContext context, IDictionary propertyValues )
		{
			// The keys are the sub-property names; a missing key yields null, and unboxing null to
			// Color throws.
			return new BorderColors( (Color)propertyValues["Left"], (Color)propertyValues["Top"], (Color)propertyValues["Right"], (Color)propertyValues["Bottom"] );
		}
	}
}
