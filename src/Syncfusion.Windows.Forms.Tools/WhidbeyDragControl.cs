/*
 * Builds a drag guide from three cooperating types: the drag control creates an outer and an inner
 * child, routes their mouse events to its own handlers and loads five target bitmaps. The target
 * control paints its image and outlines it while the mouse is inside. The inner control hosts a
 * borderless topmost form. On each mouse move it finds which target rectangle holds the cursor.
 * When that target changes, it raises leave for the old one, asks subscribers whether the new one
 * may be highlighted, then raises enter and repaints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Summary description for WhidbeyDragControl.
	/// </summary>
	internal class WhidbeyDragControl : DragControl
	{
		/// <summary>
		/// Both children report enter, leave and mouse-up to the same handlers, so the parent sees
		/// one stream of events; only the inner child also asks whether a target may be
		/// highlighted.
		/// </summary>
		public WhidbeyDragControl()
		{
			m_OuterControl = new WhidbeyOuterDragControl( this );
			m_OuterControl.OnMouseEnter += new MouseEnterHandler( MouseEnterEvent );
			m_OuterControl.OnMouseLeave += new MouseLeaveHandler( MouseLeaveEvent );
			m_OuterControl.OnMouseUp += new MouseUpHandler( MouseUpEvent );

			m_InnerControl = new WhidbeyInnerDragControl( this );
			m_InnerControl.OnMouseEnter += new MouseEnterHandler( MouseEnterEvent );
			m_InnerControl.OnMouseLeave += new MouseLeaveHandler( MouseLeaveEvent );
			m_InnerControl.OnMouseUp += new MouseUpHandler( MouseUpEvent );
			m_InnerControl.OnAllowHighlight += new AllowHighlightHandler( AllowHighlightEvent );
		}

		/// <summary>
		/// Fills the image slots in a fixed order: 0 left, 1 top, 2 right, 3 bottom, 4 inner.
		/// </summary>
		protected override void InitializeImages()
		{
			string currentFolder = WhidbeyDragControlConsts.DEF_IMAGES_PATH;
			int index = 0;
			Bitmap sourceImage = null;

			// Load left target image.
			sourceImage = ( Bitmap )ImageLoader.Load( currentFolder +
				WhidbeyDragControlConsts.DEF_LEFT_TARGET_IMAGE_NAME );			

			// new Bitmap copies the loaded image into a separate bitmap, so each slot owns its own
			// instance.
			m_Images[ index++ ] = new Bitmap( sourceImage );

			// Load top target image.
			sourceImage = ( Bitmap )ImageLoader.Load( currentFolder +
				WhidbeyDragControlConsts.DEF_TOP_TARGET_IMAGE_NAME );	

			m_Images[ index++ ] = new Bitmap( sourceImage );

			// Load right target image.
			sourceImage = ( Bitmap )ImageLoader.Load( currentFolder +
				WhidbeyDragControlConsts.DEF_RIGHT_TARGET_IMAGE_NAME );	

			m_Images[ index++ ] = new Bitmap( sourceImage );

			// Load bottom target image.
			sourceImage = ( Bitmap )ImageLoader.Load( currentFolder +
				WhidbeyDragControlConsts.DEF_BOTTOM_TARGET_IMAGE_NAME );	

			m_Images[ index++ ] = new Bitmap( sourceImage );

			// Load inner target image.
			sourceImage = ( Bitmap )ImageLoader.Load( currentFolder +
				WhidbeyDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME );		
			// Pixels of this exact colour become transparent before the copy is taken, so the
			// stored inner image carries that transparency.
			sourceImage.MakeTransparent(Color.FromArgb(85, 198, 47));
			m_Images[ index++ ] = new Bitmap( sourceImage );	
		}
	}

	/// <summary>
	/// Summary description for WhidbeyDragTargetControl.
	/// </summary>
	internal class WhidbeyDragTargetControl : DragTargetControl
	{
		#region Constants

		/// <summary>
		/// Colour of the outline drawn while the mouse is over the target.
		/// </summary>
		private static readonly Color DEF_HILIGHT_COLOR = Color.FromArgb(65, 112, 202); 

		#endregion

		#region Constructor

		public WhidbeyDragTargetControl()
		{
		}

		#endregion

		/// <summary>
		/// The image is stretched to fill the client rectangle; the outline, however, is sized from
		/// the image itself.
		/// </summary>
		public override void OnPaint( object sender, PaintEventArgs e )
		{
			// Draw inactive image.
			e.Graphics.DrawImage( inactiveImage,
				m_internalControl.ClientRectangle );

			if( m_mouseIn )
			{
				// DrawRectangle covers width + 1 pixels, so a 32x32 image gives a 0,0,31,31
				// rectangle that spans pixels 0 to 31 exactly.
				Rectangle imageSize = new Rectangle( 0, 0, inactiveImage.Width - 1,
					inactiveImage.Height - 1 );  
				e.Graphics.DrawRectangle( new Pen( DEF_HILIGHT_COLOR ), imageSize );
			}
		}

		/// <summary>
		/// Returns the inactive image whether or not the mouse is inside; hover only adds the
		/// outline in OnPaint.
		/// </summary>
		public override Image CurrentImage
		{
			get
			{
				return inactiveImage;	
			}
		
		}
	}
	
	/// <summary>
	/// Summary description for WhidbeyInnerDragControl.
	/// </summary>
	internal partial class WhidbeyInnerDragControl :  DragInnerControl, IArrowDragControl
	{
		private static readonly Color DEF_SELECT_COLOR = Color.FromArgb(65, 112, 202); 
		/// <summary>
		/// These indexes follow the same left, top, right, bottom, inner order as the image slots.
		/// </summary>
		private const int DEF_LEFT_TARGET = 0;
		private const int DEF_TOP_TARGET = 1;
		private const int DEF_RIGHT_TARGET = 2;
		private const int DEF_BOTTOM_TARGET = 3;
		private const int DEF_TAB_TARGET = 4;

		private const int DEF_BORDER_WIDTH = 1;

		// Member variables.

		// Stores control size.
		private System.Drawing.Size m_ControlSize;

		// This image lays in the center of arrows.
		private Bitmap m_innerCross;

		// cross center
		private Point m_crossLocation;

		// tab size
		private Size m_tabSize;

		// This path is painted when mouse is over a specific arrow.
		private Point[] m_hilightPath;

		// Size of target rectangles.
		private Size m_hitSize;

		private bool m_bTabbedSelection;

		#region IDragControl Members
		
		public event MouseEnterHandler OnMouseEnter;
		public event MouseLeaveHandler OnMouseLeave;
		public event AllowHighlightHandler OnAllowHighlight;

		protected override void InitializeControl()
		{
			m_internalControl = new System.Windows.Forms.Form();
			m_internalControl.ShowInTaskbar = false;
			m_internalControl.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			// When the internal form TransparencyKey is set, we should set the TopMost property to true. 
			// These are workaround suggested by the MS for the Form transparency bug in .net framework.
			m_internalControl.TransparencyKey = m_internalControl.BackColor;
			// With Manual start position, the form keeps whatever location the code assigns
			// instead of being placed by Windows.
			m_internalControl.StartPosition = FormStartPosition.Manual;
			m_internalControl.TopMost = true;
			m_internalControl.Paint +=new PaintEventHandler(OnPaint);
			// Takes slot 4 from the parent, the inner image loaded last in InitializeImages.
			m_innerCross = this.m_ParentControl.GetImage( 4 );
		}
		/// <summary>
		/// Returns true when the screen point lies in any target rectangle, even if highlighting
		/// that target is refused.
		/// </summary>
		public override bool ProcessMouseMove(Point point)
		{
			bool b = false;			
			// The incoming point is in screen coordinates and is converted to the form's client
			// space before hit-testing.
			point = m_internalControl.PointToClient(point);

			int activeIndex = -1;
			int ii;
			// The first rectangle containing the point wins, so overlapping rectangles resolve to
			// the lower index.
			for(ii = 0; ii < DragControlConsts.DEF_INNER_CONTROL_COUNT; ii++)
				if(m_Rectangles[ii].Contains(point))
				{
					point.X -= m_Rectangles[ii].Location.X;
					point.Y -= m_Rectangles[ii].Location.Y;
					activeIndex = ii;
					b = true;
					break;
				}

			// Events and repaints happen only when the target changes, so moves within one target
			// raise nothing.
			if(m_ActiveControlIndex != activeIndex)
			{
				m_hilightPath = null;
				if(m_ActiveControlIndex != -1)
				{
					if(this.OnMouseLeave != null)
					{
						// The index is turned into a DragTarget by looking up the enum member's
						// name and parsing it back.
						string s = Enum.GetName(this.DragTarget.GetType(), m_ActiveControlIndex);
						DragTarget dt = (DragTarget)Enum.Parse(this.DragTarget.GetType(), s);
						this.OnMouseLeave(this, new DragControlEventArgs(dt ,this.ControllerRect));
					}

					m_internalControl.Invalidate();
				}

				// Highlighting stays off unless a subscriber allows it, so with no subscriber the
				// active index always falls back to -1.
				bool allowHighlight = false;
				string s1 = Enum.GetName(this.DragTarget.GetType(), activeIndex);
				DragTarget dt1 = (DragTarget)Enum.Parse(this.DragTarget.GetType(), s1);

				if(this.OnAllowHighlight != null)
				{
					AllowHighlightEventArgs ea = new AllowHighlightEventArgs(dt1);
					this.OnAllowHighlight(this, ea);
					allowHighlight = ea.AllowHighlight;
				}

				if(allowHighlight)
				{
					if(activeIndex != -1)
					{
						m_hilightPath = this.GenerateGraphicsPath(activeIndex);

						if(this.OnMouseEnter != null)
							this.OnMouseEnter(this, new DragControlEventArgs(dt1, this.ControllerRect));
						m_internalControl.Invalidate();
					}
	
					// A refused target is stored as -1, so the next move over it differs from the
					// active index and asks permission again.
					m_ActiveControlIndex = activeIndex;
				}
				else
					m_ActiveControlIndex = -1;
				
			}

			return b;
		}
		#endregion
	}
}
