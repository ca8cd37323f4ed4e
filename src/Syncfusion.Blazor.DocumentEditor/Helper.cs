namespace Syncfusion.Blazor.DocumentEditor
{
    internal static class Helper
    {
        /// <summary>
        /// Reads a JSON flag as its text: "true"/"false" in any case, or 1/0 as the optimized form
        /// writes it (HelperMethods.AddBoolInfo).
        /// </summary>
        internal static bool ParseBoolValue(string value)
        {
            if (value == "1")
            {
                return true;
            }
            if (value == "0")
            {
                return false;
            }
            return bool.Parse(value);
        }
    }
}
