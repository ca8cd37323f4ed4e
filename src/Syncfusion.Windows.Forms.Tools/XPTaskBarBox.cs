/*
 * Supplies event-argument types for item clicks and brush requests, plus a theme-drawing helper
 * that paints a task bar box's header, item background, expand/collapse button and text through
 * visual-style theme parts. The helper keeps a reference to its box and releases it when the box's
 * handle is destroyed, so it is tied to that handle's lifetime. Measurement methods create and
 * dispose their own Graphics from the box, while drawing methods paint on the Graphics the caller
 * passes in.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Syncfusion.Windows.Forms;
    using System;
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Carries the clicked item to handlers; the constructor stores whatever it is given without
    /// checking it.
    /// </summary>
    public class XPTaskBarItemClickArgs:EventArgs
    {
        private XPTaskBarItem item;

        public XPTaskBarItem XPTaskBarItem
        {
            get{return item;}
        }

        public XPTaskBarItemClickArgs(XPTaskBarItem item)
        {
            this.item=item;
        }
     
    }
    /// <summary>
    /// Bounds and Path are fixed at construction, while Brush starts null and stays null unless a
    /// handler assigns one.
    /// </summary>
    public class ProvideBrushEventArgs:EventArgs
    {
        private Rectangle itemBounds;
        private GraphicsPath path;
        private Brush brush;

        public ProvideBrushEventArgs(Rectangle bounds,GraphicsPath path)
        {
            this.itemBounds = bounds;
            this.path = path;
        }

        public Rectangle Bounds
        {
            get{return itemBounds;}
        }

        public GraphicsPath Path
        {
            get{return path;}
        }

        public Brush Brush
        {
            get{return brush;}
            set{brush=value;}
        }
    }

    public class ThemedXPTaskBarBoxDrawing:ThemedControlDrawing
    {
        private Syncfusion.Windows.Forms.Tools.XPTaskBarBox taskBarBox;

        #region Constructor
        public ThemedXPTaskBarBoxDrawing(XPTaskBarBox control, string classList):base(classList)
        {                        
            this.taskBarBox = control;
            // This subscription lets the helper release its box reference and unhook itself once
            // the handle is gone.
            this.taskBarBox.HandleDestroyed  += new EventHandler(taskBarBox_HandleDestroyed);
        }

        private void taskBarBox_HandleDestroyed(object sender, EventArgs e)
        {
            // The null check makes a repeated call a no-op after the reference has already been
            // cleared.
            if(this.taskBarBox != null)
            {
                // A new delegate instance still removes the earlier one, because delegate equality
                // compares target and method.
                this.taskBarBox.HandleDestroyed  -= new EventHandler(taskBarBox_HandleDestroyed);
                this.taskBarBox = null;
            }
        }


        #endregion
        
        public void DrawHeader( Graphics g, Rectangle rect)
        {
            // Header and background are drawn with state 0 for their parts.
            DrawThemeBackground(g,Syncfusion.Runtime.InteropServices.NativeMethods.TBP_HEADERBACKGROUND,0,rect);        
        }
        public void DrawItemsBG(Graphics g, Rectangle rect)
        {
            DrawThemeBackground(g,Syncfusion.Runtime.InteropServices.NativeMethods.TBP_BACKGROUND,0,rect);
        }
        /// <summary>
        /// State starts at 1 and is raised to 2 when the header is hit and a toggle is allowed. The
        /// left-button check comes last, so state 3 overrides 2 while the button is held.
        /// </summary>
        public void DrawButton(Graphics g, Rectangle rect, bool expand)
        {
            int state = 1;
            if(this.taskBarBox.HeaderHit && this.taskBarBox.ShouldToggle())
                state = 2;
            if(Control.MouseButtons == MouseButtons.Left && this.taskBarBox.HeaderHit && this.taskBarBox.ShouldToggle())
                state = 3;
            // When expand is true the expand-button part is drawn, otherwise the collapse-button
            // part, each with the state computed above.
            DrawThemeBackground(g,expand?Syncfusion.Runtime.InteropServices.NativeMethods.TBP_EXPANDBUTTON:Syncfusion.Runtime.InteropServices.NativeMethods.TBP_COLLAPSEBUTTON,state,rect);
        }

        public Size GetHeaderButtonSize()
        {
            // A Graphics is created here because this can be called outside a paint event; it is
            // disposed before returning.
            Graphics g = this.taskBarBox.CreateGraphics();
            // The expand-button part in its normal state is measured and used as the size of the
            // header button.
            Size size = GetPartSize(g,Syncfusion.Runtime.InteropServices.NativeMethods.TBP_EXPANDBUTTON,Syncfusion.Runtime.InteropServices.NativeMethods.TBS_NORMAL,2);            
            g.Dispose();            
            return size;
        }

        public Rectangle GetBarTextExtent(string text,Rectangle boundingRect,bool forheader)
        {
            Graphics g = this.taskBarBox.CreateGraphics();            
            // DT_CALCRECT makes the theme compute the single-line, left-aligned text extent
            // instead of drawing it.
            Rectangle textRect = GetTextExtent(g,forheader?Syncfusion.Runtime.InteropServices.NativeMethods.TBP_HEADERBACKGROUND:Syncfusion.Runtime.InteropServices.NativeMethods.TBP_BACKGROUND,
                0, text,boundingRect, Syncfusion.Runtime.InteropServices.NativeMethods.DT_SINGLELINE | Syncfusion.Runtime.InteropServices.NativeMethods.DT_LEFT | Syncfusion.Runtime.InteropServices.NativeMethods.DT_CALCRECT);            
            g.Dispose();
            return textRect;
        }

        public void DrawBarText(Graphics g, string text,Rectangle boundingRect, bool forheader, bool hot,bool bIsMirrored,bool bClipText)
        {            
            int textflags = Syncfusion.Runtime.InteropServices.NativeMethods.DT_LEFT | Syncfusion.Runtime.InteropServices.NativeMethods.DT_SINGLELINE;
            // Mirrored text gets RTL reading order; only non-mirrored text gets DT_NOPREFIX, so an
            // ampersand is shown literally there.
            if(bIsMirrored)
                textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_RTLREADING;
            else
                textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_NOPREFIX;
            // When clipping is not requested, DT_NOCLIP and DT_END_ELLIPSIS are both added to the
            // flags.
            if(!bClipText)
                textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_NOCLIP | Syncfusion.Runtime.InteropServices.NativeMethods.DT_END_ELLIPSIS;
            DrawThemeText(g,forheader?Syncfusion.Runtime.InteropServices.NativeMethods.TBP_HEADERBACKGROUND:Syncfusion.Runtime.InteropServices.NativeMethods.TBP_BACKGROUND,
                0, text, boundingRect, textflags,0);
        }

        public void DrawBarText(Graphics g, string text,Rectangle boundingRect, bool forheader, bool hot,bool bIsMirrored,StringAlignment alignmentFormat,bool bClipText)
        {            
            int textflags = Syncfusion.Runtime.InteropServices.NativeMethods.DT_SINGLELINE;
            if(bIsMirrored)
                textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_RTLREADING;
            else
                textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_NOPREFIX;
            // Near and Far swap sides under mirroring, so Near always means the reading start. For
            // example, Near with bIsMirrored true adds DT_RIGHT. Any other value adds no
            // horizontal flag.
            switch (alignmentFormat)
            {
                case  StringAlignment.Near:
                    if(bIsMirrored)
                        textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_RIGHT;
                    else
                        textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_LEFT;
                    break;           
                case StringAlignment.Center:
                    textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_CENTER;
                    break;
                case StringAlignment.Far:
                    if(bIsMirrored)
                        textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_LEFT;
                    else
                        textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_RIGHT;
                    break;
            }
            if(!bClipText)
                textflags |= Syncfusion.Runtime.InteropServices.NativeMethods.DT_NOCLIP | Syncfusion.Runtime.InteropServices.NativeMethods.DT_END_ELLIPSIS;
            DrawThemeText(g,forheader?Syncfusion.Runtime.InteropServices.NativeMethods.TBP_HEADERBACKGROUND:Syncfusion.Runtime.InteropServices.NativeMethods.TBP_BACKGROUND,
                0, text, boundingRect, textflags,0);
        }

        public Color GetTextThemeColor(bool header, bool hot)
        {
            int partid=header?Syncfusion.Runtime.InteropServices.NativeMethods.TBP_HEADERBACKGROUND:Syncfusion.Runtime.InteropServices.NativeMethods.TBP_BACKGROUND;
            // State 0 is used whether or not the text is hot, so both cases read the same color.
            int stateid=0;
            // If GetThemeColor leaves this at 0, the method returns black.
            ulong color =0;
            Syncfusion.Runtime.InteropServices.NativeMethods.GetThemeColor(this.HTheme,partid,stateid,Syncfusion.Runtime.InteropServices.NativeMethods.TMT_TEXTCOLOR,ref color);
            // The theme value is converted before the channel macros run; Color.FromArgb with
            // three components gives an opaque color.
            int rgb = Syncfusion.Runtime.InteropServices.NativeMethods.COLORREFToRGB((int) color);
            return Color.FromArgb(Syncfusion.Runtime.InteropServices.NativeMethods.GetRValue(rgb),Syncfusion.Runtime.InteropServices.NativeMethods.GetGValue(rgb),Syncfusion.Runtime.InteropServices.NativeMethods.GetBValue(rgb));

        }
    }
}
