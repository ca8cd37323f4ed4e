// Stand-in for the maker's licence service (not served): no licence is ever found, so every check refuses.
using System;
using System.ComponentModel;

namespace Syncfusion.Licensing
{
    /// <summary>
    /// The platforms a licence is asked for.
    /// </summary>
    public enum Platform
    {
        WPF,
        Xamarin,
        WindowsForms
    }

    /// <summary>
    /// Licence provider that finds no licence.
    /// </summary>
    public class FusionLicenseProvider : LicenseProvider
    {
        /// <summary>
        /// The message shown when no licence is found.
        /// </summary>
        public const string UnlicensedMessage = "This application was built using an unlicensed copy of these components: no licence was found.";

        /// <summary>
        /// Answers the message to show for the given platforms: the unlicensed message, always.
        /// </summary>
        public static string GetLicenseType(params Platform[] platforms)
        {
            return UnlicensedMessage;
        }

        /// <summary>
        /// Finds no licence: throws when exceptions are allowed, else answers null.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            if (allowExceptions)
            {
                throw new LicenseException(type, instance, UnlicensedMessage);
            }
            return null;
        }
    }
}
