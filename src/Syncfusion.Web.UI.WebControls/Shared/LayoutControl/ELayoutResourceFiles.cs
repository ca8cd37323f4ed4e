/*
 * Numbers layout skins after MIN (4): Office2003Blue is 5, Office2007Silver 10, and MAX 11.
 */
using System.Web;

namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl
{
    public enum ELayoutResourceFiles
    {
		MIN = 4,
        Office2003Blue = MIN + 1,
        Office2003Olive,
        Office2003Silver,

        Office2007Blue,
        Office2007Black,
        Office2007Silver,

		MAX
    }
}
