using System.Drawing;
using System.ComponentModel;
using Syncfusion.Runtime.Serialization;

namespace Syncfusion.Drawing
{
	/// <summary>
	/// ColorConvert has static functions (C++:'Global Functions') that Convert Color objects to and from strings
	/// </summary>
	public sealed class ColorConvert
	{	
		/// <summary>Converts a String to a Color
		/// </summary> 
		/// <param name="parseStr">The string to convert</param>
		/// <returns>The newly converted Color</returns>  
		public static Color ColorFromString(string parseStr)
		{
			// Check to see if the string in the color name or a 
			// a R,G,B specified color.
			
			TypeConverter ColorConverter = TypeDescriptor.GetConverter( typeof(System.Drawing.Color));

			object obj = null;
			
			// When a serialization culture is set, parsing uses it so saved colour text reads back
			// the same under any current culture.
			if (AppStateSerializer.SerializationCulture != null)
				obj = ColorConverter.ConvertFrom(null, AppStateSerializer.SerializationCulture, parseStr );
			else
				obj = ColorConverter.ConvertFrom( parseStr );

			// Anything the converter returns that is not a Color yields Color.Empty.
			if( obj != null && obj is Color)
				return (Color)obj;
			
			return Color.Empty;
		}


		/// <summary>Converts a Color to a String
		/// </summary> 
		/// <param name="color">The color to convert</param>
		/// <param name="writeName">Not used by this method.</param>
		/// <returns>The newly converted string</returns>
		public static string ColorToString( Color color, bool writeName )
		{
			TypeConverter ColorConverter = TypeDescriptor.GetConverter( typeof(System.Drawing.Color));

			object obj = null;

			// The same culture rule as parsing applies, so text written here parses back through
			// ColorFromString.
			if (AppStateSerializer.SerializationCulture != null)
				obj = ColorConverter.ConvertTo(null, AppStateSerializer.SerializationCulture, color, typeof(System.String) );
			else
				obj = ColorConverter.ConvertTo(color, typeof(System.String) );

			// A non-string result gives an empty string.
			if( obj != null && obj is string)
				return (string)obj;
			
			return "";
		}
	}

}
