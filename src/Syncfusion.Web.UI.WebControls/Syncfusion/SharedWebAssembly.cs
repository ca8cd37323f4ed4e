/*
 * Identifies this assembly once in its static constructor, and resolves assembly requests for the
 * app domain by returning the shared base assembly or an already-loaded assembly whose simple name
 * matches.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Web;


namespace Syncfusion
{
	public class SharedWebAssembly
	{
        #region Constants

        public const string RootVirtualDir = "/Syncfusion_6_3_0_2/";

		#endregion

        #region Static members
        public readonly static string Name;
        public readonly static Assembly Assembly;
        public readonly static string RootNamespace;
        #endregion
        
		#region Constructors
        static SharedWebAssembly()
		{
            RootNamespace = "Syncfusion.Shared.Web";
			Assembly = typeof(SharedWebAssembly).Assembly;
            string str = Assembly.FullName;
            // FullName has the form "Name, Version=..., Culture=..., PublicKeyToken=...", so the
            // text before the first comma is the simple name.
            int offset = str.IndexOf(",");
            Name = str.Substring(0, offset);
		}
		#endregion

        public static Assembly AssemblyResolver(object sender, ResolveEventArgs e)
        {
            // A prefix match, checked before scanning the loaded assemblies.
            if (e.Name.StartsWith(SharedBaseAssembly.Name))
            {
                return SharedBaseAssembly.Assembly;
            }
            Assembly[] assemblyList = AppDomain.CurrentDomain.GetAssemblies();

            for (int i = 0; i < assemblyList.Length; i++)
            {
                // Compares only the simple name, so a request that carries version or culture
                // details still matches.
                if (assemblyList[i].GetName().Name == e.Name.Split(',')[0].Trim())
                    return assemblyList[i];
            }
            // Returning null tells the runtime that this handler cannot resolve the request.
            return null;
        }
	}
}
