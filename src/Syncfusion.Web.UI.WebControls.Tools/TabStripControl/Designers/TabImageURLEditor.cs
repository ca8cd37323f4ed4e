/*
 * Provides a modal image-address picker for tab strip properties in the design-time property grid.
 * EditValue picks the component that the address is built against: the web control itself, the
 * strip that owns a tab item, or the strip. It then passes the current string to UrlBuilder with
 * the base class caption, filter and options. A null result from the builder keeps the old value.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI.Design;
using System.Web.UI;
using System.Web;
using System.Windows.Forms.ComponentModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.Design.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.TabStripControl;
using Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers ;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers 
{
    public class TabImageUrlEditor : ImageUrlEditor
    {
        #region Constructor

        public TabImageUrlEditor()
            : base()
        {
        }

        #endregion 

        #region Overridden Methods

        public override object EditValue(ITypeDescriptorContext iContext, IServiceProvider iProvider, object oValue)
        {
            if (iProvider != null)
            {
                IWindowsFormsEditorService wfEditorService = ( IWindowsFormsEditorService )iProvider.GetService( typeof(IWindowsFormsEditorService ) );

                // Without the Windows Forms editor service no dialog can be shown, so the value
                // comes back unchanged.
                if( wfEditorService == null )
                {
                    return oValue;
                }

                // The cast expects the edited property to hold a string; a null value passes
                // through as null.
                String sValue = ( String )oValue ;

                String sUrlCaption = base.Caption;
                String sUrlFilter = base.Filter;

                System.ComponentModel.IComponent component = null;

                if (iContext == null)
                {
                    // Without a context there is no instance, so the component stays null and the
                    // address is built through the provider's services.
                }
                else if (iContext.Instance is System.Web.UI.WebControls.WebControl)
                {
                    component = (System.ComponentModel.IComponent)iContext.Instance;
                }
                else if (iContext.Instance is TabStripItem)
                {
                    // A tab item is not the component itself, so its owning TabStrip becomes the
                    // base component.
                    TabStripItem item = iContext.Instance as TabStripItem;
                    component = item.TabStrip;
                }
                else if ( iContext.Instance is TabStrip )
                {
                    TabStrip tabStrip = iContext.Instance as TabStrip;
                    component = tabStrip;
                }

                // With no context, the provider is passed instead of a component; an instance
                // matching no branch leaves component null.
                sValue = (iContext == null) ? UrlBuilder.BuildUrl(iProvider, null, sValue, sUrlCaption, sUrlFilter, this.Options) : UrlBuilder.BuildUrl(component, null, sValue, sUrlCaption, sUrlFilter, this.Options);

                if (sValue != null)
                {
                    oValue = sValue;
                }
            }
            return oValue;
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }
       
        #endregion 
    }
}
