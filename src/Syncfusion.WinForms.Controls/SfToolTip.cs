/*
 * Extends any Windows Forms control with a tooltip made of items (text, an image, or a hosted
 * control) and shows it in a borderless top-most form. The infos map holds each control's
 * ToolTipInfo and decides which controls have mouse handlers attached. Entering a control starts
 * the show timer, and leaving it or pressing a button stops the timer and hides the tip. When the
 * timer fires, Show raises ToolTipShowing, replaces any open window with a new ToolTipWindow whose
 * size its constructor fixes, places it by the info's location kept on the screen, starts the hide
 * timer and raises ToolTipShown. Only one window exists at a time; it is held in window and
 * released by Hide.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.WinForms.Controls.Enums;
using Syncfusion.WinForms.Controls.Events;
using Syncfusion.WinForms.Controls.Styles;
using Syncfusion.WinForms.Core;

namespace Syncfusion.WinForms.Controls
{
    /// <summary>
    /// Shows a tooltip of one or more items (text, image, or a hosted control, each in its own
    /// <see cref="ToolTipVisualStyle"/>) for the controls it is given, after the mouse rests on
    /// them, or on demand with <see cref="Show(ToolTipInfo, Point)"/>.
    /// </summary>
    [ProvideProperty("ToolTip", typeof(Control))]
    public class SfToolTip : Component, IExtenderProvider
    {
        /// <summary>
        /// A control is a key here only while it has a tooltip, and each key has exactly the mouse
        /// handlers that SetToolTipInfo attaches.
        /// </summary>
        private readonly Dictionary<Control, ToolTipInfo> infos = new Dictionary<Control, ToolTipInfo>();
        /// <summary>
        /// Used as a one-shot timer: its tick stops it and shows the pending control's tip.
        /// </summary>
        private readonly Timer showTimer = new Timer();
        /// <summary>
        /// Ends the tip after AutoPopDelay; Hide stops it.
        /// </summary>
        private readonly Timer hideTimer = new Timer();
        /// <summary>
        /// The open window, or null; replaced on every show and cleared by Hide.
        /// </summary>
        private ToolTipWindow window;
        /// <summary>
        /// The control the mouse last entered, waiting for the show timer; cleared when the mouse
        /// leaves.
        /// </summary>
        private Control pending;

        public SfToolTip()
        {
            // These values match the DefaultValue attributes of the properties.
            InitialDelay = 500;
            AutoPopDelay = 5000;
            Active = true;
            showTimer.Tick += OnShowTimerTick;
            hideTimer.Tick += (sender, e) => Hide();
        }

        public SfToolTip(IContainer container)
            : this()
        {
            // Added to the container, so disposing the container disposes this component.
            container.Add(this);
        }

        /// <summary>
        /// Raised before a tooltip shows; a handler can change what and where, or cancel.
        /// </summary>
        public event EventHandler<ToolTipShowingEventArgs> ToolTipShowing;

        /// <summary>
        /// Raised after a tooltip showed.
        /// </summary>
        public event EventHandler<ToolTipShownEventArgs> ToolTipShown;

        /// <summary>
        /// Raised before an item is drawn; a handler that draws it sets Cancel.
        /// </summary>
        public event EventHandler<DrawToolTipItemEventArgs> DrawToolTipItem;

        /// <summary>
        /// The time the mouse rests on a control before its tooltip shows, in milliseconds.
        /// </summary>
        [DefaultValue(500)]
        public int InitialDelay { get; set; }

        /// <summary>
        /// The time a tooltip stays, in milliseconds; 0 for as long as the mouse is on the control.
        /// </summary>
        [DefaultValue(5000)]
        public int AutoPopDelay { get; set; }

        /// <summary>
        /// False: no tooltip shows.
        /// </summary>
        [DefaultValue(true)]
        public bool Active { get; set; }

        /// <summary>
        /// True while a tooltip is shown.
        /// </summary>
        [Browsable(false)]
        public bool IsShowing
        {
            get { return window != null && window.Visible; }
        }

        /// <summary>
        /// The window of the tooltip shown, or null.
        /// </summary>
        [Browsable(false)]
        public Form ToolTipWindowForm
        {
            get { return IsShowing ? window : null; }
        }

        public bool CanExtend(object extendee)
        {
            return extendee is Control && !(extendee is SfToolTip);
        }

        /// <summary>
        /// The text of the control's tooltip: the text of its first item.
        /// </summary>
        [DefaultValue("")]
        public string GetToolTip(Control control)
        {
            ToolTipInfo info = GetToolTipInfo(control);
            // No info, or an info with no items, gives an empty string, never null.
            return info != null && info.Items.Count > 0 ? info.Items[0].Text : string.Empty;
        }

        /// <summary>
        /// Gives the control a tooltip of one item with the text; empty text removes it.
        /// </summary>
        public void SetToolTip(Control control, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                SetToolTipInfo(control, null);
                return;
            }
            // The whole info is replaced, so any other items the control had are dropped.
            ToolTipInfo info = new ToolTipInfo();
            info.Items.Add(new ToolTipItem { Text = text });
            SetToolTipInfo(control, info);
        }

        public ToolTipInfo GetToolTipInfo(Control control)
        {
            ToolTipInfo info;
            // A null control returns null rather than reaching the dictionary.
            return control != null && infos.TryGetValue(control, out info) ? info : null;
        }

        /// <summary>
        /// Gives the control its tooltip; null removes it.
        /// </summary>
        public void SetToolTipInfo(Control control, ToolTipInfo info)
        {
            if (control == null)
            {
                return;
            }
            if (info == null)
            {
                // Handlers are taken off only when the control was in the map, so removing twice
                // does nothing more.
                if (infos.Remove(control))
                {
                    control.MouseEnter -= OnControlMouseEnter;
                    control.MouseLeave -= OnControlMouseLeave;
                    control.MouseDown -= OnControlMouseLeave;
                }
                return;
            }
            // Handlers are attached only on first registration, so replacing an info does not
            // attach them twice. MouseDown uses the leave handler, so a click hides the tip and
            // cancels a pending one.
            if (!infos.ContainsKey(control))
            {
                control.MouseEnter += OnControlMouseEnter;
                control.MouseLeave += OnControlMouseLeave;
                control.MouseDown += OnControlMouseLeave;
            }
            infos[control] = info;
        }

        private void OnControlMouseEnter(object sender, EventArgs e)
        {
            if (!Active)
            {
                return;
            }
            // A later enter replaces the pending control, so only the control entered last is
            // shown.
            pending = (Control)sender;
            // A Windows Forms timer needs an interval above zero, so an InitialDelay of 0 or less
            // becomes 1 ms.
            showTimer.Interval = Math.Max(1, InitialDelay);
            showTimer.Start();
        }

        private void OnControlMouseLeave(object sender, EventArgs e)
        {
            showTimer.Stop();
            // With pending null, OnShowTimerTick shows nothing even if it runs.
            pending = null;
            Hide();
        }

        private void OnShowTimerTick(object sender, EventArgs e)
        {
            // Stopped first, so the tip shows once per enter rather than on every interval.
            showTimer.Stop();
            Control control = pending;
            // The control may have been left (pending is null) or disposed while the timer ran.
            if (control != null && !control.IsDisposed)
            {
                Show(control);
            }
        }

        /// <summary>
        /// Shows the control's tooltip now, at the place its location asks for.
        /// </summary>
        public void Show(Control control)
        {
            ToolTipInfo info = GetToolTipInfo(control);
            if (info == null)
            {
                return;
            }
            // Below the pointer, clear of it (mono gives the current cursor no size: the system's
            // cursor size stands in); a tip under the pointer would take it off the control.
            Point cursor = Cursor.Position;
            Size pointer = Cursor.Current != null && !Cursor.Current.Size.IsEmpty ? Cursor.Current.Size : SystemInformation.CursorSize;
            // With a 32-pixel cursor, the tip starts 21 pixels below the pointer (32 * 2 / 3 in
            // integer arithmetic).
            Show(control, info, new Point(cursor.X, cursor.Y + pointer.Height * 2 / 3));
        }

        /// <summary>
        /// Shows a tooltip of one item with the text at the point, in screen coordinates.
        /// </summary>
        public void Show(string text, Point location)
        {
            ToolTipInfo info = new ToolTipInfo();
            info.Items.Add(new ToolTipItem { Text = text });
            Show(info, location);
        }

        /// <summary>
        /// Shows the tooltip at the point, in screen coordinates.
        /// </summary>
        public void Show(ToolTipInfo info, Point location)
        {
            // With no control, Place uses the point itself as the target.
            Show(null, info, location);
        }

        private void Show(Control control, ToolTipInfo info, Point location)
        {
            ToolTipShowingEventArgs showing = new ToolTipShowingEventArgs(control, info, location);
            // Handlers receive the control (null for the direct overloads), the info and the
            // point, and may change the last two.
            if (ToolTipShowing != null)
            {
                ToolTipShowing(this, showing);
            }
            // A handler that cancels, or sets the info to null, leaves any open tip as it is.
            if (showing.Cancel || showing.ToolTipInfo == null)
            {
                return;
            }
            // The previous window is closed before the new one is created, so only one is ever
            // open.
            Hide();
            window = new ToolTipWindow(this, showing.ToolTipInfo);
            // The window already has its final size from its constructor, so placement can use it.
            window.ShowAt(Place(showing.ToolTipInfo, showing.Location, window.Size, control));
            // With AutoPopDelay 0 or less the hide timer is not started, and the tip stays until
            // the mouse leaves, a button is pressed, or Hide is called.
            if (AutoPopDelay > 0)
            {
                hideTimer.Interval = AutoPopDelay;
                hideTimer.Start();
            }
            if (ToolTipShown != null)
            {
                // Reports window.Location, the point after placement and clamping, which can
                // differ from the point asked for.
                ToolTipShown(this, new ToolTipShownEventArgs(control, showing.ToolTipInfo, window.Location));
            }
        }

        /// <summary>
        /// The top-left corner of the tooltip for its location setting, kept on the screen.
        /// </summary>
        private static Point Place(ToolTipInfo info, Point location, Size size, Control control)
        {
            // The target is the control's client area on screen. Without a control or a created
            // handle it is an empty rectangle at the point, so TopLeft, for example, puts the
            // tip's bottom-right corner at the point.
            Rectangle target = control != null && control.IsHandleCreated ? control.RectangleToScreen(control.ClientRectangle) : new Rectangle(location, Size.Empty);
            Point point = location;
            // Any other location value keeps the point unchanged as the top-left corner.
            switch (info.ToolTipLocation)
            {
                case ToolTipLocation.TopLeft: point = new Point(target.Left - size.Width, target.Top - size.Height); break;
                case ToolTipLocation.TopCenter: point = new Point(target.Left + (target.Width - size.Width) / 2, target.Top - size.Height); break;
                case ToolTipLocation.TopRight: point = new Point(target.Right, target.Top - size.Height); break;
                case ToolTipLocation.MiddleLeft: point = new Point(target.Left - size.Width, target.Top + (target.Height - size.Height) / 2); break;
                case ToolTipLocation.MiddleRight: point = new Point(target.Right, target.Top + (target.Height - size.Height) / 2); break;
                case ToolTipLocation.BottomLeft: point = new Point(target.Left - size.Width, target.Bottom); break;
                case ToolTipLocation.BottomCenter: point = new Point(target.Left + (target.Width - size.Width) / 2, target.Bottom); break;
                case ToolTipLocation.BottomRight: point = new Point(target.Right, target.Bottom); break;
            }
            // The screen is chosen from the requested point, not from the placed one.
            Rectangle screen = Screen.FromPoint(location).WorkingArea;
            // Clamped into the working area: on a screen spanning 0 to 1920, a 200-wide tip asked
            // for at X 1800 moves to 1720. A tip wider than the screen lets Max win, so it starts
            // at the left edge.
            point.X = Math.Max(screen.Left, Math.Min(point.X, screen.Right - size.Width));
            point.Y = Math.Max(screen.Top, Math.Min(point.Y, screen.Bottom - size.Height));
            return point;
        }

        /// <summary>
        /// Hides the tooltip shown.
        /// </summary>
        public void Hide()
        {
            hideTimer.Stop();
            if (window != null)
            {
                // The field is cleared before Close, so IsShowing is already false and any call
                // back into Hide during closing finds no window.
                ToolTipWindow closing = window;
                window = null;
                closing.Close();
                closing.Dispose();
            }
        }

        internal bool OnDrawToolTipItem(DrawToolTipItemEventArgs e)
        {
            if (DrawToolTipItem != null)
            {
                DrawToolTipItem(this, e);
            }
            // True means a handler drew the item, and the default drawing is skipped.
            return e.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Hide();
                showTimer.Dispose();
                hideTimer.Dispose();
                // The loop walks a copy of the keys, since SetToolTipInfo removes from the
                // dictionary; each removal also detaches the mouse handlers from that control.
                foreach (Control control in new List<Control>(infos.Keys))
                {
                    SetToolTipInfo(control, null);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The window of a tooltip: its items one under the other, each in its style, with an
        /// optional separator, inside the border; a balloon has a beak above.
        /// </summary>
        private sealed class ToolTipWindow : Form
        {
            private readonly SfToolTip owner;
            private readonly ToolTipInfo info;
            /// <summary>
            /// One rectangle per item, in the order of info.Items; painting walks both lists by the
            /// same index.
            /// </summary>
            private readonly List<Rectangle> itemBounds = new List<Rectangle>();
            /// <summary>
            /// Room above the body for the balloon's beak: 8 pixels for a balloon, 0 otherwise.
            /// </summary>
            private readonly int beakHeight;

            public ToolTipWindow(SfToolTip owner, ToolTipInfo info)
            {
                this.owner = owner;
                this.info = info;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
                RightToLeft = info.RightToLeft;
                // The whole window is painted by OnPaint, double-buffered.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
                beakHeight = info.ToolTipStyle == ToolTipStyle.Balloon ? 8 : 0;
                // Laid out here, so Size is known before SfToolTip places the window.
                LayoutItems(info);
            }

            protected override bool ShowWithoutActivation
            {
                // The tip shows without taking focus from the active window.
                get { return true; }
            }

            private void LayoutItems(ToolTipInfo info)
            {
                int border = Math.Max(0, info.BorderThickness);
                int width = 0;
                // Items start below the top border and the beak.
                int y = border + beakHeight;
                using (Graphics g = CreateGraphics())
                {
                    foreach (ToolTipItem item in info.Items)
                    {
                        // Each item may use the maximum width less both borders and its own
                        // horizontal padding, but at least 1 pixel.
                        Size content = Measure(g, item, Math.Max(1, info.MaxWidth - 2 * border - item.Padding.Horizontal));
                        int height = content.Height + item.Padding.Vertical;
                        width = Math.Max(width, content.Width + item.Padding.Horizontal);
                        itemBounds.Add(new Rectangle(border, y, 0, height));
                        // An item with a separator leaves a 1-pixel gap below it, where DrawItem
                        // draws the line.
                        y += height + (item.EnableSeparator ? 1 : 0);
                    }
                }
                // All items share one width: the widest, capped by MaxWidth and raised to
                // MinWidth, both less the borders; MinWidth wins if the two conflict. With border
                // 1, MaxWidth 300 and items 120 and 180 wide, the width is 180 and the client
                // width 182.
                width = Math.Max(info.MinWidth - 2 * border, Math.Min(width, info.MaxWidth - 2 * border));
                for (int i = 0; i < itemBounds.Count; i++)
                {
                    Rectangle bounds = itemBounds[i];
                    bounds.Width = width;
                    itemBounds[i] = bounds;
                }
                // The height is the running y, which already includes the top border and the beak,
                // plus the bottom border.
                ClientSize = new Size(width + 2 * border, y + border);
                foreach (ToolTipItem item in info.Items)
                {
                    if (item.Control != null)
                    {
                        Rectangle bounds = itemBounds[info.Items.IndexOf(item)];
                        // A hosted control fills its item's bounds inside the padding and is added
                        // to this form, so it draws itself.
                        bounds = Rectangle.FromLTRB(bounds.Left + item.Padding.Left, bounds.Top + item.Padding.Top, bounds.Right - item.Padding.Right, bounds.Bottom - item.Padding.Bottom);
                        item.Control.Bounds = bounds;
                        Controls.Add(item.Control);
                    }
                }
            }

            private static Image ImageOf(ToolTipItem item)
            {
                if (item.Image != null)
                {
                    return item.Image;
                }
                // An Image takes precedence over the list, and an index outside the list gives no
                // image.
                return item.ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < item.ImageList.Images.Count ? item.ImageList.Images[item.ImageIndex] : null;
            }

            private static Size Measure(Graphics g, ToolTipItem item, int maxWidth)
            {
                if (item.Control != null)
                {
                    // A hosted control is measured by its current size.
                    return item.Control.Size;
                }
                ToolTipVisualStyle style = item.Style ?? ToolTipVisualStyle.Default;
                Image image = ImageOf(item);
                Size imageSize = image != null ? style.ImageSize : Size.Empty;
                bool beside = style.ImageAlignment == ToolTipImageAlignment.Left || style.ImageAlignment == ToolTipImageAlignment.Right;
                // Beside the image the text gets less room: a maxWidth of 200, an image 16 wide
                // and an offset of 4 leave 180.
                int textWidth = beside && image != null ? maxWidth - imageSize.Width - style.ImageToTextOffset : maxWidth;
                // The text is word-wrapped to that width with no height limit.
                Size text = string.IsNullOrEmpty(item.Text) ? Size.Empty : TextRenderer.MeasureText(g, item.Text, style.Font, new Size(Math.Max(1, textWidth), int.MaxValue), TextFormatFlags.WordBreak);
                if (image == null)
                {
                    return text;
                }
                if (text.IsEmpty)
                {
                    return imageSize;
                }
                // With the image beside the text, the widths add and the taller part sets the
                // height; with it above or below, the heights add and the wider part sets the
                // width.
                return beside
                    ? new Size(imageSize.Width + style.ImageToTextOffset + text.Width, Math.Max(imageSize.Height, text.Height))
                    : new Size(Math.Max(imageSize.Width, text.Width), imageSize.Height + style.ImageToTextOffset + text.Height);
            }

            public void ShowAt(Point location)
            {
                Location = location;
                Show();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                // The body excludes the beak strip at the top, and the border is drawn around the
                // body only.
                Rectangle body = new Rectangle(0, beakHeight, ClientSize.Width, ClientSize.Height - beakHeight);
                // The first item's style, or the default, gives the background behind everything,
                // the beak strip included.
                ToolTipVisualStyle first = info.Items.Count > 0 && info.Items[0].Style != null ? info.Items[0].Style : ToolTipVisualStyle.Default;
                using (Brush back = new SolidBrush(first.BackColor))
                {
                    g.FillRectangle(back, ClientRectangle);
                }
                for (int i = 0; i < info.Items.Count; i++)
                {
                    DrawItem(g, info.Items[i], itemBounds[i]);
                }
                if (info.BorderThickness > 0)
                {
                    using (Pen pen = new Pen(info.BorderColor, info.BorderThickness))
                    {
                        // Inset keeps a thick border inside the body.
                        pen.Alignment = PenAlignment.Inset;
                        g.DrawRectangle(pen, body.X, body.Y, body.Width - 1, body.Height - 1);
                    }
                }
                if (beakHeight > 0)
                {
                    // The beak's tip sits 16 pixels (2 × 8) from the left edge, or from the right
                    // edge in right-to-left layout; its sides run 8 pixels either way down to the
                    // body.
                    int x = info.RightToLeft == RightToLeft.Yes ? ClientSize.Width - 2 * beakHeight : 2 * beakHeight;
                    Point[] beak = { new Point(x - beakHeight, beakHeight), new Point(x, 0), new Point(x + beakHeight, beakHeight) };
                    using (Brush brush = new SolidBrush(info.BeakBackColor))
                    using (Pen pen = new Pen(info.BorderColor))
                    {
                        g.FillPolygon(brush, beak);
                        // Two line segments leave the base open, so the beak joins the body
                        // without a line across it.
                        g.DrawLines(pen, beak);
                    }
                }
            }

            private void DrawItem(Graphics g, ToolTipItem item, Rectangle bounds)
            {
                // A DrawToolTipItem handler that sets Cancel takes over the whole item.
                if (owner.OnDrawToolTipItem(new DrawToolTipItemEventArgs(g, bounds, item)))
                {
                    return;
                }
                ToolTipVisualStyle style = item.Style ?? ToolTipVisualStyle.Default;
                if (item.EnableGradientBackground && style.GradientBrush != null)
                {
                    BrushPainter.FillRectangle(g, bounds, style.GradientBrush);
                }
                else
                {
                    using (Brush back = new SolidBrush(style.BackColor))
                    {
                        g.FillRectangle(back, bounds);
                    }
                }
                if (item.EnableSeparator)
                {
                    using (Pen pen = new Pen(style.SeparatorColor))
                    {
                        pen.DashStyle = style.SeparatorStyle;
                        if (style.SeparatorStyle == DashStyle.Custom && style.SeparatorPattern != null)
                        {
                            pen.DashPattern = style.SeparatorPattern;
                        }
                        // Drawn along the bottom of the item, in the 1-pixel gap reserved by
                        // LayoutItems.
                        g.DrawLine(pen, bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
                    }
                }
                // Hosted controls draw themselves; only their background and separator are drawn
                // here.
                if (item.Control != null)
                {
                    return;
                }
                Rectangle content = Rectangle.FromLTRB(bounds.Left + item.Padding.Left, bounds.Top + item.Padding.Top, bounds.Right - item.Padding.Right, bounds.Bottom - item.Padding.Bottom);
                Image image = ImageOf(item);
                Rectangle textBounds = content;
                if (image != null)
                {
                    Size size = style.ImageSize;
                    Rectangle imageBounds;
                    // Left, and any alignment not listed, falls to the default: image at the left,
                    // centred vertically, text to its right. The text always gets what remains
                    // after the image and the offset.
                    switch (style.ImageAlignment)
                    {
                        case ToolTipImageAlignment.Right:
                            imageBounds = new Rectangle(content.Right - size.Width, content.Top + (content.Height - size.Height) / 2, size.Width, size.Height);
                            textBounds = Rectangle.FromLTRB(content.Left, content.Top, imageBounds.Left - style.ImageToTextOffset, content.Bottom);
                            break;
                        case ToolTipImageAlignment.Top:
                            imageBounds = new Rectangle(content.Left + (content.Width - size.Width) / 2, content.Top, size.Width, size.Height);
                            textBounds = Rectangle.FromLTRB(content.Left, imageBounds.Bottom + style.ImageToTextOffset, content.Right, content.Bottom);
                            break;
                        case ToolTipImageAlignment.Bottom:
                            imageBounds = new Rectangle(content.Left + (content.Width - size.Width) / 2, content.Bottom - size.Height, size.Width, size.Height);
                            textBounds = Rectangle.FromLTRB(content.Left, content.Top, content.Right, imageBounds.Top - style.ImageToTextOffset);
                            break;
                        default:
                            imageBounds = new Rectangle(content.Left, content.Top + (content.Height - size.Height) / 2, size.Width, size.Height);
                            textBounds = Rectangle.FromLTRB(imageBounds.Right + style.ImageToTextOffset, content.Top, content.Right, content.Bottom);
                            break;
                    }
                    g.DrawImage(image, imageBounds);
                }
                if (!string.IsNullOrEmpty(item.Text))
                {
                    // Right-to-left layout is passed on to the text.
                    TextRenderer.DrawText(g, item.Text, style.Font, textBounds, style.ForeColor, TextFlags(style.TextAlignment) | TextFormatFlags.WordBreak
                        | (info.RightToLeft == RightToLeft.Yes ? TextFormatFlags.RightToLeft : TextFormatFlags.Default));
                }
            }

            private static TextFormatFlags TextFlags(ContentAlignment alignment)
            {
                TextFormatFlags flags = TextFormatFlags.Default;
                // Horizontal and vertical flags are chosen separately, and left and top add
                // nothing because they are the default; MiddleRight gives Right and
                // VerticalCenter.
                switch (alignment)
                {
                    case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
                        flags |= TextFormatFlags.HorizontalCenter; break;
                    case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                        flags |= TextFormatFlags.Right; break;
                }
                switch (alignment)
                {
                    case ContentAlignment.MiddleLeft: case ContentAlignment.MiddleCenter: case ContentAlignment.MiddleRight:
                        flags |= TextFormatFlags.VerticalCenter; break;
                    case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                        flags |= TextFormatFlags.Bottom; break;
                }
                return flags;
            }
        }
    }
}
