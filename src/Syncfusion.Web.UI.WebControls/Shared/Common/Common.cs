/*
 * Declares shared contracts for the controls: a skin list, data-source binding, auto-format
 * lookup, script reference registration through the framework's IScriptControl, and compression
 * levels.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
	//**********************************************************

	public enum Skins
	{
		/// <summary>
		/// Values run from 0 to 14 without gaps, and None comes last at 14 rather than zero, so a
		/// default-initialised Skins is Office2007Blue.
		/// </summary>
		Office2007Blue = 0,
		Office2007Black = 1,
		Office2007Silver = 2,
		Vista = 3,
		Midnight = 4,
		Sandune = 5,
		VS2010 = 6, 
        Blend = 7,
        Almond = 8,
        Blueberry = 9,
        Olive = 10,
        Turquoise = 11,
        Marble = 12,
        Monochrome = 13,
        None = 14,
    }

    //**********************************************************

    public interface IDataBoundControl
    {
		string  DataSourceID { get; set; }
        string DataMember { get; set; } 
    }

 
    //**********************************************************

    public interface IAutoFormat
    {
        string[] AutoFormats { get; }
        string GetAutoFormatCSSLink(string sAutoFormat);
        bool HasItems { get; }
        string AutoFormat { get; set; }
        CommonAutoFormatBase GetCurrentAutoFormat();
    }

    //*********************************************************************
    // File resources

    public interface IAjaxResourceProvider : IScriptControl
    {
        /// <summary>
        /// Extends the framework's IScriptControl with a way to add one ScriptReference.
        /// </summary>
        void RegisterControlScriptReference(ScriptReference script);
    }

    //**********************************************************

    public enum CompressionLevel
    {
        /// <summary>
        /// The levels skip numbers, with Normal at 5 and Best at 9, so the values form a scale from
        /// 0 to 9 rather than indexes 0 to 5.
        /// </summary>
        NoCompression = 0,
        BestSpeed = 1,
        BelowNormal = 3,
        Normal = 5,
        AboveNormal = 7,
        Best = 9
    }
}
