/*
 * Declares gallery skins, with None as zero so that a default value means no skin, and the
 * gallery's two display layouts.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    //**********************************************************

    public enum GallerySkins
    {
        None = 0,
        Office2010Silver = 1,
        Office2010Black = 2,
        Office2010Blue = 3
    }
	//----------------------------------------------

	public enum GalleryViewDisplayMode
	{
		GalleryView,
		ListView
	}
}
