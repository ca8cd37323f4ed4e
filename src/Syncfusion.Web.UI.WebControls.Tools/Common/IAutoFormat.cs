/*
 * Contract for controls that offer named auto-formats, their CSS links and the current format
 * object.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	public interface IAutoFormat
	{
		string GetAutoFormatCSSLink ( string sAutoFormat );
		string[] AutoFormats { get; }
		bool HasItems { get; }
		
		string AutoFormat
		{ get; set; }
		CommonAutoFormatBase	GetCurrentAutoFormat(); 
		
	}
}
