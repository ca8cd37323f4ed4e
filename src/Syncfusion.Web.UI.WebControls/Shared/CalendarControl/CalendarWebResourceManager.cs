using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
	/// <summary>
	/// The calendar's resources: its script and style sheets, and its images, one set for the
	/// default look (set 2) and one for each auto format (sets 4 to 15, as the auto format
	/// settings number them).
	/// </summary>
	public class CalendarWebResourceManager : WebResourceManager
	{
		private const string c_sResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.Calendar";

		/// <summary>
		/// The image sets by number: index 0 is set 4.
		/// </summary>
		private static readonly string[] c_asThemeImageSets = new string[] {
			"ClassicBlue", "ClassicOlive", "ClassicSilver", "ColorfulSilver", "ColorfulBlack", "ColorfulSkyBlue",
			"Colorful1", "Colorful2", "Office2007Blue", "Office2007Black", "Office2007Silver", "Vista" };

		public CalendarWebResourceManager( WebControl ctrlHost ) : base( ctrlHost )
		{
			SetResourceAssemblyType( EResourceScope.EmbeddedSpecific, GetType() );
			SetResourceRoot( EResourceFileType.Scripts, EResourceScope.EmbeddedSpecific, c_sResourceRoot + ".Scripts" );
			// The style sheets are asked for in the common scope, which reads this same assembly.
			SetResourceRoot( EResourceFileType.CSS, EResourceScope.Min, c_sResourceRoot + ".Css" );
			SetResourceRoot( EResourceFileType.Images, EResourceScope.EmbeddedSpecific, c_sResourceRoot + ".Images" );
			for( int i = 0; i < c_asThemeImageSets.Length; i++ )
				SetResourceRoot( i + 4, EResourceScope.EmbeddedSpecific, c_sResourceRoot + ".Images." + c_asThemeImageSets[i] );
		}
	}
}
