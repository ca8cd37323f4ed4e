using System;
using System.Reflection;

namespace Syncfusion
{
    public class SharedBaseAssembly
    {
        public static readonly string Name;
        public static readonly Assembly Assembly;
        public static readonly string RootNamespace;

        static SharedBaseAssembly()
        {
            RootNamespace = "Syncfusion.Shared.WPF.VisulStudio.Design";
            Assembly = typeof(SharedBaseAssembly).Assembly;
            string fullName = Assembly.FullName;
            int separator = fullName.IndexOf(",");
            Name = fullName.Substring(0, separator);
        }

        public static Assembly AssemblyResolver(object sender, ResolveEventArgs e)
        {
            // The simple name is compared, so a request carrying any version, culture or key token
            // for this library resolves to the loaded copy.
            string simpleName = new AssemblyName(e.Name).Name;
            if (simpleName == Name)
            {
                return Assembly;
            }

            if (simpleName == CoreAssembly.Name)
            {
                return CoreAssembly.Assembly;
            }

            // The simple name part of the requested string is compared with simple names, ignoring
            // case, so a full display name matches a loaded assembly of that name.
            int comma = e.Name.IndexOf(",");
            string requestedName = (comma < 0 ? e.Name : e.Name.Substring(0, comma)).Trim().ToLower();
            Assembly[] loaded = AppDomain.CurrentDomain.GetAssemblies();
            for (int index = 0; index < loaded.Length; index++)
            {
                if (loaded[index].GetName().Name.ToLower() == requestedName)
                {
                    return loaded[index];
                }
            }

            // Returning null lets the runtime carry on with its normal failure.
            return null;
        }

        public SharedBaseAssembly()
        {
        }
    }

    internal class AssemblyInfo : SharedBaseAssembly
    {
        public AssemblyInfo()
        {
        }
    }
}
