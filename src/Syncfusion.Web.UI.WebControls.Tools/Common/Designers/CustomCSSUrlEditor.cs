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
    /// Represents a <see cref="System.Web.UI.Design.UrlEditor"/> that selects a CSS file.
    /// It is shared among all Syncfusion web server controls. 
    /// Call <b>EditValue</b> to launch the CSS file selection dialog.   
    /// </summary>
    /// <remarks>
    /// This class is used by control designer and set as an editor for some part of property of some control.
    /// <para>You can also view more code at project examples.</para>
    /// </remarks>
    public class CustomCSSUrlEditor : UrlEditor
    {
        /// <summary>
        /// Each filter entry is a "label|pattern" pair. The .css entry comes first, so the dialog
        /// opens on it, and the all-files entry comes second.
        /// </summary>
        private static string c_sFilter = "CSS files( *.css )|*.css|All files(*.*)|*.*|";
        
        /// <summary>
        /// This is the dialog title. It is static, so every instance shares it.
        /// </summary>
        private static string c_sCaption = "Select CSS";

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomCSSUrlEditor"/> class.
        /// </summary>
        public CustomCSSUrlEditor()
        {
        }

        /// <summary>
        /// Represents the filter of the CSS file.
        /// </summary>
        /// <remarks>
        /// <para>You can also view more sample codes at project examples.</para>
        /// </remarks>
        protected override string Filter
        {
            get
            {
                // Overriding Filter and Caption turns the base UrlEditor into a style sheet
                // picker. EditValue reads both values through these properties, not through the
                // fields.
                return CustomCSSUrlEditor.c_sFilter;
            }
        }

        /// <summary>
        /// Represents the caption in the CSS file selection dialog.
        /// </summary>
        /// <remarks>
        /// <para>You can also view more sample codes at project examples.</para>
        /// </remarks>
        protected override string Caption
        {
            get 
            {
                // This caption is passed to UrlBuilder as the dialog title.
                return CustomCSSUrlEditor.c_sCaption;
            }
        }

        /// <summary>
        /// Opens a new modal window where a user can select a CSS file for the Syncfusion web server controls.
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
            // With no service provider no dialog can open, so the current value is kept.
            if (iProvider != null)
            {
                IWindowsFormsEditorService iEditorService = (IWindowsFormsEditorService)iProvider.GetService(typeof(IWindowsFormsEditorService));
                // The editor service is only checked, never used. Its absence means no Windows
                // Forms host, and the value is left as it was.
                if (iEditorService == null)
                {
                    return oValue;
                }

                // The property being edited must be a string or null, or this cast throws.
                string sUrl = (string)oValue;
                string sCaption = Caption;

                string sFilter = Filter;
                IComponent iComponent = null;

                // Each branch picks the component used to resolve relative addresses. The first
                // matching branch is taken.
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
                    // The host may have no WebControl service. In that case the component remains
                    // null.
                    IHostedNode iNode = iContext.Instance as IHostedNode;
                    iComponent =
                        (iNode.Host.GetService(typeof(WebControl)) as WebControl);

                }
                else if (iContext.Instance is WebControl)
                {
                    WebControl iControl = iContext.Instance as WebControl;
                    iComponent = iControl;
                }
                else if (iContext.Instance is ControlCore)
                {
                    ControlCore iCore = iContext.Instance as ControlCore;
                    // A ControlCore contributes its host control as the component.
                    iComponent = iCore.HostControl;
                }
                
                // The component may still be null here. A null return from BuildUrl marks a
                // cancelled dialog.
                sUrl = (iContext == null) ? UrlBuilder.BuildUrl(iProvider, null, sUrl, sCaption, sFilter, Options) : UrlBuilder.BuildUrl(iComponent, null, sUrl, sCaption, sFilter, Options);

                // Cancelling keeps the old value, because only a non-null path overwrites it.
                if (sUrl != null)
                {
                    oValue = sUrl;
                }
            }

            return oValue;
        }

        /// <summary>
        /// Gets the editor style used by the <see cref="Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CustomCSSUrlEditor.EditValue(System.IServiceProvider, object)"/> method.
        /// </summary>
        /// <param name="context">An <see cref="System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <returns> A value indicating the style of editor used by the <see cref="Syncfusion.Web.UI.WebControls.Tools.Common.Designers.CustomCSSUrlEditor.EditValue(System.IServiceProvider, object)"/> method. <see cref="System.Drawing.Design.UITypeEditor"/> indicates that this editor uses a modal dialog box invoked from a button that appears in the Properties window.</returns>
        /// <remarks>
        /// <para>You can also view more sample codes at project examples.</para>
        /// </remarks>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style gives the property a button that opens the file dialog through
            // EditValue.
            return UITypeEditorEditStyle.Modal;
        }
    }
}
