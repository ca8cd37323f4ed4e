using System;
using System.Collections;
using System.Drawing;

using System.Drawing.Imaging;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Syncfusion.Windows.Forms;

using Syncfusion.Drawing;
using System.Security.Permissions;


namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	/// <summary>
	/// Renderer class that lays all <see cref="BarItem"/>s in one row.
	/// </summary>
	public class SingleLineBarRenderer : BarRenderer
	{
		#region fields
		/// <summary>
		/// Stores last preferred size to avoid computing it again when invalidation occurs.
		/// </summary>
		protected SizeF lastKnownPreferredSize = SizeF.Empty;
		#endregion
		#region constructor

		/// <summary>
		/// Initializes new instance of <see cref=" SingleLineBarRenderer" /> class
		/// </summary>
		/// <param name="parent"> Bar Control instance. </param>
		public SingleLineBarRenderer( IBarControl parent )
			: base( parent )
		{
		}
		#endregion
		#region  Public Methods
		/// <summary>
		/// This method is invoked when bounds are affected. 
		/// Stores last known preferred size to avoid unneccessary recomputing.
		/// </summary>
		protected override void OnBoundsAffected( )
		{
			// Clears the cache so the next layout measures again.
			lastKnownPreferredSize = SizeF.Empty;
			base.OnBoundsAffected( );
		}
		/// <summary>
		/// Corrects display bounds. 
		/// This method is invoked from BarItem's ExceededDisplayRectangle property.
		/// </summary>
		/// <param name="bounds">bounds to correct.</param>
		/// <returns>corrected bounds.</returns>
		protected virtual RectangleF CorrectDisplayBounds( RectangleF bounds )
		{
			return bounds;
		}
		/// <summary>
		/// This method is invoked after item positions are computed.
		/// </summary>
		/// <param name="gp">graphics provider.</param>
		public virtual void AfterComputeBarItemPositions( Syncfusion.Drawing.IGraphicsProvider gp )
		{
		}
		/// <summary>
		/// The implementation here just makes all the positions and sizes in
		/// barItemRenderer valid.
		/// For being more efficient, this might be overriden by providing a static
		/// cache that contains widths and heights of SingleLineBarRenderer for a given
		/// bounds.
		/// </summary>
		/// <param name="gp">The graphics provider.</param>
		public override void ComputeBarItemPositions( IGraphicsProvider gp )
		{
			// With no renderers, InvisibleBarItems keeps its previous contents.
			if ( barItemRenderers.Count <= 0 )
				return;
			( (ArrayList)InvisibleBarItems ).Clear( );
			// The returned size is discarded. The call is made for its side effect of filling
			// lastKnownPreferredSize.
			if ( lastKnownPreferredSize == Size.Empty )
				GetPreferredSize( gp );

			float myHeight = Math.Max(lastKnownPreferredSize.Height, this.tdbounds.Height) - padY;

			float myX = tdbounds.X + padX;
			myX = (float)Math.Round( myX );
			float myDY = tdbounds.Y + padY / 2f;
			bool inGroup = false;
			bool anyGroupsShown = false;
			bool overflow = false;
			foreach ( IBarItemRenderer renderer in barItemRenderers )
			{
				bool visible = ShouldDrawVisible( renderer.BarItem, true );
				bool rightToLeft = parent.IsRightToLeft;
				// The gap is added only after some item has been shown, and only once per run of
				// hidden items, because inGroup stays set until a visible item is placed.
				if ( Bar.IsGroupBeginning( renderer.BarItem ) && !inGroup && anyGroupsShown )
					if ( visible || renderer.BarItem.Manager == null || renderer.BarItem.Manager is MainFrameBarManager )
					{
						inGroup = true;
						myX += separatorAreaX;
					}
				SizeF preferred = renderer.GetPreferredSize( gp );
				float myRowHeight = preferred.Height;
				float renDY = myDY;
				{
					if ( myRowHeight < myHeight )
						if ( renderer.NeedCenterVAlign )
						{
							renDY += ( myHeight - myRowHeight ) / 2;
							// If centring pushes the item past the bounds height, it falls back to
							// the top offset.
							if ( renDY + myRowHeight > tdbounds.Height )
								renDY = myDY;
						}
				}
				float myXPos = preferred.Width;
				// Mirrors the running offset. For example, width 200, myX 10, item width 30 and
				// padX 4 give x = 200 - 10 - 30 + 4 = 164.
				float x = rightToLeft ? tdbounds.Width - myX - myXPos + padX : myX;

				renderer.Bounds = new RectangleF(
					x,
					renDY,
					myXPos,
					myRowHeight );
				bool overbounds = false;
				RectangleF r = tdbounds;
				r = CorrectDisplayBounds( r );
				// && binds tighter than ||, so the left-edge test applies only in right-to-left
				// layout, while the right-edge test applies in both directions.
				if ( rightToLeft && x < r.Left || ( x + myXPos > r.Right ) )
				{
					if ( visible )
						overbounds = true;
					visible = false;
				}
				// Once one item has overflowed, every later item is hidden as well unless the bar
				// allows reordering when shrunk.
				if ( overflow && !this.Bar.AllowItemsReorderOnShrunk )
				{
					if ( visible )
						overbounds = true;
					visible = false;
				}
				// Items that are hidden only because ShouldDrawVisible(item, false) is false are
				// not listed as invisible.
				if ( overbounds || ( !visible && ShouldDrawVisible( renderer.BarItem, false ) ) )
				{
					( (ArrayList)InvisibleBarItems ).Add( renderer.BarItem );
					overflow = true;
				}
				if ( visible )
				{
					anyGroupsShown = true;
					inGroup = false;
					renderer.Visible = true;
					myX += myXPos;
				}
				else
					renderer.Visible = false;
			}
			this.AfterComputeBarItemPositions( gp );
		}
		/// <summary>
		/// Gets the preferred size for this SingleLineBarRenderer.
		/// </summary>
		/// <param name="gp">The graphics provider.</param>
		/// <returns>A SizeF structure that represents preferred size.</returns>
		protected SizeF GetPreferredSize( IGraphicsProvider gp )
		{
			SizeF preferredSize = SizeF.Empty;
			this.GetPreferredSize( gp, ref preferredSize );
			return preferredSize;
		}
		/// <summary>
		/// Gets the preferred size for this SingleLineBarRenderer.
		/// </summary>
		/// <param name="gp">The graphics provider.</param>
		/// <param name="preferredSize">The preferred size.</param>
		public override void GetPreferredSize( IGraphicsProvider gp, ref SizeF preferredSize )
		{
			bool isWrappable = false;
			Size sizeOfStuffNotToBeDrawn = Size.Empty;
			// An empty incoming size measures only the padding plus the first renderer. A
			// non-empty size sums every drawn item and its group gaps.
			if ( preferredSize == Size.Empty )
			{
				preferredSize = new SizeF( padX,
					padY );
				if ( barItemRenderers.Count > 0 )
					preferredSize = preferredSize + ( (IBarItemRenderer)barItemRenderers[0] ).GetPreferredSize( gp );
			}
			else
			{
				int groups = 0;
				bool canAddGroup = false;
				preferredSize = new SizeF( padX,
					padY );

				// With MultiLine style no items are summed, so the width stays at padX and is then
				// clamped to 10.
				if ( ( this.Bar.BarStyle & BarStyle.MultiLine ) == 0 )
				{
					if ( barItemRenderers.Count > 0 )
						foreach ( IBarItemRenderer renderer in barItemRenderers )
						{
							BarItem item = renderer.BarItem;
							bool newGroup = false;
							if ( canAddGroup && this.Bar.IsGroupBeginning( item ) )
							{
								++groups;
								newGroup = true;
							}
							if ( !isWrappable )
								isWrappable = ( renderer as BarItemRenderer ).ShouldDrawImage( );
							if ( this.ShouldDrawVisible( item, true ) )
							{
								canAddGroup = true;
								SizeF itemPrefSize = renderer.GetPreferredSize( gp );
								preferredSize.Width += itemPrefSize.Width;
								if ( preferredSize.Height < itemPrefSize.Height + padY )
								{
									preferredSize.Height = itemPrefSize.Height + padY;
								}
							}
							else
							{
								Size cursize = item.GetImageSizeInternal( parent.LargeIcons );
								if ( sizeOfStuffNotToBeDrawn.Width < cursize.Width )
								{
									sizeOfStuffNotToBeDrawn.Width = cursize.Width;
								}
								if ( sizeOfStuffNotToBeDrawn.Height < cursize.Height )
								{
									sizeOfStuffNotToBeDrawn.Height = cursize.Height;
								}
							}
							// Undoes the group count for an undrawn group start, except when the
							// manager is null or a MainFrameBarManager, matching the check in
							// ComputeBarItemPositions.
							if ( !ShouldDrawVisible( renderer.BarItem, true ) &
								newGroup )
								if ( renderer.BarItem.Manager != null && !( renderer.BarItem.Manager is MainFrameBarManager ) )
									--groups;
						}
					// For example, padX 4, three drawn items 20 wide and one group with
					// separatorAreaX 6 give 4 + 60 + 6 = 70.
					preferredSize.Width += groups * separatorAreaX;
				}
				if ( preferredSize.Width < 10.0f )
				{
					preferredSize.Width = 10.0f;
				}
			}
			if ( preferredSize.Width < 10.0f )
			{
				preferredSize.Width = 10.0f;
			}
			// When any item draws an image, the height grows to fit the largest image among the
			// undrawn items plus both paddings.
			if ( isWrappable && parent != null && preferredSize.Height < sizeOfStuffNotToBeDrawn.Height + padY + BarItemRenderer.PadY * 2 )
			{
				preferredSize.Height = sizeOfStuffNotToBeDrawn.Height + padY + BarItemRenderer.PadY * 2;
			}
			// Heights of 22 or less are raised to 30.
			if ( preferredSize.Height <= 22 )
			{
				preferredSize.Height = 30;
			}
			this.lastKnownPreferredSize = preferredSize;
		}
		#endregion
	}
}
