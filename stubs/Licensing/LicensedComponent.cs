// Stand-in for the maker's licence service (not served): creating a licensed component always refuses.
using System;
using System.ComponentModel;
using Syncfusion.Licensing;

namespace Syncfusion.Core.Licensing
{
    /// <summary>
    /// Checks the licence of a control type when created; no licence is found, so it throws.
    /// </summary>
    public class LicensedComponent
    {
        public LicensedComponent(Type type)
        {
            throw new LicenseException(type, null, FusionLicenseProvider.GetLicenseType());
        }
    }

    /// <summary>
    /// Checks the licence of a web control type when created; no licence is found, so it throws.
    /// </summary>
    public class LicensedWebComponent : LicensedComponent
    {
        public LicensedWebComponent(Type type) : base(type)
        {
        }
    }
}
