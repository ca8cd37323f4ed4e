using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Syncfusion.Web.UI.WebControls.Tools
{	
	/// <summary>
	/// Provides a means to convert type string to another type.
	/// </summary>
	public class BaseTypeConverter:TypeConverter 
	{
		/// <summary>
		/// Returns whether this converter can convert an object of one type
		/// to the type of this converter, using the specified context.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context,Type sourceType) 
		{
			return true;
		}
		
		/// <summary>
		/// Returns whether this converter can convert the object to the specified type,
		/// using the specified context.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			return true;
		}
		
		/// <summary>
		/// Converts the given object to another type. The most common types to convert
		/// are to and from a string object.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
		{
			return value.ToString();
		}


		/// <summary>
		/// Helper method to get the default value of the property described by the context.
		/// </summary>
		public object GetDefaultValue(ITypeDescriptorContext context)
		{
			// A property named "DefaultValue" plus the property name takes priority over any
			// DefaultValueAttribute; when neither exists the result is null.
			object defValue				 = null;
			PropertyDescriptor property  = context.PropertyDescriptor;
			object instance				 = context.Instance;
			PropertyDescriptorCollection allProps		= TypeDescriptor.GetProperties(instance);
			// Example: for a property named Width this looks for a sibling property named
			// DefaultValueWidth.
			string propName				 = "DefaultValue" + property.Name;
			PropertyDescriptor propDefaultValue = allProps.Find(propName,false);	
			
			if(propDefaultValue != null)
			{
				defValue = propDefaultValue.GetValue(instance);
			}
			else
			{
				AttributeCollection attrs = property.Attributes;
				System.Type defAttrType = typeof(DefaultValueAttribute);
				foreach(Attribute attr in attrs)
				{					
					// Only an exact DefaultValueAttribute type matches; a subclass of that
					// attribute is ignored.
					if(attr.GetType() == defAttrType)
					{
						DefaultValueAttribute defValueAttr = (DefaultValueAttribute) attr;
						defValue = defValueAttr.Value;
						break;
					}
				}
							
			}
			return defValue;
		}
	}


	#region converters for derived types
	#region float/double type converters
	/// <summary>
	/// Provides a means to convert type float to another type.
	/// </summary>
	public class FloatTypeConverter:BaseTypeConverter 
	{		
		/// <summary>
		/// Converts the given object to the type of this converter, using the specified culture information
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,Object value) 
		{
			float result = -1;
			bool isValid = true;
			try
			{
				// Parses with the current thread culture; the culture argument is not used.
				result = float.Parse(value.ToString());

			}
			catch(Exception)
			{
				isValid = false;
			}
			if(context != null && !isValid)
			{
				result = (float)GetDefaultValue(context);
			}
			return result;
		}		
	
	}

	/// <summary>
	/// Provides a means to convert type double to another type.
	/// </summary>
	public class DoubleTypeConverter:BaseTypeConverter 
	{		
		/// <summary>
		/// Converts the given object to the type of this converter, using the specified culture information
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,Object value) 
		{
			double result = -1;
			bool isValid = true;
			try
			{
				result = System.Convert.ToDouble(value);

			}
			catch(Exception)
			{
				isValid = false;
			}
			if(context != null && !isValid)
			{
				result = (double)GetDefaultValue(context);
			}
			return result;
		}		
	
	}
	#endregion

	#region string type converter
	/// <summary>
	/// Provides a means to convert type string to another type.
	/// </summary>
	public class StringTypeConverter:BaseTypeConverter 
	{		
		/// <summary>
		/// Converts the given object to the type of this converter, using the specified culture information
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,Object value) 
		{
			string result = String.Empty;
			if(value != null)
			{
				result = value.ToString();
			}
			else if(context != null)
			{
				result = (string)GetDefaultValue(context);
			}
			return result;
		}		
	
	}
	#endregion

	#region char type converter
	/// <summary>
	/// Provides a means to convert type char to another type.
	/// </summary>
	public class CharTypeConverter:BaseTypeConverter 
	{		
		/// <summary>
		/// Converts the given object to the type of this converter, using the specified culture information
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,Object value) 
		{
			if (!(value is string))
			{
				return base.ConvertFrom(context, culture, value);
			}
			 
			string s = (string)value;
			// Only the first character is kept, so "abc" becomes 'a' and an empty string becomes
			// '\0'.
			return ((s == null || s.Length == 0) ? ('\0') : s[0]);
		}

		/// <summary>
		/// Converts the given object to another type. The most common types to convert
		/// are to and from a string object.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType) 
		{
			// The '\0' produced from empty input is turned back into an empty string so the
			// conversion round-trips.
			if (destinationType == typeof(string) && value is char && (char)value == (char)0) 
			{				
				return "";
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
	#endregion

	#region int type converter
	/// <summary>
	/// Provides a means to convert type int to another type.
	/// </summary>
	public class IntTypeConverter:BaseTypeConverter
	{		

		/// <summary>
		/// Converts the given object to the type of this converter, using the specified culture information
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture,Object value) 
		{
			int result = -1;
			bool isValid = true;
			try
			{
				result = System.Convert.ToInt32(value);

			}
			catch(Exception)
			{
				isValid = false;
			}
			if(context != null && !isValid)
			{
				result = (int)GetDefaultValue(context);
			}
			return result;
		}		
	}
	#endregion

	#region int array type converter
	/// <summary>
	/// Provides a means to convert type int array to another type.
	/// </summary>
	public class IntArrayConverter:TypeConverter
	{
		/// <summary>
		/// Returns whether this converter can convert an object of one type
		/// to the type of this converter, using the specified context.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType) 
		{
			if (sourceType == typeof(string)) 
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}
		
		/// <summary>
		/// Converts the given object to the type of this converter, using the specified culture information
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value) 
		{
			if (value is string)
			{
				// Splits on single spaces, so two spaces in a row give an empty item, which
				// becomes 0.
				string[] arrWords = ((string) value).Split(DEF_SPLIT_CHAR.ToCharArray());
				int len = arrWords.Length;
				int[] arr = new int[len];
				for(int i = 0; i < len; i++)
				{
					double temp = 0;
					// Items that fail to parse are left at 0 instead of rejecting the whole
					// string; "1 x 3" gives {1, 0, 3}.
					double.TryParse(arrWords[i], NumberStyles.Integer, culture, out temp);
					arr[i] = (int) temp;
				}
				return arr;
			}
			return base.ConvertFrom(context, culture, value);
		}

		/// <summary>
		/// Returns whether this converter can convert the object to the specified type,
		/// using the specified context.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) 
		{
			return base.CanConvertTo(context, destinationType);
		}
		
		/// <summary>
		/// Converts the given object to another type. The most common types to convert
		/// are to and from a string object.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType) 
		{
			if (destinationType == typeof(string)) 
			{
				return IntArrayToString((int[]) value);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// Returns whether the given value object is valid for this type and for the
		/// specified context.
		/// </summary>
		public override bool IsValid(ITypeDescriptorContext context, Object value) 
		{
			// This check is stricter than ConvertFrom and returns false for any item that is empty
			// or not an integer.
			if (value is string) 
			{
				string[] arrWords = ((string) value).Split(DEF_SPLIT_CHAR.ToCharArray());	
				int len = arrWords.Length;
				for(int i = 0; i < len; i++)
				{
					try
					{
						int temp = int.Parse(arrWords[i]);
					}
					catch(System.FormatException)
					{
						return false;
					}
					catch(System.OverflowException)
					{
						return false;
					}
				}
				return true;
			}
			return base.IsValid(context, value);
		}

		private static string DEF_SPLIT_CHAR = " ";

		/// <summary>
		/// Format integer array as whitespace-separated string.
		/// </summary>
		/// <param name="intArr">Array of integers.</param>
		/// <returns>Formatted string.</returns>
		public static string IntArrayToString(int[] intArr)
		{
			StringBuilder retVal = new StringBuilder();
			int len = intArr.Length;	
			for(int i = 0; i < len; i++)
			{
				// Example: {1, 2, 3} becomes "1 2 3", with no space after the last item; an empty
				// array gives "".
				retVal.Append(intArr[i].ToString() + (i == len - 1 ? "" : DEF_SPLIT_CHAR));
			}
			return retVal.ToString();
		}
	}
	#endregion
	
	#endregion
}
