/*
 * Holds the appearance of a treemap tooltip: duration, text color, typeface, text size, fill and
 * stroke colors, margins and pointer length. Sizes are stored as given but read back multiplied by
 * ObviTro.DENSITY, so drawing code gets scaled values directly. Setters only assign when the value
 * differs and raise no events. The stroke color is also kept in StrokePaint, which the tooltip
 * view uses to outline its shape.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Color = Android.Graphics.Color;

namespace Com.Syncfusion.Treemap
{
	public class TooltipSetting
	{
		private int duration      = 1;
		private Color textColor   = Android.Graphics.Color.ParseColor("#FFFFFF");
		private Typeface typeFace = Typeface.Create("Roboto-Regular", TypefaceStyle.Normal);
		private float textSize    = 14f;
		private Color backgroundColor = Android.Graphics.Color.ParseColor("#444B53");
		private Color strokeColor     = Android.Graphics.Color.ParseColor("#E7EBF0");
		private float marginLeft      = 12f;
		private float marginTop       = 10f;
		private float marginRight     = 12f;
		private float marginBottom    = 10f;
		private float pointerLength   = 8f;

		/// <summary>
		/// Field initializers have already run, so the paint picks up the default stroke color.
		/// </summary>
		public TooltipSetting() 
		{
			InitilizeStrokePaint();
		}
		
		public int Duration
		{
			get { return duration; }
			set
			{
				if (duration != value)
				{
					duration = value;
				}
			}
		}
		
		public Color TextColor
		{
			get { return textColor; }
			set
			{
				if (textColor != value)
				{
					textColor = value;
				}
			}
		}
		
		public Typeface TypeFace
		{
			get { return typeFace; }
			set
			{
				if (typeFace != value)
				{
					typeFace = value;
				}
			}
		}
		
		public float TextSize
		{
			// Stored raw, read scaled: setting 14 with a DENSITY of 2 reads back 28, so writing a
			// read value back would scale it a second time.
			get { return textSize * ObviTro.DENSITY; }
			set
			{
				if (textSize != value)
				{
					textSize = value;
				}
			}
		}
		
		public Color BackgroundColor
		{
			get { return backgroundColor; }
			set { if (backgroundColor != value) { backgroundColor = value; } }
		}

		public Color StrokeColor
		{
			get { return strokeColor; }
			set
			{
				if (strokeColor != value)
				{
					strokeColor       = value;
					// Kept in sync here because StrokePaint is built once and would otherwise keep
					// the old color.
					StrokePaint.Color = value;
				}
			}
		}
		
		public float MarginTop
		{
			get { return marginTop * ObviTro.DENSITY; }
			set
			{
				if (marginTop != value)
				{
					marginTop = value;
				}
			}
		}
		
		public float MarginLeft
		{
			get { return marginLeft * ObviTro.DENSITY; }
			set
			{
				if (marginLeft != value)
				{
					marginLeft = value;
				}
			}
		}
		
		public float MarginRight
		{
			get { return marginRight * ObviTro.DENSITY; }
			set
			{
				if (marginRight != value)
				{
					marginRight = value;
				}
			}
		}
		
		public float MarginBottom
		{
			get { return marginBottom * ObviTro.DENSITY; }
			set
			{
				if (marginBottom != value)
				{
					marginBottom = value;
				}
			}
		}
		
		public float PointerLength
		{
			get { return pointerLength * ObviTro.DENSITY; }
			set
			{
				if (pointerLength != value)
				{
					pointerLength = value;
				}
			}
		}

		internal Context Context { get; set; }

		internal string Value { get; set; }
		internal Paint StrokePaint { get; set; }

		/// <summary>
		/// Overridable hook for a custom tooltip view; the base returns null.
		/// </summary>
		public virtual View GetView(Object data,Context context) { return null; }


		private void InitilizeStrokePaint() 
		{
			// Two-pixel anti-aliased outline whose color follows StrokeColor.
			StrokePaint             = new Paint();
			StrokePaint.SetStyle(Paint.Style.Stroke);
			StrokePaint.AntiAlias   = true;
			StrokePaint.StrokeWidth = 2f;
			StrokePaint.Color       = StrokeColor;
		}
	}
}
