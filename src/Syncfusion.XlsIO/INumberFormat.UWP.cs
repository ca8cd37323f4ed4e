#if UWP
namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A number format of the UWP object model, with the kind of values it shows.
    /// </summary>
    public interface INumberFormat
    {
        string FormatString { get; }

        ExcelFormatType FormatType { get; }
    }
}

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// A number format code and the kind of values it shows: "General", text ("@"), dates and
    /// times, percentages, exponents or numbers.
    /// </summary>
    public class NumberFormatSettings : INumberFormat
    {
        internal NumberFormatSettings(string format)
        {
            FormatString = format;
        }

        public string FormatString { get; private set; }

        public ExcelFormatType FormatType
        {
            get
            {
                string format = FormatString;
                if (string.IsNullOrEmpty(format) || format == "General")
                    return ExcelFormatType.General;
                if (format == "@")
                    return ExcelFormatType.Text;
                if (FormatParser.FormatParserImpl.IsDateFormat(format))
                    return ExcelFormatType.DateTime;
                if (format.Contains("%"))
                    return ExcelFormatType.Percentage;
                if (format.Contains("E+") || format.Contains("E-"))
                    return ExcelFormatType.Exponential;
                if (format.IndexOfAny(new[] { '0', '#', '?' }) >= 0)
                    return ExcelFormatType.Number;
                return ExcelFormatType.Unknown;
            }
        }
    }
}
#endif
