using System;
using System.Reflection;
using Syncfusion.Core.Licensing;

namespace Syncfusion
{
    /// <summary>
    /// The core assembly, which holds the licence checks.
    /// </summary>
    public class CoreAssembly
    {
        public static readonly string Name;
        public static readonly Assembly Assembly;

        static CoreAssembly()
        {
            Assembly = typeof(LicensedComponent).Assembly;
            string fullName = Assembly.FullName;
            Name = fullName.Substring(0, fullName.IndexOf(","));
        }
    }
}
