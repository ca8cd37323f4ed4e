namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// This class contains all the information about the Pattern Sections.
    /// </summary>
    public class SectionInfo
    {
        /// <summary>
        /// A section is either literal text from the first constructor or a pattern slice from the
        /// second; the other fields keep their defaults.
        /// </summary>
        string m_strText = string.Empty;
        bool m_bIsTextSection = false;
        PatternInfo m_pattern;
        int m_iPosition;
        int m_iLength;
        /// <summary>
        /// Specifies the String used in SectionInfo.
        /// </summary>
        public string Text
        {
            get
            {
                return m_strText;
            }
        }
        /// <summary>
        /// Used to Get whether the SectionInfo is TextSection.
        /// </summary>
        public bool IsTextSection
        {
            get
            {
                return m_bIsTextSection;
            }
        }
        /// <summary>
        /// Specifies the Pattern information as PatternInfo data type.
        /// </summary>
        public PatternInfo Pattern
        {
            get
            {
                return m_pattern;
            }
        }
        /// <summary>
        /// Specifies the Position value as numeric indatatype.
        /// </summary>
        public int Position
        {
            get
            {
                return m_iPosition;
            }
        }
        /// <summary>
        /// Specifies the Length value as numeric indatatype.
        /// </summary>
        public int Length
        {
            get
            {
                return m_iLength;
            }
        }

        /// <summary>
        /// Constructor to create SectionInfo instance to specify the pattern information.
        /// </summary>
        /// <param name="pattern">Pattern Format of FloatTextBox.</param>
        /// <param name="pos">Position of FloatTextBox</param>
        /// <param name="length">Length of FloatTextBox</param>
        public SectionInfo(PatternInfo pattern, int pos, int length)
        {
            m_pattern = pattern;
            m_iLength = length;
            m_iPosition = pos;
        }

        /// <summary>
        /// Constructor to create SectionInfo instance to specify the text information.
        /// </summary>
        /// <param name="text">String notations as string.</param>
        public SectionInfo(string text)
        {
            // Throws on an empty string because index 0 does not exist; quote checks assume at
            // least one character.
            if ( text[0] == '\'' )
            {
                text = text.Remove(0,1);
            }
            // A single "'" is emptied by the first removal, and this line then throws because
            // index -1 is out of range.
            if ( text[text.Length - 1] == '\'' )
            {
                text = text.Remove(text.Length - 1,1);
            }
            m_strText = text;
            m_bIsTextSection = true;
        }
    }
}
