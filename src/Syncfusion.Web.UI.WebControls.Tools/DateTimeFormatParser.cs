/*
 * Splits a date-time format into an ordered list of sections, each either a field such as day,
 * month, year, hour, minute, second, millisecond or AM/PM, or a run of literal text between
 * fields. Parse reads the culture info's FormatString, keeps every section in AllSections and only
 * the field sections in Sections. ParseFormat scans runs of equal characters and asks
 * TryGetPattern whether a run is a field. Text gathers in a buffer until a field or the end of the
 * format flushes it. Field sections get a start position counted from the widths of everything
 * before them.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System;
    using System.Collections;
    using System.Text;

    /// <summary>
    /// Splits the date-time format string of an edit box (FormatString of its culture info) into
    /// sections: one for each day, month, year, hour, minute, second, millisecond or AM/PM field,
    /// and text sections for the separators and literals between them. Each section knows its
    /// position and width in the box's text.
    /// </summary>
    public class DateTimeFormatParser
    {
        /// <summary>
        /// Read again on every parse, for the format string, the date and time separators and the
        /// AM/PM designators, so changes to the culture info show up on the next Parse.
        /// </summary>
        private ICultureInfo m_cultureInfo;
        /// <summary>
        /// Both arrays start empty rather than null, so Sections and AllSections can be read safely
        /// before Parse. Each Parse replaces both arrays as a whole.
        /// </summary>
        private SectionInfo[] m_arrAllSections = new SectionInfo[0];
        private SectionInfo[] m_arrSections = new SectionInfo[0];

        /// <summary>
        /// The widths of full and short day and month names. TryGetPattern copies whatever value
        /// they hold into each pattern it builds, so they must be set before Parse. A field parsed
        /// while they are zero gets width zero.
        /// </summary>
        public int DayMaxLength;
        public int ShortDayMaxLength;
        public int MonthMaxLength;
        public int ShortMonthMaxLength;

        public DateTimeFormatParser( ICultureInfo cultureInfo )
        {
            m_cultureInfo = cultureInfo;
        }

        /// <summary>
        /// The field sections, without the text between them.
        /// </summary>
        public SectionInfo[] Sections
        {
            get { return m_arrSections; }
        }

        /// <summary>
        /// All sections in order, text sections included.
        /// </summary>
        public SectionInfo[] AllSections
        {
            get { return m_arrAllSections; }
        }

        /// <summary>
        /// Parses the current format string of the culture info.
        /// </summary>
        public void Parse()
        {
            // The field list is filtered from the same parse result, so Sections keeps the order
            // the fields have in AllSections.
            ArrayList all = ParseFormat( m_cultureInfo.FormatString );
            ArrayList fields = new ArrayList();
            foreach ( SectionInfo sec in all )
            {
                if ( !sec.IsTextSection ) fields.Add( sec );
            }
            m_arrAllSections = (SectionInfo[])all.ToArray( typeof( SectionInfo ) );
            m_arrSections = (SectionInfo[])fields.ToArray( typeof( SectionInfo ) );
        }

        /// <summary>
        /// A format is valid when it is not empty and holds at least one date or time field.
        /// </summary>
        public bool ValidateFormatString( string formatPattern )
        {
            // A format counts only if at least one run of it maps to a field. For example, "dd" is
            // valid, while "'dd'" is not, because quoted letters become text.
            if ( formatPattern == null || formatPattern.Length == 0 ) return false;
            foreach ( SectionInfo sec in ParseFormat( formatPattern ) )
            {
                if ( !sec.IsTextSection ) return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the sections in format order and tracks a running position in display characters.
        /// For "dd/MM/yyyy" with a date separator of "/", the fields land at 0 (width 2), 3 (width
        /// 2) and 6 (width 4), with one-character text sections between them. A null format is
        /// treated as empty and yields no sections.
        /// </summary>
        private ArrayList ParseFormat( string format )
        {
            ArrayList sections = new ArrayList();
            StringBuilder text = new StringBuilder();
            int position = 0;
            int i = 0;
            format = format ?? string.Empty;

            while ( i < format.Length )
            {
                char ch = format[i];
                // Counts the run of the same character, so "MMMM" is looked up once with count 4
                // rather than as four single letters.
                int count = 1;
                while ( i + count < format.Length && format[i + count] == ch ) count++;

                PatternInfo pattern;
                if ( TryGetPattern( ch, count, out pattern ) )
                {
                    // Pending text is flushed first, so the text section comes before this field
                    // and the position already includes the text's width.
                    position = FlushText( sections, text, position );
                    sections.Add( new SectionInfo( pattern, position, pattern.Length ) );
                    // The position advances by the field's display width, not by the number of
                    // format characters; "yyy" advances it by 4.
                    position += pattern.Length;
                    i += count;
                    continue;
                }

                if ( ch == '\'' || ch == '"' )
                {
                    // Everything up to the matching quote is taken as text, pattern letters
                    // included. With no closing quote the rest of the format is taken, and i moves
                    // past the end, which ends the loop.
                    int end = format.IndexOf( ch, i + 1 );
                    if ( end < 0 ) end = format.Length;
                    text.Append( format, i + 1, end - i - 1 );
                    i = end + 1;
                }
                else if ( ch == '\\' && i + 1 < format.Length )
                {
                    // The escaped character is kept as text. A backslash as the last character
                    // skips this branch and is kept as text itself by the final else.
                    text.Append( format[i + 1] );
                    i += 2;
                }
                else if ( ch == ':' )
                {
                    // ':' and '/' stand for the culture's separators, so the text added, and the
                    // width counted, is the separator as it will display.
                    text.Append( m_cultureInfo.TimeSeparator );
                    i++;
                }
                else if ( ch == '/' )
                {
                    text.Append( m_cultureInfo.DateSeparator );
                    i++;
                }
                else
                {
                    // Any other character is literal text, including letters that have no pattern
                    // here.
                    text.Append( ch );
                    i++;
                }
            }
            // Text after the last field would otherwise be lost.
            FlushText( sections, text, position );
            return sections;
        }

        /// <summary>
        /// Adds a text section only when text is pending, clears the buffer for reuse and returns
        /// the position moved on by the text's length. With nothing pending, the position comes
        /// back unchanged.
        /// </summary>
        private static int FlushText( ArrayList sections, StringBuilder text, int position )
        {
            if ( text.Length > 0 )
            {
                sections.Add( new SectionInfo( text.ToString() ) );
                position += text.Length;
                text.Length = 0;
            }
            return position;
        }

        private bool TryGetPattern( char ch, int count, out PatternInfo pattern )
        {
            // The whole run, such as "MMM", is stored in the pattern as its format.
            string val = new string( ch, count );
            switch ( ch )
            {
                case 'y':
                    // Three or more y's give a four-digit year up to 9999. "y" gives a plain
                    // number and "yy" a zero-padded one, both two wide with a maximum of 99.
                    pattern = ( count > 2 )
                        ? new PatternInfo( val, SectionDisplayType.NumericWithZero, SectionType.Year, 9999, 4 )
                        : new PatternInfo( val, count == 2 ? SectionDisplayType.NumericWithZero : SectionDisplayType.Numeric, SectionType.Year, 99, 2 );
                    return true;
                case 'M':
                    // Four or more M's show the month name and three show the short name, each as
                    // wide as its max-length field. One or two give a number up to 12.
                    if ( count >= 4 )
                        pattern = new PatternInfo( val, SectionDisplayType.Name, SectionType.Month, 12, MonthMaxLength );
                    else if ( count == 3 )
                        pattern = new PatternInfo( val, SectionDisplayType.Abbreviature, SectionType.Month, 12, ShortMonthMaxLength );
                    else
                        pattern = new PatternInfo( val, NumericType( count ), SectionType.Month, 12, 2 );
                    return true;
                // Every day form gets -1 as its maximum, the numeric ones included. Name forms
                // take the day name widths.
                case 'd':
                    // The day names follow the date, so a weekday section is not edited.
                    if ( count >= 4 )
                        pattern = new PatternInfo( val, SectionDisplayType.Name, SectionType.Day, -1, DayMaxLength, true );
                    else if ( count == 3 )
                        pattern = new PatternInfo( val, SectionDisplayType.Abbreviature, SectionType.Day, -1, ShortDayMaxLength, true );
                    else
                        pattern = new PatternInfo( val, NumericType( count ), SectionType.Day, -1, 2 );
                    return true;
                case 'H':
                    pattern = new PatternInfo( val, NumericType( count ), SectionType.Hour, 23, 2 );
                    return true;
                case 'h':
                    pattern = new PatternInfo( val, NumericType( count ), SectionType.Hour_12, 12, 2 );
                    return true;
                case 'm':
                    pattern = new PatternInfo( val, NumericType( count ), SectionType.Minute, 59, 2 );
                    return true;
                case 's':
                    pattern = new PatternInfo( val, NumericType( count ), SectionType.Second, 59, 2 );
                    return true;
                // Fractional seconds are always three wide with a maximum of 999, whatever the run
                // length, so "f" and "ffff" give the same section.
                case 'f':
                case 'F':
                    pattern = new PatternInfo( val, SectionDisplayType.NumericWithZero, SectionType.Millisecond, 999, 3 );
                    return true;
                case 't':
                    // The width is that of the longer designator, so both AM and PM fit the same
                    // section.
                    int length = Math.Max( m_cultureInfo.AMDesignator.Length, m_cultureInfo.PMDesignator.Length );
                    pattern = new PatternInfo( val, SectionDisplayType.Name, SectionType.AMPM, 2, length );
                    return true;
                default:
                    // An unknown character returns an empty pattern and false, and the caller
                    // treats it as text.
                    pattern = new PatternInfo();
                    return false;
            }
        }

        /// <summary>
        /// One character gives an unpadded number and two or more a zero-padded one; "h" is
        /// Numeric, "hh" NumericWithZero.
        /// </summary>
        private static SectionDisplayType NumericType( int count )
        {
            return count > 1 ? SectionDisplayType.NumericWithZero : SectionDisplayType.Numeric;
        }
    }
}
