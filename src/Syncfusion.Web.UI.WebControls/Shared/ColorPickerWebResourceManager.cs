/*
 * Sets where the color picker's embedded CSS, image and script resources live, building on the
 * shared WebResourceManager. The constructor registers this class's type for the Min scope and
 * sets one resource root per file type: CSS, shared images, and one image namespace for each of
 * the five themes, keyed by the ColorPickerResourceFiles numbers. The script file type gets its
 * own default path through the GetDefaultFilePath override.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// This is the class which manages ColorPicker web resources.
	/// </summary>
	public class ColorPickerWebResourceManager : WebResourceManager
	{
		/// <summary>
		/// Enum defining the indexes of EResourceFileType.
		/// </summary>
		public enum ColorPickerResourceFiles
		{
			/// <summary>
			/// MIN and ColorPickerScripts share the value 4, and MAX is 10. Values 5 to 9 are the
			/// theme image indexes, the same numbers the theme settings classes return from
			/// GetImagesResourceFiles.
			/// </summary>
			MIN = 4,
			ColorPickerScripts = 4,
            Office2007Blue = 5,
            Office2007Black = 6,
            Office2007Silver = 7,
            Vista = 8,
            Black = 9,
			MAX = 10
		}

		#region Strings.

		private const string c_sDefaultCSSResourceRoot					 = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.CSS";
        private const string c_sDefaultScriptResourceRoot                = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Scripts";
        private const string c_sDefaultImageResourceRoot				 = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Images";
        private const string c_sDefaultColorPickerScriptsFilePath        = "Syncfusion.Web.UI.WebControls.Shared.Scripts";
        private const string c_sOff2007BlueImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Images.Office2007Blue";
        private const string c_sOff2007BlackImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Images.Office2007Black";
        private const string c_sOff2007SilverImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Images.Office2007Silver";
        private const string c_sVistaImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Images.Vista";
        private const string c_sBlackImageResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Images.Black";
		#endregion
        #region Constructor

        public ColorPickerWebResourceManager(WebControl crlHost)
            : base(crlHost)
        {
            
            this.SetResourceAssemblyType(EResourceScope.Min, typeof(ColorPickerWebResourceManager));

            this.SetResourceRoot(EResourceFileType.Min, EResourceScope.Min, c_sDefaultCSSResourceRoot);
            this.SetResourceRoot(EResourceFileType.Images, EResourceScope.Min, c_sDefaultImageResourceRoot);

            // Added for Office2007 Blue Image Support
            this.SetResourceRoot(((int)(ColorPickerResourceFiles.Office2007Blue)), EResourceScope.Min, c_sOff2007BlueImageResourceRoot);
            // Each theme index gets its own image namespace; for example, index 6
            // (Office2007Black) maps to the Images.Office2007Black root.
            this.SetResourceRoot(((int)(ColorPickerResourceFiles.Office2007Black)), EResourceScope.Min, c_sOff2007BlackImageResourceRoot);
            this.SetResourceRoot(((int)(ColorPickerResourceFiles.Office2007Silver)), EResourceScope.Min, c_sOff2007SilverImageResourceRoot);
            this.SetResourceRoot(((int)(ColorPickerResourceFiles.Vista)), EResourceScope.Min, c_sVistaImageResourceRoot);
            this.SetResourceRoot(((int)(ColorPickerResourceFiles.Black)), EResourceScope.Min, c_sBlackImageResourceRoot);
        }
        #endregion
        #region PublicMethods
        /// <summary>
        /// Virtual, so a derived manager can add its own scripts after the standard common set.
        /// </summary>
        public virtual void BuildScriptElements() 
        {
            //Register Standard Set
            this.RegisterStandardCommonScriptSet();
           
        }
        #endregion
        #region Internal methods
        /// <summary>
        /// Builds a fresh storage with one entry per given name, each with a null value and Min
        /// scope, and sets it as the Images storage. An empty array produces an empty storage.
        /// </summary>
        public void SetResourceImageData(string[] asCommonImages)
        {
            HTMLKeyValuePairsStorage hkll = new HTMLKeyValuePairsStorage();
            foreach (string sResource in asCommonImages)
                hkll.Add(sResource, null, EResourceScope.Min);

            this.SetStorageByType(EResourceFileType.Images, hkll);
        }
        #endregion

        #region NonPublic overrides
        protected override string GetDefaultFilePath(int nFileType)
        {
            // Only file type 4 (ColorPickerScripts) is sent to the Shared.Scripts namespace, and
            // every other type goes to the base. Because MIN has the same value 4, asking for MIN
            // also returns the scripts path.
            string sPath = (nFileType == ((int)ColorPickerResourceFiles.ColorPickerScripts)) ?
                c_sDefaultColorPickerScriptsFilePath : base.GetDefaultFilePath(nFileType);

            return sPath;
        }
        #endregion
	}
}
