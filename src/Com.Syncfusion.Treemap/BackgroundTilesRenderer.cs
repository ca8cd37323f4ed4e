/*
 * Draws the treemap's group headers and its legend in a view under the items. MeasureLegend builds
 * the legend entries with their pixel positions, adds them to Treemap.Legends and stores the size
 * the legend takes. OnDraw then paints every header and, when ShowLegend is set, every stored
 * entry. One Paint is shared by all drawing, so each step sets its own style, colour and size
 * before it draws.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Com.Syncfusion.Treemap.Enums;

namespace Com.Syncfusion.Treemap
{
	/// <summary>
	/// The layer under the items: it draws the group headers with their background and border, and the legend.
	/// </summary>
	internal class BackgroundTilesRenderer : View
	{
		private Paint paint = new Paint();
		internal ObviTro Treemap;

		public BackgroundTilesRenderer(Context context)
			: base(context)
		{
			// Clears the will-not-draw flag so that OnDraw is called.
			this.SetWillNotDraw(false);
		}

		public BackgroundTilesRenderer(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			this.SetWillNotDraw(false);
		}

		/// <summary>
		/// Lays the legend entries of the ranges out in the legend area, in a row for a top or bottom legend and in
		/// a column for a left or right one, and keeps the size they take in LegendXPosition and LegendYPosition.
		/// </summary>
		internal void MeasureLegend(LegendSetting settings, RangeColorMapping mapping, Size controlSize, Size legendSize)
		{
			// Nothing is measured without a treemap, ranges or a legend area, and Legends then
			// keeps what it held.
			if (Treemap == null || mapping.Ranges == null || legendSize == null)
				return;
			var density = ObviTro.DENSITY;
			var iconWidth = (float)(settings.IconSize.Width * density);
			var iconHeight = (float)(settings.IconSize.Height * density);
			paint.TextSize = (float)(settings.LabelStyle.TextSize * density);
			var gap = 5 * density;
			var horizontal = settings.LegendPosition == LegendPosition.Top || settings.LegendPosition == LegendPosition.Bottom;
			// Positions start one gap inside the legend area; at density 2 with the default 15 by
			// 15 icon, the icon is 30 px and the gap 10 px.
			float x = (float)legendSize.X + gap, y = (float)legendSize.Y + gap, width = 0, height = 0;
			foreach (var range in mapping.Ranges)
			{
				var label = range.LegendLabel ?? string.Empty;
				var entryWidth = iconWidth + gap + paint.MeasureText(label);
				var legend = new Legend
				{
					IconBounds = new RectF(x, y, x + iconWidth, y + iconHeight),
					Color = range.Color,
					Label = label,
					LabelX = x + iconWidth + gap,
					LabelY = y + iconHeight / 2 + paint.TextSize / 3
				};
				Treemap.Legends.Add(legend);
				if (horizontal)
				{
					// An entry in a row moves x by its width plus two gaps: for a 40 px label the
					// entry is 30 + 10 + 40 = 80, so x moves 100 and two entries give a width of
					// 10 + 200 = 210.
					x += entryWidth + 2 * gap;
					width = x - (float)legendSize.X;
					height = Math.Max(height, iconHeight + 2 * gap);
				}
				else
				{
					// An entry in a column moves down by the icon height plus one gap, and the
					// height keeps one more gap below the last entry.
					y += iconHeight + gap;
					width = Math.Max(width, entryWidth + 2 * gap);
					height = y - (float)legendSize.Y + gap;
				}
			}

			// Divided by density, so 210 px at density 2 is stored as 105, in the same units as
			// the settings.
			Treemap.LegendXPosition = width / density;
			Treemap.LegendYPosition = height / density;
		}

		protected override void OnDraw(Canvas canvas)
		{
			if (Treemap == null)
				return;
			if (Treemap.Headers != null)
			{
				foreach (var header in Treemap.Headers)
				{
					var rect = new RectF((float)header.LeftPosition, (float)header.TopPosition,
						(float)(header.LeftPosition + header.ItemWidth), (float)(header.TopPosition + header.ItemHeight));
					// The fill goes first and the border is stroked over it on the same rectangle,
					// so the border stays visible.
					paint.SetStyle(Paint.Style.Fill);
					paint.Color = new Color(header.HeaderBackgroundColor);
					canvas.DrawRect(rect, paint);
					paint.SetStyle(Paint.Style.Stroke);
					paint.StrokeWidth = (float)header.BorderWidth;
					paint.Color = new Color(header.BorderColor);
					canvas.DrawRect(rect, paint);
					if (header.HeaderStyle != null && header.Header != null)
					{
						paint.SetStyle(Paint.Style.Fill);
						paint.Color = new Color(header.HeaderStyle.TextColor);
						paint.TextSize = (float)(header.HeaderStyle.TextSize * ObviTro.headerDensity);
						// The text starts at the style's left margin, with its baseline a third of
						// the text size below the middle of the header band.
						canvas.DrawText(header.Header, rect.Left + (float)header.HeaderStyle.Margin.Left, rect.Top + (float)header.Headerheight / 2 + paint.TextSize / 3, paint);
					}
				}
			}

			if (Treemap.Legends != null && Treemap.LegendSettings.ShowLegend)
			{
				var settings = Treemap.LegendSettings;
				foreach (var legend in Treemap.Legends)
				{
					paint.SetStyle(Paint.Style.Fill);
					paint.Color = new Color(legend.Color);
					// An ellipse icon is drawn as a circle whose radius is half the icon width,
					// centred in the icon bounds.
					if (settings.LegendIcon == LegendIcon.Ellipse)
						canvas.DrawCircle(legend.IconBounds.CenterX(), legend.IconBounds.CenterY(), legend.IconBounds.Width() / 2, paint);
					else
						canvas.DrawRect(legend.IconBounds, paint);
					paint.Color = new Color(settings.LabelStyle.TextColor);
					// Set again for every entry because drawing the headers changes the text size
					// of the shared Paint.
					paint.TextSize = (float)(settings.LabelStyle.TextSize * ObviTro.DENSITY);
					canvas.DrawText(legend.Label, legend.LabelX, legend.LabelY, paint);
				}
			}
		}
	}
}
