/*
 * Supplies design-time support for a rich text editor control: markup rendering falls through to
 * the base designer, auto-format choices are built from style names the component reports through
 * IAutoFormat, and a smart-tag action list is bound to the edited component. Each auto format
 * pairs a style name with the CSS link the component derives from that name.
 */
using System.Drawing.Design;
using System.IO;
using System.Security.Permissions;
using System.Web.UI.Design;
using System.Web.UI;
using System.ComponentModel.Design;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Security.Principal;

using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
    /// <summary>
    /// To create auto format preferences.
    /// </summary>
	internal class RichTextEditorDesigner : ControlDesigner 
	{
        /// <summary>
        /// Holds the most recently built auto-format collection; it is replaced on every read of
        /// AutoFormats.
        /// </summary>
        private DesignerAutoFormatCollection m_dafcAutoFormats; 

		public override string GetDesignTimeHtml()
		{
            string retHTML = base.GetDesignTimeHtml();
            return retHTML;
		}

        /// <summary>
        /// Provides auto format capability for RichTextEditor Control.
        /// </summary>
        public override DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                IAutoFormat autoFormat = this.Component as IAutoFormat;
                // A fresh collection is built on each read, so earlier entries are discarded; when
                // the component reports no items, an empty collection is returned.
                this.m_dafcAutoFormats = new DesignerAutoFormatCollection();
                if (autoFormat.HasItems)
                {
                    string[] sFiles = AutoFormatImpl.GetAutoFormats(autoFormat);
                    for (int i = 0; i < sFiles.Length; i++)
                    {
                        string sCssLink = sFiles[i];
                        // The same string is passed as both display name and link input, so each
                        // format's name equals the raw style entry.
                        CommonDesignerAutoFormat sAutoFormat = CreateAutoFormat(sCssLink, sFiles[i]);
                        this.m_dafcAutoFormats.Add(sAutoFormat);
                    }
                }

                return this.m_dafcAutoFormats;
            }
        }

        /// <summary>
        /// Creates auto formats for specified style name and css path.
        /// </summary>
        /// <param name="sName">.css Name</param>
        /// <param name="sCssLink">.css Path</param>
        /// <returns>Returns specific CommonAutoFormat object based on specified style name</returns>
        public virtual CommonDesignerAutoFormat CreateAutoFormat(string sName, string sCssLink)
        {
            IAutoFormat autoFormat = this.Component as IAutoFormat;
            // The component turns the style entry into its CSS link.
            return new CommonDesignerAutoFormat(sName, autoFormat.GetAutoFormatCSSLink(sCssLink));
        }

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionLists = new DesignerActionListCollection();
				// A new action list wrapping the current component is created on each read.
				actionLists.Add(new RichTextEditorDesignerActionList(this.Component));

                return actionLists;
            }
        }
	}
}
