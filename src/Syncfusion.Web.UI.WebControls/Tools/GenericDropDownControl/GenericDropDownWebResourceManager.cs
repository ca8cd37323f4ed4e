/*
 * Maps the drop-down control's client script, CSS and themed image sets to embedded-resource roots
 * on top of the shared WebResourceManager, which holds the per-type roots and storages. The
 * constructor registers every root, and BuildScriptElements and SetResourceImageData then fill the
 * script and image storages. GetDefaultFilePath sends the script slot to its own folder, and
 * RegisterUniquePerPageHTML emits the script storage after the base class's own registrations.
 */
using System.Web.UI.WebControls;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl
{
    /// <summary>
    /// Summary description for Generic DropDown WebResourceManager.
    /// </summary>
    public class GenericDropDownWebResourceManager : WebResourceManager
    {
        // set to MIN to dimension enum values below
        public enum GenericDropDownResourceFiles
            {
            /// <summary>
            /// MIN and GenericDropDownScripts share the value 4, and each later member counts up by
            /// one: WhiteBrickImages is 5, LunaBlueImages is 12 and MAX is 13.
            /// </summary>
            MIN = 0x4,
            GenericDropDownScripts = 0x4,
            WhiteBrickImages,
            ClassicBlueImages,
            ClassicOliveImages,
            ClassicSilverImages,
            BlueXPImages,
            OliveXPImages,
            SilverXPImages,
            LunaBlueImages,
            MAX
            }


        // Generic DropDown control files
        private const string c_sDefaultCSSResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.CSS";
        private const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Scripts";
        private const string c_sDefaultImageResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images";

        private const string c_sWhiteBrickImageResourceRoot   = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.WhiteBrick";
        private const string c_sClassicBlueImageResourceRoot  = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.ClassicBlue";
        private const string c_sClassicOliveImageResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.ClassicOlive";
        private const string c_sClassicSilverImageResourceRoot="Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.ClassicSilver";
        private const string c_sBlueXPImageResourceRoot       = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.BlueXP";
        private const string c_sOliveXPImageResourceRoot      = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.OliveXP";
        private const string c_sSilverXPImageResourceRoot     = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.SilverXP";
        private const string c_sLunaBlueImageResourceRoot     = "Syncfusion.Web.UI.WebControls.Tools.GenericDropDown.Images.LunaBlue";

        private const string c_sDefaultGenericDropDownScriptsFilePath = "scripts";

        /// <summary>
        /// Registers the resource roots of the Generic DropDown control.
        /// </summary>
        /// <param name="crlHost">The hosting control.</param>
        public GenericDropDownWebResourceManager(WebControl crlHost) : base(crlHost)        
        {
            // Ties scope Min to the assembly that holds this type, which the roots below belong
            // to.
            SetResourceAssemblyType( EResourceScope.Min, typeof( GenericDropDownWebResourceManager ) );
            // The CSS root goes in the EResourceFileType.Min slot, not in one of this class's enum
            // slots.
            SetResourceRoot( EResourceFileType.Min, EResourceScope.Min, c_sDefaultCSSResourceRoot );
            // Enum members are cast to int because SetResourceRoot takes them as plain file-type
            // numbers here; the script slot is 4.
            SetResourceRoot( (int)GenericDropDownResourceFiles.GenericDropDownScripts, EResourceScope.Min, c_sDefaultScriptResourceRoot );
            SetResourceRoot( EResourceFileType.Images, EResourceScope.Min, c_sDefaultImageResourceRoot );
            // Each theme gets its own image root in slots 5 to 12, beside the shared Images root
            // set just above.
            SetResourceRoot( (int)GenericDropDownResourceFiles.WhiteBrickImages, EResourceScope.Min, c_sWhiteBrickImageResourceRoot );
            SetResourceRoot( (int)GenericDropDownResourceFiles.ClassicBlueImages, EResourceScope.Min, c_sClassicBlueImageResourceRoot );
            SetResourceRoot( (int)GenericDropDownResourceFiles.ClassicOliveImages, EResourceScope.Min,  c_sClassicOliveImageResourceRoot );
            SetResourceRoot( (int)GenericDropDownResourceFiles.ClassicSilverImages, EResourceScope.Min, c_sClassicSilverImageResourceRoot );
            SetResourceRoot( (int)GenericDropDownResourceFiles.BlueXPImages, EResourceScope.Min, c_sBlueXPImageResourceRoot );
            SetResourceRoot( (int)GenericDropDownResourceFiles.OliveXPImages, EResourceScope.Min, c_sOliveXPImageResourceRoot );
            SetResourceRoot( (int)GenericDropDownResourceFiles.SilverXPImages, EResourceScope.Min, c_sSilverXPImageResourceRoot );
            SetResourceRoot( (int)GenericDropDownResourceFiles.LunaBlueImages, EResourceScope.Min, c_sLunaBlueImageResourceRoot );
        }

        /// <summary>
        /// Registers the client script of the Generic DropDown control.
        /// </summary>
        public virtual void BuildScriptElements()
		{
            // The script file is registered under slot 4, so GetDefaultFilePath gives it the
            // "scripts" folder.
            RegisterClientScriptResource(
                (int)GenericDropDownResourceFiles.GenericDropDownScripts,
                "genericdropdown.js",
                EResourceScope.Min );
        }
        
        /// <summary>
        ///   Store a list of common image keys as the image storage.
        /// </summary>
        ///<param name="asCommonImages"></param>
        public void SetResourceImageData( string[] asCommonImages )
        {
            // A new storage is built on every call and is not merged with any earlier image
            // storage.
            HTMLKeyValuePairsStorage htmlCommonImages = new HTMLKeyValuePairsStorage();

            // An empty array yields an empty storage, and a null array throws a
            // NullReferenceException at this foreach.
            foreach ( string sCommonImage in asCommonImages ) {
                // Only the key is stored; the value stays null, under scope Min.
                htmlCommonImages.Add( sCommonImage, null,   EResourceScope.Min );
            }

            // The new storage is handed to the shared Images slot.
            SetStorageByType( EResourceFileType.Images, htmlCommonImages );
        }


        /// <summary>
        /// Returns the default file path for the Generic DropDown scripts;
        /// other file types use the base default path.
        /// </summary>
        /// <param name="nFileType"></param>
        /// <returns></returns>
        protected override string GetDefaultFilePath( int nFileType )
        {
            // For example, nFileType 4 returns "scripts", while 5 (WhiteBrickImages) or any other
            // value falls through to the base default.
            string sResult = 
                nFileType == (int)GenericDropDownResourceFiles.GenericDropDownScripts ?
                    c_sDefaultGenericDropDownScriptsFilePath :
                    base.GetDefaultFilePath( nFileType );
            return sResult;
        }


        /// <summary>
        /// Registers the unique per page HTML, including the Generic DropDown scripts.
        /// </summary>
        protected override void RegisterUniquePerPageHTML()
        {
            // The base registrations run first, then the drop-down script storage.
            base.RegisterUniquePerPageHTML();

            // This reads the storage that BuildScriptElements filled through
            // RegisterClientScriptResource.
            IHTMLUniquePerPage uppJavascripts = GetStorageByType( (int)GenericDropDownResourceFiles.GenericDropDownScripts );
            RegisterUniquePerPageHTMLByStorage( uppJavascripts );
        }
       
    }
}
