using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents the class created from Mask, that stored in the Hashtable
	/// </summary>
	public class Mask
	{
		#region Private fields
		private char m_chMaskName;
		private string m_sRegExEcvivalentMask;
		private string m_sFormatingResultString;

		#endregion
		#region Public properties
		/// <summary>
		/// returns m_chMaskName
		/// </summary>
		public char MaskName
		{
			get
			{
				return m_chMaskName;
			}
		}

		/// <summary>
		/// returns m_sRegExEcvivalentMask
		/// </summary>
		public string RegExEcvivalentMask
		{
			get
			{
				return m_sRegExEcvivalentMask;
			}
		}

		/// <summary>
		/// returns m_sFormatingResultString
		/// </summary>
		public string FormatingResultString
		{
			get
			{
				return m_sFormatingResultString;
			}
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="chText"></param>
		/// <param name="sRegExEcvivalentMask"></param>
		/// <param name="sFormatingResultString"></param>
		public Mask(char chText, string sRegExEcvivalentMask, string sFormatingResultString)
		{
			m_chMaskName = chText;
			m_sRegExEcvivalentMask = sRegExEcvivalentMask;
			m_sFormatingResultString = sFormatingResultString;
		}
		#endregion
		#region public methods
		/// <summary>
		/// Return the Regular Expresion to use
		/// </summary>
		/// <returns></returns>
		public string GetRegExpMask(string sSpaceSymbol, int nCount)
		{
			return string.Format(FormatingResultString, sSpaceSymbol, nCount);
		}
		#endregion
	}

	/// <summary>
	/// Represents a collection of Mask objects
	/// </summary>
	public class MaskCollections
	{
		#region MaskName
		/// <summary>
		/// this MaskName represents a 0-9 number required character
		/// </summary>
		public static readonly char c_chDigit = '#';
		/// <summary>
		/// this MaskName represents a 0-9 number optional character
		/// </summary>
		public static readonly char c_chDigitOptional = '9';
		/// <summary>
		/// this MaskName represents a 0-9, a-z or A-Z letter required character
		/// </summary>
		public static readonly char c_chSymbolRequired = '?';
		/// <summary>
		/// this MaskName represents a decimalSeparator character
		/// </summary>
		public static readonly char c_chDecimalSeparator = '.';
		/// <summary>
		/// this MaskName represents a thousandSeparator character
		/// </summary>
		public static readonly char c_chThousandSeparator = ',';
		/// <summary>
		/// this MaskName represents a Time Separator character
		/// </summary>
		public static readonly char c_chTimeSeparator = ':';
		/// <summary>
		/// this MaskName represents a Date Separator character
		/// </summary>
		public static readonly char c_chDateSeparator = '/';
		/// <summary>
		/// this MaskName represents a any character required character
		/// </summary>
		public static readonly char c_chAllCharacterRequired = 'A';
		/// <summary>
		/// this MaskName represents a any character optional character
		/// </summary>
		public static readonly char c_chAllCharacterOptional = 'a';
		/// <summary>
		/// this MaskName represents a to Upper Case mask character
		/// </summary>
		public static readonly char c_chToUpperCase = '>';
		/// <summary>
		/// this MaskName represents a to Lower Case mask character
		/// </summary>
		public static readonly char c_chToLowerCase = '<';
		/// <summary>
		/// this MaskName represents any character
		/// </summary>
		public static readonly char c_chAllCharacter = 'C';
		/// <summary>
		/// this MaskName represents a protected symbol
		/// </summary>
		public static readonly char c_chProtectedSymbol = '\\';
		#endregion

		#region string to use to describe a regular expression masks
		/// <summary>
		/// These fields are filled once in the static constructor and shared by every collection
		/// instance.
		/// </summary>
		private static Mask m_mDigit; ////#
		private static Mask m_mDigitOptional; ////9
		private static Mask m_mSymbolRequired;  ////?

		private static Mask m_mAllCharacterRequired;  ////A
		private static Mask m_mAllCharacterOptional;  ////a

		private static Mask m_mDecimalSeparator; ////.
		private static Mask m_mThousandSeparator; ////,
		private static Mask m_mTimeSeparator; ////:
		private static Mask m_mDateSeparator; //// /


		private static Mask m_mToUpperCase; ////>
		private static Mask m_mToLowerCase; ////<

		private static Mask m_mAllCharacter; ////C

		private static Mask m_mProtectedSymbol; ////\
		#endregion

		private static Mask[] m_arrMaskCollections;
		private static readonly string[][] m_arrRegExpReservedWords;
		private static readonly Hashtable m_htRegExpReserverdWords;
		#region iniialize strings and array
		static MaskCollections()
		{
			m_mDigit = new Mask(c_chDigit, "[0-9]", @"[0-9{0}]{{{1}}}");
			// The optional forms use {0,n}, so up to n characters are allowed, while the required
			// forms use exactly n.
			m_mDigitOptional = new Mask(c_chDigitOptional, "[0-9]", @"[0-9{0}]{{0,{1}}}");
			m_mSymbolRequired = new Mask(c_chSymbolRequired, "[a-zA-Z]",@"[a-zA-Z{0}]{{{1}}}");

			m_mAllCharacterRequired = new Mask(c_chAllCharacterRequired, "[a-zA-Z0-9]", @"[a-zA-Z0-9{0}]{{{1}}}");
			m_mAllCharacterOptional = new Mask(c_chAllCharacterOptional, "[a-zA-Z0-9]", @"[a-zA-Z0-9{0}]{{0,{1}}}");

			// Separators are escaped so that they match their literal character in the expression.
			m_mDecimalSeparator = new Mask(c_chDecimalSeparator, string.Format(@"\{0}", c_chDecimalSeparator), @"(\{0}){{{1}}}");
			m_mThousandSeparator = new Mask(c_chThousandSeparator, string.Format(@"\{0}", c_chThousandSeparator), @"(\{0}){{{1}}}");
			m_mTimeSeparator = new Mask(c_chTimeSeparator, string.Format(@"\{0}", c_chTimeSeparator), @"(\{0}){{{1}}}");
			m_mDateSeparator = new Mask(c_chDateSeparator, string.Format(@"\{0}", c_chDateSeparator), @"(\{0}){{{1}}}");

			// Case-change symbols add nothing to the pattern, so their expressions are empty
			// strings.
			m_mToUpperCase = new Mask(c_chToUpperCase, "", "");
			m_mToLowerCase = new Mask(c_chToLowerCase, "", "");

			m_mAllCharacter = new Mask(c_chAllCharacter, "(.)", @"(.){{{1}}}");

			// Unlike the other forms, {1} here is not wrapped in braces, so the count is appended
			// as literal text after the group.
			m_mProtectedSymbol = new Mask(c_chProtectedSymbol, string.Format(@"\{0}", c_chProtectedSymbol), @"(\{0}){1}");

			// CreateMaskCollectins adds by MaskName with Hashtable.Add, so two entries with the
			// same symbol would throw when a collection is built.
			m_arrMaskCollections = new Mask[]{m_mDigit, m_mDigitOptional, m_mSymbolRequired, m_mDecimalSeparator, m_mThousandSeparator, m_mTimeSeparator, m_mDateSeparator, 
												 m_mAllCharacterRequired, m_mAllCharacterOptional, m_mToUpperCase, m_mToLowerCase, m_mAllCharacter, m_mProtectedSymbol};

			// '<' and '>' map to empty strings so case-change markers vanish from the pattern,
			// while the other regex metacharacters are backslash-escaped.
			m_arrRegExpReservedWords = new string[][] { new string[] { "<", "" }		, new string[] { ">", "" }	, 
														  new string[] { "(", @"\(" }, new string[] { ")", @"\)" },																	
													      new string[] { "[", @"\[" }, new string[] { "]", @"\]" },
													      new string[] { "{", @"\{" }, new string[] { "}", @"\}" },
													      new string[] { "^", @"\^" }, new string[] { "?", @"\?" },
													      new string[] { "$", @"\$" }, new string[] { "*", @"\*" },
													      new string[] { "+", @"\+" }, new string[] { ".", @"\." },
														  new string[] { "|", @"\|" }, new string[] { @"\", @"\\" }};
			m_htRegExpReserverdWords = null;
			m_htRegExpReserverdWords = new Hashtable();
			foreach(string[] pair in m_arrRegExpReservedWords)
				m_htRegExpReserverdWords.Add(pair[0], pair[1]);
		}
		#endregion
		#region private fields
		private Hashtable m_htMaskCollections = null;
		#endregion
		#region public properties
		/// <summary>
		/// Returns ONE Mask object from the collection
		/// </summary>
		public Mask this[char chName]
		{
			get
			{
				return GetMask(chName);
			}
		}
		#endregion
		#region constructor
		/// <summary>
		/// the constructor
		/// </summary>
		public MaskCollections()
		{
			m_htMaskCollections = new Hashtable();
			CreateMaskCollectins(m_arrMaskCollections);
		}
		#endregion
		#region public methods
		/// <summary>
		/// Create Mask Collections to use on HTML masked control
		/// </summary>
		/// <param name="mMaskCollections"></param>
		public virtual void CreateMaskCollectins(Mask[] mMaskCollections)
		{
			foreach(Mask mCurMask in mMaskCollections)
				m_htMaskCollections.Add(mCurMask.MaskName, mCurMask);
		}

		/// <summary>
		/// This method found out if the collection has ONE Mask object with MaskName chName
		/// </summary>
		/// <param name="chName"></param>
		/// <returns></returns>
		public bool ContainsMask(char chName)
		{
			return (null == (Mask)m_htMaskCollections[chName]) ? false : true;
		}

		/// <summary>
		/// Returns ONE Mask object corresponding to key chNames
		/// </summary>
		/// <param name="chName"></param>
		/// <returns></returns>
		public Mask GetMask(char chName)
		{
			return (Mask)m_htMaskCollections[chName];
		}

		/// <summary>
		/// This method found out if the symbol is the regular expression reserved symbol
		/// </summary>
		/// <param name="chName"></param>
		/// <returns></returns>
		public bool IsReservedMask(char chName)
		{
			// Lookups use the string form of the character because the table keys are strings; a
			// char key would never match.
			return (null == m_htRegExpReserverdWords [chName.ToString()]) ? false : true;
		}

		/// <summary>
		/// Returns the antescaped regular expression mask symbol
		/// </summary>
		/// <param name="chName"></param>
		/// <returns></returns>
		public string GetReservedSymbol(char chName)
		{
			return (string)m_htRegExpReserverdWords[chName.ToString()];
		}
		#endregion
	}
}
