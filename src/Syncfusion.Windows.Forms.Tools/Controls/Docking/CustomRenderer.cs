using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The buttons a docking window's caption may carry.
    /// </summary>
    public enum CaptionButtonType
    {
        Close,
        AutoHide
    }

    /// <summary>
    /// A button of a caption and where it lies.
    /// </summary>
    public class CaptionButton
    {
        public CaptionButton(CaptionButtonType type)
        {
            Type = type;
        }

        public CaptionButtonType Type { get; private set; }

        public Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// The buttons of the caption laid out last, from the right.
    /// </summary>
    public class CaptionButtonTable
    {
        private readonly ArrayList buttons = new ArrayList();

        public ArrayList Buttons
        {
            get { return buttons; }
        }
    }

    /// <summary>
    /// Where the parts of a docking window lie: its border, its caption with the image, text and
    /// buttons, and the room left for the window's control. <see cref="Arrange"/> lays them out
    /// for the bounds and caption given.
    /// </summary>
    public class CaptionLayout
    {
        private readonly CaptionButtonTable table = new CaptionButtonTable();

        public Rectangle ControlBounds { get; set; }
        public Rectangle CaptionBounds { get; set; }
        public Rectangle TextBounds { get; set; }
        public Rectangle ImageBounds { get; set; }
        public Rectangle ClientBounds { get; set; }
        public bool CaptionEnabled { get; set; }
        public bool ImageEnabled { get; set; }
        public bool Floating { get; set; }

        /// <summary>Gets or sets the height of the caption.</summary>
        public int CaptionWidth { get; set; }

        /// <summary>Gets or sets the width of the border around the window.</summary>
        public int OuterBorderWidth { get; set; }

        /// <summary>Gets or sets the height the caption's text takes.</summary>
        public int TextRectHeight { get; set; }

        /// <summary>Gets or sets the index of the button under the mouse, or -1.</summary>
        public int ActiveButtonIndex { get; set; }

        /// <summary>Gets or sets the index of the button pressed, or -1.</summary>
        public int PushedButtonIndex { get; set; }

        public CaptionButtonTable Table
        {
            get { return table; }
        }

        public CaptionLayout()
        {
            OuterBorderWidth = 1;
            ActiveButtonIndex = -1;
            PushedButtonIndex = -1;
        }

        public Rectangle GetButtonBounds(int index)
        {
            return index >= 0 && index < table.Buttons.Count ? ((CaptionButton)table.Buttons[index]).Bounds : Rectangle.Empty;
        }

        /// <summary>
        /// The room left of the text on the caption.
        /// </summary>
        protected virtual int TextIndent
        {
            get { return 3; }
        }

        /// <summary>
        /// Lays the parts out in the bounds: the border of the width given, the caption along the
        /// top with its buttons at the right, the control below.
        /// </summary>
        public virtual void Arrange(Rectangle bounds, PaintDockControlArgs args, int borderWidth, int captionHeight)
        {
            ControlBounds = bounds;
            OuterBorderWidth = borderWidth;
            Floating = args.Floating;
            CaptionEnabled = args.Caption != null && args.Caption.Enabled;
            Rectangle inner = Rectangle.Inflate(bounds, -borderWidth, -borderWidth);
            table.Buttons.Clear();
            if (!CaptionEnabled)
            {
                CaptionWidth = 0;
                CaptionBounds = Rectangle.Empty;
                TextBounds = Rectangle.Empty;
                ImageEnabled = false;
                ImageBounds = Rectangle.Empty;
                ClientBounds = inner;
                return;
            }
            CaptionWidth = captionHeight;
            CaptionBounds = new Rectangle(inner.Left, inner.Top, inner.Width, captionHeight);
            int side = Math.Max(8, captionHeight - 4);
            int right = CaptionBounds.Right - 2;
            foreach (CaptionButtonType type in args.CaptionButtons)
            {
                right -= side;
                CaptionButton button = new CaptionButton(type);
                button.Bounds = new Rectangle(right, CaptionBounds.Top + (captionHeight - side) / 2, side, side);
                table.Buttons.Add(button);
                right -= 1;
            }
            int left = CaptionBounds.Left + TextIndent;
            ImageEnabled = args.ImageList != null && args.CaptionImageIndex >= 0 && args.CaptionImageIndex < args.ImageList.Images.Count;
            if (ImageEnabled)
            {
                Size image = args.ImageList.ImageSize;
                ImageBounds = new Rectangle(left, CaptionBounds.Top + (captionHeight - image.Height) / 2, image.Width, image.Height);
                left += image.Width + 2;
            }
            else
            {
                ImageBounds = Rectangle.Empty;
            }
            TextBounds = new Rectangle(left, CaptionBounds.Top, Math.Max(0, right - left), captionHeight);
            ClientBounds = Rectangle.FromLTRB(inner.Left, CaptionBounds.Bottom, inner.Right, inner.Bottom);
        }
    }

    /// <summary>
    /// The flat caption layout of the Office 2016 looks: a wider indent before the text.
    /// </summary>
    public class LayoutVS2012 : CaptionLayout
    {
        protected override int TextIndent
        {
            get { return 6; }
        }
    }

    /// <summary>
    /// The caption a docking window paints: its text, font, alignment and state, and whether it
    /// shows.
    /// </summary>
    public class CaptionPaintInfo
    {
        public bool Enabled { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public DockLabelAlignmentStyle TextAlignment { get; set; }
        public CaptionState CaptionState { get; set; }
    }

    /// <summary>
    /// What a renderer paints a docking window with: the caption, its buttons and image, whether
    /// the window floats, whether the border is painted, and the caption colours and font an
    /// application gave through <see cref="DockingManager.ProvideGraphicsItems"/>.
    /// </summary>
    public class PaintDockControlArgs
    {
        private readonly ArrayList captionButtons = new ArrayList();

        public PaintDockControlArgs()
        {
            PaintBorders = true;
            CaptionImageIndex = -1;
        }

        public CaptionPaintInfo Caption { get; set; }
        public bool PaintBorders { get; set; }
        public bool Floating { get; set; }
        public bool AutoHidden { get; set; }
        public ProvideGraphicsItemsArgs ProvideGraphicsItemsArgs { get; set; }
        public int CaptionImageIndex { get; set; }
        public ImageList ImageList { get; set; }

        /// <summary>Gets the buttons of the caption, from the right.</summary>
        public ArrayList CaptionButtons
        {
            get { return captionButtons; }
        }
    }

    /// <summary>
    /// The caption font and colours an application gives a docking window before it is painted;
    /// those left empty take the manager's.
    /// </summary>
    public class ProvideGraphicsItemsArgs : EventArgs
    {
        public ProvideGraphicsItemsArgs(Control control)
        {
            Control = control;
            CaptionForeground = Color.Empty;
        }

        /// <summary>Gets the control of the window.</summary>
        public Control Control { get; private set; }

        public Font CaptionFont { get; set; }

        public Color CaptionForeground { get; set; }

        public Brush CaptionBackground { get; set; }
    }

    public delegate void ProvideGraphicsItemsEventHandler(object sender, ProvideGraphicsItemsArgs e);

    /// <summary>
    /// The painting steps shared by the renderers.
    /// </summary>
    public static class RendererPrimitives
    {
        public static void PaintBackground(Graphics g, Rectangle rectangle, Brush brush)
        {
            if (brush != null && rectangle.Width > 0 && rectangle.Height > 0)
            {
                g.FillRectangle(brush, rectangle);
            }
        }

        public static void DrawText(Graphics g, string text, Font font, Brush brush, Rectangle rectangle, StringFormat format)
        {
            if (!string.IsNullOrEmpty(text) && rectangle.Width > 0 && rectangle.Height > 0)
            {
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, font, brush, rectangle, format);
            }
        }

        /// <summary>
        /// Paints a frame of the width given along the inside of the rectangle.
        /// </summary>
        public static void PaintBorders(Graphics g, Rectangle rectangle, Brush brush, int width)
        {
            if (width <= 0 || brush == null)
            {
                return;
            }
            g.FillRectangle(brush, rectangle.Left, rectangle.Top, rectangle.Width, width);
            g.FillRectangle(brush, rectangle.Left, rectangle.Bottom - width, rectangle.Width, width);
            g.FillRectangle(brush, rectangle.Left, rectangle.Top, width, rectangle.Height);
            g.FillRectangle(brush, rectangle.Right - width, rectangle.Top, width, rectangle.Height);
        }
    }

    /// <summary>
    /// Paints docking windows: their border, their caption with the label, image and buttons,
    /// and the splitters between them. This look takes the system colours; the Office looks
    /// derive from it and give their own brushes and layout.
    /// </summary>
    public class CustomRenderer : IDisposable
    {
        #region Fields

        protected bool m_bNeedCreateBrushes;
        protected Rectangle m_prevCaptionRect = Rectangle.Empty;
        private CaptionLayout layout = new CaptionLayout();
        private bool isMirrored;
        private Brush captionBrush;
        private Brush activeCaptionBrush;
        private bool graphicObjectsCreated;

        #endregion

        /// <summary>Gets or sets how the parts of a window are laid out.</summary>
        internal CaptionLayout Layout
        {
            get { return layout; }
            set { layout = value; }
        }

        /// <summary>Gets or sets whether the text runs from right to left.</summary>
        public bool IsMirrored
        {
            get { return isMirrored; }
            set { isMirrored = value; }
        }

        /// <summary>Gets the width of the border around a window.</summary>
        public virtual int ThickBorderWidth
        {
            get { return 1; }
        }

        #region Painting

        public virtual void PaintSplitter(Graphics g, Rectangle rectangle, Orientation orientation)
        {
            RendererPrimitives.PaintBackground(g, rectangle, GetSplitterBrush() ?? SystemBrushes.Control);
        }

        public virtual void PaintDockedControl(Graphics g, Rectangle rectangle, PaintDockControlArgs args)
        {
            RefreshPaintInfo(rectangle, args);
            CreateGraphicObjects(false);
            if (args.PaintBorders)
            {
                PaintBorders(g, args);
            }
            if (args.Caption != null && args.Caption.Enabled && Layout.CaptionBounds.Width > 0 && Layout.CaptionBounds.Height > 0)
            {
                if (m_bNeedCreateBrushes)
                {
                    CreateCaptionBrushes(true);
                }
                PaintCaption(g, args);
            }
        }

        /// <summary>
        /// Lays the window's parts out for painting.
        /// </summary>
        internal void RefreshPaintInfo(Rectangle rectangle, PaintDockControlArgs args)
        {
            int captionHeight = args.Caption != null && args.Caption.Font != null ? Math.Max(args.Caption.Font.Height + 6, CaptionHeight) : CaptionHeight;
            Layout.Arrange(rectangle, args, ThickBorderWidth, captionHeight);
        }

        /// <summary>Gets or sets the height of the captions.</summary>
        internal int CaptionHeight { get; set; }

        protected virtual void PaintCaption(Graphics g, PaintDockControlArgs args)
        {
            Brush brush = args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionBackground != null
                ? args.ProvideGraphicsItemsArgs.CaptionBackground
                : GetCaptionBrush(args.Caption.CaptionState);
            RendererPrimitives.PaintBackground(g, Layout.CaptionBounds, brush);
            PaintButtons(g, args);
            DrawText(g, args);
            if (Layout.ImageEnabled)
            {
                g.DrawImage(GetImageFromList(args.CaptionImageIndex, args.ImageList), Layout.ImageBounds);
            }
        }

        protected virtual void DrawText(Graphics g, PaintDockControlArgs args)
        {
            Font font = args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionFont != null ? args.ProvideGraphicsItemsArgs.CaptionFont : args.Caption.Font;
            Brush brush = args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionForeground != Color.Empty
                ? new SolidBrush(args.ProvideGraphicsItemsArgs.CaptionForeground)
                : GetTextBrush(args.Caption.CaptionState);
            using (StringFormat format = new StringFormat())
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.Alignment = GetTextAlignment(args.Caption.TextAlignment);
                format.HotkeyPrefix = HotkeyPrefix.None;
                if (IsMirrored)
                {
                    format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                }
                RendererPrimitives.DrawText(g, args.Caption.Text, font, brush, Layout.TextBounds, format);
            }
        }

        protected virtual void PaintBorders(Graphics g, PaintDockControlArgs args)
        {
            RendererPrimitives.PaintBorders(g, Layout.ControlBounds, GetBorderBrush(false), Layout.OuterBorderWidth);
        }

        /// <summary>
        /// Paints the caption's buttons: the one under the mouse or pressed on its own
        /// background, each with its glyph.
        /// </summary>
        protected void PaintButtons(Graphics g, PaintDockControlArgs args)
        {
            CaptionState state = args.Caption.CaptionState;
            for (int i = 0; i < Layout.Table.Buttons.Count; i++)
            {
                CaptionButton button = (CaptionButton)Layout.Table.Buttons[i];
                CaptionButtonState buttonState = i == Layout.PushedButtonIndex ? CaptionButtonState.Pushed
                    : i == Layout.ActiveButtonIndex ? CaptionButtonState.Active : CaptionButtonState.Normal;
                Rectangle bounds = button.Bounds;
                if (buttonState != CaptionButtonState.Normal)
                {
                    RendererPrimitives.PaintBackground(g, bounds, GetButtonBrush(state, buttonState));
                    Pen border = GetButtonPen(state, buttonState);
                    if (border != null)
                    {
                        g.DrawRectangle(border, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                    }
                }
                Pen glyph = GetButtonImagePen(state, buttonState);
                Rectangle inner = Rectangle.Inflate(bounds, -bounds.Width / 4 - 1, -bounds.Height / 4 - 1);
                if (button.Type == CaptionButtonType.Close)
                {
                    g.DrawLine(glyph, inner.Left, inner.Top, inner.Right, inner.Bottom);
                    g.DrawLine(glyph, inner.Left, inner.Bottom, inner.Right, inner.Top);
                }
                else if (args.AutoHidden)
                {
                    // A pin lying on its side: the window slides out of its strip.
                    int y = inner.Top + inner.Height / 2;
                    g.DrawRectangle(glyph, inner.Left + inner.Width / 3, inner.Top + 1, inner.Width * 2 / 3, inner.Height - 2);
                    g.DrawLine(glyph, inner.Left, y, inner.Left + inner.Width / 3, y);
                }
                else
                {
                    // An upright pin: the window stays docked.
                    int x = inner.Left + inner.Width / 2;
                    g.DrawRectangle(glyph, inner.Left + 1, inner.Top, inner.Width - 2, inner.Height * 2 / 3);
                    g.DrawLine(glyph, x, inner.Top + inner.Height * 2 / 3, x, inner.Bottom);
                }
            }
        }

        #endregion

        #region Brushes and pens

        protected virtual void CreateGraphicObjects(bool recreate)
        {
            if (!graphicObjectsCreated || recreate)
            {
                graphicObjectsCreated = true;
                CreateCaptionBrushes(recreate);
            }
        }

        protected virtual void CreateCaptionBrushes(bool recreate)
        {
            DisposeCaptionBrushes();
            captionBrush = new SolidBrush(SystemColors.InactiveCaption);
            activeCaptionBrush = new SolidBrush(SystemColors.ActiveCaption);
            m_prevCaptionRect = Layout.CaptionBounds;
            m_bNeedCreateBrushes = false;
        }

        /// <summary>
        /// Makes the caption brushes again, for a caption of another size or state.
        /// </summary>
        protected void RefreshCaptionBrushes()
        {
            DisposeCaptionBrushes();
            CreateCaptionBrushes(true);
        }

        protected virtual void DisposeBrushes()
        {
            DisposeCaptionBrushes();
            graphicObjectsCreated = false;
        }

        protected virtual void DisposeCaptionBrushes()
        {
            if (captionBrush != null)
            {
                captionBrush.Dispose();
                captionBrush = null;
            }
            if (activeCaptionBrush != null)
            {
                activeCaptionBrush.Dispose();
                activeCaptionBrush = null;
            }
        }

        protected virtual Brush GetCaptionBrush(CaptionState cpState)
        {
            if (captionBrush == null)
            {
                CreateCaptionBrushes(true);
            }
            return cpState == CaptionState.Active ? activeCaptionBrush : captionBrush;
        }

        protected virtual Brush GetTextBrush(CaptionState cpState)
        {
            return cpState == CaptionState.Active ? SystemBrushes.ActiveCaptionText : SystemBrushes.InactiveCaptionText;
        }

        protected virtual Brush GetBorderBrush(bool innerBorder)
        {
            return SystemBrushes.ControlDark;
        }

        protected virtual Brush GetSplitterBrush()
        {
            return SystemBrushes.Control;
        }

        protected virtual Brush GetButtonBrush(CaptionState cpState, CaptionButtonState btnState)
        {
            return btnState == CaptionButtonState.Pushed ? SystemBrushes.ControlDark : SystemBrushes.ControlLight;
        }

        protected virtual Pen GetButtonPen(CaptionState cpState, CaptionButtonState btnState)
        {
            return SystemPens.ControlDarkDark;
        }

        protected virtual Pen GetButtonImagePen(CaptionState cpState, CaptionButtonState btnState)
        {
            return cpState == CaptionState.Active ? SystemPens.ActiveCaptionText : SystemPens.InactiveCaptionText;
        }

        #endregion

        #region Helpers

        protected StringAlignment GetTextAlignment(DockLabelAlignmentStyle alignment)
        {
            switch (alignment)
            {
                case DockLabelAlignmentStyle.Center:
                    return StringAlignment.Center;
                case DockLabelAlignmentStyle.Right:
                    return StringAlignment.Far;
                default:
                    return StringAlignment.Near;
            }
        }

        protected Image GetImageFromList(int index, ImageList imageList)
        {
            return imageList != null && index >= 0 && index < imageList.Images.Count ? imageList.Images[index] : null;
        }

        /// <summary>
        /// Gives the index of the caption button at the point, or -1.
        /// </summary>
        internal int ButtonHitTest(Point point)
        {
            for (int i = 0; i < Layout.Table.Buttons.Count; i++)
            {
                if (Layout.GetButtonBounds(i).Contains(point))
                {
                    return i;
                }
            }
            return -1;
        }

        public void Dispose()
        {
            DisposeBrushes();
        }

        #endregion
    }
}

namespace Syncfusion.Drawing
{
    /// <summary>
    /// A brush described by its colour: the caption backgrounds of docking windows.
    /// </summary>
    [Serializable]
    public sealed class BrushInfo
    {
        private readonly Color backColor;

        public BrushInfo(Color color)
        {
            backColor = color;
        }

        public Color BackColor
        {
            get { return backColor; }
        }

        public override bool Equals(object obj)
        {
            BrushInfo other = obj as BrushInfo;
            return other != null && other.backColor.ToArgb() == backColor.ToArgb();
        }

        public override int GetHashCode()
        {
            return backColor.ToArgb();
        }

        public static bool operator ==(BrushInfo left, BrushInfo right)
        {
            return ReferenceEquals(left, right) || (!ReferenceEquals(left, null) && left.Equals(right));
        }

        public static bool operator !=(BrushInfo left, BrushInfo right)
        {
            return !(left == right);
        }
    }
}

/// <summary>
/// Makes the brush a <see cref="Syncfusion.Drawing.BrushInfo"/> describes, for the area given.
/// </summary>
public static class BrushConverter
{
    public static Brush GetBrush(Rectangle bounds, Syncfusion.Drawing.BrushInfo brushInfo)
    {
        return new SolidBrush(brushInfo.BackColor);
    }
}
