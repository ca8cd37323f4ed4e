/*
 * Describes one section of a parsed pattern. It is either a PatternInfo part with position and
 * length, or literal text, and IsTextSection tells which.
 */
namespace Syncfusion.Web.UI.WebControls.Shared
{
	public class SectionInfo
	{
		#region Members
		private bool m_bIsTextSection;
		private PatternInfo m_pattern;
		private int m_iPosition;
		private int m_iLength;
		private string m_strText = string.Empty;
		#endregion

		#region Constructor
		public SectionInfo(PatternInfo pattern, int pos, int length)
		{
			m_pattern = pattern;
			m_iLength = length;
			m_iPosition = pos;
		}
		/// <summary>
		/// Strips one quote from each end, so 'abc' becomes abc. Text must be non-empty, and at
		/// least two characters long if it starts with a quote, since both ends are indexed.
		/// </summary>
		public SectionInfo(string text)
		{
			if (text[0]=='\'')
				text = text.Remove(0,1);
			if(text[text.Length-1]=='\'')
				text = text.Remove(text.Length-1,1);

			m_strText = text;
			m_bIsTextSection = true;
		}
		#endregion

		#region Properties
		public string Text{get{return m_strText;}}
		public bool IsTextSection{get{return m_bIsTextSection;}}
		public PatternInfo Pattern{get{return m_pattern;}}
		public int Position{get{return m_iPosition;}}
		public int Length{get{return m_iLength;}}
		#endregion
	}
}
