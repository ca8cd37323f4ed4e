using System.Globalization;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Shows one decimal place more (parameter true) or less (parameter false) in the selected
    /// cells, by changing the number format of the current cell's value.
    /// </summary>
    public class IncreaseDecreaseDecimalCommand : NumberCommand
    {
        public IncreaseDecreaseDecimalCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        protected override void OnExecute(object parameter)
        {
            IRange range = this.WeltaTro.CurrentCellRange;
            if (range != null && parameter is bool)
            {
                string format = GetDecimalFormat(range.NumberFormat, range.HasNumber ? range.Number : 0, (bool)parameter);
                if (format != range.NumberFormat)
                    this.WeltaTro.ChangeNumberFormat(format);
            }
            base.OnExecute(parameter);
        }

        /// <summary>
        /// The number format with one decimal place more or less. "General" starts from the
        /// decimals the value shows; each section of the format changes alike.
        /// </summary>
        internal static string GetDecimalFormat(string format, double value, bool increase)
        {
            if (string.IsNullOrEmpty(format) || format == "General")
            {
                string text = value.ToString("R", CultureInfo.InvariantCulture);
                int point = text.IndexOf('.');
                int decimals = point < 0 || text.Contains("E") ? 0 : text.Length - point - 1;
                decimals = increase ? decimals + 1 : decimals - 1;
                return decimals <= 0 ? "0" : "0." + new string('0', decimals);
            }

            string[] sections = format.Split(';');
            for (int i = 0; i < sections.Length; i++)
                sections[i] = ChangeSection(sections[i], increase);
            return string.Join(";", sections);
        }

        private static string ChangeSection(string section, bool increase)
        {
            // The digits placeholders of the number: the last run of 0 and # outside quotes.
            int last = -1;
            bool quoted = false;
            for (int i = 0; i < section.Length; i++)
            {
                char c = section[i];
                if (c == '"')
                    quoted = !quoted;
                else if (!quoted && (c == '0' || c == '#' || c == '.'))
                    last = i;
            }
            if (last < 0)
                return section;

            int start = last;
            while (start > 0 && (section[start - 1] == '0' || section[start - 1] == '#' || section[start - 1] == '.' || section[start - 1] == ','))
                start--;
            string number = section.Substring(start, last - start + 1);
            int point = number.IndexOf('.');
            if (increase)
                number = point < 0 ? number + ".0" : number + "0";
            else if (point >= 0)
                number = number.Length - point - 1 <= 1 ? number.Substring(0, point) : number.Substring(0, number.Length - 1);
            return section.Substring(0, start) + number + section.Substring(last + 1);
        }
    }
}
