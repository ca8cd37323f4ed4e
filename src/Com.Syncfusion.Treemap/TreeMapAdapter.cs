/*
 * Overridable hook returning a custom view per treemap item; the base returns null.
 */
using Android.Views;

namespace Com.Syncfusion.Treemap
{
    public class TreeMapAdapter
	{
		public virtual View GetTreeMapItemView(TreeMapItem item) { return null; }
	}
	
}
