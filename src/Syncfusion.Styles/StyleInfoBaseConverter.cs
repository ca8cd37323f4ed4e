/*
 * Presents StyleInfoBase objects in a property grid as expandable items with no text value.
 * GetProperties keeps the object's own reflected descriptors unless its store marks them
 * non-browsable. It then adds descriptors for store properties whose component type the object's
 * type does not derive from. Finally it orders the result by the store's sort list. Any other
 * value falls back to the base converter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Syncfusion.Styles
{
	/// <summary>
	/// Summary description for StyleInfoBaseConverter.
	/// </summary>
	public class StyleInfoBaseConverter : TypeConverter
	{
		public override bool GetPropertiesSupported( ITypeDescriptorContext context )
		{
			return true;
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Refusing every target type, together with ConvertTo returning an empty string,
			// leaves the grid row without a value text.
			return false;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			return string.Empty;
		}
	
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, 
			object value, System.Attribute[] attributes)
		{
			StyleInfoBase styleInfo = value as StyleInfoBase;
			
			if( styleInfo != null )
			{
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( value, attributes );
				ICollection styleProperties = styleInfo.Store.StyleInfoProperties;
				Type objType = styleInfo.GetType();

				PropertyDescriptorCollection allProperties = new PropertyDescriptorCollection( new PropertyDescriptor[0] );
				
				foreach( PropertyDescriptor descriptor in properties )
				{
					StyleInfoProperty styleProperty = styleInfo.Store.FindStyleInfoProperty( descriptor.Name );
					// Descriptors with no matching store entry are kept, so ordinary reflected
					// properties still appear.
					if( styleProperty == null || styleProperty.IsBrowsable )
					{
						allProperties.Add( descriptor );
					}
				}

				foreach( StyleInfoProperty property in styleProperties )
				{
					// A property whose ComponentType is assignable from the object's type was
					// already found by reflection above; only the others are added here.
					if( property.ComponentType != null && 
						!property.ComponentType.IsAssignableFrom( objType ) )						
					{
						PropertyInfo info = property.GetPropertyInfo();
						if( property.IsBrowsable && info != null )
						{ 
							// Attributes are copied from the declaring property only, not
							// inherited ones, so the grid shows its category and description.
							Attribute[] attributeCollection = (Attribute[])info.GetCustomAttributes( typeof(Attribute), false );
							allProperties.Add( new StyleInfoPropertyPropertyDescriptor( property, property.ComponentType, attributeCollection ) );
						}
					}
				}

				string[] propertySortOrder = styleInfo.Store.PropertyGridSortOrder;
				// Names in the sort list come first in that order; the remaining properties follow
				// in default order.
				return allProperties.Sort( propertySortOrder );
			}

			return base.GetProperties( context, value, attributes );
		}
	}
}
