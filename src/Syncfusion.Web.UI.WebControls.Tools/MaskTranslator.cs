/*
 * Turns an edit mask into a regular expression and applies a mask to a text value. TransformMask
 * picks a separator character that does not occur in the mask and splits the mask into groups of
 * repeated symbols and protected literals. It then builds the pattern from those groups through
 * MaskCollections. ProcessTextByMask folds case using the mask's case markers, strips those
 * markers, and walks the mask one symbol at a time, taking each symbol's first non-empty regex
 * match from the value. Separator symbols resolve through a static table of delegates that read
 * the ICultureSeparators held in m_icsCultureSeparators, which each public entry point sets before
 * any lookup.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

using System.Web.UI;
using System.Web.UI.WebControls;


namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Summary description for MaskTranslator.
	/// </summary>
	public class MaskTranslator
	{
		private readonly MaskCollections m_mcMaskCollections = new MaskCollections();

		/// <summary>
		/// Set on every TransformMask or ProcessTextByMask call and read later by
		/// GetFormattedSeparatorSymbol, so the lookup uses the separators of the call in progress.
		/// </summary>
		private ICultureSeparators m_icsCultureSeparators = null;
		/// <summary>
		/// Maps each separator mask character to the delegate that reads its culture value; it is
		/// filled once by the static constructor.
		/// </summary>
		private static System.Collections.Hashtable m_htSeparatorsCollection;

		public MaskTranslator()
		{
		}

		public delegate char CultureSeparatorsDelegate( ICultureSeparators icsCultureSeparators );

		private class CultureSeparators 
		{
			private char m_chMask = ' ';

			public char Mask { get { return m_chMask; } }
			
			private CultureSeparatorsDelegate m_csehCultureSeparators = null;

			public CultureSeparatorsDelegate CultureSeparatorDelegate
			{
				get
				{
					return m_csehCultureSeparators;
				} //get
			} //Property:CultureSeparatorDelegate

			public CultureSeparators( char chMask, CultureSeparatorsDelegate csehCultSepEv )
			{
				m_chMask = chMask;
				m_csehCultureSeparators = csehCultSepEv;
			
			} //Constructor()

		} //Class:CultureSeparators

		/// <summary>
		/// Static field initializers run before the static constructor body, so this array is ready
		/// when the constructor copies it into the Hashtable.
		/// </summary>
		private static readonly CultureSeparators[] m_arrCultureSeparators = 
			new CultureSeparators[] 
			{
				new CultureSeparators( MaskCollections.c_chDecimalSeparator, 
					new CultureSeparatorsDelegate( GetDecimalSeparator ) ),

				new CultureSeparators( MaskCollections.c_chThousandSeparator, 
					new CultureSeparatorsDelegate( GetThousandSeparator ) ),

				new CultureSeparators( MaskCollections.c_chTimeSeparator, 
					new CultureSeparatorsDelegate( GetTimeSeparator ) ),

				new CultureSeparators( MaskCollections.c_chDateSeparator, 
					new CultureSeparatorsDelegate( GetDateSeparator ) )
			};

		static MaskTranslator()
		{
			CultureSeparators curSep;

			m_htSeparatorsCollection = null;
			m_htSeparatorsCollection = new Hashtable();

			foreach( CultureSeparators cs in m_arrCultureSeparators ) 
			{
				curSep = cs;
				// Hashtable.Add throws on a duplicate key, so the four separator mask characters
				// in the array must be distinct.
				m_htSeparatorsCollection.Add( curSep.Mask, curSep.CultureSeparatorDelegate );
			}
		}

		public string TransformMask( string sMask, string sSpaceSymbol, ICultureSeparators icsCultureSeparator )
		{
			m_icsCultureSeparators = icsCultureSeparator;

			string sRes = string.Empty;
			// For mask "99.99" the separator is the character with code 1, the groups become "99",
			// "." and "99", and each group adds one piece of the regex.
			char chSeparatorSymbol = FindSeparatorSymbol( sMask );
			string[] arrGroupedMask = CreateGroupedMask( sMask, chSeparatorSymbol );
			sRes = CreateRegExpFromGroupedMask( arrGroupedMask, sSpaceSymbol );
			
			return sRes;
		}

		/// <summary>
		/// This method process a text according the specified mask.
		/// </summary>
		/// <param name="sMask">A mask which will be applied to sValue.</param>
		/// <param name="sValue">A value which will be processed.</param>
		/// <param name="icsCultureSeparator"></param>
		/// <param name="sSpaceSymbol">A space symbol</param>
		/// <returns>A value processed by mask.</returns>
		public string ProcessTextByMask( string sMask, string sValue, ICultureSeparators icsCultureSeparator, string sSpaceSymbol )
		{
			string sValueToReturn = string.Empty;
			m_icsCultureSeparators = icsCultureSeparator;
			// CorrectCase needs the case markers still in place to know where folding starts, so
			// it must run before CorrectMask removes them.
			sValue = CorrectCase( sMask, sValue );

			sMask = CorrectMask( sMask );

			bool bLiteralMode = false;

			for( int i = 0; i < sMask.Length; i++ )
			{
				char chRegExp = sMask[i];
				string sRegExp = Utilities.ToString( chRegExp );
	
				// A protected symbol turns literal mode on and emits nothing; a second one in a
				// row finds literal mode on, emits itself and turns it off.
				if( MaskCollections.c_chProtectedSymbol == chRegExp )
				{
					sValueToReturn += ( bLiteralMode ) ? Utilities.ToString( chRegExp ) : string.Empty;
					bLiteralMode = !bLiteralMode;
					continue;
				}

				// The character right after a single protected symbol is copied literally instead
				// of being matched against the value.
				if( 0 < i && MaskCollections.c_chProtectedSymbol == sMask[i - 1] && ( false != bLiteralMode ) )
				{
					sValueToReturn += Utilities.ToString( chRegExp );
					bLiteralMode = false;
					continue;
				}

				bLiteralMode = false;

				// Each mask symbol is translated on its own, so its regex matches one occurrence,
				// or the group pattern for a one-character group.
				sRegExp = TransformMask( sRegExp, sSpaceSymbol, icsCultureSeparator );

				Regex cRegexp1 = new Regex( sRegExp );

				if( cRegexp1.IsMatch( sValue ) ) 
				{
					bool bFoundAtLeastOneEmpty = false;
					MatchCollection mcMatchCol = cRegexp1.Matches( sValue );

					foreach( Match curMatch in mcMatchCol )
					{
						if( !( Utilities.IsStringEmpty( curMatch.Value ) ) )
						{
							sValueToReturn += curMatch.Value;
							// Everything up to the end of the match is removed, including skipped
							// characters before it, so the next mask symbol matches only the
							// remainder.
							sValue = sValue.Remove( 0, ( curMatch.Index + curMatch.Length ) );

							bFoundAtLeastOneEmpty = true;
							break;
						}
					}

					// The flag is set only when a non-empty match was used; if every match was
					// empty, the space symbol fills this position.
					if( !( bFoundAtLeastOneEmpty ) ) 
					{
						sValueToReturn += sSpaceSymbol;
					}
				}
				else 
				{
					// On no match, a known mask symbol becomes its culture separator or the space
					// symbol, and any other character is copied as a literal.
					string sValueToAdd = m_mcMaskCollections.ContainsMask( chRegExp ) ? GetFormattedMaskSymbol( chRegExp, sSpaceSymbol ) : Utilities.ToString( chRegExp );
					sValueToReturn += sValueToAdd;
				}
			}

			return sValueToReturn;
		}

		/// <summary>
		/// Markers take mask positions but not value positions, so iTotalCharsFound shifts the
		/// index. With the upper marker followed by "99" and value "ab", index 0 upper-cases
		/// everything, giving "AB"; later markers re-fold from their own position onward.
		/// </summary>
		protected string CorrectCase( string sMask, string sValue )
		{
			string sValueToReturn = sValue;
			
			// Get the smaller length beetween sValue and sMask ( for better perfomance )
			int iLength = sValueToReturn.Length < sMask.Length ? sValue.Length : sMask.Length;
			// Counter of inserted chars
			int iTotalCharsFound = 0;

			for( int iCurIndex = 0; iCurIndex < iLength; iCurIndex++ )
			{	
				// Get a potential symbol from sMask
				char chCurrentSymbol = sMask[iCurIndex];
				// If we have "It is the ToUpper-symbol" or "ToLower-symbol"
				if( MaskCollections.c_chToLowerCase == chCurrentSymbol || MaskCollections.c_chToUpperCase == chCurrentSymbol )
				{
					// Get string from sVlaue from the next symbol of sMask and up to end 
					string sValueFromMaskTochVUpLw = sValueToReturn.Substring( iCurIndex - iTotalCharsFound ); 
					// Check is this ToUpperSymbol or ToLower one
					sValueFromMaskTochVUpLw = ( chCurrentSymbol == MaskCollections.c_chToUpperCase ) ? sValueFromMaskTochVUpLw.ToUpper() : sValueFromMaskTochVUpLw.ToLower();
					// Leave in current sValue characters fro begin up to next symbol of sMask
					sValueToReturn = sValueToReturn.Substring( 0, iCurIndex - iTotalCharsFound );

					// Combine the string of two previous steps
					sValueToReturn += sValueFromMaskTochVUpLw;

					//Increment counter of chars found
					iTotalCharsFound++;
				}
			}

			return sValueToReturn;
		}

		protected string CorrectMask( string sOldMask )
		{
			string sNewMask = sOldMask;
			sNewMask = sNewMask.Replace( Utilities.ToString( MaskCollections.c_chToLowerCase ), "" );
			sNewMask = sNewMask.Replace( Utilities.ToString( MaskCollections.c_chToUpperCase ), "" );

			return sNewMask;
		}

		/// <summary>
		/// Only the four separator symbols are translated; any other mask symbol falls back to
		/// sDefSymbol.
		/// </summary>
		private string GetFormattedMaskSymbol( char chMaskSymbol, string sDefSymbol )
		{
			string sSeparatorSymbol = sDefSymbol;

			if( m_htSeparatorsCollection.ContainsKey( chMaskSymbol ) )
			{
				sSeparatorSymbol = GetFormattedSeparatorSymbol( chMaskSymbol );
			}
			
			return sSeparatorSymbol;
		}

		protected string GetFormattedSeparatorSymbol( char chOldSeparatorSymbol ) 
		{
			// The caller checks ContainsKey first, so the cast always receives a stored delegate
			// and never null.
			CultureSeparatorsDelegate cssSep = (CultureSeparatorsDelegate)m_htSeparatorsCollection[chOldSeparatorSymbol];
			char chSymbolToTransformWith = cssSep( m_icsCultureSeparators );
			
			return Utilities.ToString( chSymbolToTransformWith );
		}

		/// <summary>
		/// A new group starts whenever the symbol changes, and a protected symbol plus the
		/// character after it close a group. Mask "P9", with P the protected symbol, gives "P9"
		/// followed by a separator.
		/// </summary>
		protected string[] CreateGroupedMask( string sMask, char chSeparatorSymbol )
		{
			string[] arrRes = null;

			string str_Separator = chSeparatorSymbol.ToString();
			string GroupedMask = string.Empty;

			if( 0 < sMask.Length )
			{
				string sSymbol = sMask[0].ToString();
				GroupedMask += sSymbol;
			

				for( int i = 1; i < sMask.Length; i++ )
				{
					sSymbol = sMask[i].ToString();

					//Check is this protected literal character into mask separated by other protected ones?
					if( MaskCollections.c_chProtectedSymbol == sMask[i] && MaskCollections.c_chProtectedSymbol == sMask[i - 1] && chSeparatorSymbol != GroupedMask[GroupedMask.Length - 1] ) 
					{
						GroupedMask += sSymbol + str_Separator;
						continue;
					}

					// Check - on this symbol group in the current time?
					if( chSeparatorSymbol == GroupedMask[GroupedMask.Length - 1] ) 
					{
						GroupedMask += sSymbol;
					}
					else if( MaskCollections.c_chProtectedSymbol == sMask[i - 1] ) 
					{
						GroupedMask += sSymbol + str_Separator;
					}
					else 
					{
						GroupedMask += ( sMask[i - 1] == sMask[i] ) ? sSymbol : str_Separator + sSymbol;
					}
				} //for
			} //if

			// A trailing separator gives an empty last element, and an empty mask gives one empty
			// element; both are skipped when the regex is built.
			arrRes = GroupedMask.Split( chSeparatorSymbol );

			return arrRes;
		}

		protected string CreateRegExpFromGroupedMask( string[] arrGroupedMask, string sSpaceSymbol )
		{
			string sRes = string.Empty;

			foreach( string curItem in arrGroupedMask )
			{
				if( !( string.Empty == curItem ) )
				{
					char chMask = curItem[0];
					Mask mlCurMask = null;

					if( m_mcMaskCollections.ContainsMask( chMask ) ) 
					{
						mlCurMask = m_mcMaskCollections[chMask];

						if( MaskCollections.c_chProtectedSymbol == chMask ) 
						{
							// Try to get the last symbol into this item
							char chCurInProtItem = curItem[curItem.Length - 1];
							// get the appropriate string from collection

							string strAddToRes = m_mcMaskCollections.IsReservedMask( chCurInProtItem ) ? m_mcMaskCollections.GetReservedSymbol( chCurInProtItem ) : Utilities.ToString( chCurInProtItem );
							sRes += strAddToRes;
						}
						else 
						{
							string sCurSymbol = GetFormattedMaskSymbol( mlCurMask.MaskName, sSpaceSymbol );

							// The group length becomes the repeat count, so "999" asks the mask
							// for three of its symbol.
							sRes += mlCurMask.GetRegExpMask( sCurSymbol, curItem.Length );
						}
					}
					else 
					{
						string strItemToAdd = m_mcMaskCollections.IsReservedMask( chMask ) ? m_mcMaskCollections.GetReservedSymbol( chMask ) : Utilities.ToString( chMask );
						if( curItem.Length > 1 ) 
						{
							// A repeated literal becomes a quantifier, so "--" yields "-{2}"; the
							// doubled braces in the format string produce the literal braces.
							sRes += string.Format( "{0}{{{1}}}", strItemToAdd, curItem.Length );
						}
						else 
						{
							sRes += strItemToAdd;
						}
					}
				} //if
			} //foreach

			return sRes;
		}

		private char FindSeparatorSymbol( string sMask )
		{
			// '/' is returned only when every character code from 1 to 254 occurs in the mask.
			char chRes = '/';

			// find a symbol not in custom string
			for( int i = 1; i < 255; i++ ) 
			{
				if( -1 == sMask.IndexOf( (char)i ) ) 
				{
					chRes = (char)( i );
					break;
				}
			}

			return chRes;
		}

		/// <summary>
		/// These readers are bound into the separator table and get the ICultureSeparators passed
		/// to GetFormattedSeparatorSymbol.
		/// </summary>
		static char GetDecimalSeparator( ICultureSeparators icsSeparator ) 
		{
			return icsSeparator.DecimalSeparator;
		}

		static char GetDateSeparator( ICultureSeparators icsCultureSeparators ) 
		{
			return icsCultureSeparators.DateSeparator;
		}

		static char GetTimeSeparator( ICultureSeparators icsCultureSeparators ) 
		{
			return icsCultureSeparators.TimeSeparator;
		}

		static char GetThousandSeparator( ICultureSeparators icsCultureSeparators ) 
		{
			return icsCultureSeparators.ThousandSeparator;
		}

	} //Class
}
