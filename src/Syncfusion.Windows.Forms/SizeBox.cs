/*
 * Paints the corner square where a control's two scroll bars meet and can make that square act as
 * a resize handle. When ShowSizeGrip holds, OnPaint draws a grip, either themed through a lazily
 * created ThemedScrollBarDrawing or the classic ControlPaint grip. When it does not hold, OnPaint
 * fills the square with colors taken from the target ScrollControl's theme or Office scroll bar
 * scheme. WndProc reports the square as a bottom-right sizing border whenever
 * CanResizeThroughSizeBox allows it. ParentFormWindowState and SizeGripStyle must be set by the
 * owner, because both the grip drawing and the hit test depend on them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Security.Permissions;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;
using Syncfusion.Licensing;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// This size box paintes the size box at the bottom right corner.
    /// </summary>
    internal class SizeBox : Control
    {
        /// <summary>
        /// The control whose corner this box sits in; its parent, dock and bounds decide whether
        /// resizing is allowed. It is set to null on dispose.
        /// </summary>
        private Control target;
        /// <summary>
        /// A Maximized value turns resizing off, and with it the grip in Auto mode.
        /// </summary>
        private FormWindowState parentFormWindowState;
        private SizeGripStyle sizeGripStyle;
        /// <summary>
        /// Set only when the target is a ScrollControl and null otherwise, in which case OnPaint
        /// does no theme fill when the grip is hidden.
        /// </summary>
        internal ScrollControl ScrollControl;
        /// <summary>
        /// Created on first use by the themedScrollBarDrawing property, owned by this box and
        /// disposed in Dispose.
        /// </summary>
        private ThemedScrollBarDrawing _themedScrollBarDrawing;

        /// <summary>
        /// Initializes a new instance of the SizeBox class.
        /// </summary>
        /// <param name="target">The target control.</param>
        public SizeBox(Control target)
        {
            this.target = target;
            // The box never takes focus, and with UserMouse off, mouse input is left to default
            // window handling, which the NCHITTEST override in WndProc relies on.
            this.TabStop = false;
            SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw | ControlStyles.UserMouse, false);
            if (target != null)
            {
                // For any other kind of target, ScrollControl stays null.
                if (target is ScrollControl)
                {
                    this.ScrollControl = target as ScrollControl;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Specifies whether we are disposing.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_themedScrollBarDrawing != null)
                {
                    _themedScrollBarDrawing.Dispose();
                    _themedScrollBarDrawing = null;
                }

                target = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets/Sets whether the SizeBox is on a maximized parented form.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormWindowState ParentFormWindowState
        {
            get { return parentFormWindowState; }
            set
            {
                parentFormWindowState = value;
                // Repaints at once because the maximized state changes the result of ShowSizeGrip
                // in Auto mode.
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets/Sets the style of the size grip.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SizeGripStyle SizeGripStyle
        {
            get { return sizeGripStyle; }

            // Unlike ParentFormWindowState, this setter does not invalidate, so the box keeps its
            // old look until it is next repainted.
            set
            {
                sizeGripStyle = value;
            }
        }

        /// <summary>
        /// With IgnoreSizeGripStyleHideShow set, the style is ignored and the grip shows exactly
        /// when resizing is possible. Auto behaves the same way, Hide never shows it, and Show
        /// always does, even when the hit test will not offer resizing.
        /// </summary>
        private bool ShowSizeGrip
        {
            get
            {
                if (ScrollControl != null && ScrollControl.IgnoreSizeGripStyleHideShow)
                    return CanResizeThroughSizeBox();
                switch (sizeGripStyle)
                {
                    case SizeGripStyle.Auto:
                        return CanResizeThroughSizeBox();
                    case SizeGripStyle.Hide:
                        return false;
                    case SizeGripStyle.Show:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Every condition must hold: the style is not Hide unless the override is set, the form is
        /// not maximized, the layout is not right-to-left, and the target's parent is a Form. The
        /// target must also be docked Fill, Bottom or Right, and its bottom-right corner must match
        /// the parent's client corner. Example: a target docked Fill in a normal left-to-right form
        /// gives true, but docked Bottom above a status bar its bottom edge differs from the client
        /// bottom, so the result is false.
        /// </summary>
        private bool CanResizeThroughSizeBox()
        {
            return (sizeGripStyle != SizeGripStyle.Hide || (ScrollControl != null && ScrollControl.IgnoreSizeGripStyleHideShow))
                && parentFormWindowState != FormWindowState.Maximized
                && RightToLeft != RightToLeft.Yes
                && target.Parent != null
                && target.Parent is Form
                && (target.Dock == DockStyle.Fill
                || target.Dock == DockStyle.Bottom
                || target.Dock == DockStyle.Right)
                && target.Parent.ClientRectangle.Bottom == target.Bounds.Bottom
                && target.Parent.ClientRectangle.Right == target.Bounds.Right;
        }

        /// <summary>
        /// Creates the drawing helper on first access and then reuses it, whatever the theme state
        /// is.
        /// </summary>
        private ThemedScrollBarDrawing themedScrollBarDrawing
        {
            get
            {

                if (XPThemes.IsThemedOS && XPThemes.IsAppThemed)
                {
                    if (_themedScrollBarDrawing == null)
                    {
                        _themedScrollBarDrawing = new ThemedScrollBarDrawing(this);
                    }

                }
                else
                {
                    if (_themedScrollBarDrawing == null)
                    {
                        _themedScrollBarDrawing = new ThemedScrollBarDrawing(this);
                    }
                }
               
                return _themedScrollBarDrawing;
            }
        }


        /// <summary>
        /// Raises the <see cref="System.Windows.Forms.Control.Paint">Paint</see> event.
        /// </summary>
        /// <param name="e">A <see cref="System.Windows.Forms.PaintEventArgs">PaintEventArgs</see> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Grip branch: the grip is drawn inside the client rectangle through a mirrored
            // drawer.
            if (ShowSizeGrip)
            {
                //Added Mirror graphics to re-design the SizeBox level drawing at RightToLeft cases.

                bool rtlTr = (this.RightToLeft == RightToLeft.Yes);

                // The right-to-left flag is passed to the drawer, and all drawing goes through its
                // VirtualGfx and VirtualBounds rather than e.Graphics directly.
                using (CMirroredDrawer drawer = new CMirroredDrawer(e.Graphics, this.ClientRectangle, rtlTr, false))
                {
                    // Themed drawing needs all three: a target that implements IThemedControl, a
                    // themed OS and ThemesEnabled on that target. Otherwise the classic grip is
                    // drawn in BackColor.
                    if (target is IThemedControl && XPThemes.IsThemedOS && ((IThemedControl)target).ThemesEnabled == true)
                    {
                        themedScrollBarDrawing.DrawSizeBox(drawer.VirtualGfx, drawer.VirtualBounds);
                    }
                    else
                    {
                        ControlPaint.DrawSizeGrip(drawer.VirtualGfx, this.BackColor, drawer.VirtualBounds);
                    }
                }
            }
            else
            {
                 // No-grip branch: the square is filled to match the scroll bars. A target that is
                 // not a ScrollControl gets only the base paint.
                 if (ScrollControl != null)
                {
                    // These named base themes are checked before GridOfficeScrollBars, and the
                    // theme's size grip BackColor is used for both fill and border.
                    if (((Syncfusion.WinForms.Theme.IThemeProvider)ScrollControl).BaseThemeName == "Office2019Colorful" || ((Syncfusion.WinForms.Theme.IThemeProvider)ScrollControl).BaseThemeName == "Office2019DarkGray" || ((Syncfusion.WinForms.Theme.IThemeProvider)ScrollControl).BaseThemeName == "HighContrastBlack"|| ((Syncfusion.WinForms.Theme.IThemeProvider)ScrollControl).BaseThemeName == "Office2019Black" || ((Syncfusion.WinForms.Theme.IThemeProvider)ScrollControl).BaseThemeName == "Office2019White")
                    {
                        ApplyScrollbarsColor(e.Graphics, ScrollControl.ThemeStyle.SizeGripStyle.BackColor, ScrollControl.ThemeStyle.SizeGripStyle.BackColor);
                    }
                    else if (ScrollControl.GridOfficeScrollBars == OfficeScrollBars.Office2007)
                    {
                        // Office2007 pairs a fixed fill color per scheme with the color table's
                        // ScrollerBorderBegin. A scheme not listed here paints nothing extra.
                        if(ScrollControl.Office2007ScrollBarsColorScheme == Office2007ColorScheme.Black)
                        {
                            Syncfusion.Windows.Forms.Renderers.ColorTableOffice2007 obj = Syncfusion.Windows.Forms.Renderers.ColorTableOffice2007.GetColorTable(ScrollBarCustomDrawStyles.Office2007, Office2007ColorScheme.Black);
                            ApplyScrollbarsColor(e.Graphics, Color.FromArgb(54,54,54), obj.ScrollerBorderBegin);
                        }
                        else if(ScrollControl.Office2007ScrollBarsColorScheme == Office2007ColorScheme.Managed || ScrollControl.Office2007ScrollBarsColorScheme == Office2007ColorScheme.Blue)
                        {
                            Syncfusion.Windows.Forms.Renderers.ColorTableOffice2007 obj = Syncfusion.Windows.Forms.Renderers.ColorTableOffice2007.GetColorTable(ScrollBarCustomDrawStyles.Office2007, Office2007ColorScheme.Blue);
                            ApplyScrollbarsColor(e.Graphics, Color.FromArgb(118, 152, 194), obj.ScrollerBorderBegin);
                        }
                        else if (ScrollControl.Office2007ScrollBarsColorScheme == Office2007ColorScheme.Silver)
                        {
                            Syncfusion.Windows.Forms.Renderers.ColorTableOffice2007 obj = Syncfusion.Windows.Forms.Renderers.ColorTableOffice2007.GetColorTable(ScrollBarCustomDrawStyles.Office2007, Office2007ColorScheme.Silver);
                            ApplyScrollbarsColor(e.Graphics, Color.FromArgb(180, 184, 192), obj.ScrollerBorderBegin);
                        }
                       
                    }
                    else if (ScrollControl.GridOfficeScrollBars == OfficeScrollBars.Office2010)
                    {
                        if (ScrollControl.Office2010ScrollBarsColorScheme == Office2010ColorScheme.Black)
                        {
                            Syncfusion.Windows.Forms.Renderers.ColorTableOffice2010 obj = Syncfusion.Windows.Forms.Renderers.ColorTableOffice2010.GetColorTable(ScrollBarCustomDrawStyles.Office2010, Office2010ColorScheme.Black);
                            ApplyScrollbarsColor(e.Graphics, Color.FromArgb(99, 99, 99), obj.ScrollerBorderBegin);
                        }
                        else if (ScrollControl.Office2010ScrollBarsColorScheme == Office2010ColorScheme.Managed || ScrollControl.Office2010ScrollBarsColorScheme == Office2010ColorScheme.Blue)
                        {
                            Syncfusion.Windows.Forms.Renderers.ColorTableOffice2010 obj = Syncfusion.Windows.Forms.Renderers.ColorTableOffice2010.GetColorTable(ScrollBarCustomDrawStyles.Office2010, Office2010ColorScheme.Blue);
                            // Blue and Managed Office2010 use fixed colors for both fill and
                            // border.
                            ApplyScrollbarsColor(e.Graphics, Color.FromArgb(184, 205, 229), Color.FromArgb(124, 155, 193));
                        }
                        else if (ScrollControl.Office2010ScrollBarsColorScheme == Office2010ColorScheme.Silver)
                        {
                            Syncfusion.Windows.Forms.Renderers.ColorTableOffice2010 obj = Syncfusion.Windows.Forms.Renderers.ColorTableOffice2010.GetColorTable(ScrollBarCustomDrawStyles.Office2010, Office2010ColorScheme.Silver);
                            ApplyScrollbarsColor(e.Graphics, Color.FromArgb(222, 227, 234), obj.ScrollerBorderBegin);
                        }
                    }
                    else if (ScrollControl.GridOfficeScrollBars == OfficeScrollBars.Office2016)
                    {
                        // Fill and border both use ScrollerBackground, so the border blends into
                        // the fill. Unlisted schemes draw nothing extra.
                        switch (ScrollControl.Office2016ScrollBarsColorScheme)
                        {
                            case ScrollBarOffice2016ColorScheme.Black:
                                ApplyScrollbarsColor(e.Graphics, ScrollControl.Office2016BlackColorTable.ScrollerBackground, ScrollControl.Office2016BlackColorTable.ScrollerBackground);
                                break;
                            case ScrollBarOffice2016ColorScheme.White:
                                ApplyScrollbarsColor(e.Graphics, ScrollControl.Office2016WhiteColorTable.ScrollerBackground, ScrollControl.Office2016WhiteColorTable.ScrollerBackground);
                                break;
                            case ScrollBarOffice2016ColorScheme.DarkGray:
                                ApplyScrollbarsColor(e.Graphics, ScrollControl.Office2016DarkGrayColorTable.ScrollerBackground, ScrollControl.Office2016DarkGrayColorTable.ScrollerBackground);
                                break;
                            case ScrollBarOffice2016ColorScheme.Colorful:
                                ApplyScrollbarsColor(e.Graphics, ScrollControl.Office2016ColorfulColorTable.ScrollerBackground, ScrollControl.Office2016ColorfulColorTable.ScrollerBackground);
                                break;

                        }

                    }

                }
            }

            // Called after the custom drawing, so Paint handlers draw on top of it.
            base.OnPaint(e);
        }

        /// <summary>
        /// Fills the whole client area, then outlines a rectangle shifted up and left by one pixel,
        /// so only the right and bottom lines can land inside. Example: for a 17x17 client, the
        /// rectangle (-1,-1,17,17) puts its right and bottom lines at x=16 and y=16, the last
        /// visible column and row. For Office2007 Blue or Managed, (-1,-1,18,18) puts them at 17,
        /// outside the client, so no border shows.
        /// </summary>
        private void ApplyScrollbarsColor(Graphics g, Color backGround, Color border)
        {
            using (SolidBrush backgroundBrush = new SolidBrush(backGround))
            {
                g.FillRectangle(backgroundBrush, ClientRectangle);
            }

            using (SolidBrush borderBrush = new SolidBrush(border))
            {
                using (Pen pn = new Pen(borderBrush, 1.0f))
                {
                    if (ScrollControl.GridOfficeScrollBars == OfficeScrollBars.Office2007
                        && (ScrollControl.Office2007ScrollBarsColorScheme == Office2007ColorScheme.Blue || ScrollControl.Office2007ScrollBarsColorScheme == Office2007ColorScheme.Managed))

                        g.DrawRectangle(pn, new Rectangle(ClientRectangle.X - 1, ClientRectangle.Y - 1, ClientRectangle.Width + 1, ClientRectangle.Height + 1));
                    else
                        g.DrawRectangle(pn, new Rectangle(ClientRectangle.X - 1, ClientRectangle.Y - 1, ClientRectangle.Width, ClientRectangle.Height));

                }
            }
        }

        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <param name="m">The Windows Message to process.</param>
        protected override void WndProc(ref Message m)
        {
            // Default processing runs first so the standard hit result can be inspected.
            if (m.Msg == Interop.WM.NCHITTEST)
            {
                base.WndProc(ref m);

                // Only a plain client hit is replaced. Reporting the bottom-right sizing code
                // makes Windows treat the square as a resize corner with the diagonal cursor, but
                // only while CanResizeThroughSizeBox holds.
                if (m.Result.ToInt64() == Interop.HIT.HTCLIENT &&
                    CanResizeThroughSizeBox())
                {
                    m.Result = new IntPtr(Interop.HIT.HTBOTTOMRIGHT);
                }
            }
            else
            {
                // Every other message gets default handling.
                base.WndProc(ref m);
            }
        }
    }
}
