/*
 * Validate checks one string against the regular expression picked by a ValidationType and, if it
 * does not match, adds the given error message to the ModelStateDictionary under the given key.
 * The value is compared with each case in turn, so only the branch for that type runs. The Email
 * and URL patterns carry a match timeout and go through IsMatch.
 */
using System;
using System.Net;
using System.Web.Mvc;
using System.Text.RegularExpressions;


namespace Syncfusion.Mvc.Shared
{
    public static class ModelStateExtensions
    {
        /// <summary>
        /// Limit given to the Email and URL patterns; a match running longer throws
        /// RegexMatchTimeoutException.
        /// </summary>
        private static readonly TimeSpan MatchTimeout = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Turns a timeout into a failed match, so Validate records the error for a value that
        /// takes too long to check.
        /// </summary>
        private static bool IsMatch(Regex regex, string value)
        {
            try
            {
                return regex.IsMatch(value);
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// An undefined value cast to this enum matches no branch in Validate, so no error is
        /// added.
        /// </summary>
        public enum ValidationType
        {
            Date, Email, IPAddress, Number, PostalCode, Time, URL
        }

        public static void Validate(this ModelStateDictionary modelstate, string id, string errorMessage, ValidationType exp, string Value)
        {
            if (exp == ValidationType.Date)
            {
                // One or two digits, a separator (-, \, . or /), one or two digits, a separator,
                // four digits: "5/12/2020" passes, "2020-05-12" fails.
                Regex regExp_Date =
                new Regex(@"^([0-9]{1,2})[-\\./]([0-9]{1,2})[-\\./]([0-9]{4})$");

                if (!regExp_Date.IsMatch(Value))
                {
                    modelstate.AddModelError(id, errorMessage);
                }
            }
            if (exp == ValidationType.Email)
            {
                Regex regExp_Email =
                    new Regex(@"^(([A-Za-z0-9]+([_\.-]?[0-9A-Za-z]+))+)@(([A-Za-z0-9]+([_\.-]?[0-9A-Za-z]+))+)\.([a-z]{2,}([\.]?[a-z]{2,})?)$", RegexOptions.None, MatchTimeout);

                if (!IsMatch(regExp_Email, Value))
                {
                    modelstate.AddModelError(id, errorMessage);
                }
            }
            if (exp == ValidationType.IPAddress)
            {
                Regex regExp_IpAddress =
                    new Regex(
                        @"^(([2][5][0-5])|([2][0-4][0-9])|([01]?[0-9][0-9]?))\.(([2][5][0-5])|([2][0-4][0-9])|([01]?[0-9][0-9]?))\.(([2][5][0-5])|([2][0-4][0-9])|([01]?[0-9][0-9]?))\.(([2][5][0-5])|([2][0-4][0-9])|([01]?[0-9][0-9]?))$");

                if (!regExp_IpAddress.IsMatch(Value))
                {
                    modelstate.AddModelError(id, errorMessage);
                }
            }
            if (exp == ValidationType.Number)
            {
                // Optional minus, digits, optional decimal part: "-3.5" passes, ".5" and "+3"
                // fail.
                Regex regExp_Number =
                    new Regex(@"^([\-]?[0-9]{1,})([\.]([0-9]{1,}))?$");

                if (!regExp_Number.IsMatch(Value))
                {
                    modelstate.AddModelError(id, errorMessage);
                }
            }
            if (exp == ValidationType.PostalCode)
            {
                // Exactly three uppercase letter-digit pairs: "A1B2C3" passes, "a1b2c3" fails.
                Regex regExp_Postcode =
                new Regex(@"^([A-Z][0-9]){3}$");

                if (!regExp_Postcode.IsMatch(Value))
                {
                    modelstate.AddModelError(id, errorMessage);
                }
            }
            if (exp == ValidationType.Time)
            {
                // Hours 00 to 23, then one or two ":mm" groups of 00 to 59: "07:30:15" passes,
                // "24:00" fails.
                Regex regExp_Time =
                new Regex(@"^([0-1][0-9]|[2][0-3])(:([0-5][0-9])){1,2}$");

                if (!regExp_Time.IsMatch(Value))
                {
                    modelstate.AddModelError(id, errorMessage);
                }
            }
            if (exp == ValidationType.URL)
            {
                Regex regExp_UrlPath =
                    new Regex(
                        @"^(http[s]?://|ftp://)([a-z0-9A-Z]{1,}\.)([a-zA-Z0-9-_]([\.][a-zA-Z0-9-_]+)?)+\.([a-z]{2,}([\.]?[a-z]{2,})?)([a-zA-Z0-9\-\.\?\'\/\\\+&amp;%\$#_]*)$", RegexOptions.None, MatchTimeout);

                if (!IsMatch(regExp_UrlPath, Value))
                {
                    modelstate.AddModelError(id, errorMessage);
                }
            }

        }
    }
}
