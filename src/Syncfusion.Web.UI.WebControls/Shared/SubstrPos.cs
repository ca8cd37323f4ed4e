using System;


namespace Syncfusion.Web.UI.WebControls.Shared
{
	#region SubstrPos class

	/// <summary>
	/// Holds how many characters come before and after the number in a display pattern.
	/// </summary>
	public class SubstrPos
	{
		#region Private Members

		/// <summary>
		/// This member holds pattern format string. { 0 } - number, { 1 } - currency symbol, { 2 } - minus.
		/// </summary>
		private string m_sPatternFormat;
		/// <summary>
		/// Defines beginning of number skipping special symbol.
		/// </summary>
		private int m_iFromStart;

		/// <summary>
		/// Defines end of number skipping special symbol.
		/// </summary>
		private int m_iFromEnd;

		/// <summary>
		/// Gets the Beginning offset
		/// </summary>
		[System.ComponentModel.Bindable(true),System.ComponentModel.Description("Gets beginning offset")]
		public int FromStart
		{
			get{return m_iFromStart;}
		}

		/// <summary>
		/// Gets the end offset
		/// </summary>
		[System.ComponentModel.Bindable(true),System.ComponentModel.Description("Gets end offset")]
		public int FromEnd
		{
			get{return m_iFromEnd;}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initialize class.
		/// </summary>
		/// <param name="fromStart">Beginning of number.</param>
		/// <param name="fromEnd">End of number.</param>
		public SubstrPos(int fromStart, int fromEnd)
		{
			m_iFromStart = fromStart;
			m_iFromEnd = fromEnd;
		}

		/// <summary>
		/// Initialize class.
		/// </summary>
		/// <param name="patterFormat">Pattern in which number will be placed.</param>
		public SubstrPos(string patterFormat)
		{
			m_sPatternFormat = patterFormat;
			// Removing braces leaves one character per placeholder. "{2}{0} {1}" becomes "20 1",
			// so FromStart is 1 and FromEnd is 2.
			patterFormat = patterFormat.Replace("{","");
			patterFormat = patterFormat.Replace("}","");
			// Index 0 is used as the number's placeholder; a pattern without it gives -1 here.
			int pos = patterFormat.IndexOf('0');
			m_iFromStart = pos;
			m_iFromEnd = patterFormat.Length-pos-1;
		}
		#endregion

		/// <summary>
		/// Gets number part from text.
		/// </summary>
		/// <param name="str">Text.</param>
		/// <param name="symbol">Currency symbol including spaces (optional).</param>
		/// <param name="negSign">Negative sign including spaces (optional).</param>
		/// <returns>Number in text.</returns>
		public string GetSubstrFrom(string str, string symbol, string negSign)
		{
			string strTemp = string.Empty;
			// Null arguments are left out, so a pattern that uses {1} or {2} without its value
			// throws FormatException.
			if (symbol == null && negSign == null )
				strTemp = string.Format(m_sPatternFormat, "0");
			else if (symbol != null && negSign == null )
				strTemp = string.Format(m_sPatternFormat, "0", symbol);
			else if (symbol == null)
				strTemp = string.Format(m_sPatternFormat, "0", negSign);
			else
				strTemp = string.Format(m_sPatternFormat, "0", symbol, negSign);
			if (strTemp.Length>0)
			{
				// The split happens at the first '0', so a symbol or sign containing '0' would
				// split in the wrong place.
				string[] arrP = strTemp.Split("0".ToCharArray(),2);
				string strStart = arrP[0];
				string strEnd = arrP[1];
				// The prefix and suffix are cut by length only; the text is not checked to match
				// them, and text shorter than both throws ArgumentOutOfRangeException.
				return(str.Substring(strStart.Length, str.Length-strEnd.Length-strStart.Length));
			}
			// This line is reached only when the pattern formats to an empty string.
			return(str);
		}

        /// <summary>
        /// Gets number part start from text.
        /// </summary>        
        /// <param name="symbol">Currency symbol including spaces (optional).</param>
        /// <param name="negSign">Negative sign including spaces (optional).</param>
        /// <returns>Number part start from text.</returns>
        public string GetPrefixFrom(string symbol, string negSign)
        {
            string strTemp = string.Empty;
            if (symbol == null && negSign == null)
                strTemp = string.Format(m_sPatternFormat, "0");
            else if (symbol != null && negSign == null)
                strTemp = string.Format(m_sPatternFormat, "0", symbol);
            else if (symbol == null)
                strTemp = string.Format(m_sPatternFormat, "0", negSign);
            else
                strTemp = string.Format(m_sPatternFormat, "0", symbol, negSign);
            if (strTemp.Length > 0)
            {
                string[] arrP = strTemp.Split("0".ToCharArray(), 2);
                return (arrP[0]);
            }
            return string.Empty ;
        }

        /// <summary>
        /// Gets number part end from text.
        /// </summary>        
        /// <param name="symbol">Currency symbol including spaces (optional).</param>
        /// <param name="negSign">Negative sign including spaces (optional).</param>
        /// <returns>Number part end from text.</returns>
        public string GetSuffixFrom(string symbol, string negSign)
        {
            string strTemp = string.Empty;
            if (symbol == null && negSign == null)
                strTemp = string.Format(m_sPatternFormat, "0");
            else if (symbol != null && negSign == null)
                strTemp = string.Format(m_sPatternFormat, "0", symbol);
            else if (symbol == null)
                strTemp = string.Format(m_sPatternFormat, "0", negSign);
            else
                strTemp = string.Format(m_sPatternFormat, "0", symbol, negSign);
            if (strTemp.Length > 0)
            {
                string[] arrP = strTemp.Split("0".ToCharArray(), 2);
                return (arrP[1]);
            }
            return string.Empty;
        }
    }

	#endregion //SubstrPos class

}
