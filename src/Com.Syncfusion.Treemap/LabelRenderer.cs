/*
 * Draws the leaf labels above the items, all in the text style of the leaf item settings, which is
 * applied to the paint once per draw. A label split into lines draws each line at its own top and
 * at the label's left. Otherwise its single string is drawn, and an empty or null one is skipped.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// The layer over the items: it draws the leaf labels, line by line where they were wrapped.
	/// </summary>
	internal class LabelRenderer : View
	{
		private Paint paint = new Paint();
		internal ObviTro TreeMapParent;

		public LabelRenderer(Context context)
			: base(context)
		{
			this.SetWillNotDraw(false);
		}

		public LabelRenderer(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			this.SetWillNotDraw(false);
		}

		protected override void OnDraw(Canvas canvas)
		{
			if (TreeMapParent == null || TreeMapParent.Labels == null || TreeMapParent.LeafItemSettings == null)
				return;
			var style = TreeMapParent.LeafItemSettings.LabelStyle;
			paint.Color = new Color(style.TextColor);
			paint.TextSize = (float)(style.TextSize * ObviTro.DENSITY);
			// Without a text style the paint keeps whatever typeface it last had.
			if (style.TextStyle != null)
				paint.SetTypeface(style.TextStyle);
			foreach (var label in TreeMapParent.Labels)
			{
				if (label.LabelList.Count > 0)
				{
					foreach (var line in label.LabelList)
						canvas.DrawText(line.Label, (float)label.LeftPosition, line.TopPosition, paint);
				}
				else if (!string.IsNullOrEmpty(label.LabelString))
				{
					canvas.DrawText(label.LabelString, (float)label.LeftPosition, (float)label.TopPosition, paint);
				}
			}
		}
	}
}
