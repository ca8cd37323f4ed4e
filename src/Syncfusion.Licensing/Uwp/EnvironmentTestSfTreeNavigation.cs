/*
 * Runs license validation for a control type only when unrestricted security permission is
 * granted, with an assembly resolver attached to the current AppDomain during the check.
 */
using System;
using Syncfusion.Core.Licensing;
namespace Syncfusion.Licensing
{
	public class EnvironmentTestSfTreeNavigation
	{
		public static bool IsSecurityGranted
		{
			get
			{
				System.Security.Permissions.SecurityPermission securityPermission = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.PermissionState.Unrestricted);
				bool result;
				try
				{
					// Throws if the permission is not held, and any exception yields false.
					securityPermission.Demand();
					result = true;
				}
				catch (System.Exception)
				{
					result = false;
				}
				return result;
			}
		}
		public static void ValidateLicense(Type controltype)
		{
			if (EnvironmentTestSfTreeNavigation.IsSecurityGranted)
			{
				EnvironmentTestSfTreeNavigation.StartValidateLicense(controltype);
			}
		}
		public static void StartValidateLicense(Type controltype)
		{
			try
			{
				System.AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler(SfTreeNavigatorBaseAssembly.AssemblyResolver);
				new LicensedComponent(controltype);
			}
			finally
			{
				// A new delegate to the same static method compares equal, so this removes the
				// handler added above, even if the constructor throws.
				System.AppDomain.CurrentDomain.AssemblyResolve -= new System.ResolveEventHandler(SfTreeNavigatorBaseAssembly.AssemblyResolver);
			}
		}
	}
}
