using System;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.IO;
using System.Threading;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Static helpers shared by the web controls: style-to-CSS conversion, culture lookup, resource
	/// extraction to disk, and small string, URL and boolean conversions.
	/// </summary>
	public class Utilities : Syncfusion.Web.UI.WebControls.Tools.Common.Utilities
	{		
		public const char DEF_STYLE_PARAM_SEPARATOR = ';';

		/// <summary>
		/// Retrieves the maximal string length in a group of strings.
		/// </summary>
		/// <param name="strings">An array of string instances.</param>
		/// <returns>The length of the longest string element in the array.</returns>
		public static int GetMaxLength( string[] strings )
		{
			// Starts at zero, so an empty array returns 0; a null array or a null element throws.
			int nMax = 0;
			int nVal = 0;
			for ( int i=0, len = strings.Length; i<len; i++ )
			{
				nVal = strings[i].Length;
				if ( nVal > nMax ) nMax = nVal;				
			}
			return nMax;
		}

		/// <summary>
		/// Escapes "%" before spaces so the "%" inside each new "%20" is not escaped again; "a b%"
		/// becomes "a%20b%25".
		/// </summary>
		public static string	LightEscape( string str )
		{ 
			str = str.Replace( "%", "%25");
			return str.Replace(" ", "%20" );
		}
		/// <summary>
		/// Undoes the order of LightEscape: "%20" is restored first and "%25" last, so a literal
		/// "%20" in the source survives the round trip.
		/// </summary>
		public static string	LightUnescape( string str )
		{
			str = str.Replace( "%20", " " );
			return str.Replace( "%25", "%" );
		}
		
		/// <summary>
		/// Checks whether a character is contained in an array of characters.
		/// </summary>
		/// <param name="ch">The character that should be searched for.</param>
		/// <param name="chars">The array of characters to be searched.</param>
		/// <returns>True if the ch is found in chars; false, otherwise.</returns>
		public static bool Contains(char ch, char[] chars)
		{
			for (int i = 0, n = chars.Length; i < n; ++i)
			{
				if (chars[i] == ch)
				{
					return true;
				}
			}
			return false;

		}

		/// <summary>
		/// Replaces the character at specified position in the text with a string value.
		/// </summary>
		/// <param name="sText">The source text string.</param>
		/// <param name="nIndex">The index of character in the source string that should be
		/// replaced.</param>
		/// <param name="sReplaceSymbol">The character that should replace the character
		/// at position nIndex in the source string.</param>
		/// <remarks>The character at the specified position is replaced with a substitution
		/// string. The original character is not copied over the substituted part.</remarks>
		/// <example>Utilities.Replace("ABC", 1, "2") will return the string "A2C"</example>
		public static string Replace(string sText, int nIndex, string sReplaceSymbol)
		{
			// The character at nIndex is dropped and not kept. nIndex must be within 0 to
			// Length-1, or Substring throws.
			return sText.Substring(0, nIndex) + sReplaceSymbol + sText.Substring(nIndex+1);
		}

		/// <summary>
		/// Checks whether a string value contains a numeric value.
		/// </summary>
		/// <param name="testStr">String value to be checked for numeric value.</param>
		/// <returns>Returns false if the string contains non-numeric character.</returns>
		public static bool IsNotNumeric(string testStr)
		{
			return ! IsNumeric(testStr);
		}
		/// <summary>
		/// Determines whether the given string contains valid numeric data.
		/// </summary>		
		/// <param name="testStr">The string to be checked.</param>
		/// <returns>True if given string contains valid numeric data.</returns>
		public static bool IsNumeric(string testStr)
		{
			// Null or empty input counts as not numeric.
			bool bIsNumeric = true;
			if (IsStringEmpty(testStr))
			{
				bIsNumeric = false;
			}
			else
			{
				for (int i = 0, n = testStr.Length; i < n; ++i)
				{
					// The check reads testStr[0] on every pass. When the string begins with '-',
					// no character is tested, so "-" or "-x" counts as numeric. Otherwise every
					// character must satisfy char.IsNumber, which also accepts digits from
					// non-Latin scripts, and a decimal point fails.
					if ('-' != testStr[0] && !char.IsNumber(testStr[i]))
					{
						bIsNumeric = false;
						break;
					}
				}
			}
			return bIsNumeric;
		}

		/// <summary>
		/// Determines whether the given string is a character string (i.e. its length is 1).
		/// </summary>
		/// <param name="sText">The string to be checked.</param>
		/// <returns>True if the length of the given string is 1.</returns>
		public static bool IsChar(string sText)
		{
			// A null argument throws rather than returning false.
			return  1 == sText.Length;
		}

		/// <summary>
		/// Retrieves a string representation of character.
		/// </summary>
		/// <param name="chSymbol">The character to convert.</param>
		/// <returns>The string representation of character.</returns>
		/// <remarks>This is a helper method that solves the problem of 
		/// string representation of empty string value</remarks>
		public static string ToString(char chSymbol)
		{
			// charcter value 0 is not permitted
			if (chSymbol == 0)
			{
				// A null character is written as a single space so the output is never an
				// invisible control character.
				return " ";
			}
			else
			{
				return chSymbol.ToString();
			}
		}

		/// <summary>
		/// Retrieves a string representation of boolean value.
		/// </summary>
		/// <param name="bValue">The boolean value to convert.</param>
		/// <returns>The string representation of boolean value.</returns>
		/// <remarks>This is a helper method that solves the problem of 
		/// string representation of empty string value</remarks>
		public static string ToString(bool bValue)
		{
			return bValue.ToString();
		}

		/// <summary>
		/// Retrieves a string representation of int value.
		/// </summary>
		/// <param name="nValue">The int value to convert</param>
		/// <returns>The string representation of int value.</returns>
		/// <remarks>This is a helper method that solves the problem of 
		/// string representation of empty string value</remarks>
		public static string ToString(int nValue)
		{
			return nValue.ToString();
		}

		/// <summary>
		/// Retrieves the client side culture for the given page.
		/// </summary>
		/// <param name="page">The page for which the client side culture should be retrieved.</param>
		/// <returns>A <see cref="T:CultureInfo"/> instance that represents the client side
		/// culture for the given page.</returns>
		/// <remarks>If the session object is null or there is not an active session the server
		/// culture will be returned.</remarks>
		public static CultureInfo GetClientSideCulture(Page page)
		{
			// At design time there is no request or session, so null is returned. Callers must
			// handle a null culture.
			if (page.Site != null && page.Site.DesignMode)
			{
				return null;
			}
			System.Web.SessionState.HttpSessionState session = null;
			// Reading Page.Session throws when session state is off, so the failure only leaves
			// the session unset and the server culture is used instead.
			try
			{
				session = page.Session;
			}
			catch
			{
				// Probably this is not an ASP application - try retrieving the server culture
			}

			CultureInfo culture = null;

			if (session != null)
			{
				// A non-CultureInfo value stored under "culture" makes this cast throw.
				culture = (CultureInfo) session["culture"];
			}

			if (culture == null)
			{
				// Only the first, highest-priority Accept-Language entry is tried, for example
				// "de-DE" or "en-US;q=0.8".
				if (page != null && page.Request.UserLanguages != null &&
					page.Request.UserLanguages.Length > 0)
				{
					string locale = page.Request.UserLanguages[0];
					try
					{
						// A language entry carrying a ";q=" suffix or an unknown tag raises
						// ArgumentException and falls back to the server culture.
						culture = CultureInfo.CreateSpecificCulture(locale);
					}
					catch (ArgumentException)
					{
						culture = ServerSideCulture;
					}
				}
				else
				{
					culture = ServerSideCulture;
				}
				// The resolved culture is cached in the session, so later calls skip the header
				// parse and ignore later changes to the browser language.
				if (session != null)
				{
					session["culture"] = culture;
				}
			}
			return culture;		
		}

		/// <summary>
		/// Gets the server side culture.
		/// </summary>
		public static CultureInfo ServerSideCulture
		{
			get								
			{
				return m_serverCulture;
			}
		}
		/// <summary>
		/// The server-side culture.
		/// </summary>
		public readonly static CultureInfo m_serverCulture = Thread.CurrentThread.CurrentCulture;

		public readonly static DateTime DateTimeMax = new DateTime(2027, 12, 31);
		public readonly static DateTime DateTimeMin = new DateTime(1900, 1, 1);
		/// <summary>
		/// DateTime.MinValue marks "no date", kept apart from the DateTimeMin lower bound.
		/// </summary>
		public readonly static DateTime DateTimeEmpty = DateTime.MinValue;



		/// <summary>
		/// Converts a color value to string in HTML format.
		/// </summary>
		/// <param name="color">The color to convert.</param>
		/// <returns>A string that represents the given color in hexadecimal format.</returns>
		public static string ColorToWebString(Color color)
		{
			// An empty color yields an empty string, so callers emit, for example, "background:;"
			// rather than a color.
			if(color == Color.Empty)
			{
				return string.Empty;
			}
			string sR = color.R.ToString("x");
			string sG = color.G.ToString("x");
			string sB = color.B.ToString("x");
			// Each channel is padded to two hex digits; RGB(10, 200, 5) gives "#0ac805". The alpha
			// channel is ignored.
			return "#" + ((sR.Length == 1)? "0" : "") + sR + ((sG.Length == 1)? "0" : "") + sG + ((sB.Length == 1)? "0" : "") + sB;
		}

        /// <summary>
        /// Adds to the destination collection of style attributes the attributes from the source collection.
        /// </summary>
        /// <param name="dest">The destination collection to be modified.</param>
        /// <param name="source">The source collection of style attributes that should be included in the destination collection.</param>
        public static void AddStyleAttributes(CssStyleCollection dest, CssStyleCollection source)
        {
            foreach (string attr in source.Keys)
            {
                // CssStyleCollection.Add replaces an existing key, so source values override dest
                // on a clash.
                dest.Add(attr, source[attr]);
            }
        }
		
		/// <summary>
		/// Transforms a TableItemStyle value to string.
		/// </summary>
		/// <param name="style">The source style of the TableItemStyle.</param>
		/// <param name="defStyle">The default style of the TableItemStyle to be used when a property of the source style is not set (i.e. empty).</param>
		/// <returns>A string with the section style.</returns>
		public static string TableItemStyleToString(TableItemStyle style, TableItemStyle defStyle)
		{
			StringBuilder sbStyle = StyleToStringBuilder(style, defStyle);
			// Each property comes from style when set, or else from defStyle; the two are never
			// merged property by property.
			if (style.HorizontalAlign != HorizontalAlign.NotSet)
			{
				// The enum name is written as is, so values such as "Justify" or "Middle" appear
				// with a capital letter in the CSS.
				sbStyle.AppendFormat("text-align:{0};", style.HorizontalAlign.ToString());
			}
			else
			{
				if (defStyle.HorizontalAlign != HorizontalAlign.NotSet)
				{
					sbStyle.AppendFormat("text-align:{0};", defStyle.HorizontalAlign.ToString());
				}
			}
			if (style.VerticalAlign != VerticalAlign.NotSet)
			{
				sbStyle.AppendFormat("vertical-align:{0};", style.VerticalAlign.ToString());
			}
			else
			{
				if (defStyle.VerticalAlign != VerticalAlign.NotSet)
				{
					sbStyle.AppendFormat("vertical-align:{0};", defStyle.VerticalAlign.ToString());
				}
			}
			// Wrap emits break-word when either style turns Wrap off; nothing is emitted when both
			// leave it on.
			if (!style.Wrap || !defStyle.Wrap)
			{
				// If on of them is set to false, then wrap the text...
				sbStyle.Append("word-wrap: break-word;");
			}
			return GetFullStyleString(style, defStyle, sbStyle);			
		}


		/// <summary>
		/// Transforms a TableStyle value to string.
		/// </summary>
		/// <param name="style">The source style of the TableItemStyle.</param>
		/// <param name="defStyle">The default style of the TableItemStyle to be used when a property of the source style is not set (i.e. empty).</param>
		/// <returns>A string with the section style.</returns>
		public static string TableStyleToString(TableStyle style, TableStyle defStyle)
		{
			StringBuilder sbStyle = StyleToStringBuilder(style, defStyle);
			if (style.HorizontalAlign != HorizontalAlign.NotSet)
			{
				sbStyle.AppendFormat("text-align:{0};", style.HorizontalAlign.ToString());
			}
			else
			{
				if (defStyle.HorizontalAlign != HorizontalAlign.NotSet)
				{
					sbStyle.AppendFormat("text-align:{0};", defStyle.HorizontalAlign.ToString());
				}
			}
			return GetFullStyleString(style, defStyle, sbStyle);			
		}

		/// <summary>
		/// Transforms a Style value to string.
		/// </summary>
		/// <param name="style">The source style of the Style.</param>
		/// <param name="defStyle">The default style of the Style to be used when a property of the source style is not set (i.e. empty).</param>
		/// <param name="fullString">Whether a complete string is needed (i.e. it should contain also the "style" string in the definition along with the style of the control.</param>
		/// <returns>A string with the section style.</returns>
		public static string StyleToString(Style style, Style defStyle, bool fullString)
		{
			StringBuilder sbStyle = StyleToStringBuilder(style, defStyle);
			// If styles were added, then add the style name in front of them.
			if (fullString && sbStyle.Length > 0) 
			{
				return GetFullStyleString(style, defStyle, sbStyle);
			}
			return sbStyle.ToString();
			
		}

		/// <summary>
		/// Transforms a Style value to <see cref="StringBuilder"/>.
		/// </summary>
		/// <param name="style">The source style of the Style.</param>
		/// <param name="defStyle">The default style of the Style to be used when a property of the source style is not set (i.e. empty).</param>
		/// <returns>A <see cref="StringBuilder"/> containing a string representation of the style.</returns>
		public static StringBuilder StyleToStringBuilder(Style style, Style defStyle)
		{
			StringBuilder sbStyle = new StringBuilder();

			if (style.BackColor != Color.Empty)
			{
				sbStyle.AppendFormat("background:{0};", ColorToWebString(style.BackColor));
			}
			else
			{
				if (defStyle.BackColor != Color.Empty)
				{
					sbStyle.AppendFormat("background:{0};", ColorToWebString(defStyle.BackColor));
				}
			}

			if (style.ForeColor != Color.Empty)
			{
				sbStyle.AppendFormat("color:{0};", ColorToWebString(style.ForeColor));
			}
			else
			{
				if (defStyle.ForeColor != Color.Empty)
				{
					sbStyle.AppendFormat("color:{0};", ColorToWebString(defStyle.ForeColor));
				}
			}

			// The whole border shorthand is taken from one style whenever any of its three parts
			// is set, so an unset part prints as empty or "NotSet" rather than falling back to
			// defStyle.
			if (style.BorderColor != Color.Empty || style.BorderStyle != BorderStyle.NotSet || style.BorderWidth != Unit.Empty)
			{
				sbStyle.AppendFormat("border:{0} {1} {2};", ColorToWebString(style.BorderColor), style.BorderStyle.ToString(), style.BorderWidth.ToString());
			}
			else
			{
				if (defStyle.BorderColor != Color.Empty || defStyle.BorderStyle != BorderStyle.NotSet || defStyle.BorderWidth != Unit.Empty)
				{
					sbStyle.AppendFormat("border:{0} {1} {2};", ColorToWebString(defStyle.BorderColor), defStyle.BorderStyle.ToString(), defStyle.BorderWidth.ToString());
				}
			}
			// Font.Name gives only the first name in Names, so any extra font names are dropped.
			// When the name is empty, the shorthand holds only weight, style and size.
			if (style.Font.Bold || style.Font.Italic || style.Font.Name != string.Empty || style.Font.Names.Length > 0 || !style.Font.Size.IsEmpty)
			{
				// Empty flags leave spaces in the value; bold alone with size 10pt gives
				// "font:bold   10pt;".
				sbStyle.AppendFormat("font:{0} {1} {2} {3};", style.Font.Bold? "bold":"", style.Font.Italic? "italic": "", style.Font.Name, style.Font.Size.ToString());
			}
			else
			{
				if (defStyle.Font.Bold || defStyle.Font.Italic || defStyle.Font.Name != string.Empty || defStyle.Font.Names.Length > 0 || !defStyle.Font.Size.IsEmpty)
				{
					sbStyle.AppendFormat("font:{0} {1} {2} {3};", defStyle.Font.Bold? "bold":"", defStyle.Font.Italic? "italic": "", defStyle.Font.Name, defStyle.Font.Size.ToString());
				}
			}

			// All three decorations come from the same style; a decoration set only in defStyle is
			// not added when style has any decoration.
			if (style.Font.Overline || style.Font.Strikeout || style.Font.Underline)
			{
				sbStyle.AppendFormat("text-decoration:{0} {1} {2};", style.Font.Overline? "overline":"", style.Font.Strikeout? "line-through": "", style.Font.Underline? "underline": "");
			}
			else
			{
				if (defStyle.Font.Overline || defStyle.Font.Strikeout || defStyle.Font.Underline)
				{
					sbStyle.AppendFormat("text-decoration:{0} {1} {2};", defStyle.Font.Overline? "overline":"", defStyle.Font.Strikeout? "line-through": "", defStyle.Font.Underline? "underline": "");
				}
			}

			if (!style.Height.IsEmpty)
			{
				sbStyle.AppendFormat("height:{0};", style.Height.ToString());
			}
			else
			{
				if (!defStyle.Height.IsEmpty)
				{
					sbStyle.AppendFormat("height:{0};", defStyle.Height.ToString());
				}
			}

			if (!style.Width.IsEmpty)
			{
				sbStyle.AppendFormat("width:{0};", style.Width.ToString());
			}
			else
			{
				if (!defStyle.Width.IsEmpty)
				{
					sbStyle.AppendFormat("width:{0};", defStyle.Width.ToString());
				}
			}

			return sbStyle;
		}

		/// <summary>
		/// Transforms a StringBuilder instance containing a string representation of a style, to a string representation, adding the style="" (and berhaps also class="") prefixes.
		/// </summary>
		/// <param name="style">The style of the object that's style we have.</param>
		/// <param name="defStyle">The default style of the object that's style we have.</param>
		/// <param name="sbStyle">The StringBuilder instance that represents the style of the object.</param>
		/// <returns>A style="...style..." string.</returns>
		public static string GetFullStyleString(Style style, Style defStyle, StringBuilder sbStyle)
		{
			// The class also follows the "style first, then default" rule. Values are inserted
			// without HTML attribute escaping.
			if (style.CssClass.Length > 0)
			{
				return string.Format("style=\"{0}\" class=\"{1}\"", sbStyle.ToString(), style.CssClass);
			}
			else
			{
				if (defStyle.CssClass.Length > 0)
				{
					return string.Format("style=\"{0}\" class=\"{1}\"", sbStyle.ToString(), defStyle.CssClass);
				}
			}
			return string.Format("style=\"{0}\"", sbStyle.ToString());
		}
		

		/// <summary>
		/// Returns a value of a CSS style attribute in a given CSS style string.
		/// </summary>
		/// <param name="style">The source CSS string.</param>
		/// <param name="paramName">The name of the CSS attribute to search for (e.g. 'width').</param>
		/// <returns>The string with the value of the requested attribute or an empty string if the attribute is not found.</returns>
		public static string GetParamFromStyleString(string style, string paramName)
		{
			// Plain substring match on the name, so "width" also matches inside "max-width" or
			// "border-width". The result starts at the name, for example "width:10px", and is not
			// just the value.
			int pos = style.IndexOf(paramName);
			if (pos >= 0)
			{
				int lastpos = style.IndexOf(DEF_STYLE_PARAM_SEPARATOR, pos);
				// The result runs up to the next ';'. With no ';' after the match, the rest of the
				// string is returned.
				if (lastpos > 0)
				{
					return style.Substring(pos, lastpos-pos);
				}
				return style.Substring(pos);
			}
			return string.Empty;
		}

		/// <summary>
		/// Sets the root style attributes of a wrapping <see cref="HtmlControl"/> instance based on the style of a wrapped <see cref="WebControl"/> object.
		/// </summary>
		/// <param name="ctrlSource">The source control with the styles to transfer over.</param>
		/// <param name="hcElement">The wrapping HtmlControl that should receive the transferred styles.</param>
		public static void MapRootControlStyles(WebControl ctrlSource, HtmlControl hcElement)
		{
			// Get control's style
			CssStyleCollection PanelStyle = ctrlSource.Style;
			
			// Copy the Panel Collection to Div Collection 
			CssStyleCollection DivStyle = hcElement.Style;

			// Position, top and left are copied from the source's inline Style collection; size
			// and border come from the typed WebControl properties.
			CSSManager.CopyStylePosition(PanelStyle, DivStyle);
			CSSManager.CopyStyleTop(PanelStyle, DivStyle);
			CSSManager.CopyStyleLeft(PanelStyle, DivStyle);

			// Width and height are set only when assigned, while border width, color and style are
			// always written, even when unset.
			if (Unit.Empty != ctrlSource.Width)
				HtmlGenericControlEx.SetStyle(hcElement, CSSManager.CSSStyle.Width, ctrlSource.Width.ToString());
			if (Unit.Empty != ctrlSource.Height)
				HtmlGenericControlEx.SetStyle(hcElement, CSSManager.CSSStyle.Height, ctrlSource.Height.ToString());
			HtmlGenericControlEx.SetStyle(hcElement, CSSManager.CSSStyle.BorderWidth, ctrlSource.BorderWidth.ToString());

			HtmlGenericControlEx.SetStyle(hcElement, CSSManager.CSSStyle.BorderColor, ColorTranslator.ToHtml(ctrlSource.BorderColor));
			HtmlGenericControlEx.SetStyle(hcElement, CSSManager.CSSStyle.BorderStyle, ctrlSource.BorderStyle.ToString());

			CSSManager.CopyStyleVisibility(PanelStyle, DivStyle);
			CSSManager.CopyStyleZIndex(PanelStyle, DivStyle);

		}

		
		/// <summary>
		/// Removes any colon (':') character from a string value.
		/// </summary>
		/// <param name="str">The source string instance.</param>
		/// <returns>A new string obtained by removing any colon characters from the source string
		/// instance that was passed as parameter.</returns>
		public static string StripColon(string str)
		{
			string strOut = str;
			if (strOut != null)
			{
				strOut = strOut.Replace(":", "");
			}
			return strOut;

		}

		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		public static void CreateAllFilesInNamespace(string resourceNameSpace, Assembly assembly, string createInDir)
		{
			string[] resourceNames = assembly.GetManifestResourceNames();

			foreach (string resourceName in resourceNames)
			{
				if (resourceName.IndexOf(resourceNameSpace) == 0)
				{
					// Only names starting with resourceNameSpace are taken, and the leading '.' is
					// stripped. With "A.B" as the namespace, "A.B.x.js" yields "x.js".
					string fileName = resourceName.Remove(0, resourceNameSpace.Length);
					fileName = fileName.TrimStart(new char[] { '.' });
					
					CreateFileFromResource(fileName, resourceNameSpace, assembly, createInDir);
				}
			}
		}
		
		/// <summary>
		/// Creates a new file in a physical directory and copies the contents of a file from a resource.
		/// </summary>
		/// <param name="fileName">The name of the file that should be created. The name should be composed like this: ClientSideScript.txt.</param>
		/// <param name="resourceNameSpace">The namespace containing the resource.</param>
		/// <param name="assembly">A reference to the resource's assembly instance.</param>
		/// <param name="createInDir">The name of a sub directory under the root virtual path as generated by <c>GetPhysicalResourceWriteOutPath</c>.</param>
		/// <returns>The full path of the created file.</returns>
		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		public static string CreateFileFromResource(string fileName, string resourceNameSpace, Assembly assembly, string createInDir)
		{
			// createInDir must be a single folder level, because only one directory is created
			// below the version folder.
			if ( createInDir.IndexOf( "/" ) != -1 )
				throw new NotSupportedException( "createInDir cannot include a /. It cannot refer to multiple sub dirs." );
			string sWriteModulePartDir = string.Empty;
			string globalPath = assembly.GetName().Version.ToString();

			string globalDir = GetMappedPath(globalPath);
			if (!Directory.Exists(globalDir))
			{
				Directory.CreateDirectory(globalDir);
			}

			sWriteModulePartDir = sWriteModulePartDir + globalDir + "/";

			if (createInDir != string.Empty)
			{			
				string subDir = sWriteModulePartDir + createInDir;
				if (!Directory.Exists(subDir))
				{
					Directory.CreateDirectory(subDir);
				}
				sWriteModulePartDir = sWriteModulePartDir + createInDir + "/";
			}

			sWriteModulePartDir = sWriteModulePartDir + fileName;

			string finalPath = sWriteModulePartDir;

			// An existing file is never overwritten. Within one version folder, the first
			// extraction wins.
			if (File.Exists(finalPath))
				return finalPath;
			try
			{
				using (Stream s = assembly.GetManifestResourceStream( resourceNameSpace + "." + fileName))
				{
					BinaryReader br = new BinaryReader(s);
					// Reads the whole resource at once. A missing resource gives a null stream,
					// which throws here and is caught below.
					byte[] bt = br.ReadBytes((int)s.Length);

					using (FileStream fs2 = new FileStream(finalPath, FileMode.Create))
					{
						fs2.Write(bt, 0, bt.GetLength(0));
					}
				}
			}
			catch (Exception E)
			{
				Console.WriteLine( "Critical error. Unable to load resource files. Dumping error message...");
				Console.WriteLine(E.ToString());
			}
			return finalPath;
		}

		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		public static string GetMappedPath( string fileName )
		{
			string filePath = GetPhysicalResourceWriteOutPath();
			filePath += fileName;
			return filePath;
		}

	
		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		private static string GetPhysicalResourceWriteOutPath()
		{
			if (IsDesignTime())
			{
				// Get file name
				string codeBase = Assembly.GetExecutingAssembly().CodeBase;
				string strFileName = Assembly.GetExecutingAssembly().GetName().Name.ToLower() + ".dll";
				codeBase = codeBase.ToLower();
				// At design time the folder that holds this DLL is used. The comparison is done in
				// lower case, so the returned path is lower case as well.
				codeBase = codeBase.Remove(codeBase.IndexOf(strFileName), strFileName.Length);
				return codeBase.Replace("file:///", "");
			}
			else
			{
				string sPhysicalRootPath = HttpContext.Current.Request.PhysicalApplicationPath;
				// Ensures exactly one trailing '/'. A trailing '\' is not removed, so the result
				// may end in "\/".
				sPhysicalRootPath = sPhysicalRootPath.TrimEnd( '/' ) + '/';
				return sPhysicalRootPath;
			}
		}

		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		public static string GetPhysicalResourceWriteOutPath(Assembly resourceAssembly)
		{
			string strPhysicalCustomPath = GetPhysicalResourceWriteOutPath();
			strPhysicalCustomPath += resourceAssembly.GetName().Version.ToString();
			strPhysicalCustomPath += "/";
			return strPhysicalCustomPath;
		}

		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		public static string GetVirtualResourceWriteOutPath(Assembly resourceAssembly)
		{
			return resourceAssembly.GetName().Version.ToString() + "/";
		}

		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		public static bool IsDesignTime()
		{
			// No HttpContext is taken as meaning the code is running in a designer rather than
			// serving a request.
			return HttpContext.Current == null;
		}



		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		public static bool UrlDirectoryExists(string sCustomPath, Page page)
		{
			bool bExists = false;
			bool bDesignTime = IsDesignTime();
			if (! IsStringEmpty(sCustomPath) && !bDesignTime)
			{
				string sPhysicalPath = page.MapPath(sCustomPath);
				if (sPhysicalPath != null && ! IsStringEmpty(sPhysicalPath) && Directory.Exists(sPhysicalPath))
				{
					bExists = true;
				}
			}
			return bExists;
		}



		/// <summary>
		/// Checks whether a string that represents a boolean value contains true value.
		/// </summary>
		/// <param name="sVal">The source string that represents a boolean value.</param>
		/// <returns>True if the string contains a true value, false otherwise.</returns>
		/// <remarks>The method uses only the first letter of the source value in order to 
		/// determine its actual content. The comparison is performed after converting the 
		/// character to lower case. If such letter is <c>t</c>, <c>y</c> or <c>1</c>, the 
		/// value is deemed true.</remarks>
		public static bool IsBooleanValueTrue(string sVal)
		{
			bool bResult = false;
			if (sVal != null && sVal.Length > 0)
			{
				char ch = char.ToLower(sVal[0]);
				// Only the first character counts, so "yes", "True" and "1" are true, and "0",
				// "no" and "" are false.
				if ('t' == ch || 'y' == ch || '1' == ch)
				{
					bResult = true;
				}
			}
			return bResult;
		}

		/// <summary>
		/// Gets the string representation of a boolean value that should be sent to the
		/// client side.
		/// </summary>
		/// <param name="bVal">A boolean value.</param>
		/// <returns>"1" if the value is <c>true</c>, "0" if the value is <c>false</c>.</returns>
		public static string GetClientBoolNumValue(bool bVal)
		{
			return bVal ? "1" : "0";
		}

		/// <summary>
		/// Gets the string representation of a boolean value that should be sent to the
		/// client side.
		/// </summary>
		/// <param name="bVal">A boolean value.</param>
		/// <returns>"true" if the value is <c>true</c>, "false" if the value is <c>false</c>.</returns>
		public static string GetClientBoolStringValue(bool bVal)
		{
			return bVal ? "true" : "false";
		}




		/// <summary>
		/// Compares two arrays of integers for equality.
		/// </summary>
		/// <param name="firstArr">The first array.</param>
		/// <param name="secondArr">The second array.</param>
		/// <returns>True if the two arrays contain the same elements in the same order; false,
		/// otherwise.</returns>
		public static bool CompareArrays(int[] firstArr, int[] secondArr)
		{
			bool bResult = false;
			// A null array, or arrays of different lengths, always compare as unequal, even when
			// both are null.
			if (null != firstArr && null != secondArr && firstArr.Length == secondArr.Length)
			{
				bool bSame = true;
				for (int n = 0; n < firstArr.Length; ++n)
				{
					if (firstArr[n] != secondArr[n])
					{
						bSame = false;
						break;
					}
				}
				if (bSame)
				{
					bResult = true;
				}
			}
			return bResult;
		}

	}
}
