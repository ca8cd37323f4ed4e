/*
 * Declares culture sources (client, server or user override) and internal contracts that hold that
 * choice plus an override culture; numeric ones also return patterns chosen by sign.
 */
namespace Syncfusion.Web.UI.WebControls.Shared
{
    //**********************************************************
    // Culture support classes

    public enum CultureSourceType
    {
        FromClient, FromServer, UserOverride
    }

    internal interface ICultureSupport
    {
        CultureSourceType CultureSource { get; set; }
        System.Globalization.CultureInfo UserOverrideCulture { get; set; }
    }

    internal interface INumericCultureSupport : ICultureSupport
    {
        string[] GetPatterns(bool bNegative);
    }    

    //**********************************************************
}
