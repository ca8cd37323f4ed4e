/*
 * Maps mask characters to their Mask definitions and keeps a separate shared table that maps
 * regex-reserved characters to their escaped form. The reserved table is built once in the static
 * constructor. Each instance builds its own mask table from the static Mask array through the
 * virtual CreateMaskCollectins. Callers use ContainsMask, GetMask or the indexer for mask
 * characters, and IsReservedMask and GetReservedSymbol for reserved characters.
 */
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Collection of the known mask characters and regular expression reserved symbols.
	/// </summary>
	public class MaskCollections
	{

        /// <summary>
        /// Pairs of a literal character and its escaped regex form. &lt; and &gt; map to an empty
        /// string, so GetReservedSymbol returns "" for them while IsReservedMask still reports them
        /// as reserved.
        /// </summary>
        static private readonly string[][] m_arrRegExpReservedWords = new string[][]{	new string[]{"<",""},
																			new string[]{">",""},
																			new string[]{"(","\\("},
																			new string[]{")","\\)"},
																			new string[]{"[","\\["},
																			new string[]{"]","\\]"},
																			new string[]{"{","\\{"},
																			new string[]{"}","\\}"},
																			new string[]{"^","\\^"},
																			new string[]{"?","\\?"},
																			new string[]{"$","\\$"},
																			new string[]{"*","\\*"},
																			new string[]{"+","\\+"},
																			new string[]{".","\\."},
																			new string[]{"|","\\|"},
																			new string[]{"\\","\\\\"}											   
                                          };
        static private readonly Hashtable m_htRegExpReserverdWords = null;

        private Hashtable m_htMaskCollections;
		
		/// <summary>
		/// Static field initializers, including the array above, run before this body, so the array
		/// is already filled here. A repeated first entry would make Hashtable.Add throw and fail
		/// type initialization.
		/// </summary>
		static MaskCollections()
		{
            m_htRegExpReserverdWords = new Hashtable();
            foreach ( string[] sRegExpWord in m_arrRegExpReservedWords )
            {
                m_htRegExpReserverdWords.Add( sRegExpWord[ 0 ], sRegExpWord[ 1 ] );
            }
		}
        
        /// <summary>
        /// Several of these characters (?, ., \, &lt; and &gt;) also appear in the reserved table,
        /// so both lookups can succeed for them.
        /// </summary>
        public static readonly char c_chDigit = '#';
        public static readonly char c_chDigitOptional = '9';
        public static readonly char c_chSymbolRequired = '?';
        public static readonly char c_chDecimalSeparator = '.';
        public static readonly char c_chThousandSeparator = ',';
        public static readonly char c_chTimeSeparator = ':';
        public static readonly char c_chDateSeparator = '/';
        public static readonly char c_chAllCharacterRequired = 'A';
        public static readonly char c_chAllCharacterOptional = 'a';
        public static readonly char c_chToUpperCase = '>';
        public static readonly char c_chToLowerCase = '<';
        public static readonly char c_chAllCharacter = 'C';
        public static readonly char c_chProtectedSymbol = '\\';

        /// <summary>
        /// Doubled braces emit literal braces, so {1} becomes a quantifier: with space symbol _ and
        /// count 4 this gives [0-9_]{4}.
        /// </summary>
        private static readonly Mask m_mDigit = new Mask( MaskCollections.c_chDigit, @"[0-9]", "[0-9{0}]{{{1}}}" );
        /// <summary>
        /// The regex equivalent here matches digits only, unlike the 'a' mask.
        /// </summary>
        private static readonly Mask m_mDigitOptional = new Mask( MaskCollections.c_chDigitOptional, @"[0-9]", @"[0-9{0}]{{0,{1}}}" );
        private static readonly Mask m_mSymbolRequired = new Mask( MaskCollections.c_chSymbolRequired, "[a-zA-Z]", "[a-zA-Z{0}]{{{1}}}" );
        private static readonly Mask m_mAllCharacterRequired = new Mask( MaskCollections.c_chAllCharacterRequired, "[a-zA-Z0-9]", "[a-zA-Z0-9{0}]{{{1}}}" );
        private static readonly Mask m_mAllCharacterOptional = new Mask( MaskCollections.c_chAllCharacterOptional, "[a-zA-Z0-9]", "[a-zA-Z0-9{0}]{{0,{1}}}" );
        /// <summary>
        /// Here {0} is whatever is passed as the space-symbol argument, escaped by the backslash
        /// inside a group; passing . and 1 gives (\.){1}.
        /// </summary>
        private static readonly Mask m_mDecimalSeparator = new Mask( MaskCollections.c_chDecimalSeparator, "\\" + MaskCollections.c_chDecimalSeparator, @"(\{0}){{{1}}}" );
        private static readonly Mask m_mThousandSeparator = new Mask( MaskCollections.c_chThousandSeparator, "\\" + MaskCollections.c_chThousandSeparator, @"(\{0}){{{1}}}" );
        private static readonly Mask m_mTimeSeparator = new Mask( MaskCollections.c_chTimeSeparator, "\\" + MaskCollections.c_chTimeSeparator, @"(\{0}){{{1}}}" );
        private static readonly Mask m_mDateSeparator = new Mask( MaskCollections.c_chDateSeparator, "\\" + MaskCollections.c_chDateSeparator, @"(\{0}){{{1}}}" );
        /// <summary>
        /// Case-change marks have empty templates, so GetRegExpMask returns an empty string for
        /// them.
        /// </summary>
        private static readonly Mask m_mToUpperCase = new Mask( MaskCollections.c_chToUpperCase, "", "" );
        private static readonly Mask m_mToLowerCase = new Mask( MaskCollections.c_chToLowerCase, "", "" );
        /// <summary>
        /// The template ignores {0}; a count of 2 gives (.){2}.
        /// </summary>
        private static readonly Mask m_mAllCharacter = new Mask( MaskCollections.c_chAllCharacter, "(.)", @"(.){{{1}}}" );
        /// <summary>
        /// Here placeholder 1 is wrapped in braces, so the count is inserted as a quantifier.
        /// </summary>
        private static readonly Mask m_mProtectedSymbol = new Mask( MaskCollections.c_chProtectedSymbol, "\\" + MaskCollections.c_chProtectedSymbol, @"(\{0}){{{1}}}" );

        /// <summary>
        /// Declared after the Mask fields because static initializers run in textual order; placed
        /// above them, this array would be filled with nulls.
        /// </summary>
        private static readonly Mask[] m_arrMaskCollections = new Mask[]{    


                                                             m_mDigit, 
                                                             m_mDigitOptional, 
                                                             m_mSymbolRequired,                                                              
                                                             m_mDecimalSeparator, 
                                                             m_mThousandSeparator, 
                                                             m_mTimeSeparator, 
                                                             m_mDateSeparator, 
                                                             m_mAllCharacterRequired, 
                                                             m_mAllCharacterOptional, 
                                                             m_mToUpperCase, 
                                                             m_mToLowerCase, 
                                                             m_mAllCharacter,
                                                             m_mProtectedSymbol
                                                         };

        /// <summary>
        /// Returns null for a character with no mask, the same as GetMask.
        /// </summary>
        public Mask this[char chName]
        {
            get
            {
                return GetMask( chName );
            }
        }

        public MaskCollections()
        {
            m_htMaskCollections = new Hashtable();
            // The virtual method is called from the constructor, so an override runs before any
            // derived constructor body has executed.
            CreateMaskCollectins( m_arrMaskCollections );
        }

        /// <summary>
        /// Keys are the boxed MaskName chars. A repeated MaskName, including calling this again
        /// with masks already added, makes Hashtable.Add throw ArgumentException.
        /// </summary>
        public virtual void CreateMaskCollectins( Mask[] mMaskCollections )
        {
            foreach ( Mask mCurMask in mMaskCollections )
            {
                m_htMaskCollections.Add( mCurMask.MaskName, mCurMask );
            }
        }

        public bool ContainsMask( char chName )
        {
            // The Hashtable indexer returns null for a missing key, so this is a presence check.
            return ( ( Mask )m_htMaskCollections[ chName ] != null );
        }

        public Mask GetMask( char chName )
        {
            return ( Mask )m_htMaskCollections[ chName ];
        }

        public bool IsReservedMask( char chName )
        {
            // Looks up chName.ToString() because the reserved table is keyed by string, and a char
            // key would never match. < counts as reserved even though its value is empty, since an
            // empty string is not null.
            return ( ( ( string )m_htRegExpReserverdWords[ chName.ToString() ] ) != null );
        }

        public string GetReservedSymbol( char chName )
        {
            return ( ( string )m_htRegExpReserverdWords[ chName.ToString() ] );
        }
    }
}
