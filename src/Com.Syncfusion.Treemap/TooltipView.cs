/*
 * Draws a treemap tooltip as a rounded box with a triangular pointer under it, placed inside a
 * parent FrameLayout. CalculateSizeAndPosition must run before drawing: it sizes the box from the
 * measured content, places it above the touch point and records the pointer tip in fields that
 * OnDraw reads. With IsDefaultView set, OnDraw also writes the settings' text.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Com.Syncfusion.Treemap
{
	class TooltipView : FrameLayout
	{
		float xPos       = 0;
		float yPos       = 0;
		float width      = 0;
		float height     = 0;
		float pointerLength;
		float nosePointX = 0f;
		float nosePointY = 0f;

		/// <summary>
		/// Only this constructor turns drawing on, which a FrameLayout needs before OnDraw is
		/// called.
		/// </summary>
		internal TooltipView(Context context) : base(context) { this.SetWillNotDraw(false); }
		internal TooltipView(Context context,IAttributeSet attrs) : base(context,attrs) { }
		internal TooltipView(Context context,IAttributeSet attrs,int defStyleAttr) : base(context,attrs,defStyleAttr) { }
		internal TooltipView(Context context,IAttributeSet attrs,int defStyleAttr,int defStyleRes) : base(context,attrs,defStyleAttr,defStyleRes) { }
		protected TooltipView(nint javaReference,Android.Runtime.JniHandleOwnership transfer) : base(javaReference,transfer) { }
		internal TooltipSetting TooltipSettings { get; set; }
		internal bool IsDefaultView { get; set; }
		internal Rect LabelRect     { get; set; }

		internal void CalculateSizeAndPosition(FrameLayout tooltipView,int x,int y,int totalWidth,int totalHeight,View tooltipContent)
		{
			pointerLength = TooltipSettings.PointerLength;
			width         = tooltipContent.MeasuredWidth;
			height        = tooltipContent.MeasuredHeight;
			if (!IsDefaultView)
			{
				tooltipContent.SetX(TooltipSettings.MarginLeft);
				tooltipContent.SetY(TooltipSettings.MarginTop);
				width  += TooltipSettings.MarginLeft + TooltipSettings.MarginRight;
				height += TooltipSettings.MarginTop + TooltipSettings.MarginBottom;
			}

			// Centres the box horizontally on x and puts its bottom at y.
			xPos = x - (width / 2);
			yPos = y - height;

			nosePointY = height - pointerLength / 2;
			// Keeps the tip over x after clamping: x 20, width 100 gives xPos -30, tip 20, box at
			// 0; x 280, width 100, totalWidth 300 gives tip 80 and box at 200, landing on 280.
			nosePointX = (xPos < 0) ? (width / 2 + xPos) : ((x + width / 2 > totalWidth) ? (x + width / 2 - totalWidth + width / 2) : width / 2);
			float right = x + width / 2;
			xPos       = (xPos < 0) ? 0 : (right > totalWidth) ? totalWidth - width : xPos;
			FrameLayout.LayoutParams parms        = new FrameLayout.LayoutParams((int)width,(int)height);
			parms.LeftMargin   = (int)(xPos);
			parms.TopMargin    = (int)(yPos - pointerLength/2f);
			tooltipView.LayoutParameters = parms;
		}

		protected override void OnDraw(Canvas canvas)
		{
			base.OnDraw(canvas);
			Paint backgroundPaint = new Paint();
			if(TooltipSettings==null)
				return ;
			backgroundPaint.Color = TooltipSettings.BackgroundColor;
			backgroundPaint.AntiAlias = true;
			backgroundPaint.SetStyle(Paint.Style.Fill);
			// The box is inset by 3 density-scaled units at top and sides, and its bottom stops
			// pointerLength above the view's bottom to leave room for the pointer.
			var margin = 3f*ObviTro.DENSITY;
			RectF rectF;
			if(pointerLength>0)
				rectF= new RectF(margin,margin , width- margin, height-pointerLength);
			else
				rectF = new RectF(margin,margin , width- margin, height-margin);
			DrawBackground(canvas, rectF, nosePointX, nosePointY, backgroundPaint, 5f*ObviTro.DENSITY);

			backgroundPaint.Color    = TooltipSettings.TextColor;
			backgroundPaint.TextSize = TooltipSettings.TextSize;
			backgroundPaint.SetTypeface(TooltipSettings.TypeFace);
			if (IsDefaultView)
			{
				// Subtracting the text bounds' centre from the box centre centres the drawn text
				// in the box.
				canvas.DrawText(TooltipSettings.Value, rectF.CenterX() - LabelRect.ExactCenterX(), rectF.CenterY() - LabelRect.ExactCenterY(), backgroundPaint);
			}
		}

		private void DrawBackground(Android.Graphics.Canvas canvas, Android.Graphics.RectF rectF, float xPos, float yPos,  Android.Graphics.Paint backgroundPaint, float cornerRadius)
		{
			// The pointer base is pointerLength wide and lies pointerLength/2 above the tip, which
			// is the box's bottom edge.
			float startY = pointerLength / 2;
			float endX = pointerLength / 2;
			DrawTooltip(canvas, rectF, backgroundPaint, xPos, yPos, xPos - endX, yPos - startY, xPos + endX, yPos - endX, cornerRadius);
		}

		private void DrawTooltip(Android.Graphics.Canvas canvas, Android.Graphics.RectF rectF, Android.Graphics.Paint backgroundPaint, float xPos, float yPos, float startX, float startY, float endX, float endY, float cornerRadius)
		{
			Android.Graphics.Path path = new Android.Graphics.Path();
			path.Reset();
			// If the base would run into a rounded corner and the box is wide enough, the base
			// slides inward to two corner radii from the edge while the tip stays put, so the
			// pointer leans.
			var isEnoughSpace = 2 * cornerRadius + pointerLength < rectF.Width() - cornerRadius;
			if (startX - 2 * cornerRadius < rectF.Left && isEnoughSpace)
			{
				startX = rectF.Left + 2 * cornerRadius;
				endX   = startX + pointerLength;
			}
			else if (endX + 2 * cornerRadius > rectF.Right && isEnoughSpace)
			{
				endX   = rectF.Right - 2 * cornerRadius;
				startX = endX - pointerLength;
			}

			path.MoveTo(startX, startY);
			path.LineTo(xPos, yPos);
			path.LineTo(endX, endY);
			path.LineTo(startX, startY);
			path.AddRoundRect(rectF, cornerRadius, cornerRadius, Android.Graphics.Path.Direction.Cw);
			// Outline first, fill second, so the fill covers the inner half of the stroke.
			canvas.DrawPath(path,TooltipSettings.StrokePaint);
			canvas.DrawPath(path, backgroundPaint);
		}
	}
}
