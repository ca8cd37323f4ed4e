/*
 * Points the base resource manager at this assembly's embedded CSS, script and image resources for
 * the upload control, and adds one extra image root for each visual theme. Each of the three
 * constructors passes its arguments to the base and then runs Init, so every instance is set up
 * the same way before use. SetResourceImageData can later replace the image storage with a set of
 * named image keys.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;

using Syncfusion.Web.UI.WebControls.Shared.Common;
namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	/// <summary>
	/// This class is a web resource manager that serves resources  images, css, scripts, etc.
	/// for the upload control.
	/// </summary>
	/// <seealso cref="WebResourceManager"/>
	public class UploadWebResourceManager : WebResourceManager
	{
		#region resource constants
	#region Enum
		internal enum UploadResourceFiles
		{
			/// <summary>
			/// Theme keys are plain integers starting at 4. Vista equals MIN and so is 4, Black is
			/// 5, and so on through Brown at 10. MAX ends the list at 11 and has no root of its
			/// own. Init casts each key to int and uses it as a resource-root key beside the
			/// EResourceFileType keys.
			/// </summary>
			MIN = 4,

			 Vista =MIN,
			 Black,
			 Office2007Blue,
			 Office2007Black,
			 Office2007Silver,
			 Blue, 	
			 Brown,
			MAX
		}
		#endregion
		#region Constants

		/// <summary>
		/// These are dotted resource roots used for global scope. Each theme root below sits under
		/// the default image root, with one extra segment per theme name.
		/// </summary>
		private const string c_sDefaultCSSResourceRoot = @"Syncfusion.Web.UI.WebControls.Tools.Upload.CSS";
		private const string c_sDefaultScriptResourceRoot = @"Syncfusion.Web.UI.WebControls.Tools.Upload.Scripts";
		private const string c_sDefaultImageResourceRoot = @"Syncfusion.Web.UI.WebControls.Tools.Upload.Images";

		private const string c_sImageResourceRoot_Vista = @"Syncfusion.Web.UI.WebControls.Tools.Upload.Images.Vista";
		private const string c_sImageResourceRoot_Black = @"Syncfusion.Web.UI.WebControls.Tools.Upload.Images.Black";
		private const string c_sImageResourceRoot_Office2007Blue = @"Syncfusion.Web.UI.WebControls.Tools.Upload.Images.Office2007Blue";
		private const string c_sImageResourceRoot_Office2007Black = @"Syncfusion.Web.UI.WebControls.Tools.Upload.Images.Office2007Black";
		private const string c_sImageResourceRoot_Office2007Silver = @"Syncfusion.Web.UI.WebControls.Tools.Upload.Images.Office2007Silver";
		private const string c_sImageResourceRoot_Blue = @"Syncfusion.Web.UI.WebControls.Tools.Upload.Images.Blue";
		private const string c_sImageResourceRoot_Brown = @"Syncfusion.Web.UI.WebControls.Tools.Upload.Images.Brown";
		#endregion
		#endregion resource constants
	#region Constructors

	public UploadWebResourceManager(Page page, HttpRequest request) : base(page, request)
		{
			Init();
		}

		public UploadWebResourceManager(WebControl ctrlHost) : base(ctrlHost)
		{
			Init();
		}

		public UploadWebResourceManager(WebControl ctrlHost, HttpRequest request) : base(ctrlHost, request)
		{
			Init();
		}

		/// <summary>
		/// Automatically initializes the roots to 
		/// the default root properties for this assembly.
		/// </summary>
		private void Init()
		{
			// GetType() gives the runtime type, so a subclass defined in another assembly makes
			// the global scope look up resources in that subclass's assembly rather than in this
			// one.
			SetResourceAssemblyType(EResourceScope.Global, GetType());

			SetResourceRoot(EResourceFileType.Styles,  EResourceScope.Global, c_sDefaultCSSResourceRoot);
			SetResourceRoot(EResourceFileType.Scripts, EResourceScope.Global, c_sDefaultScriptResourceRoot);
			SetResourceRoot(EResourceFileType.Images,  EResourceScope.Global, c_sDefaultImageResourceRoot);

			// special themed image resource roots
			SetResourceRoot((int)UploadResourceFiles.Vista , EResourceScope.Global, c_sImageResourceRoot_Vista);
			SetResourceRoot((int)UploadResourceFiles.Black, EResourceScope.Global, c_sImageResourceRoot_Black);
			SetResourceRoot((int)UploadResourceFiles.Office2007Blue, EResourceScope.Global, c_sImageResourceRoot_Office2007Blue);
			SetResourceRoot((int)UploadResourceFiles.Office2007Black, EResourceScope.Global, c_sImageResourceRoot_Office2007Black);
			SetResourceRoot((int)UploadResourceFiles.Office2007Silver, EResourceScope.Global, c_sImageResourceRoot_Office2007Silver);
			SetResourceRoot((int)UploadResourceFiles.Blue, EResourceScope.Global, c_sImageResourceRoot_Blue);
			SetResourceRoot((int)UploadResourceFiles.Brown, EResourceScope.Global, c_sImageResourceRoot_Brown);
			}

		#endregion Constructors

		#region Resources fetching
		/// <summary>
		/// Builds a new storage that holds each given key with a null value in global scope, then
		/// installs it as the storage for images. An empty array installs an empty storage.
		/// </summary>
		public void SetResourceImageData(string[] asCommonImages)
		{
			HTMLKeyValuePairsStorage psrsCommonResources = new HTMLKeyValuePairsStorage();
			foreach(string sKey in asCommonImages)
				psrsCommonResources.Add(sKey, null, EResourceScope.Global);

			SetStorageByType(EResourceFileType.Images, psrsCommonResources);
		}
		#endregion

	}// class UploadWebResourceManager
}//namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
