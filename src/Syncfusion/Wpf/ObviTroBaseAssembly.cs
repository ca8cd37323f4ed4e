using System;
using System.Reflection;

namespace Syncfusion
{
    /// <summary>
    /// The tree map assembly, which the licence check resolves while it runs.
    /// </summary>
    public class ObviTroBaseAssembly
    {
        public static readonly string Name;
        public static readonly Assembly Assembly;

        static ObviTroBaseAssembly()
        {
            Assembly = typeof(ObviTroBaseAssembly).Assembly;
            string fullName = Assembly.FullName;
            Name = fullName.Substring(0, fullName.IndexOf(","));
        }

        /// <summary>
        /// Resolves a request for this assembly, whatever version it names, to the loaded copy.
        /// </summary>
        public static Assembly AssemblyResolver(object sender, ResolveEventArgs e)
        {
            if (e.Name.StartsWith(Name))
            {
                return Assembly;
            }
            return null;
        }
    }
}
