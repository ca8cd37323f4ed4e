using System;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Licensing;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// LicenseHelper
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public static class LicenseHelper
	{
		private static bool validated;
		private static bool pending;

		/// <summary>
		/// Validates the license: when no licence is found, its message is shown once for the
		/// process. A message box passes true and gets the message at once, ahead of its own
		/// box; a form passes false and gets it once the application is idle, so that it shows
		/// after the form is up. Nothing is shown inside the designer.
		/// </summary>
		public static void ValidateLicense(bool isMessageBox)
		{
			if (validated || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return;

			if (isMessageBox)
			{
				ShowLicenseMessage();
			}
			else if (!pending)
			{
				pending = true;
				Application.Idle += OnApplicationIdle;
			}
		}

		private static void OnApplicationIdle(object sender, EventArgs e)
		{
			Application.Idle -= OnApplicationIdle;
			pending = false;
			ShowLicenseMessage();
		}

		private static void ShowLicenseMessage()
		{
			if (validated)
				return;
			validated = true;
			string validateMessage = FusionLicenseProvider.GetLicenseType(Platform.WindowsForms);
			// Null or empty means nothing to report.
			if (!String.IsNullOrEmpty(validateMessage))
			{
				MessageBox.Show(validateMessage, "License", MessageBoxButtons.OK);
			}
		}
	}
}
