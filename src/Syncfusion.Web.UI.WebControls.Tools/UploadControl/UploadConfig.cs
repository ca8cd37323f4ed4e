/*
 * Holds the upload settings for a request: size limits in bytes, the query parameter name for the
 * postback ID, and a debug directory. Current resolves one instance per request in a fixed order:
 * HttpContext.Items, then two configuration sections, then appSettings, then defaults. It caches
 * the result in HttpContext.Items. Each new instance also fills the current thread's default
 * validation key with random bytes.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	internal class UploadConfig
	{
		#region Constants

		/// <summary>
		/// 4096 KB is 4,194,304 bytes.
		/// </summary>
		private const long c_nMaxNormalRequestLength = 4096 * 1024; // 4Mb
        /// <summary>
        /// This is 2^31 minus 1024 bytes, or 2,097,151 KB.
        /// </summary>
        private const long c_nMaxRequestLength = 2147482624L; // ~2Gb

		private const string c_sPostBackID = "Upload_PostBack_ID";
		private const string c_sUploadCofigItem = "Upload_Configuration";

		/// <summary>
		/// Syncfusion configuration section name.
		/// </summary>
		private const string c_sSyncfusionConfigItem = "Syncfusion.Web/Upload";
		/// <summary>
		/// System.Web configuration section name.
		/// </summary>
		private const string c_sSystemCofigItem = "System.Web/Upload";

		// app settings
		private const string c_sAppSettings = "Syncfusion.Web.";

		/// <summary>
		/// App-setting keys are these names prefixed with c_sAppSettings, such as
		/// "Syncfusion.Web.MaxRequestLength".
		/// </summary>
		private const string c_sMaxNormalRequestLengthSettings = "MaxNormalRequestLength";
		private const string c_sMaxRequestLengthSettings = "MaxRequestLength";
		private const string c_sTempDirSettings = "DefaultTempDirectory";
		private const string c_sPostBackIDQueryParamSettings = "PostBackIDQueryParam";
		private const string c_sDefaultProviderSettings = "DefaultProvider";
		private const string c_sDebugDirectorySettings = "DebugDirectory";
		private const string c_sValidationKeySettings = "ValidationKey";
		private const string c_sEncryptionKeySettings = "EncryptionKey";
		private const string c_sAutoGenerateSettings = "AutoGenerate";
		private const string c_sProvidersSettings = "Providers";
		private const string c_sProviderNameSettings = "Name";
		private const string c_sProviderAddSettings = "Add";
		private const string c_sProviderRemoveSettings = "Remove";
		private const string c_sProviderClearSettings = "Clear";

		private const string c_sUnknownTag = "Unknown tag: ";
		private const string c_sUnrecognizedAttribute = "Unrecognized attribute: ";

		#endregion Constants

		public static UploadConfig Current
		{
			get
			{
				UploadConfig uploadConfig = null;

				// Outside a request there is no HttpContext, so each call builds a new instance
				// from appSettings or defaults and caches nothing.
				if (HttpContext.Current != null)
				{

					// see if it was cached in HttpContext.Items
					uploadConfig = HttpContext.Current.Items[c_sUploadCofigItem] as UploadConfig;
					
					if (uploadConfig == null)
					{
						// try Syncfusion own config section.
						uploadConfig = HttpContext.Current.GetSection(c_sSyncfusionConfigItem) as UploadConfig;
					}

					if (uploadConfig == null)
					{
						// try System.Web config section.
						uploadConfig = HttpContext.Current.GetSection(c_sSystemCofigItem) as UploadConfig;
					}
				}

				// CreateFromAppSettings always returns an instance, so the default construction
				// below only runs when AppSettings is null.
				if (uploadConfig == null && ConfigurationManager.AppSettings != null)
				{
					// see if it's appSettings defined.
					uploadConfig = CreateFromAppSettings(ConfigurationManager.AppSettings);
				}

				if (uploadConfig == null)
				{
					uploadConfig = new UploadConfig();
				}

				if (HttpContext.Current != null)
				{
					// The check is repeated under the lock so that, if another thread stored an
					// instance first, that instance is returned and all callers in the request
					// share it.
					lock (HttpContext.Current.Items.SyncRoot)
					{
						if (HttpContext.Current.Items[c_sUploadCofigItem] == null)
						{
							HttpContext.Current.Items[c_sUploadCofigItem] = uploadConfig;
						}
						else
						{
							uploadConfig = (UploadConfig)HttpContext.Current.Items[c_sUploadCofigItem];
						}
					}
				}

				return uploadConfig;
			}
		}

		public long MaxNormalRequestLength
		{
			get { return m_nMaxNormalRequestLength; }
			set { m_nMaxNormalRequestLength = value; }
		}

		public long MaxRequestLength
		{
			get { return m_nMaxRequestLength; }
			set { m_nMaxRequestLength = value; }
		}

		public string PostBackIDQueryParam
		{
			get { return m_sPostBackIDQueryParam; }
			set { m_sPostBackIDQueryParam = value; }
		}

		public System.IO.DirectoryInfo DebugDirectory
		{
			get
			{
				return m_diDebugDirectory;
			}

			set
			{
				m_diDebugDirectory = value;
			}
		}

		private UploadConfig()
		{
			// Generates random validation key (by default).
			using (KeyedHashAlgorithm mac = KeyedHashAlgorithm.Create())
			{
                // Bits are rounded up to whole bytes; for example, a 160-bit hash gives (160 + 7)
                // / 8 = 20 bytes.
                m_baDefaultValidationKey = new byte[(mac.HashSize + 7) / 8];
				RandomNumberGenerator rand = RandomNumberGenerator.Create();
				rand.GetBytes(m_baDefaultValidationKey);
			}
		}

		/// <summary>
		/// Creates Upload configuration instance from application settings.
		/// </summary>
		/// <param name="nvcAppSettings">Application settings collection.</param>
		/// <returns>Upload configuration instance created from application settings.</returns>
		private static UploadConfig CreateFromAppSettings(System.Collections.Specialized.NameValueCollection nvcAppSettings)
		{
			UploadConfig uploadConfig = new UploadConfig();

			string sAppSettings = nvcAppSettings[c_sAppSettings + c_sMaxNormalRequestLengthSettings];
			if (sAppSettings != null)
			{
				// Settings are given in kilobytes, so "8192" becomes 8,388,608 bytes. A value that
				// is not a number makes long.Parse throw.
				uploadConfig.m_nMaxNormalRequestLength = long.Parse(sAppSettings) * 1024;
			}

			// This value is read from ConfigurationManager.AppSettings, the same collection
			// Current passes in.
			sAppSettings = ConfigurationManager.AppSettings[c_sAppSettings + c_sMaxRequestLengthSettings];
			if (sAppSettings != null)
			{
				uploadConfig.m_nMaxRequestLength = long.Parse(sAppSettings) * 1024;
			}

			return uploadConfig;
		}

		/// <summary>
		/// Each thread has its own key, and every construction on that thread overwrites it.
		/// </summary>
		[ThreadStatic]
		private static byte[] m_baDefaultValidationKey = null;
		private long m_nMaxNormalRequestLength = c_nMaxNormalRequestLength;
		private long m_nMaxRequestLength = c_nMaxRequestLength;
		private System.IO.DirectoryInfo m_diDebugDirectory;
		private string m_sPostBackIDQueryParam = c_sPostBackID;
	}
}
