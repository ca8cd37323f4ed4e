/*
 * Three holiday settings: None, Sunday, or Weekend.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
    public enum Holidays
    {
        None,
        Sunday,
        Weekend
    }
}
