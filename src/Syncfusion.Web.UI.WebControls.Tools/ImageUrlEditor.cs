/*
 * Opens the Web Forms URL builder dialog so that an image URL property can be picked at design
 * time, relative to the current document's URL.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;

using System.Windows.Forms;
using System.Windows.Forms.Design;

using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

using Syncfusion.Documentation;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	[ DocumentationExclude ]
	public class ImageUrlEditor : System.Web.UI.Design.ImageUrlEditor
	{

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, 
			object objValue)
		{
			// A new URL is returned only when the dialog gives a non-null value that differs from
			// the old one. A missing service, a non-string value or any other exception is
			// swallowed, and the original value is kept.
			try
			{
				IWebFormsBuilderUIService builderUI = (IWebFormsBuilderUIService)provider.GetService(typeof(IWebFormsBuilderUIService));

				IWebFormsDocumentService docService = (IWebFormsDocumentService)provider.GetService(
					typeof(IWebFormsDocumentService));

				string sImageURL = builderUI.BuildUrl( null , (string)objValue , 
					docService.DocumentUrl , Caption , Filter , UrlBuilderOptions.None );
				if( sImageURL != null )
				{
					if( false == string.Equals( sImageURL , (string)objValue ) )
					{
						return( sImageURL );
					}
				}
			}
			catch
			{
			}

			return( objValue );
		}
	}
}
