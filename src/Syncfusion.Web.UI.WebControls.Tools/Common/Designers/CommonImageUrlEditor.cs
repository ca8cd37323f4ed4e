using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;

using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
    /// <summary>
    /// Represents the common implementation of <see cref="System.Web.UI.Design.ImageUrlEditor"/>.
    /// It is shared among all Syncfusion web server controls. 
    /// For an instance <b>obj</b> of this type,
    /// in Base Initialize call
    /// <code>obj.Caption = WebControl.ResolveClientUrl("~/Syncfusion/Designtimescripts/Images/Select_Image.gif");</code>
    /// <code>obj.Options = UrlBuilderOptions.Default | UrlBuilderOptions.ShowImageProperties;</code>
    /// Then call <b>obj.EditValue</b> to launch the image editor wizard.   
    /// </summary>
    /// <remarks>
    /// This class is used by control designer and set as a converter for some part of property of some control.
    /// <para>You can also view more code at project examples.</para>
    /// </remarks>
    public class CommonImageUrlEditor : ImageUrlEditor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonImageUrlEditor"/> class.
        /// </summary>
        public CommonImageUrlEditor()
        {
        }

        /// <summary>
        /// Opens a new modal window where a user can edit an image for the Syncfusion web server controls.
        /// </summary>
        /// <param name="iContext">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <param name="iProvider">An <see cref="System.IServiceProvider"/> that this editor can use to obtain services.</param>
        /// <param name="oValue">The value to be edited.</param>
        /// <returns>If the UITypeEditor edits the value, the return value is the new value. The edited value must be assignable to the type returned by the <see cref="System.Drawing.Design.UITypeEditor.GetEditStyle(ITypeDescriptorContext)"/> method. If the value is unchanged, the return value is the original value. For example, if the value type is a string but the edited value was an integer, the integer would need to be cast to a string before it was returned. If the value is not an object, then null can be returned. </returns>
        /// <remarks>
        /// <para>You can also view more sample codes at project examples.</para>
        /// </remarks>
        public override object EditValue(ITypeDescriptorContext iContext, IServiceProvider iProvider, object oValue)
        {
            // Without a service provider no dialog can be shown, so the value is returned
            // unchanged.
            if (iProvider != null)
            {
                IWindowsFormsEditorService iEditorService = (IWindowsFormsEditorService)iProvider.GetService(typeof(IWindowsFormsEditorService));
                // The editor service is fetched only to check that a Windows Forms property grid
                // hosts this edit. When it is absent, the original value is returned and no dialog
                // opens.
                if (iEditorService == null)
                {
                    return oValue;
                }

                // The edited property must hold a string or null, or this cast throws.
                string sUrl = (string)oValue;
                string sCaption = Caption;

                string sFilter = Filter;
                IComponent iComponent = null;

                // The branches below find the component that UrlBuilder uses to resolve the chosen
                // address. The first matching branch wins.
                if (iContext == null)
                {
                    // Without a context there is no instance, so the component stays null and the
                    // address is built through the provider's services.
                }
                else if (iContext.Instance is WebControl)
                {
                    iComponent = (IComponent)iContext.Instance;
                }
                else if (iContext.Instance is IHostedNode)
                {
                    // A hosted node asks its host for a WebControl service. If the host has no
                    // such service, the component stays null.
                    IHostedNode iNode = iContext.Instance as IHostedNode;
                    iComponent =
                        (iNode.Host.GetService(typeof(WebControl)) as System.Web.UI.WebControls.WebControl);

                }
                else if (iContext.Instance is System.Web.UI.WebControls.WebControl)
                {
                    System.Web.UI.WebControls.WebControl iControl = iContext.Instance as System.Web.UI.WebControls.WebControl;
                    iComponent = iControl;
                }
                else if (iContext.Instance is ControlCore)
                {
                    ControlCore iCore = iContext.Instance as ControlCore;
                    // A ControlCore instance is resolved through its host control.
                    iComponent = iCore.HostControl;
                }

                // The component is still null when the instance matches no branch. A null result
                // from BuildUrl means the dialog was cancelled.
                sUrl = (iContext == null) ? UrlBuilder.BuildUrl(iProvider, null, sUrl, sCaption, sFilter, Options) : UrlBuilder.BuildUrl(iComponent, null, sUrl, sCaption, sFilter, Options);

                // Only a non-null result replaces the value, so cancelling keeps the previous
                // address.
                if (sUrl != null)
                {
                    oValue = sUrl;
                }
            }

            return oValue;
        }

        /// <summary>
        /// Gets the editor style used by the <see cref="Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CommonImageUrlEditor.EditValue(System.IServiceProvider, object)"/> method.
        /// </summary>
        /// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <returns> A value indicating the style of editor used by the <see cref="Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CommonImageUrlEditor.EditValue(System.IServiceProvider, object)"/> method. <see cref="System.Drawing.Design.UITypeEditor"/> indicates that this editor uses a modal dialog box invoked from a button that appears in the Properties window.</returns>
        /// <remarks>
        /// <para>You can also view more code at project examples.</para>
        /// </remarks>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show a button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }
    }
}
