using System;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Space kept free on each side of a control in its layout cell.
	/// </summary>
	[Serializable, TypeConverter( typeof( InsetsConverter ) )]
	public struct Insets
	{
		public Insets( int left, int top, int right, int bottom ) : this()
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; set; }

		public int Top { get; set; }

		public int Right { get; set; }

		public int Bottom { get; set; }
	}

	/// <summary>
	/// Where a control smaller than its layout cell stands in it.
	/// </summary>
	public enum AnchorTypes
	{
		Center,
		North,
		NorthEast,
		East,
		SouthEast,
		South,
		SouthWest,
		West,
		NorthWest
	}

	/// <summary>
	/// Which way a control fills its layout cell.
	/// </summary>
	public enum FillType
	{
		None,
		Horizontal,
		Vertical,
		Both
	}

	/// <summary>
	/// Where a control stands in a grid-bag layout: its cell and span, the share of extra space
	/// it takes, how it fills and anchors in its cell, its insets and padding.
	/// </summary>
	[Serializable]
	public class GridBagConstraints
	{
		public GridBagConstraints()
		{
			CellSpanX = 1;
			CellSpanY = 1;
			IsEmpty = true;
		}

		public int GridPosX { get; set; }

		public int GridPosY { get; set; }

		public int CellSpanX { get; set; }

		public int CellSpanY { get; set; }

		public double WeightX { get; set; }

		public double WeightY { get; set; }

		public AnchorTypes Anchor { get; set; }

		public FillType Fill { get; set; }

		public Insets Insets { get; set; }

		public int IpadX { get; set; }

		public int IpadY { get; set; }

		/// <summary>
		/// Gets or sets whether the constraints were never given to a control.
		/// </summary>
		public bool IsEmpty { get; set; }
	}
}
