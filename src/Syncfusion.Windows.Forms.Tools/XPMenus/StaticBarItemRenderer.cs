using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus 
{
    /// <summary>
    /// Perform painting related operation for the StaticBarItem objects
    /// </summary>
    public class StaticBarItemRenderer : BarItemRenderer
    {
        /// <summary>
        /// Constructor that takes the parent for this object
        /// </summary>
        /// <param name="parent">IBarRenderer parent for this object</param>
        public StaticBarItemRenderer(IBarRenderer parent) : base(parent)
        {
	}

		/// <summary>
		/// Returns the StaticBarItem control associated with this object
		/// </summary>
		public StaticBarItem StaticBarItem
		{
			get
			{
				return BarItem as StaticBarItem;
			}
		}

		/// <summary>
		/// Always returns false for StaticBarItemRenderer
		/// </summary>
		public override bool HotTrack 
		{ 
			get{ return false;}
			// Assignments are ignored so the item never shows a hot state.
			set{}
		}

		/// <summary>
		/// Always returns false for StaticBarItemRenderer
		/// </summary>
		public override bool Active 
		{
			get{ return false;}
			set{}
		}

		/// <summary>
		/// Overriden to do nothing in this object.
		/// </summary>
		public override void OnMouseMove(Point pointMouseMove)
		{
		}
		
		/// <summary>
		/// Overriden from BarItemRenderer class. Just returns the BackColor
		/// of the bar control.
		/// </summary>
		/// <returns>Color object</returns>
		protected override Color GetBGColor()
		{
			return parent.GetBarControl().GetControl().BackColor; 
			
		}
		/// <summary>
		/// Draws the borders
		/// </summary>
		/// <param name="drawItemInfo">Information regarding the item to draw</param>
		/// <param name="useThemes">draw using theme</param>
		protected override void DrawBorders(DrawToolbarItemEventArgs drawItemInfo, bool useThemes)
		{
            // && binds before ||, so the border is drawn when either the manager or toolbar has
            // visual styles off; a null one is skipped.
            if(BarItem.Manager != null && !BarItem.Manager.IsVisualStyleEnabled || 
                BarItem.XPToolBar != null && !BarItem.XPToolBar.IsVisualStyleEnabled)
            {
				Graphics graph = drawItemInfo.Graphics;
				Pen pn = new Pen(StaticBarItem.FlatBorderColor);
				Rectangle rect = drawItemInfo.Bounds;
				// DrawRectangle covers Width+1 by Height+1 pixels, so shrinking keeps the right
				// and bottom edges inside Bounds.
				rect.Width --;
				rect.Height--;
				// Bounds 0,0,50,20 gives an outline spanning x 1 to 48, y 0 to 19.
				rect.Inflate(-1, 0);
				graph.DrawRectangle(pn, rect);
				pn.Dispose();
            }
		}
	}
}
