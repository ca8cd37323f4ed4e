/*
 * Reads localized values from the resources named after this type through one lazily created
 * ResourceManager. Each culture-less overload passes a null culture, so ResourceManager falls back
 * to the current UI culture. The typed getters return the type's default (false, 0 or '\0') when
 * the stored object is not boxed as exactly that type; an int resource read through GetLong
 * therefore gives 0.
 */
using System;
using System.Globalization;
using System.Resources;


namespace Syncfusion.Web.UI.WebControls.Tools.Localization
{
	internal sealed class SR
	{
		// In-use resource names
		internal const string Testing = "Testing";
		internal const string LoadingMessage = "LoadingMessage";

		private ResourceManager resources;
		private static SR loader;

		private SR()
		{
			resources = new System.Resources.ResourceManager(GetType());
		}
		
		/// <summary>
		/// Creates the single instance on first use. The lock on the type keeps concurrent callers
		/// from building two ResourceManagers.
		/// </summary>
		private static SR GetLoader()
		{
			lock (typeof(SR))
			{
				if (loader == null)
					loader = new SR();
				return loader;
			}
		}
			
		/// <summary>
		/// Formats only when the string was found and at least one argument was supplied, so a
		/// string with no arguments comes back unformatted even if it contains braces.
		/// </summary>
		public static string GetString(CultureInfo culture, string name, params object[] args)
		{			
			SR sys = GetLoader();
			if (sys == null) 
				return null;

			try
			{
				string res = sys.resources.GetString(name, culture);
				if ((res != null) && (args != null) && (args.Length > 0))
					return string.Format(res, args);
				return res;
			}
			catch (Exception)
			{
				// A lookup or format failure, such as a FormatException from a bad placeholder,
				// returns the key itself rather than throwing.
				return name;
			}
		}

		public static string GetString(string name)
		{
			// Overload resolution sends this to GetString(CultureInfo, string), which has no
			// try/catch, so lookup exceptions reach the caller here.
			return GetString(null, name);
		}

		public static string GetString(string name, params object[] args)
		{
			// The args array binds to the params overload, which has the format and exception
			// handling.
			return GetString(null, name, args);
		}

		public static string GetString(CultureInfo culture, string name)
		{
			SR sys = GetLoader();
			if (sys == null) 
				return null;
			return sys.resources.GetString(name, culture);
		}

		public static object GetObject(CultureInfo culture, string name)
		{
			SR sys = GetLoader();
			if (sys == null) 
				return null;
			return sys.resources.GetObject(name, culture);
		}

		public static object GetObject(string name)
		{
			return GetObject(null, name);
		}

		public static bool GetBoolean(CultureInfo culture, string name)
		{
			bool res = false;
			SR sys = GetLoader();
			if (sys != null) 
			{
				object obj = sys.resources.GetObject(name, culture);
				if (obj is bool) 
				{
					res = (bool)obj;
				}
			}
			return res;
		}

		public static bool GetBoolean(string name)
		{
			return GetBoolean(null, name);
		}
		
		public static byte GetByte(CultureInfo culture, string name)
		{
			byte res = 0;

			SR sys = GetLoader();
			if (sys != null) 
			{
				object obj = sys.resources.GetObject(name, culture);
				if (obj is Byte) 
				{
					res = (byte)obj;
				}
			}

			return res;
		}

		public static byte GetByte(string name)
		{
			return GetByte(null, name);
		}

		public static char GetChar(CultureInfo culture, string name)
		{
			char res = '\0';
			SR sys = GetLoader();
			if (sys != null) 
			{
				object obj = sys.resources.GetObject(name, culture);
				if (obj is char) 
				{
					res = (char)obj;
				}
			}
			return res;
		}

		public static char GetChar(string name)
		{
			return GetChar(null, name);
		}
		
		public static double GetDouble(CultureInfo culture, string name)
		{
			double res = (double)0.0;

			SR sys = GetLoader();
			if (sys != null) 
			{
				object obj = sys.resources.GetObject(name, culture);
				if (obj is System.Double) 
				{
					res = (System.Double)obj;
				}
			}

			return res;
		}

		public static double GetDouble(string name)
		{
			return GetDouble(null, name);
		}

		public static float GetFloat(CultureInfo culture, string name)
		{
			float res = (float)0.0;
			SR sys = GetLoader();
			if (sys != null) 
			{
				object obj = sys.resources.GetObject(name, culture);
				if (obj is float) 
				{
					res = (float)obj;
				}
			}

			return res;
		}
		
		public static float GetFloat(string name)
		{
			return GetFloat(null, name);
		}

		public static int GetInt(string name)
		{
			return GetInt(null, name);
		}
		
		public static int GetInt(CultureInfo culture, string name)
		{
			int res = 0;
			SR sys = GetLoader();
			if (sys != null) 
			{
				object obj = sys.resources.GetObject(name, culture);
				if (obj is int) 
				{
					res = (int)obj;
				}
			}
			return res;
		}

		public static long GetLong(string name)
		{
			return GetLong(null, name);
		}
		
		public static long GetLong(CultureInfo culture, string name)
		{
			long res = 0;
			SR sys = GetLoader();
			if (sys != null) 
			{
				object obj = sys.resources.GetObject(name, culture);
				if (obj is long) 
				{
					res = (long)obj;
				}
			}
			return res;
		}

		public static short GetShort(CultureInfo culture, string name)
		{
			short res = 0;

			SR sys = GetLoader();
			if (sys != null) 
			{
				object obj = sys.resources.GetObject(name, culture);
				if (obj is short) 
				{
					res = (short)obj;
				}
			}
			return res;
		}

		public static short GetShort(string name)
		{
			return GetShort(null, name);
		}
	}
}
