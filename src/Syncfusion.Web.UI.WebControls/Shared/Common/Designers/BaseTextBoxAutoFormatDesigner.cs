/*
 * Supplies the design-time list of auto formats for text box controls. The AutoFormats getter asks
 * BaseTextBoxAutoFormatImpl for the format names of the edited component, wraps each name through
 * the overridable CreateAutoFormat, and caches the result. Applying a chosen format only copies
 * its name into the control's AutoFormat property.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Shared.Common.Designers
{
    /// <summary>
    /// Base Auto format designer for all textbox variables.
    /// </summary>
    internal class BaseTextBoxAutoFormatDesigner : ControlDesigner
    {
        
        #region Public Interface
        /// <summary>
        /// Built on the first read of AutoFormats and reused after that, so the name list is
        /// fetched once per designer instance.
        /// </summary>
        private DesignerAutoFormatCollection m_dafcAutoFormats = null;
        public override DesignerAutoFormatCollection AutoFormats
        {

            get
            {
                BaseEditTextBox BaseCntrl = this.Component as BaseEditTextBox;

                if (m_dafcAutoFormats == null)
                {
                    m_dafcAutoFormats = new DesignerAutoFormatCollection();
                    foreach (string sName in BaseTextBoxAutoFormatImpl.GetAutoFormats(BaseCntrl)) 
                    {
                        // Goes through the virtual factory so that a derived designer can return
                        // its own format subclass for each name.
                        SplitTextBoxDesignerAutoFormat dafItem = CreateAutoFormat(sName);
                        m_dafcAutoFormats.Add(dafItem);
                    }
                }

                return m_dafcAutoFormats;
            }
        }

        internal virtual SplitTextBoxDesignerAutoFormat CreateAutoFormat(string sName)
        {
            return new SplitTextBoxDesignerAutoFormat(sName);
        }
        #endregion Public Interface

        #region Auto format implementation

        internal class SplitTextBoxDesignerAutoFormat : DesignerAutoFormat
        {
            public SplitTextBoxDesignerAutoFormat(string name)
                : base(name)
            {
            }

            public override void Apply(Control cControl) 
            {
                BaseEditTextBox BaseCntrl = cControl as BaseEditTextBox;
                
                // Only the name is set here, and the control itself carries out the styling for
                // that format.
                BaseCntrl.AutoFormat=Name;
            }
        }
        #endregion Auto format implementation

       
    }
}
