/*
 * Declares a two-valued right-to-left flag, with No being zero.
 */
namespace Syncfusion.Web.UI.WebControls.Shared
{
    public enum RightToLeft { No, Yes }
}
