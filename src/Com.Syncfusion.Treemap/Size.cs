/*
 * Holds a width and height as doubles, plus internal X and Y coordinates that only the
 * four-argument constructor sets; the parameterless constructor gives 0 by 0.
 */
using System;
using Android.Graphics;

namespace Com.Syncfusion.Treemap
{
	public class Size
	{
		/// <summary>
		/// Shared instance marking no size, with NaN in both dimensions.
		/// </summary>
		public static Size EMPTY = new Size(Double.NaN, Double.NaN);

		internal double X;

		internal double Y;

		double height;

		double width;

		public Size()
		{
			height = 0;
			width = 0;
		}

		public Size(double width,double height)
		{
			this.height = height;
			this.width = width;
		}

		public Size(double x, double y, double width, double height)
		{
			this.width = width;
			this.height = height;
			X = x;
			Y = y;
		}

		public Double Width
		{
			get{ return width; }
			set{ width = value; }
		}

		public Double Height
		{
			get{ return height; }
			set{ height = value; }
		}
		
	}
	
}
