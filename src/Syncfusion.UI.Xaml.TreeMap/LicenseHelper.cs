/*
 * Checks the WPF license after the running application goes idle and shows any message the
 * provider returns, skipping the check in a designer or with no running application.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using Syncfusion.Licensing;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// LicenseHelper
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public class LicenseHelper
    {
        /// <summary>
        /// Validates the license
        /// </summary>
        public static void ValidateLicense()
        {
            if (Application.Current == null)
                return;

            // ApplicationIdle defers the check until pending dispatcher work is done, so the
            // caller isn't blocked.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                if ((bool)DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject)).DefaultValue)
                {
                    return;
                }
                string validateMessage = FusionLicenseProvider.GetLicenseType(Platform.WPF);
                // A null or empty result shows no message box.
                if (!String.IsNullOrEmpty(validateMessage))
                {
                    MessageBox.Show(validateMessage, "Syncfusion License", MessageBoxButton.OK);
                }
            }), DispatcherPriority.ApplicationIdle);
        }
    }
}
