using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.RatingControl
{
	/// <summary>
	/// Manager class for web resources, which is responsible for creating necessary scripts and styles for this control. 
	/// </summary>
	public class RatingWebResourceManager : WebResourceManager
	{
		/// <summary>
		/// Resource name prefix under which this assembly's embedded rating style sheets are looked
		/// up.
		/// </summary>
		private const string c_sDefaultCSSResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Rating.Css";

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="RatingWebResourceManager"/> class.
		/// </summary>
		/// <param name="crlHost">The host web control.</param>
		public RatingWebResourceManager( WebControl crlHost )
			: base( crlHost )
		{
			// Registers the common core scripts before the style resource settings below.
			base.RegisterCommonScriptSet( EResourceScript.CorePackage );

			// default css
			base.SetResourceAssemblyType( EResourceScope.Syncfusion, typeof( RatingWebResourceManager ) );
			base.SetResourceRoot( EResourceFileType.Css, EResourceScope.Syncfusion, c_sDefaultCSSResourceRoot );

		}

		#endregion

		/// <summary>
		/// Registers each image file name with a null value under the Syncfusion scope; duplicate
		/// names are handled by the storage.
		/// </summary>
		public void SetResourceImageData( string[] asCommonImages )
		{
			HTMLKeyValuePairsStorage storage = new HTMLKeyValuePairsStorage();
			foreach( string sCommonImageFileName in asCommonImages )
			{
				storage.Add( sCommonImageFileName, null, EResourceScope.Syncfusion );
			}
			base.SetStorageByType( EResourceFileType.ImageData, storage );
		}
	}
}
