/*
 * Configures the shared web resource manager for the window control: the constructor binds
 * embedded-specific lookup to this object's type and maps scripts, images, CSS and four skin image
 * sets to their embedded resource roots. Callers then register image names with
 * SetResourceImageData and scripts with RegisterScriptSet, both built on base-class storage and
 * registration.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.WindowControl
{
	public class WindowWebResourceManager : WebResourceManager
	{
			#region Defaults

			/// <summary>
			/// Embedded resource roots for the four skin image sets, each registered under its own
			/// WindowResourceFiles key.
			/// </summary>
			private const string c_sBlueXPImageResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Window.Images.BlueXP";
			private const string c_sOliveXPImageResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Window.Images.OliveXP";
			private const string c_sSilverXPImageResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Window.Images.SilverXP";
			private const string c_sLunaBlueXPImageResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Window.Images.LunaBlueXP";

			private const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Window.Scripts";
			private const string c_sDefaultImageResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Window.Images";
			private const string c_sDefaultCSSResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Window.CSS";

		
        // Keeps the skin image resource types in one place
        internal enum WindowResourceFiles
        {
            /// <summary>
            /// Starts at 4, so the casts in the constructor give file-type keys 4 through 7 for
            /// BlueXP, OliveXP, SilverXP and LunaBlueXP; MAX is 8, one past the last.
            /// </summary>
            MIN = 4,
            BlueXPImages = MIN,
            OliveXPImages,
            SilverXPImages,
            LunaBlueXPImages,
            MAX
        }

        #endregion


        public WindowWebResourceManager(WebControl ctrlHost)
            : base(ctrlHost)
		{
			// Passes the runtime type, so for a subclass the subclass's type is registered, not
			// WindowWebResourceManager.
			SetResourceAssemblyType(EResourceScope.EmbeddedSpecific, this.GetType());

			SetResourceRoot(EResourceFileType.Scripts, EResourceScope.EmbeddedSpecific, c_sDefaultScriptResourceRoot);
			SetResourceRoot(EResourceFileType.Images, EResourceScope.EmbeddedSpecific, c_sDefaultImageResourceRoot);
			SetResourceRoot(EResourceFileType.Min, EResourceScope.EmbeddedSpecific, c_sDefaultCSSResourceRoot);

			SetResourceRoot((EResourceFileType)WindowResourceFiles.BlueXPImages, EResourceScope.EmbeddedSpecific, c_sBlueXPImageResourceRoot);
			SetResourceRoot((EResourceFileType)WindowResourceFiles.OliveXPImages, EResourceScope.EmbeddedSpecific, c_sOliveXPImageResourceRoot);
			SetResourceRoot((EResourceFileType)WindowResourceFiles.SilverXPImages, EResourceScope.EmbeddedSpecific, c_sSilverXPImageResourceRoot);
			SetResourceRoot((EResourceFileType)WindowResourceFiles.LunaBlueXPImages, EResourceScope.EmbeddedSpecific, c_sLunaBlueXPImageResourceRoot);
		}

        //------------------------------------------------------------------
        /// <summary>
		/// User should never keep parameters with empty strings
		/// </summary>
		/// <param name="asCommonImages">image filenames - always without path</param>
		public void SetResourceImageData( string[] asCommonImages )
		{
			// Each name becomes a key with a null value in embedded-specific scope; a null array
			// throws when the loop enumerates it.
			HTMLKeyValuePairsStorage storage = new HTMLKeyValuePairsStorage();

			foreach (string sImage in asCommonImages)
			{
				storage.Add(sImage, null, EResourceScope.EmbeddedSpecific);
			}
		    
            // The filled storage is handed to the Images file type, whose root was set in the
            // constructor.
            SetStorageByType(EResourceFileType.Images, storage);
		}
        //------------------------------------------------------------------
     
        //------------------------------------------------------------------
        public void RegisterScriptSet()
		{
			EResourceScript eResources = DefaultScriptResources;

            // At design time only the default scripts register; at run time the drag-drop and
            // resize managers are OR-ed into the flags.
            if ( !Utilities.IsDesignTime() ) 
                eResources |= EResourceScript.DragDropManager | EResourceScript.ResizeManager;
            
            RegisterCommonScriptSet(eResources);
        }
		//------------------------------------------------------------------
	}
}
