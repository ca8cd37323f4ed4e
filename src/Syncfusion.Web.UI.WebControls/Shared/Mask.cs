/*
 * Holds one mask character, its single-character regex and a format template that GetRegExpMask
 * fills with a space symbol and a repeat count.
 */
namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Describes a mask character with its regular expression equivalent.
	/// </summary>
	public class Mask
	{
        private char m_chMaskName;
        private string m_sRegExEcvivalentMask;
        private string m_sFormatingResultString;

        public char MaskName
        {
            get
            {
                return m_chMaskName;
            }
        }

        public string RegExEcvivalentMask
        {
            get
            {
                return m_sRegExEcvivalentMask;
            }
        }

        public string FormatingResultString
        {
            get
            {
                return m_sFormatingResultString;
            }
        }

        public Mask( char chText, string sRegExEcvivalentMask, string sFormatingResultString )
        {
            m_chMaskName = chText;
            m_sRegExEcvivalentMask = sRegExEcvivalentMask;
            m_sFormatingResultString = sFormatingResultString;
        }

        /// <summary>
        /// {0} is the space symbol and {1} the count. The template [0-9{0}]{{{1}}} with _ and 3
        /// gives [0-9_]{3}, and an empty template returns an empty string.
        /// </summary>
        public string GetRegExpMask( string sSpaceSymbol, int nCount )
        {
            return string.Format( FormatingResultString, sSpaceSymbol, nCount );
        }
    }
}
