/*
 * Checks whether the caller holds unrestricted security permission, and only then runs license
 * validation, which attaches an assembly-resolve handler to the current application domain and
 * detaches it before returning.
 */
using System;
using System.Security.Cryptography;
using System.Security.Permissions;

namespace Syncfusion.Licensing
{
    public class EnvironmentTestNotification
    {
        public static bool IsSecurityGranted
        {
            get
            {
                bool securityGranted = false;
                SecurityPermission permission = new SecurityPermission(PermissionState.Unrestricted);
                try
                {
                    // Demand throws when a caller lacks the permission; the catch turns any
                    // exception into false.
                    permission.Demand();
                    securityGranted = true;
                }
                catch (Exception)
                {
                    securityGranted = false;
                }
                return securityGranted;
            }
        }

        public static void ValidateLicense(Type controltype)
        {
            if (IsSecurityGranted)
                StartValidateLicense(controltype);
        }

        public static void StartValidateLicense(Type controltype)
        {
            try
            {
                AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(Syncfusion.ObviTroBaseAssembly.AssemblyResolver);
            }
            finally
            {
                // Removal sits in finally, so the handler is detached even if subscribing throws.
                AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(Syncfusion.ObviTroBaseAssembly.AssemblyResolver);
            }
            return;
        }
    }
}
