using System;
using System.Text.RegularExpressions;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	#region MaskTranslator

	/// <summary>
	/// Provides an interface to parse and translate mask.
	/// </summary>
	public class MaskTranslator
	{
		#region CultureSeparators

		/// <summary>
		/// An encapsulation of information stored for mask and culture 
		/// separators symbols.
		/// </summary>
		private class CultureSeparators
		{
			/// <summary>
			/// Mask symbol which should be replaced.
			/// </summary>
			public char Mask
			{
				get{ return m_chMask; }
			}

			/// <summary>
			/// A method to receive current culture separator value.
			/// </summary>
			public CultureSeparatorsDelegate CultureSeparatorDelegate
			{
				get{ return m_csehCultureSeparators; }
			}

			/// <summary>
			/// A member to store Mask symbol which should be replaced.
			/// </summary>
			private char m_chMask = ' ';
            /// <summary>
			/// A link to method which is responsible for receiving 
			/// current culture separator value.
			/// </summary>
			private CultureSeparatorsDelegate m_csehCultureSeparators;

			/// <summary>
			/// Initializes an instance of a class using parameters.
			/// </summary>
			/// <param name="chMask">Mask symbol which should be replaced.</param>
			/// <param name="csehCultSepEv">A link to method which is responsible 
			/// for receiving current culture separator value.</param>
			public CultureSeparators(char chMask, CultureSeparatorsDelegate csehCultSepEv)
			{
				m_chMask = chMask;
				m_csehCultureSeparators = csehCultSepEv;
			}
		}

		#endregion

		#region CultureSeparatorsDelegate definition
		
		/// <summary>
		/// Encapsulates a method to receive required culture separators value.
		/// </summary>
		/// <param name="icsCultureSeparators">An encapsulation of current culture separators.</param>
		/// <returns>Required culture separator symbol.</returns>
		public delegate char CultureSeparatorsDelegate(ICultureSeparators icsCultureSeparators);

	
		#endregion

		#region Static data members

		/// <summary>
		/// A collection of pairs (mask_symbol, separator_method) to translate mask.
		/// </summary>
		private static readonly CultureSeparators[] m_arrCultureSeparators;

		/// <summary>
		/// Gets separator symbol from current culture.
		/// </summary>
		/// <param name="icsSeparator">Current culture separators.</param>
		/// <returns>Required separator symbol.</returns>
		private static char GetDecimalSeparator(ICultureSeparators icsSeparator)
		{
			return icsSeparator.DecimalSeparator;
		}

		/// <summary>
		/// Gets separator symbol from current culture.
		/// </summary>
		/// <param name="icsCultureSeparators">Current culture separators.</param>
		/// <returns>Required separator symbol.</returns>
		private static char GetDateSeparator(ICultureSeparators icsCultureSeparators)
		{
			return icsCultureSeparators.DateSeparator;
		}

		/// <summary>
		/// Gets separator symbol from current culture.
		/// </summary>
		/// <param name="icsCultureSeparators">Current culture separators.</param>
		/// <returns>Required separator symbol.</returns>
		private static char GetTimeSeparator(ICultureSeparators icsCultureSeparators)
		{
			return icsCultureSeparators.TimeSeparator;
		}

		/// <summary>
		/// Gets separator symbol from current culture.
		/// </summary>
		/// <param name="icsCultureSeparators">Current culture separators.</param>
		/// <returns>Required separator symbol.</returns>
		private static char GetThousandSeparator(ICultureSeparators icsCultureSeparators)
		{
			return icsCultureSeparators.ThousandSeparator;
		}

		/// <summary>
		/// A member to store cross reference between mask symbol and 
		/// appropriate delegate method.
		/// </summary>
		private static System.Collections.Hashtable m_htSeparatorsCollection = null;

		/// <summary>
		/// A static constructor. Initializes members and collections.
		/// </summary>
		static MaskTranslator()
		{
			// Each mask symbol here is paired with the method that reads its culture separator.
			// The table built from this array is keyed by mask symbol, so two entries with the
			// same symbol would make Hashtable.Add throw and the type would fail to initialize.
			m_arrCultureSeparators = 
				new CultureSeparators[]{
										   new CultureSeparators(MaskCollections.c_chDecimalSeparator, new CultureSeparatorsDelegate(GetDecimalSeparator)),
										   new CultureSeparators(MaskCollections.c_chThousandSeparator, new CultureSeparatorsDelegate(GetThousandSeparator)),
										   new CultureSeparators(MaskCollections.c_chTimeSeparator, new CultureSeparatorsDelegate(GetTimeSeparator)),
										   new CultureSeparators(MaskCollections.c_chDateSeparator, new CultureSeparatorsDelegate(GetDateSeparator))};

			m_htSeparatorsCollection = null;
			m_htSeparatorsCollection = new System.Collections.Hashtable();
			foreach(CultureSeparators cs in m_arrCultureSeparators)
			{
				m_htSeparatorsCollection.Add(cs.Mask, cs.CultureSeparatorDelegate);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Transforms mask to regexp string to verify text in edit box.
		/// </summary>
		/// <param name="sMask">Mask string to be transformed.</param>
		/// <param name="sSpaceSymbol">Symbol that is used instead of a space character.</param>
		/// <param name="icsCultureSeparator">Culture-specific symbols to be used.</param>
		/// <returns>Transformed mask string.</returns>
		public string TransformMask(string sMask, string sSpaceSymbol, ICultureSeparators icsCultureSeparator)
		{
			// The separators are kept in a field because GetFormattedSeparatorSymbol reads them
			// later. That makes an instance unsafe to share between concurrent calls that pass
			// different cultures.
			m_icsCultureSeparators = icsCultureSeparator;
			
			string sRet = string.Empty;
			// The group separator must be a character that does not occur in the mask. If it did,
			// Split would cut the mask inside a group.
			char chSep = FindSeparatorSymbol(sMask);
			string[] arrGroupedMask = CreateGroupedMask(sMask, chSep);
			sRet = CreateRegExpFromGroupedMask(arrGroupedMask, sSpaceSymbol);
			
			return sRet;
		}
		
		/// <summary>
		/// Processes the text using specified mask and separators.
		/// </summary>
		/// <param name="sMask">Mask to use for processing.</param>
		/// <param name="sValue">Processed text.</param>
		/// <param name="icsCultureSeparator">Separators to use while processing.</param>
		/// <param name="sSpaceSymbol">Space symbol.</param>
		/// <returns>Processed text.</returns>
		public string ProcessTextByMask(string sMask, string sValue, ICultureSeparators icsCultureSeparator, string sSpaceSymbol)
		{
			string sRet = PreProcessTextByMask(sMask, sValue, icsCultureSeparator, sSpaceSymbol, true);

			return sRet;
		}

		/// <summary>
		/// Processes the value using specified mask and separators.
		/// </summary>
		/// <param name="sMask">Mask to use for processing.</param>
		/// <param name="sValue">Processed value.</param>
		/// <param name="icsCultureSeparator">Separators to use while processing.</param>
		/// <param name="sSpaceSymbol">Space symbol.</param>
		/// <returns>Processed text.</returns>
		public string ProcessValueByMask(string sMask, string sValue, ICultureSeparators icsCultureSeparator, string sSpaceSymbol)
		{
			string sRet = PreProcessTextByMask(sMask, sValue, icsCultureSeparator, sSpaceSymbol, false);

			return sRet;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Processes the text using specified mask and separators. Adds read-only characters 
		/// to value of processed text.
		/// </summary>
		/// <param name="sMask">Mask to use for processing.</param>
		/// <param name="sValue">Processed text.</param>
		/// <param name="icsCultureSeparator">Separators to use while processing.</param>
		/// <param name="sSpaceSymbol">Space symbol.</param>
		/// <param name="bUseReadOnlyCharacters">If <b>true</b> - uses read-only symbols, 
		/// otherwise not uses.</param>
		/// <returns>Processed text.</returns>
		private string PreProcessTextByMask(string sMask, string sValue, ICultureSeparators icsCultureSeparator, string sSpaceSymbol, bool bUseReadOnlyCharacters)
		{
			string sRet = string.Empty;
			m_icsCultureSeparators = icsCultureSeparator;
			
			// Case is corrected before the case markers are stripped from the mask. CorrectCase
			// needs the marker positions to know where the case change starts.
			sValue = CorrectCase(sMask, sValue);
			sMask = CorrectMask(sMask);
			
			bool bIsCurrentHandScreeningOn = false;
			for(int i = 0; i < sMask.Length; i++)
			{
				char chMask = sMask[i];

                string sMaskSymbol = Utilities.ToString(chMask);

				if(MaskCollections.c_chProtectedSymbol == chMask)
				{
                    // A protected symbol toggles escaping. The first one opens an escape and adds
                    // nothing. A second one straight after it is kept as a literal character, and
                    // the escape closes.
                    sRet += bIsCurrentHandScreeningOn ? Utilities.ToString(chMask) : string.Empty;					
					bIsCurrentHandScreeningOn = !bIsCurrentHandScreeningOn;
					continue;
				}
				else if((0 < i) && (MaskCollections.c_chProtectedSymbol == sMask[i - 1]) && (false != bIsCurrentHandScreeningOn))
				{
					sRet += Utilities.ToString(chMask);
					bIsCurrentHandScreeningOn = false;
					continue;
				}
				bIsCurrentHandScreeningOn = false;

				// Each remaining mask character is turned into its own regular expression, so the
				// value is consumed one mask character at a time.
				sMaskSymbol = TransformMask(sMaskSymbol, sSpaceSymbol, icsCultureSeparator);

				bool bUseReadOnlyChars = bUseReadOnlyCharacters | m_mcMaskCollections.ContainsMask(chMask);

				System.Text.RegularExpressions.Regex rxMask = new System.Text.RegularExpressions.Regex(sMaskSymbol);

				// A read-only (non-mask) character skips matching when read-only characters are in
				// use. It goes to the else branch and is emitted as is.
				if(false != rxMask.IsMatch(sValue) && 
					!(bUseReadOnlyCharacters && (false == m_mcMaskCollections.ContainsMask(chMask)))) 
				{
					bool bMatchFound = false;
					MatchCollection mc = rxMask.Matches( sValue );
					foreach(Match matched in mc)
					{
						if(false == Utilities.IsStringEmpty(matched.Value))
						{
							if(false != bUseReadOnlyChars)
							{
								sRet += matched.Value;
							}
							
							// Everything up to and including the match is dropped from the value.
							// Any unmatched characters before the match are discarded too.
							sValue = sValue.Remove(0, matched.Index + matched.Length);

							bMatchFound = true;

							break;
						}
					}
					if(false == bMatchFound)
					{
						if(false != bUseReadOnlyChars)
						{
							sRet += sSpaceSymbol;
						}
					}
				}
				else if(false != bUseReadOnlyChars)
				{
					// Mask symbol was not required.
					
					string sValueToAdd = m_mcMaskCollections.ContainsMask(chMask) ? 
						GetFormattedMaskSymbol(chMask, sSpaceSymbol) : Utilities.ToString(chMask);
					sRet += sValueToAdd;
				}
			}
			return sRet;
		}

		/// <summary>
		/// Corrects value by mask. Makes it uppercase or lowercase.
		/// </summary>
		/// <param name="sMask">Mask to use.</param>
		/// <param name="sValue">Processed value.</param>
		/// <returns>String with changed case.</returns>
		protected string CorrectCase(string sMask, string sValue)
		{
			string sRet = sValue;
			
			// Only the overlap of mask and value is scanned, so mask positions past the end of the
			// value never change case.
			int iProcessedSymbolsCount = sRet.Length < sMask.Length ? sValue.Length : sMask.Length;
			
			int iCaseSymbolCount = 0;
			for(int iIndex = 0; iIndex < iProcessedSymbolsCount; iIndex++)
			{
				char chCurSymbol = sMask[iIndex];
				if((MaskCollections.c_chToLowerCase == chCurSymbol) ||
					(MaskCollections.c_chToUpperCase == chCurSymbol))
				{
					// Each case marker already seen shifts the value index back by one, because
					// markers take no place in the value. For example, with mask ">LL<L", the
					// marker at index 3 maps to value index 3 - 1 = 2. Everything from there to
					// the end of the value takes the new case.
					string sToCase = sRet.Substring(iIndex - iCaseSymbolCount);

					sToCase = (MaskCollections.c_chToUpperCase == chCurSymbol) ? sToCase.ToUpper() : sToCase.ToLower();
				
					sRet = sRet.Substring(0, iIndex - iCaseSymbolCount);
					sRet += sToCase;
					iCaseSymbolCount++;
				}
			}
			return sRet;
		}

		/// <summary>
		/// Corrects old masks to new ones.
		/// </summary>
		/// <param name="sOldMask">Old mask.</param>
		/// <returns>New mask.</returns>
		protected string CorrectMask(string sOldMask)
		{
			string sRet = sOldMask;
			
			sRet = sRet.Replace(Utilities.ToString(MaskCollections.c_chToLowerCase), ""); 
			sRet = sRet.Replace(Utilities.ToString(MaskCollections.c_chToUpperCase), ""); 
			
			return sRet;
		}

		private string GetFormattedMaskSymbol(char chMaskSymbol, string sDefSymbol)
		{
			string sRet = sDefSymbol;
			// A mask symbol without a culture separator falls back to the given default symbol.
			if(m_htSeparatorsCollection.ContainsKey(chMaskSymbol))
			{
				sRet = GetFormattedSeparatorSymbol(chMaskSymbol);
			}
			
			return sRet;
		}

		/// <summary>
		/// Translates separator symbol to local.
		/// </summary>
		/// <param name="chOldSeparatorSymbol">Old separator.</param>
		/// <returns>New separator.</returns>
		protected string GetFormattedSeparatorSymbol(char chOldSeparatorSymbol)
		{
			// This cast throws a NullReferenceException when it is invoked if the symbol has no
			// entry in the table. Callers check ContainsKey first.
			CultureSeparatorsDelegate CultureSepEv =
				(CultureSeparatorsDelegate) m_htSeparatorsCollection[chOldSeparatorSymbol];
            char chNewSymbol = CultureSepEv(m_icsCultureSeparators);
            return Utilities.ToString(chNewSymbol);
		}

		/// <summary>
		/// Separates mask string to array of groups: groups of similar 
		/// elements are placed separately.
		/// </summary>
		/// <param name="sMask">Mask to split.</param>
		/// <param name="chSeparatorSymbol">Symbol placed between groups.</param>
		/// <returns>Array of mask groups.</returns>
		protected string[] CreateGroupedMask(string sMask, char chSeparatorSymbol)
		{
			string[] arrMaskMembers = null;

			string sSeparatorSymbol = chSeparatorSymbol.ToString();
			string sRawMask = string.Empty;
			if(0 < sMask.Length)
			{
				string sMaskSymbol;
				sMaskSymbol = (sMask[0]).ToString();
		
				sRawMask += sMaskSymbol;
				for(int i = 1; i < sMask.Length; i++)
				{
					sMaskSymbol = sMask[i].ToString();
					// A doubled protected symbol closes a group, so an escaped protected symbol
					// stays together as one member.
					if((MaskCollections.c_chProtectedSymbol == sMask[i]) &&
						(MaskCollections.c_chProtectedSymbol == sMask[i - 1]) && 
						(sRawMask[sRawMask.Length - 1] != chSeparatorSymbol))
					{
						sRawMask += sMaskSymbol + sSeparatorSymbol;
						continue;
					}
					else if(sRawMask[sRawMask.Length - 1] == chSeparatorSymbol)
					{
						sRawMask += sMaskSymbol;
						continue;
					}
					else if(MaskCollections.c_chProtectedSymbol == sMask[i-1])
					{
						sRawMask += sMaskSymbol + sSeparatorSymbol;
						continue;
					}

					// Runs of the same character form one group. For example, "99-aa" becomes
					// "99", "-" and "aa" when split.
					sRawMask += (sMask[i - 1] == sMask[i]) ? sMaskSymbol : (sSeparatorSymbol + sMaskSymbol);
				}
			}
			// An empty mask gives a single empty member, and CreateRegExpFromGroupedMask skips it.
			arrMaskMembers = sRawMask.Split(chSeparatorSymbol);
			return arrMaskMembers;
		}

		/// <summary>
		/// Transforms members of splitted mask array to regexp.
		/// </summary>
		/// <param name="arrGroupedMask">Array of splitted mask symbols.</param>
		/// <param name="sSpaceSymbol">Filler for symbols which contain culture-sensitive values.</param>
		/// <returns>RegExp for given array.</returns>
		protected string CreateRegExpFromGroupedMask(string[] arrGroupedMask, string sSpaceSymbol)
		{
			string sRet = string.Empty;
			foreach(string member in arrGroupedMask)
			{
				if(string.Empty == member)
				{
					continue;
				}
				char chSymbolType = member[0];
				
				Mask mMask = null;
				if(m_mcMaskCollections.ContainsMask(chSymbolType))
				{
					mMask = m_mcMaskCollections[chSymbolType];
					// A protected group holds the marker and the escaped character. Only its last
					// character is emitted, and it is escaped if it is special to regular
					// expressions.
					if(MaskCollections.c_chProtectedSymbol == chSymbolType)
					{
						char chProtectedSymbol = member[member.Length -1];
                        string value = m_mcMaskCollections.IsReservedMask(chProtectedSymbol) ? m_mcMaskCollections.GetReservedSymbol(chProtectedSymbol) : Utilities.ToString(chProtectedSymbol);
                        sRet += value;
					}
					else
					{
                        string sFormatted = GetFormattedMaskSymbol(mMask.MaskName, sSpaceSymbol);
						// The group length is passed so that a run like "999" becomes one
						// quantified expression instead of three.
						sRet += mMask.GetRegExpMask(sFormatted, member.Length);
					}
				}
				else
				{
                    string symbol = m_mcMaskCollections.IsReservedMask(chSymbolType) ? m_mcMaskCollections.GetReservedSymbol(chSymbolType) : Utilities.ToString(chSymbolType);

					if(1 < member.Length)
					{
                        // A run of a repeated literal becomes a regex quantifier. For example,
                        // "--" gives "-{2}".
                        sRet += string.Format(@"{0}{{{1}}}", symbol, member.Length);
					}
					else
					{
                        sRet += symbol;
					}
				}
			}

			return sRet;
		}

		/// <summary>
		/// Find separator, that is not used as a symbol in mask.
		/// </summary>
		/// <param name="sMask">Mask.</param>
		/// <returns>Separator symbol.</returns>
		private char FindSeparatorSymbol(string sMask)
		{
			char chCurSymbol = '/';
			// Character codes 1 to 254 are tried. If the mask contains all of them, '/' is used.
			for(int i = 1; i < 255; i++)
			{
				if(-1 == sMask.IndexOf((char) i))
				{
					chCurSymbol = (char)i;
					break;
				}
			}

			return chCurSymbol;
		}
		
		#endregion

		#region Data Members

		private ICultureSeparators m_icsCultureSeparators;
		private readonly MaskCollections m_mcMaskCollections = new MaskCollections();
		#endregion
	}

	#endregion
}
