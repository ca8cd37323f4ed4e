namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
    using System;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Drawing.Design;
    using System.ComponentModel;
    using System.Web.UI.Design;

    #region ImageUrlEditror
    /// <summary>
    /// Summary description for ImageUrlEditor.
    /// </summary>    
    public class GroupBarImageUrlEditor : ImageUrlEditor
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GroupBarImageUrlEditor()
        {
        }

        /// <summary>
        /// Returns the URL chosen in the picker, or oValue unchanged when there is no provider, no
        /// Windows Forms editor service, or the dialog is cancelled.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext iContext, IServiceProvider iProvider, object oValue)
        {
            if (iProvider != null)
            {
                IWindowsFormsEditorService editorService =
                                (IWindowsFormsEditorService)iProvider.GetService(typeof(IWindowsFormsEditorService));
                if (editorService == null)
                {
                    return oValue;
                }
        
                // prepare parameters to invoice UrlBuilder static method that
                // will open the Url Builder Dialog
                string currentUrl = (string)oValue;
                string caption = this.Caption;
                string filter = this.Filter; 
                System.ComponentModel.IComponent component = null;

                // Any WebControl, including a GroupBar, is matched first, so the later GroupBar
                // branch is reached only for instances that are not WebControls.
                if (iContext == null)
                {
                    // Without a context there is no instance, so the component stays null and the
                    // address is built through the provider's services.
                }
                else if (iContext.Instance is System.Web.UI.WebControls.WebControl)
                    component = (IComponent)iContext.Instance;
               else if ((iContext.Instance) is GroupBarItem)
                {
                    GroupBarItem temp = iContext.Instance as GroupBarItem;                    
                    // An item is not itself a control, so the owning GroupBar is fetched from its
                    // host; if none is found, component stays null.
                    component = temp.Host.GetService(typeof(System.Web.UI.WebControls.WebControl)) as GroupBar;
                }
                else if ((iContext.Instance) is GroupBar)
                {
                    GroupBar temp = iContext.Instance as GroupBar;                    
                    component = temp;
                }
                
                // BuildUrl returns null when the dialog is cancelled.
                currentUrl = (iContext == null) ? System.Web.UI.Design.UrlBuilder.BuildUrl(iProvider, null, currentUrl, caption, filter, this.Options) : System.Web.UI.Design.UrlBuilder.BuildUrl(component, null, currentUrl, caption, filter, this.Options);

                // Null means cancel, so the previous value is kept rather than cleared.
                if (currentUrl != null)
                {
                    oValue = currentUrl;
                }
            }
        
            return oValue;
        }

        /// <summary>
        /// Gets the edit style.
        /// </summary>
        /// <param name="context">The context.</param>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }
    }
    #endregion
}
