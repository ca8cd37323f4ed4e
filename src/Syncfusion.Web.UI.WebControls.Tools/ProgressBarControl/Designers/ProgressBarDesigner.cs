using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Web.UI.Design.WebControls;

using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.ProgressBarControl.Designers
{
    /// <summary>
    /// Designer class for ProgressBar Web control.
    /// </summary>
    internal class ProgressBarDesigner : ControlDesigner
    {
        #region autoformat support staff

        private DesignerAutoFormatCollection m_dafcAutoFormats;

        /// <summary>
        /// Gets a collection of AutoFormat pseudonyms and their associated format templates.
        /// </summary>
        /// <value></value>
        /// <returns>
        /// A collection of <see cref="T:System.Web.UI.Design.DesignerAutoFormat"></see> name and style pairs that a <see cref="T:System.Web.UI.Design.ControlDesigner"></see> supports.
        /// </returns>
        public override DesignerAutoFormatCollection AutoFormats
        {
            // A new collection is built on every read; the field only keeps the latest one.
            get
            {
                // casting the machometric design-time Component to IAutoFormat interface type
                IAutoFormat iHost = Component as IAutoFormat;

                // lets create colllection of autoformats for the ProgressBar
                m_dafcAutoFormats = new DesignerAutoFormatCollection();

                // checking if this control has autoformats
                if( iHost.HasItems )
                {
                    // getting available autoformat styles for the host(with nice style names)
                    string[] arrStyles = AutoFormatImpl.GetAutoFormats(iHost);
                    for (int i = 0; i < arrStyles.Length; ++i)
                    {
                        // building predefined css link for inherited autoformat class
                        string filePath = arrStyles[i];        
                        // The style name is passed as both the display name and the key for the
                        // CSS link.
                        CommonDesignerAutoFormat daf = CreateAutoFormat(filePath, arrStyles[i]);

                        // appending current autoformat name-css pair to the collection of autoformats
                        m_dafcAutoFormats.Add(daf);
                    }
                }

                return m_dafcAutoFormats;
            }
        }

        /// <summary>
        /// Creates an autoformat.
        /// </summary>
        /// <param name="sName">Name.</param>
        /// <param name="sCssLink">CSS link.</param>
        /// <returns></returns>
        public virtual CommonDesignerAutoFormat CreateAutoFormat(string sName, string sCssLink)
        {
            // casting the machometric design-time Component to IAutoFormat interface type
            IAutoFormat iHost = Component as IAutoFormat;
            // The host turns the style name into the CSS link that the designer preview applies.
            return new CommonDesignerAutoFormat(sName, iHost.GetAutoFormatCSSLink(sCssLink));
        }

        #endregion
    }
}
