using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
    /// <summary>
    /// Represents a client script manager that handles javascripts for the tab control.
    /// </summary>
    internal class TabClientScriptManager : CommonClientScriptManager
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <b>TabClientScriptManager</b> class.
        /// </summary>
        /// <param name="ctrlHostControl">The tab control.</param>
        /// <param name="sScriptObj">The script object.</param>
        public TabClientScriptManager(Control ctrlHostControl, string sScriptObj)
            : base(ctrlHostControl, sScriptObj)
        {
            // Both flags are set before any rendering so the script manager emits the definition
            // code but keeps the create code out of the constructor; changing either alters the
            // script the tab control outputs.
            this.CreateDefinitionCode = true;
            this.AddCreateCodeToConstructor = false;
        }

        #endregion

        private System.Collections.Specialized.StringCollection m_scImages = new System.Collections.Specialized.StringCollection();

        /// <summary>
        /// Keeps an image the client shows later (a hover image), to load it beforehand.
        /// </summary>
        public void SetupImageRegistration(string sImageURL)
        {
            if (!string.IsNullOrEmpty(sImageURL) && !m_scImages.Contains(sImageURL))
            {
                m_scImages.Add(sImageURL);
            }
        }

        /// <summary>
        /// The script loading the registered images.
        /// </summary>
        public string BuildImageRegistrationCode()
        {
            System.Text.StringBuilder sbCode = new System.Text.StringBuilder();
            foreach (string sImageURL in m_scImages)
            {
                sbCode.Append("(new Image()).src = \"").Append(sImageURL.Replace("\\", "\\\\").Replace("\"", "\\\"")).Append("\";\n");
            }
            return sbCode.ToString();
        }
    }
}
