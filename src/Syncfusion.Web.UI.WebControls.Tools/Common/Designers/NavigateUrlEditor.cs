/*
 * A modal URL picker for designer properties that hands the shared UrlBuilder dialog an aspx-first
 * file filter and a caption. EditValue finds the component to root the URL at from the edited
 * instance: a WebControl directly, the WebControl service of an IHostedNode's host, or a
 * ControlCore's HostControl. When there is no context, it passes the provider instead. The old
 * value is kept when there is no editor service or when the dialog returns null.
 */
using System;
using System.Web.UI;
using System.Web.UI.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;

// Used in OnEditValue
using System.Windows.Forms;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Shared;


namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
/// <summary>
/// Summary description for NavigateUrlEditor.
/// </summary>
public class NavigateUrlEditor : UrlEditor
{
	#region Construction
	public NavigateUrlEditor() : base()
	{
	}
	#endregion Construction

	#region Members

	/// <summary>
	/// Display-text and pattern pairs separated by '|', as file dialog filters expect; the aspx
	/// pair comes first, so it is the initial choice.
	/// </summary>
	private const string	c_sFilter	= "Aspx files( *.aspx )|*.aspx|All files(*.*)|*.*|";
	private const string	c_sCaption  = "Select url";

	#endregion Members

	#region Properties

	protected override string Filter
	{
		get{ return c_sFilter; }
	}

	protected override string Caption
	{
		get{ return c_sCaption; }
	}

	#endregion Properties

	#region Editor methods

	public override object EditValue(ITypeDescriptorContext iContext, IServiceProvider iProvider, object oValue)
	{
		if( null != iProvider )
		{

			// Without a Windows Forms editor service no dialog can be shown, so the value goes
			// back unchanged.
			IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)iProvider.GetService( typeof(IWindowsFormsEditorService) );
			
			if ( editorService == null )
			{
				return oValue;
			}
			
			// The cast assumes the property value is a string or null.
			string value	= (string)oValue;

			string caption	= Caption;
			string filter	= Filter;

            // We need IComponent interface in BuildUrl
    		IComponent compnt   = null;
			// No context: the address is built through the provider's services
            if ( iContext == null )
            {
            }
			// WebControl case
            else if ( iContext.Instance is WebControl)
            {
                compnt  = (IComponent)iContext.Instance;
            }
            else if ( iContext.Instance is IHostedNode )
            {
                // The component is looked up in the host's services; if no WebControl is
                // registered, compnt stays null and BuildUrl receives null.
                IHostedNode host	= iContext.Instance as IHostedNode;
				// Get the web control from the host's services

				compnt              = host.Host.GetService( typeof(WebControl) ) as WebControl;
            }
            else if ( iContext.Instance is ControlCore)
            {
                // ControlCore case
                ControlCore   webControl = iContext.Instance as ControlCore;
                compnt  = webControl.HostControl;
            }
            // With no context the provider overload is used; otherwise the component overload is
            // used, even when compnt stayed null for an instance of some other type.
            value           = ( iContext == null ) ? UrlBuilder.BuildUrl(iProvider, null, value, caption, filter, Options) : UrlBuilder.BuildUrl(compnt, null, value, caption, filter, Options);
            
			// BuildUrl returns null when the dialog is cancelled, so the previous value is kept.
			if( value != null )
			{
				oValue	= value;
			}
		}
		return oValue;
	}

	/// <summary>
	/// Modal makes the property grid show an ellipsis button that opens EditValue.
	/// </summary>
	public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
	{
		return UITypeEditorEditStyle.Modal;
	}
	#endregion Editor methods
}
}
