namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// SubstrPos class used to cut off any portion of numbers from right and 
    /// Left hand side and can mask any expression with the left/right 
    /// Substring provided.
    /// </summary>
    public class SubstrPos
    {
        int m_iFromStart = 0;
        int m_iFromEnd = 0;

        /// <summary>
        /// Specifies the beginning offset as numeric.
        /// </summary>
        [Description("Gets beginning offset")]
        [Bindable(true)]
        public int FromStart
        {
            get
            {
                return m_iFromStart;
            }
        }
        /// <summary>
        /// Specifies the end offset as numeric.
        /// </summary>
        [Description("Gets end offset")]
        [Bindable(true)]
        public int FromEnd
        {
            get
            {
                return m_iFromEnd;
            }
        }

        /// <summary>
        /// Constructor to initialize the Substring postion informaiton.
        /// </summary>
        /// <param name="fromStart">Specifies the beginning offset</param>
        /// <param name="fromEnd">Specifies the End offset.</param>
        public SubstrPos(int fromStart, int fromEnd)
        {
            m_iFromStart = fromStart;
            m_iFromEnd = fromEnd;
        }

        private string m_sPatternFormat;
        /// <summary>
        /// Constructor to create SubstrPos instance
        /// </summary>
        /// <param name="patterFormat">Specifies the string pattern</param>
        public SubstrPos(string patterFormat)
        {
            m_sPatternFormat = patterFormat;
            // Braces are removed so offsets count placeholder digits, e.g. "{1}{0}" gives "10":
            // FromStart 1, FromEnd 0.
            patterFormat = patterFormat.Replace("{","");
            patterFormat = patterFormat.Replace("}","");
            // When a pattern has no {0}, iNPos is -1, so FromStart is -1 and FromEnd equals the
            // stripped length.
            int iNPos = patterFormat.IndexOf('0');
            m_iFromStart = iNPos;
            m_iFromEnd = patterFormat.Length - iNPos - 1;
        }
        /// <summary>
        /// Specifies the Sub-String format according to the FormatOption provided.
        /// </summary>
        /// <param name="str">string to format.</param>
        /// <param name="symbol">Special Symbol as string</param>
        /// <param name="negSign">Negative symbol as string</param>
        /// <returns>
        /// Formatted sub-string.
        /// </returns>
        public string GetSubstrFrom(string str, string symbol, string negSign)
        {
            string strFrm = string.Empty;
            // The argument count chosen must cover every placeholder in the pattern; a pattern
            // with {2} and a null negSign throws FormatException.
            if ( symbol == null )
            {
                if ( negSign != null )
                {
                    strFrm = string.Format(m_sPatternFormat,"0",negSign);
                }
                else
                {
                    strFrm = string.Format(m_sPatternFormat,"0");
                }
            }
            else
            {
                if ( negSign != null )
                {
                    strFrm = string.Format(m_sPatternFormat,"0",symbol,negSign);
                }
                else
                {
                    strFrm = string.Format(m_sPatternFormat,"0",symbol);
                }
            }
            

            if ( strFrm.Length > 0 )
            {
                // Splits on the first "0" only, so the prefix and suffix may contain zeros, but a
                // "0" inside the symbol or sign before the number gives a wrong split.
                string[] arrStr = strFrm.Split("0".ToCharArray(),2);
                string arrStr0 = arrStr[0];
                string arrStr1 = arrStr[1];

                // Strips prefix and suffix lengths from str; e.g. pattern "{2}{0} {1}" with "%"
                // and "-" gives prefix "-" and suffix " %", so "-12 %" yields "12". str must be at
                // least as long as both combined.
                return str.Substring(arrStr0.Length, str.Length - arrStr1.Length - arrStr0.Length);
            }

            return str;
        }

        /// <summary>
        /// Gets the prefix from the NumberForamt using the patter format.
        /// </summary>
        /// <param name="symbol">Specifies the Specialsymbol as string</param>
        /// <param name="negSign">Specifies the NegativeSymbol as string.</param>
        /// <returns>
        /// Prefix string
        /// </returns>
        public string GetPrefixFrom(string symbol, string negSign)
        {
            string strFrm = string.Empty;
            if ( symbol == null )
            {
                if ( negSign != null )
                {
                    strFrm = string.Format(m_sPatternFormat,"0",negSign);
                }
                else
                {
                    strFrm = string.Format(m_sPatternFormat,"0");
                }
            }
            else
            {
                if ( negSign != null )
                {
                    strFrm = string.Format(m_sPatternFormat,"0",symbol,negSign);
                }
                else
                {
                    strFrm = string.Format(m_sPatternFormat,"0",symbol);
                }
            }

            if ( strFrm.Length > 0 )
            {
                string[] arrStr = strFrm.Split("0".ToCharArray(),2);
                return arrStr[0];
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the suffix from the NumberForamt using the patter format.
        /// </summary>
        /// <param name="symbol">Specifies the Specialsymbol as string</param>
        /// <param name="negSign">Specifies the NegativeSymbol as string.</param>
        /// <returns>
        /// Suffix string
        /// </returns>
        public string GetSuffixFrom(string symbol, string negSign)
        {
            string strFrm = string.Empty;
            if ( symbol == null )
            {
                if ( negSign != null )
                {
                    strFrm = string.Format(m_sPatternFormat,"0",negSign);
                }
                else
                {
                    strFrm = string.Format(m_sPatternFormat,"0");
                }
            }
            else
            {
                if ( negSign != null )
                {
                    strFrm = string.Format(m_sPatternFormat,"0",symbol,negSign);
                }
                else
                {
                    strFrm = string.Format(m_sPatternFormat,"0",symbol);
                }
            }

            if ( strFrm.Length > 0 )
            {
                string[] arrStr = strFrm.Split("0".ToCharArray(),2);
                return arrStr[1];
            }

            return string.Empty;
        }
    }
}
