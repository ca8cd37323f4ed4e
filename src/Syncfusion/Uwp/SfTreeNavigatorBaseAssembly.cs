/*
 * Records the identity of its own assembly once, in the static constructor, and offers a handler
 * with the AppDomain.AssemblyResolve signature that answers a failed load with that assembly or
 * with an already loaded one. The resolver reads Name and Assembly, which the runtime fills in
 * before any static member is first used. AssemblyInfo inherits this without adding members.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;

namespace Syncfusion
{
    /// <summary>
    /// Specifies the assembly information.
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses",
        Justification = "Implemented with Microsoft recommended syntax only")]
    internal class AssemblyInfo : SfTreeNavigatorBaseAssembly
    {
    }

    /// <summary>
    /// Host assembly.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Sf", Justification = "Implemented with Microsoft recommended syntax only")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sf", Justification = "Implemented with Microsoft recommended syntax only")]
    [SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "Implemented with Microsoft recommended syntax only")]
    public class SfTreeNavigatorBaseAssembly
    {
        /// <summary>
        /// Host Assembly Name.
        /// </summary>
        public readonly static string Name;

        /// <summary>
        /// Host Assembly.
        /// </summary>
        public readonly static Assembly Assembly;

        /// <summary>
        /// Host Assembly Root Namespace.
        /// </summary>
        public readonly static string RootNamespace;

        /// <summary>
        /// Initializes static members of the <see cref="SfTreeNavigatorBaseAssembly"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1810:InitializeReferenceTypeStaticFieldsInline", Justification = "Implemented with Microsoft recommended syntax only")]
        static SfTreeNavigatorBaseAssembly()
        {
            RootNamespace = "Syncfusion.Windows.Controls.Navigation";
            Assembly = typeof(SfTreeNavigatorBaseAssembly).Assembly;
            string fullName = Assembly.FullName;
            // A display name begins with the simple name and then a comma, so for "Abc,
            // Version=..." pos is 3 and Name becomes "Abc".
            int pos = fullName.IndexOf(",", StringComparison.Ordinal);
            Name = fullName.Substring(0, pos);
        }

        /// <summary>
        /// Assembly Resolver when assemlby not included the main assembly
        /// </summary>
        public static Assembly AssemblyResolver(object sender, ResolveEventArgs e)
        {
            if ((e != null))
            {
                // This is an ordinal, case-sensitive prefix test against the cached simple name,
                // so any request whose full name starts with it gets this assembly.
                if (e.Name.StartsWith(Name, StringComparison.Ordinal))
                {
                    return Assembly;
                }

                // The whole requested name is lowercased and compared with each loaded assembly's
                // lowercased simple name, so only a request carrying a bare simple name can match
                // in the loop.
                string name = e.Name.ToLower(CultureInfo.CurrentCulture);
                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
                
                for (int i = 0; i < assemblies.Length; i++)
                {
                    if ((assemblies[i].GetName().Name).ToLower(CultureInfo.CurrentCulture) == name)
                    {
                        return assemblies[i];
                    }
                }
            }

            // Null is returned when e is null or nothing matched, telling the runtime this handler
            // found no assembly.
            return null;
        }
    }
}
