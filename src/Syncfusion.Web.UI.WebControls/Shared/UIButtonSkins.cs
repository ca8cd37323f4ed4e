/*
 * Declares button skins that use the same numbers as the gallery skins, with None at zero.
 */
using System.Web;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    public enum UIButtonSkins
    {
        None = 0,
        Office2010Silver = 1,
        Office2010Black = 2,
        Office2010Blue = 3
    }
}
