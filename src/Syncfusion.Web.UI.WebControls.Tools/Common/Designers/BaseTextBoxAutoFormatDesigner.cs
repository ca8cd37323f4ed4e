/*
 * Provides the design-time auto-format list for BaseEditTextBox controls. The auto-format names
 * that BaseTextBoxAutoFormatImpl reports for the designed control are wrapped as designer entries
 * once and cached. Applying an entry sets that name on the control's AutoFormat property.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
    using System.Collections;
    using System.Drawing.Design;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Windows.Forms.Design;
    using Syncfusion.Web.UI.WebControls.Tools;

    internal class BaseTextBoxAutoFormatDesigner : System.Web.UI.Design.ControlDesigner
    {
        /// <summary>
        /// Built on the first read of AutoFormats and reused after that, so later changes to the
        /// control do not refresh the list.
        /// </summary>
        private DesignerAutoFormatCollection m_dafcAutoFormats;
        /// <summary>
        /// Derived designers can override this to return their own entry type.
        /// </summary>
        internal virtual SplitTextBoxDesignerAutoFormat CreateAutoFormat(
            string sName)
        {
            return new SplitTextBoxDesignerAutoFormat(sName);
        }
        
        public override DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                BaseEditTextBox oControl = Component as BaseEditTextBox;
                if (m_dafcAutoFormats == null)
                {
                    m_dafcAutoFormats = new DesignerAutoFormatCollection();
                    ICollection
                    oAutoFormats = BaseTextBoxAutoFormatImpl.GetAutoFormats(
                        oControl);

                    foreach(string sName in oAutoFormats)
                    {
                     SplitTextBoxDesignerAutoFormat newAutoFormat =  
                         CreateAutoFormat(sName);
                     m_dafcAutoFormats.Add(newAutoFormat); 
                    }
                 }
                return m_dafcAutoFormats;
            }
        }
        internal class SplitTextBoxDesignerAutoFormat :
               DesignerAutoFormat
        {
            public SplitTextBoxDesignerAutoFormat(string name) : base(name)
            {}

            /// <summary>
            /// Expects a BaseEditTextBox; the entry name becomes the control's AutoFormat value.
            /// </summary>
            public override void Apply(Control cControl)
            {
                BaseEditTextBox autoTextBoxControl = cControl as BaseEditTextBox;
                autoTextBoxControl.AutoFormat = Name;
            }

        }
    }
}
