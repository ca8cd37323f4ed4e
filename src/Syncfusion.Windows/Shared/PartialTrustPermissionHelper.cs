/*
 * Reports whether the running code holds the unmanaged-code security permission, testing it on the
 * first read by demanding it and caching the answer for later reads.
 */
using System;
using System.Security.Permissions;


namespace Syncfusion.Windows.Shared
{
	public class PartialTrustPermissionHelper
	{
        /// <summary>
        /// Null means not yet checked; once filled, later reads return the stored value without
        /// demanding again.
        /// </summary>
        private static bool? m_bUnmanagedCodePermission;

        /// <summary>
        /// Property to know application have permission to perform unmigranged code operation",
        /// </summary>
        public static bool HasUnmanagedCodePermission
        {
            get
            {
                if (!m_bUnmanagedCodePermission.HasValue)
                {
                    m_bUnmanagedCodePermission = PartialTrustPermissionHelper.HasSecurityPermissionFlag(SecurityPermissionFlag.UnmanagedCode);
                }
                return m_bUnmanagedCodePermission.Value;
            }
        }

        /// <summary>
        /// Check specified permision is enable or not
        /// </summary>
        private static bool? HasSecurityPermissionFlag(SecurityPermissionFlag flag)
        {
            System.Nullable<bool> hasPermission = true;
            try
            {
                // Any exception from the demand, not only a security one, is read as the
                // permission being absent.
                new SecurityPermission(flag).Demand();
            }
            catch (Exception)
            {
                hasPermission = false;
            }
            return hasPermission;
        }
    }
}
