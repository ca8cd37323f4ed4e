/*
 * Draws an office-style button from theme images. LoadImages fetches six left, fill and right
 * pieces for the normal and disabled states, and ConstructBG composites them at the button's
 * current size into BgImage or BgImageDisabled, plus a gamma-adjusted BgHighlight when enabled. A
 * theme change disposes the cached bitmaps and reloads them, and Dispose unhooks that handler.
 * When the item has an owner, OnPaint passes background, image and text drawing to the owner's
 * renderer; otherwise it uses the base painting.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;

using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Themes;

#pragma warning disable 0809
#pragma warning disable 1591

namespace Syncfusion.Windows.Forms.Tools
{
   [System.Drawing.ToolboxBitmap(typeof(OfficeButton), "ToolboxIcons.OfficeButton.bmp")]
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.None)]
	public class OfficeButtonAdv : OfficeButton
	{
		#region variables
		public Bitmap BgImage,BgImageDisabled;
		#endregion

		public float radius=6;

		#region properties
		Image customImage;
		public Bitmap BgHighlight;
		List<Bitmap> buttonImages=new List<Bitmap>();
		/// <summary>
		/// Order matters: indexes 0 to 2 are left, fill and right for the enabled state, and 3 to 5
		/// are the same for disabled, as ConstructBG reads them.
		/// </summary>
		public List<Bitmap> ButtonImages
		{
			get
			{
				return buttonImages;
			}
			set
			{
				// A null list, or one without exactly six bitmaps, is ignored without notice,
				// leaving the old list and backgrounds as they were.
				if(value!=null&&value.Count==6)
				{
					this.buttonImages=value;
					ConstructBG();
				}
			}
		}
		#endregion

		#region constructors
		public OfficeButtonAdv()
		{
			// Removing before adding keeps one subscription per instance; because the theme event
			// is static, its handler holds this button until Dispose removes it.
			Syncfusion.Windows.Forms.Themes.SyncfusionTheme.ThemeChanged -= new EventHandler(SyncfusionTheme_ThemeChanged);
			Syncfusion.Windows.Forms.Themes.SyncfusionTheme.ThemeChanged += new EventHandler(SyncfusionTheme_ThemeChanged);
		}

		#endregion

		#region BG Contruction

        /// <summary>
        /// All six pieces must exist; if any is missing, the list is cleared and BgImage is set to
        /// null, while BgImageDisabled and BgHighlight keep their references.
        /// </summary>
        public void LoadImages()
        {
            Bitmap bitmap = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonLeft);
            Bitmap fill = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonFill);
            Bitmap right = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonRight);
            Bitmap leftDisabled = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonLeftDisabled);
            Bitmap fillDisabled = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonFillDisabled);
            Bitmap rightDisabled = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonRightDisabled);

            if (bitmap != null && fill != null && right != null && leftDisabled != null && fillDisabled != null && rightDisabled != null)
            {
                this.buttonImages.Clear();
                this.buttonImages.Add(bitmap);
                this.buttonImages.Add(fill);
                this.buttonImages.Add(right);
                this.buttonImages.Add(leftDisabled);
                this.buttonImages.Add(fillDisabled);
                this.buttonImages.Add(rightDisabled);
                this.ConstructBG();
            }
            else
            {
                this.BgImage = null;
                this.ButtonImages.Clear();
            }
        }
		/// <summary>
		/// Renders only for the current Enabled state: a disabled button fills BgImageDisabled, and
		/// an enabled one fills BgImage and BgHighlight, so the other state's image is built only
		/// by a later call made in that state.
		/// </summary>
		void ConstructBG()
		{
			Rectangle rect =this.Bounds;
			int xmv=0,ymv=0,x1mv=0,y1mv=0,w=0,h=0,x1=0,y1=0,xn=0,yn=0;
			float x=(float)rect.X,y=(float)rect.Y,width=(float)rect.Width,height=(float)rect.Height;
			w=this.Width;
			h=this.Height;
			// A zero Width or Height makes this Bitmap constructor throw ArgumentException.
			Bitmap img=new Bitmap(w,h);
			Bitmap img2=null;
            if (Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonMini) != null && Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonMiniDisabled) != null)
            {
                if (this.Enabled)
                    img2 = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonMini);
                else
                    img2 = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(ImageKeys.ButtonMiniDisabled);
            }
			
			Graphics g=Graphics.FromImage(img);
			if(this.buttonImages.Count==6)
			{
				ImageAttributes att=new ImageAttributes();
				Bitmap left=ButtonImages[0],right=ButtonImages[2];
				if(this.Enabled==false)
				{
					left=ButtonImages[3];right=ButtonImages[5];
				}
				// At 45 pixels wide or less, the single mini image is stretched over the whole
				// button instead of left, fill and right pieces, when the theme has mini images.
				if(rect.Width>45||img2==null)
				{
				ImageAttributes att1=new ImageAttributes();
				// Tile wrap mode makes stretched pieces sample wrapped pixels at their edges
				// rather than fading into a blank border.
				att1.SetWrapMode(WrapMode.Tile);
				g.DrawImage(left,new Rectangle(0,0,left.Width,h),0,0,left.Width,left.Height,GraphicsUnit.Pixel,att1);
				g.DrawImage(right,new Rectangle(w-left.Width,0,right.Width,h),0,0,right.Width,right.Height,GraphicsUnit.Pixel,att1);
				// Example: a 100 pixel wide button with 5 pixel left and right pieces draws left
				// at 0 and right at 95, and the fill runs from 5 over 92 pixels, overlapping the
				// right piece by two.
				Rectangle fillrect=new Rectangle(left.Width,0,w-right.Width-left.Width+2,h);
				Bitmap fill=(this.Enabled)?ButtonImages[1]:ButtonImages[4];
				g.DrawImage(fill,fillrect,0,0,fill.Width,fill.Height,GraphicsUnit.Pixel,att1);
				}
				else
				{
					// The mini image is stretched to the full button size in one draw.
					g.DrawImage(img2,0,0,w,h);
				}		
				if(this.Enabled==false)
				{
					// A disabled build leaves BgImage and BgHighlight as they were.
					BgImageDisabled=img;
				}
				else
				{
					this.BgImage=img;
					// The highlight repeats the same layout into a second bitmap, drawn with gamma
					// 1.8 so it differs in brightness from BgImage.
					BgHighlight=new Bitmap(BgImage.Width,BgImage.Height);
					g=Graphics.FromImage(BgHighlight);
					left=ButtonImages[0];
					right=ButtonImages[2];
					if(this.Enabled==false)
					{
						left=ButtonImages[3];right=ButtonImages[5];
					}
					if(rect.Width>45||img2==null)
					{
					ImageAttributes att1=new ImageAttributes();
					att1.SetWrapMode(WrapMode.Tile);
					att1.SetGamma(1.8f,ColorAdjustType.Bitmap);
					g.DrawImage(left,new Rectangle(0,0,left.Width,h),0,0,left.Width,left.Height,GraphicsUnit.Pixel,att1);
					g.DrawImage(right,new Rectangle(w-left.Width,0,right.Width,h),0,0,right.Width,right.Height,GraphicsUnit.Pixel,att1);
					Rectangle fillrect=new Rectangle(left.Width,0,w-right.Width-left.Width+2,h);
					Bitmap fill=(this.Enabled)?ButtonImages[1]:ButtonImages[4];
					g.DrawImage(fill,fillrect,0,0,fill.Width,fill.Height,GraphicsUnit.Pixel,att1);
					}
					else
					{
						g.DrawImage(img2,0,0,w,h);
					}
					
				}
				
			}
			else
			{
				// Without a full set of six pieces, a black filled and outlined path is drawn into
				// the working bitmap, with width and height reduced by one so the outline ends on
				// the last pixel.
				using(GraphicsPath p=new GraphicsPath())
				{
					g.SmoothingMode=SmoothingMode.AntiAlias;
					g.InterpolationMode=InterpolationMode.HighQualityBicubic;
					
					width--;
					height--;
					
					// With every offset zero, each Bezier collapses to one point, so the path is
					// just the rectangle's four edges.
					p.AddBezier(x,y+ymv,x,y,x+xmv,y,x+xmv,y);
					p.AddLine(x+xmv,y,x+width-x1mv,y);
					p.AddBezier(x+width-x1mv,y,x+width,y,x+width,y+y1mv,x+width,y+y1mv);
					p.AddLine(x+width,y+y1mv,x+width,y+height-yn);
					p.AddBezier(x+width,y+height-yn,x+width,y+height,x+width-xn,y+height,x+width-xn,y+height);
					p.AddLine(x+width-xn,y+height,x+x1,y+height);
					p.AddBezier(x+x1,y+height,x,y+height,x,y+height-y1,x,y+height-y1);
					p.AddLine(x,y+height-y1,x,y+ymv);
					
					using(Brush br=new SolidBrush(Color.Black))
					{
						g.FillPath(br,p);
						g.DrawPath(new Pen(br,0.8f),p);
					}
				}
			}
			g.Dispose();
		}
		/// <summary>
		/// Old bitmaps are disposed first; LoadImages then rebuilds only the image for the current
		/// Enabled state.
		/// </summary>
		private void SyncfusionTheme_ThemeChanged(object sender, EventArgs e)
		{
			this.DisposeImages();
			this.LoadImages();
		}
		/// <summary>
		/// Exceptions raised while disposing are caught and ignored, so a theme change or Dispose
		/// carries on.
		/// </summary>
		private void DisposeImages()
		{
			try
			{
				if(BgImage!=null)
				{
					BgImage.Dispose();
				}

				if(BgImageDisabled!=null)
				{
					BgImageDisabled.Dispose();
				}

				if(BgHighlight!=null)
				{
					BgHighlight.Dispose();
				}
			}
			catch(Exception)
			{
			}
		}
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Owner != null)
            {
                ToolStripRenderer renderer = Owner.Renderer;
                ToolStripItemRenderEventArgs args = new ToolStripItemRenderEventArgs(e.Graphics, this);
                renderer.DrawButtonBackground(args);
                if ((this.DisplayStyle & ToolStripItemDisplayStyle.Image) == ToolStripItemDisplayStyle.Image)
                {
                    // imageBounds is a copy of the struct, so shifting it two pixels right leaves
                    // the layout's own rectangle untouched.
                    Rectangle imageBounds = this.InternalLayout.ImageRectangle;
                    imageBounds.X = InternalLayout.ImageRectangle.X + 2;
                    ToolStripItemImageRenderEventArgs imageArgs = new ToolStripItemImageRenderEventArgs(e.Graphics, this, this.Image, imageBounds);
                    renderer.DrawItemImage(imageArgs);
                }
                if ((this.DisplayStyle & ToolStripItemDisplayStyle.Text) == ToolStripItemDisplayStyle.Text)
                {
                    // The main text is drawn with FontBold and TextAlign, then HelpText in the
                    // regular font in its own rectangle with the layout's text format.
                    renderer.DrawItemText(new ToolStripItemTextRenderEventArgs(e.Graphics, this, this.Text, this.InternalLayout.TextRectangle, this.ForeColor, FontBold, TextAlign));
                    renderer.DrawItemText(new ToolStripItemTextRenderEventArgs(e.Graphics, this, HelpText, this.InternalLayout.HelpTextRectangle, this.ForeColor, this.Font, this.InternalLayout.TextFormat));
                }
            }
            else
            {
                base.OnPaint(e);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Unhooks the static theme event before disposing images, whatever the disposing flag,
            // so a later theme change does not reach this item.
            SyncfusionTheme.ThemeChanged -= new EventHandler(SyncfusionTheme_ThemeChanged);
            DisposeImages();
            base.Dispose(disposing);
        }
		#endregion
	}
}
#pragma warning restore 0809
#pragma warning restore 1591
