/*
 * Registers the embedded resources that a generic drop-down needs on a page, building on the popup
 * container manager. The constructor maps resource file types to manifest resource roots, adding
 * three integer file-type ids for the drop-down script and two image sets. BuildScriptElements
 * then adds the drop-down script after the base scripts, RegisterUniquePerPageHTML emits the
 * per-page HTML held in that script storage, and GetDefaultFilePath supplies its folder name.
 * SetResourceImageData replaces the list of embedded image names.
 */
using System.Web.UI;
using System.Resources;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.PopupControl;

namespace Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl
{
	public class GenericDropDownWebResourceManager : PopupControlContainerWebResourceManager
	{
		#region Default storage roots

		private const string c_sDefaultCSSResourceRoot =
			@"Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.CSS";
		private const string c_sDefaultScriptResourceRoot =
			@"Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Scripts";
		private const string c_sDefaultImageResourceRoot =
			@"Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images";

		private const string c_sWhiteBrickImageResourceRoot =
			@"Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.WhiteBrick";
		private const string c_sClassicBlueImageResourceRoot =
			@"Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.ClassicBlue";

		private const string c_sDefaultGenericDropDownScriptsFilePath =
			@"scripts";
		#endregion // Default storage roots
		#region "Resource-based-infrastructure"

		// This enum is used only inside of this class, therefore it is ok as to keep it as internal.
		internal enum GenericDropDownResourceFiles
		{
			/// <summary>
			/// The values run 4, 5 and 6, and MAX is 7 as the end marker. Each value is cast to int
			/// and used as a file-type id in the same calls that take EResourceFileType values.
			/// </summary>
			MIN = 4 ,
			GenericDropDownScripts = MIN ,
			WhiteBrickImages ,
			ClassicBlueImages ,
			MAX
		};

		#endregion // "Resource-based-infrastructure"

		#region Constructors

		public GenericDropDownWebResourceManager(Page page) : base( page )
		{
			// The base constructor has already set the assembly type. Calling it again with
			// GetType() makes lookups use the assembly of the actual runtime type, and the popup
			// script root set by the base stays registered alongside the roots set here.
			this.SetResourceAssemblyType( EResourceScope.PluginScope , GetType() );
			this.SetResourceRoot( EResourceFileType.EmbeddedCSS , 
				EResourceScope.PluginScope , c_sDefaultCSSResourceRoot );
			this.SetResourceRoot( (int)GenericDropDownResourceFiles.GenericDropDownScripts , 
				EResourceScope.PluginScope , c_sDefaultScriptResourceRoot );
			this.SetResourceRoot( EResourceFileType.EmbeddedImages , 
				EResourceScope.PluginScope , c_sDefaultImageResourceRoot );
			this.SetResourceRoot( (int)GenericDropDownResourceFiles.WhiteBrickImages , 
				EResourceScope.PluginScope , c_sWhiteBrickImageResourceRoot );
			this.SetResourceRoot( (int)GenericDropDownResourceFiles.ClassicBlueImages , 
				EResourceScope.PluginScope , c_sClassicBlueImageResourceRoot );
		}
		#endregion // Constructors

		#region Compose page content information based on events fired by the control

		// This function is primarily used to register resources
		// by the "Scope"
		public override void BuildScriptElements( )
		{
			// Calling the base first registers the common script set and popupcont.js before
			// genericdropdown.js, so the popup container script is registered ahead of the
			// drop-down script.
			base.BuildScriptElements( );
			this.RegisterClientScriptResource( (int)GenericDropDownResourceFiles.GenericDropDownScripts , 
				GenericDropDownDefaults.ScriptGenericDropDownControlLink , EResourceScope.PluginScope );
		}
		#endregion // Compose page content information based on events fired by the control

		#region Settings

		/// <summary>
		/// Each name is stored with a null value, and the new storage replaces any embedded-image
		/// storage set before. An empty array leaves no images, and a null array throws as soon as
		/// the loop starts.
		/// </summary>
		public void SetResourceImageData( string[] asCommonImages )
		{
			HTMLKeyValuePairsStorage htmlkvpsImageStorage = new
				HTMLKeyValuePairsStorage();
			foreach( string sKey in asCommonImages )
			{
				htmlkvpsImageStorage.Add( sKey , null , EResourceScope.PluginScope );
			}
			this.SetStorageByType( EResourceFileType.EmbeddedImages ,
				htmlkvpsImageStorage );
		}

		#endregion // Settings
		#region Inherited methods

		/// <summary>
		/// This function defines the unique per page HTML.
		/// The HTML set with this function can only be registered once per page.
		/// See RegisterUniquePerPageHTMLByStorage or 
		/// SetUniqueToPageHTMLByStorage for details.
		/// </summary>
		protected override void RegisterUniquePerPageHTML()
		{
			// Register the defaults - by the type.
			base.RegisterUniquePerPageHTML();

			IHTMLUniquePerPage iupStorage =
				GetStorageByType( (int)GenericDropDownResourceFiles.GenericDropDownScripts );
			// register by the storage.
			RegisterUniquePerPageHTMLByStorage( iupStorage );
		}

		#endregion // Inherited methods

		protected override string GetDefaultFilePath( int nFileType )
		{
			// Only the drop-down script type maps to the "scripts" folder. Every other type,
			// including the two image sets, falls back to the base default.
			string sDefaultPath = nFileType == (int)GenericDropDownResourceFiles.GenericDropDownScripts ? 
				c_sDefaultGenericDropDownScriptsFilePath : base.GetDefaultFilePath( nFileType );
			return( sDefaultPath );
		}
	}
}
