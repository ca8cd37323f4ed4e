using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuImageUrlEditor.
	/// </summary>
	public class MenuImageUrlEditor : ImageUrlEditor
	{
		public MenuImageUrlEditor()
		{
		}
		
		/// <summary>
		/// Returns the incoming value unchanged when no editor service is available or the dialog
		/// gives back no URL.
		/// </summary>
		public override object EditValue(ITypeDescriptorContext iContext, IServiceProvider iProvider, object oValue) 
		{
			if (iProvider != null) 
			{
				IWindowsFormsEditorService oEditorService = (IWindowsFormsEditorService)iProvider.GetService(typeof(IWindowsFormsEditorService));
				
				if (oEditorService == null) 
				{
					return oValue;
				}
				
				// Initialize the URL
				string sURLString = (string)oValue;

				// get the caption and filter
				string sCaption = Caption;
				string sFilter  = Filter;

				// The URL builder needs the owning web control. Menu cores and menu items reach it
				// through their host's services, and an item without a host leaves it null.
				IComponent iCompInstance		= null;
				if (iContext == null)
				{
					// Without a context there is no instance, so the component stays null and the
					// address is built through the provider's services.
				}
				else if (iContext.Instance is WebControl)
				{
					iCompInstance = (WebControl)iContext.Instance;
				}
				else if (iContext.Instance is MenuCore)
				{
					MenuCore core	  = (MenuCore)iContext.Instance;
					iCompInstance	  = (WebControl)core.GetService (typeof(WebControl));
				}
				else if (iContext.Instance is MenuItem)
				{
					MenuItem mi = (MenuItem)iContext.Instance;
					if (mi.Host != null)
					{
						iCompInstance = (Menu)mi.Host.GetService (typeof(WebControl));
					}
				}

				// build an url
				sURLString = (iContext == null) ? UrlBuilder.BuildUrl (iProvider, null, sURLString, sCaption, sFilter, Options) : UrlBuilder.BuildUrl (iCompInstance, null, sURLString, sCaption, sFilter, Options);

				// Set the new URL to return
     			if (sURLString != null) 
				{
	   				oValue = sURLString;
     			}
			}
			return oValue;
		}

		/// <summary>
		/// Modal makes the designer open a dialog rather than a drop-down.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
	}
}
