/*
 * Script descriptor for the gallery's client object; it exposes the protected GetScript result so
 * callback refresh code can gather the creation script.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI.WebControls.Shared{
	#region GalleryViewDescriptor Class

	class GalleryViewDescriptor: ScriptControlDescriptor
	{
        public GalleryViewDescriptor(string type, string elementID)
            : base(type, elementID)
        {
        }

        public string GetRegisteredScripts()
        {
            string sCallbackResult = GetScript();

            return sCallbackResult;
        }        
	}

	#endregion
}
