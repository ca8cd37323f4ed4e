/*
 * Paints the chrome of docked and floating windows for the Office2016Colorful style: the caption
 * bar, caption buttons, title text with optional dashed lines beside it, the caption image, outer
 * borders and splitters. GetColortable returns this class or one of its Black, White and DarkGray
 * subclasses, which change the palette by overriding the virtual color getters. PaintDockedControl
 * is the entry point. It refreshes the layout, makes sure the cached pens and brushes exist,
 * paints the borders, and then, when the caption is enabled and has a size, calls PaintCaption,
 * which fills the background and then calls PaintButtons and DrawText. The flags
 * m_GraphicObjectsCreated and m_bNeedCreateBrushes decide when cached objects are rebuilt. Caption
 * fonts, colors and backgrounds can come from ProvideGraphicsItemsArgs or from the DockingManager
 * reached through the control's parent DockHost.
 */
using Syncfusion.Windows.Forms;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Resources;
using System.Windows.Forms;
namespace Syncfusion.Windows.Forms.Tools.Renderers
{
    /// <summary>
    /// Base renderer for the Office 2016 family. Subclasses swap the whole palette by overriding
    /// the virtual color getters and leave the painting logic here unchanged.
    /// </summary>
    internal class RendererOffice2016 : CustomRenderer
    {
        #region Fields

        #region Private Fields

        /// <summary>
        /// Starts at the system tool-window caption height. PaintCaption compares it with
        /// Layout.CaptionWidth and calls RefreshCaptionBrushes when they differ, so a layout with a
        /// different caption height triggers a refresh on the first paint.
        /// </summary>
        private int captionHeight = SystemInformation.ToolWindowCaptionHeight;
        /// <summary>
        /// Floating state seen on the previous PaintCaption call. A change between docked and
        /// floating also triggers RefreshCaptionBrushes.
        /// </summary>
        private bool m_PrevFloating;

        /// <summary>
        /// Caption background brushes. CreateCaptionBrushes sets them, but GetCaptionBrush replaces
        /// them with a new brush on every call.
        /// </summary>
        private Brush m_CaptionBrush;
        private Brush m_ActiveCaptionBrush;
        private Brush m_BorderBrush;
        private Brush m_InnerBorderBrush;
        /// <summary>
        /// Read only by DrawText to decide on which side of the title the dashed caption lines are
        /// drawn. The horizontal alignment of the title string itself comes from
        /// args.Caption.TextAlignment instead.
        /// </summary>
        private DockLabelAlignmentStyle m_TextAlignment;



        /// <summary>
        /// Button pens and brushes cached by CreateGraphicObjects. The Get* methods below return or
        /// replace them, and PaintCaption may replace the two image pens with colors from the
        /// DockingManager.
        /// </summary>
        private Pen m_ButtonBorderPen;
        private Pen m_ActiveButtonBorderPen;
        private Pen m_ButtonImagePen;
        private Pen m_ActiveButtonImagePen;
        private Brush m_ButtonBrush;
        private Brush m_ActiveButtonBrush;
        private Brush m_PushedButtonBrush;
        private Brush m_TextBrush;
        private Brush m_ActiveTextBrush;
        private Brush m_SplitterBrush;

        /// <summary>
        /// Guards CreateGraphicObjects so that a call with recreate false builds the objects only
        /// once. DisposeBrushes clears it again.
        /// </summary>
        private bool m_GraphicObjectsCreated;

        /// <summary>
        /// MetroColor value used when the caption brushes were last built. It starts as Empty, so
        /// the first CreateCaptionBrushes call with a non-empty caption always builds them.
        /// </summary>
        private Color m_metroColor = Color.Empty;
        /// <summary>
        /// When true, DrawText draws the dashed lines next to the caption title.
        /// </summary>
        private bool showCaptionLine = true;

        /// <summary>
        /// Palette values behind the virtual getters. All painting code reads the getters, not
        /// these fields, so a subclass that overrides a getter takes effect everywhere.
        /// </summary>
        private Color m_ActiveCaptionBarColor = ColorTranslator.FromHtml("#0173c7");
        private Color m_InActiveCaptionBarColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color m_InActiveCaptionForeColor = ColorTranslator.FromHtml("#444444");
        private Color m_ActiveCaptionForeColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_CaptionButtonFillColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color m_HoverCaptionButtonFillColor = ColorTranslator.FromHtml("#2a8dd4");
        private Color m_PressedCaptionButtonFillColor = ColorTranslator.FromHtml("#015694");
        private Color m_PressedCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_HoverCaptionButtonBorderColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_ActiveButtonColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InActiveButtonColor = ColorTranslator.FromHtml("#444444");
        private Color m_SplitterColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color m_ActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#1883d7");
        private Color m_ActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#444444");
        private Color m_InActiveFloatingInnerBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_InActiveFloatingOuterBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_InActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_ActiveDockingOuterBorderColor = ColorTranslator.FromHtml("#e2e4e7");

        private Color m_ActiveCaptionLinesColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InActiveCaptionLinesColor = ColorTranslator.FromHtml("#444444");
        private Color m_MenuBackgroundColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_MenuItemHoverColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color m_TabPanelBackColor = ColorTranslator.FromHtml("#666666");
        private Color m_DockTabBackColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_DockTabForeColor = ColorTranslator.FromHtml("#444444");
        private Color m_DockTabActiveForeColor = ColorTranslator.FromHtml("#0173c7");
        private Color m_DockTabActiveBorderColor = ColorTranslator.FromHtml("#e2e4e7");
        private Color m_AHTabpanelColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color m_AHTabpanelForeColor = ColorTranslator.FromHtml("#e1e1e1");
        private Color m_AHTabpanelLineColor = ColorTranslator.FromHtml("#727272");
        private Color m_AHTabpanelLineHoverColor = ColorTranslator.FromHtml("#969696");
        private Color m_AHTabpanelHoverForeColor = ColorTranslator.FromHtml("#e1e1e1");

        private DragProviderStyle m_DragproviderStyle = DragProviderStyle.Office2016Colorful;

        #endregion Private Fields

        #region Internal Fields

        /// <summary>
        /// Used only by CreateCaptionBrushes, which compares it with m_metroColor to decide whether
        /// the caption brushes must be rebuilt.
        /// </summary>
        internal Color MetroColor = System.Drawing.ColorTranslator.FromHtml("#119EDA");

        /// <summary>
        /// Used for m_TextBrush and in DrawText. While it stays Black, inactive dashed lines use
        /// InActiveCaptionLinesColor; any other value makes the lines plain black.
        /// </summary>
        internal Color InActiveCaptionColor = Color.Black;

        /// <summary>
        /// Used for m_ActiveTextBrush. While it stays White, active dashed lines use
        /// ActiveCaptionLinesColor; any other value makes them plain white.
        /// </summary>
        internal Color ActiveCaptionColor = Color.White;

        /// <summary>
        /// CreateGraphicObjects compares this with opaque white. Only a different value makes the
        /// active button image pen use ActiveButtonColor.
        /// </summary>
        internal Color ButtonColor = Color.FromArgb(255, 255, 255);

        internal Color BorderColor = Color.Empty;

        #endregion Internal Fields

        #region Private Constants

        /// <summary>
        /// Extra pixel added to the font height for Layout.TextRectHeight and to the vertical
        /// center of the dashed caption lines.
        /// </summary>
        private int DEF_CAPTION_OFFSET = 1;

        #endregion Private Constants

        #region Constructors and Destructors

        /// <summary>
        /// Layout must be assigned before CreateGraphicObjects, because that method reads
        /// Layout.Table.Buttons and Layout.CaptionBounds.
        /// </summary>
        internal RendererOffice2016()
        {
            this.Layout = new LayoutVS2012();
            CreateGraphicObjects(false);
        }

        #endregion Constructors and Destructors

        #endregion Fields

        #region Properties

        #region Public Properties

        /// <summary>
        /// The border width this renderer reports to the framework is fixed at one pixel.
        /// </summary>
        public override int ThickBorderWidth
        {
            get
            {
                return 1;
            }
        }

        #endregion Public Properties

        #region Internal Properties

        /// <summary>
        /// The setter assigns only when the value changes. Nothing is invalidated here, so the new
        /// value shows on the next paint.
        /// </summary>
        internal bool ShowCaptionLines
        {
            get
            {
                return showCaptionLine;
            }
            set
            {
                if (showCaptionLine != value)
                {
                    showCaptionLine = value;
                }
            }
        }

        internal DockLabelAlignmentStyle TextAlignment
        {
            get
            {
                return this.m_TextAlignment;
            }
            set
            {
                this.m_TextAlignment = value;
            }
        }

        /// <summary>
        /// Casts base.Layout with "as", so the getter returns null if the base layout was set to
        /// something other than a LayoutVS2012. Nearly every paint method here dereferences it.
        /// </summary>
        internal LayoutVS2012 Layout
        {
            get
            {
                return (base.Layout as LayoutVS2012);
            }
            set
            {
                base.Layout = value;
            }
        }

        /// <summary>
        /// Each color getter below just returns its private field. They are virtual so that the
        /// Black, White and DarkGray subclasses can supply their own values.
        /// </summary>
        internal virtual Color ActiveCaptionBarColor
        {
            get
            {
                return m_ActiveCaptionBarColor;
            }
        }

        internal virtual Color InActiveCaptionBarColor
        {
            get
            {
                return m_InActiveCaptionBarColor;
            }
        }

        internal virtual Color InActiveCaptionForeColor
        {
            get
            {
                return m_InActiveCaptionForeColor;
            }
        }

        internal virtual Color ActiveCaptionForeColor
        {
            get
            {
                return m_ActiveCaptionForeColor;
            }
        }

        internal virtual Color CaptionButtonFillColor
        {
            get
            {
                return m_CaptionButtonFillColor;
            }
        }

        internal virtual Color HoverCaptionButtonFillColor
        {
            get
            {
                return m_HoverCaptionButtonFillColor;
            }
        }

        internal virtual Color PressedCaptionButtonFillColor
        {
            get
            {
                return m_PressedCaptionButtonFillColor;
            }
        }

        internal virtual Color PresseCaptionButtonBorderColor
        {
            get
            {
                return m_PressedCaptionButtonBorderColor;
            }
        }

        internal virtual Color HoverCaptionButtonBorderColor
        {
            get
            {
                return m_HoverCaptionButtonBorderColor;
            }
        }

        internal virtual Color ActiveButtonColor
        {
            get
            {
                return m_ActiveButtonColor;
            }
        }

        internal virtual Color InActiveButtonColor
        {
            get
            {
                return m_InActiveButtonColor;
            }
        }

        internal virtual Color SplitterColor
        {
            get
            {
                return m_SplitterColor;
            }
        }

        internal virtual Color ActiveFloatingOuterBorderColor
        {
            get
            {
                return m_ActiveFloatingOuterBorderColor;
            }
        }

        internal virtual Color ActiveFloatingInnerBorderColor
        {
            get
            {
                return m_ActiveFloatingInnerBorderColor;
            }
        }

        internal virtual Color InActiveFloatingInnerBorderColor
        {
            get
            {
                return m_InActiveFloatingInnerBorderColor;
            }
        }

        internal virtual Color InActiveFloatingOuterBorderColor
        {
            get
            {
                return m_InActiveFloatingOuterBorderColor;
            }
        }

        internal virtual Color InActiveDockingOuterBorderColor
        {
            get
            {
                return m_InActiveDockingOuterBorderColor;
            }
        }

        internal virtual Color ActiveDockingOuterBorderColor
        {
            get
            {
                return m_ActiveDockingOuterBorderColor;
            }
        }

        internal virtual Color ActiveCaptionLinesColor
        {
            get
            {
                return m_ActiveCaptionLinesColor;
            }
        }

        internal virtual Color InActiveCaptionLinesColor
        {
            get
            {
                return m_InActiveCaptionLinesColor;
            }
        }

        internal virtual Color MenuBackgroundColor
        {
            get
            {
                return m_MenuBackgroundColor;
            }
        }

        internal virtual Color MenuItemHoverColor
        {
            get
            {
                return m_MenuItemHoverColor;
            }
        }

        internal virtual Color TabPanelBackColor
        {
            get
            {
                return m_TabPanelBackColor;
            }
        }

        internal virtual Color DockTabBackColor
        {
            get
            {
                return m_DockTabBackColor;
            }
        }

        internal virtual Color DockTabForeColor
        {
            get
            {
                return m_DockTabForeColor;
            }
        }

        internal virtual Color DockTabActiveForeColor
        {
            get
            {
                return m_DockTabActiveForeColor;
            }
        }

        internal virtual Color DockTabActiveBorderColor
        {
            get
            {
                return m_DockTabActiveBorderColor;
            }
        }

        internal virtual Color AHTabpanelColor
        {
            get
            {
                return m_AHTabpanelColor;
            }
        }

        internal virtual Color AHTabpanelForeColor
        {
            get
            {
                return m_AHTabpanelForeColor;
            }
        }

        internal virtual Color AHTabpanelLineColor
        {
            get
            {
                return m_AHTabpanelLineColor;
            }
        }

        internal virtual Color AHTabpanelLineHoverColor
        {
            get
            {
                return m_AHTabpanelLineHoverColor;
            }
        }

        internal virtual Color AHTabpanelHoverForeColor
        {
            get
            {
                return m_AHTabpanelHoverForeColor;
            }
        }

        /// <summary>
        /// Drag feedback style for this palette; the Colorful default is overridable like the
        /// colors.
        /// </summary>
        internal virtual DragProviderStyle DragproviderStyle
        {
            get
            {
                return m_DragproviderStyle;
            }
        }
        #endregion Internal Properties

        #endregion Properties

        #region Methods

        #region Public Methods

        /// <summary>
        /// Fills the whole splitter rectangle with a new solid brush of SplitterColor. Vertical and
        /// horizontal splitters get the same fill.
        /// </summary>
        public override void PaintSplitter(Graphics g, Rectangle rectangle, Orientation orientation)
        {
            GetSplitterBrush();
            if (orientation == Orientation.Vertical)
            {
                RendererPrimitives.PaintBackground(g, rectangle, new SolidBrush(SplitterColor));
            }
            else
            {
                RendererPrimitives.PaintBackground(g, rectangle, new SolidBrush(SplitterColor));
            }
        }

        /// <summary>
        /// Drives one paint of a docked or floating control: borders first, then the caption on top
        /// when one should be shown.
        /// </summary>
        public override void PaintDockedControl(Graphics g, Rectangle rectangle, PaintDockControlArgs args)
        {
            // Updates the layout from the rectangle and args. It must run first, because the
            // caption checks and brush creation below read Layout.CaptionBounds.
            RefreshPaintInfo(rectangle, args);          

            // Does nothing after the first creation unless DisposeBrushes has cleared
            // m_GraphicObjectsCreated.
            CreateGraphicObjects(false);

            if (args.PaintBorders)
            {
                PaintBorders(g, args);
            }

            if (args.Caption != null)
            {
                if (args.Caption.Enabled)
                {
                    // A caption with zero width or height, such as a collapsed or hidden one, is
                    // skipped entirely, buttons and text included.
                    if ((Layout.CaptionBounds.Width != 0) && (Layout.CaptionBounds.Height != 0))
                    {
                        // Set by CreateCaptionBrushes when a forced recreate arrived while the
                        // caption had no size. The deferred rebuild happens here, once the caption
                        // has real bounds.
                        if (this.m_bNeedCreateBrushes)
                        {
                            CreateCaptionBrushes(true);
                        }

                        PaintCaption(g, args);
                    }
                }
            }
        }
        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Factory that maps a visual style to its renderer: Office2016Colorful gives this class
        /// and the Black, White and DarkGray styles give their subclasses. Any other style returns
        /// null, so callers must handle a null result.
        /// </summary>
        internal static RendererOffice2016 GetColortable(Syncfusion.Windows.Forms.VisualStyle style)
        {
            RendererOffice2016 colorTable = null;
            switch (style)
            {
                case VisualStyle.Office2016Colorful:
                    colorTable = new RendererOffice2016();
                    break;
                case VisualStyle.Office2016Black:
                    colorTable = new RendererOffice2016Black();
                    break;
                case VisualStyle.Office2016White:
                    colorTable = new RendererOffice2016White();
                    break;
                case VisualStyle.Office2016DarkGray:
                    colorTable = new RendererOffice2016DarkGray();
                    break;
                default:
                    colorTable = null;
                    break;
            }
            return colorTable;
        }
        #endregion Internal Methods

        #region Protected Methods

        /// <summary>
        /// Builds the cached pens and brushes when none exist yet or when recreate is true, then
        /// hands on to CreateCaptionBrushes with the same recreate value.
        /// </summary>
        protected override void CreateGraphicObjects(bool recreate)
        {
            bool create = (m_GraphicObjectsCreated == false) || recreate;
            if (create)
            {
                m_BorderBrush = new SolidBrush(ActiveDockingOuterBorderColor);
                m_InnerBorderBrush = new SolidBrush(ActiveDockingOuterBorderColor);
                m_ButtonBorderPen = new Pen(InActiveCaptionBarColor);
                m_ActiveButtonBorderPen = new Pen(Color.Transparent);
                m_ButtonImagePen = new Pen(InActiveButtonColor);
                // A ButtonColor left at opaque white gives a white active image pen. Any other
                // ButtonColor uses the theme's ActiveButtonColor.
                if (ButtonColor != Color.FromArgb(255, 255, 255))
                {
                    m_ActiveButtonImagePen = new Pen(ActiveButtonColor);
                }
                else
                {
                    m_ActiveButtonImagePen = new Pen(Color.FromArgb(255, 255, 255));
                }
                // The three button brushes are created only when the layout has at least one
                // button and the first button has non-empty bounds. Otherwise the fields keep
                // their previous values. GetButtonBrush builds fresh brushes during painting in
                // any case.
                if (Layout.Table.Buttons.Count > 0)
                {
                    if (Layout.GetButtonBounds(0) != Rectangle.Empty)
                    {
                        m_ButtonBrush = new SolidBrush(InActiveButtonColor);
                        m_ActiveButtonBrush = new SolidBrush(CaptionButtonFillColor);
                        m_PushedButtonBrush = new SolidBrush(PressedCaptionButtonFillColor);
                    }
                }
                m_TextBrush = new SolidBrush(InActiveCaptionColor);
                m_ActiveTextBrush = new SolidBrush(ActiveCaptionColor);
                m_SplitterBrush = new SolidBrush(SplitterColor);

                // Set before CreateCaptionBrushes runs, so an early return there still leaves the
                // non-caption objects marked as built.
                m_GraphicObjectsCreated = true;

                CreateCaptionBrushes(recreate);
            }
        }

        /// <summary>
        /// Rebuilds the two caption background brushes only when the caption has a size and
        /// something relevant changed: its location, its height, MetroColor, or a forced recreate.
        /// A width change alone does not count. For example, with the previous caption at (0,0)
        /// with height 20, the same caption now, recreate false and the same MetroColor, it returns
        /// early.
        /// </summary>
        protected override void CreateCaptionBrushes(bool recreate)
        {
            if ((((Layout.CaptionBounds.Width == 0) || (Layout.CaptionBounds.Height == 0)) || (((m_prevCaptionRect.Location == Layout.CaptionBounds.Location) && (m_prevCaptionRect.Height == Layout.CaptionBounds.Height)) && ((!recreate) && (m_metroColor == MetroColor)))))
            {
                // A forced rebuild that could not run now is remembered, and PaintDockedControl
                // retries it once the caption has a size.
                if (recreate)
                    m_bNeedCreateBrushes = true;
                return;
            }
            m_metroColor = MetroColor;

            m_CaptionBrush = new SolidBrush(InActiveCaptionBarColor);
            m_ActiveCaptionBrush = new SolidBrush(ActiveCaptionBarColor);
            // Stored for the location and height comparison on the next call.
            m_prevCaptionRect = Layout.CaptionBounds;
            m_bNeedCreateBrushes = false;
        }

        /// <summary>
        /// Disposes every non-null cached pen and brush, clears most of the fields, disposes the
        /// caption brushes, and resets m_GraphicObjectsCreated so the next
        /// CreateGraphicObjects(false) rebuilds everything.
        /// </summary>
        protected override void DisposeBrushes()
        {
            if (m_ActiveButtonBrush != null)
            {
                m_ActiveButtonBrush.Dispose();
            }
            if (m_ButtonBrush != null)
            {
                m_ButtonBrush.Dispose();
            }
            if (m_BorderBrush != null)
            {
                m_BorderBrush.Dispose();
            }
            if (m_PushedButtonBrush != null)
            {
                m_PushedButtonBrush.Dispose();
            }
            if (m_SplitterBrush != null)
            {
                m_SplitterBrush.Dispose();
            }
            if (m_ActiveTextBrush != null)
            {
                m_ActiveTextBrush.Dispose();
            }
            if (m_TextBrush != null)
            {
                m_TextBrush.Dispose();
            }
            if (m_ButtonBorderPen != null)
            {
                m_ButtonBorderPen.Dispose();
            }
            if (m_ActiveButtonBorderPen != null)
            {
                m_ActiveButtonBorderPen.Dispose();
            }
            if (m_SplitterBrush != null)
            {
                m_SplitterBrush.Dispose();
            }
            if (m_ButtonImagePen != null)
            {
                m_ButtonImagePen.Dispose();
            }
            if (m_ActiveButtonImagePen != null)
            {
                m_ActiveButtonImagePen.Dispose();
            }

            m_ActiveButtonBrush = null;
            m_ButtonBrush = null;
            m_PushedButtonBrush = null;
            m_SplitterBrush = null;
            m_TextBrush = null;
            m_ButtonImagePen = null;
            m_ActiveButtonImagePen = null;
            m_SplitterBrush = null;

            DisposeCaptionBrushes();

            m_GraphicObjectsCreated = false;
        }

        /// <summary>
        /// Disposes the active and inactive caption background brushes when they exist.
        /// </summary>
        protected override void DisposeCaptionBrushes()
        {
            if (m_ActiveCaptionBrush != null)
            {
                m_ActiveCaptionBrush.Dispose();
            }
            if (m_CaptionBrush != null)
            {
                m_CaptionBrush.Dispose();
            }
        }

        /// <summary>
        /// Builds a new brush on every call and also stores it in the matching field.
        /// CaptionState.InActive gets the inactive bar color; every other state gets the active bar
        /// color.
        /// </summary>
        protected override Brush GetCaptionBrush(CaptionState cpState)
        {
            if (cpState == CaptionState.InActive)
            {
                return m_CaptionBrush = new SolidBrush(InActiveCaptionBarColor);
            }
            return m_ActiveCaptionBrush = new SolidBrush(ActiveCaptionBarColor);
        }

        /// <summary>
        /// Same pattern as GetCaptionBrush, for the caption text colors: InActive gets the inactive
        /// fore color and any other state gets the active one.
        /// </summary>
        protected override Brush GetTextBrush(CaptionState cpState)
        {
            if (cpState == CaptionState.InActive)
            {
                return m_TextBrush = new SolidBrush(InActiveCaptionForeColor);
            }
            return m_ActiveTextBrush = new SolidBrush(ActiveCaptionForeColor);
        }

        /// <summary>
        /// The inner border gets a new brush in ActiveDockingOuterBorderColor on each call. The
        /// outer border returns the brush cached by CreateGraphicObjects, which uses the same
        /// color.
        /// </summary>
        protected override Brush GetBorderBrush(bool innerBorder)
        {
            if (innerBorder)
            {
                m_InnerBorderBrush = new SolidBrush(ActiveDockingOuterBorderColor);
                return m_InnerBorderBrush;
            }
            return m_BorderBrush;
        }

        protected override Brush GetSplitterBrush()
        {
            return m_SplitterBrush;
        }

        /// <summary>
        /// In an active caption, a button in CaptionButtonState.Active gets the hover fill and a
        /// button in any other state gets the pressed fill. In an inactive caption every button
        /// gets CaptionButtonFillColor, whatever its own state.
        /// </summary>
        protected override Brush GetButtonBrush(CaptionState cpState, CaptionButtonState btnState)
        {
            if (cpState == CaptionState.Active)
            {
                if (btnState == CaptionButtonState.Active)
                {
                    return m_ActiveButtonBrush = new SolidBrush(HoverCaptionButtonFillColor);
                }
                else
                {
                    return m_PushedButtonBrush = new SolidBrush(PressedCaptionButtonFillColor);
                }
            }
            return m_ButtonBrush = new SolidBrush(CaptionButtonFillColor);
        }

        /// <summary>
        /// Both branches return a new transparent pen, so caption buttons in this style have no
        /// visible outline in any state.
        /// </summary>
        protected override Pen GetButtonPen(CaptionState cpState, CaptionButtonState btnState)
        {
            if (cpState == CaptionState.Active)
            {
                return m_ActiveButtonBorderPen = new Pen(Color.Transparent);
            }
            return m_ButtonBorderPen = new Pen(Color.Transparent);
        }

        /// <summary>
        /// Returns the cached image pens. PaintCaption may have replaced them with DockingManager
        /// colors just before the buttons are painted.
        /// </summary>
        protected override Pen GetButtonImagePen(CaptionState cpState, CaptionButtonState btnState)
        {
            if (cpState == CaptionState.Active)
            {
                return m_ActiveButtonImagePen;
            }
            return m_ButtonImagePen;
        }

        /// <summary>
        /// Draws the caption title. It resolves the font, works out where the text goes for docked
        /// and floating captions, optionally draws three staggered dashed lines beside the text,
        /// and finally draws the string.
        /// </summary>
        protected override void DrawText(Graphics g, PaintDockControlArgs args)
        {
            // A first estimate from the caption's own font. It is overwritten below once the font
            // actually used for drawing is known.
            Layout.TextRectHeight = args.Caption.Font.Height + DEF_CAPTION_OFFSET;

            // The DockHost is found only through the painted control's parent. If the parent is of
            // another type, host stays null and the DockingManager font overrides are skipped.
            DockHost host = null;
            if (args != null && args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.Control != null &&
                args.ProvideGraphicsItemsArgs.Control.Parent != null)
                host = args.ProvideGraphicsItemsArgs.Control.Parent as DockHost;

            // An empty text rectangle means nothing is drawn, dashed lines included.
            if (Layout.TextBounds != Rectangle.Empty)
            {
                // Long titles are cut with an ellipsis. HotkeyPrefix.None shows '&' literally
                // instead of underlining the next letter. A mirrored renderer adds right-to-left
                // layout.
                StringFormat format = new StringFormat();
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.Alignment = GetTextAlignment(args.Caption.TextAlignment);
                format.HotkeyPrefix = HotkeyPrefix.None;
                if (this.IsMirrored == true)
                {
                    format.FormatFlags = format.FormatFlags | StringFormatFlags.DirectionRightToLeft;
                }
                Font font = args.Caption.Font;

                #region Caption Font

                // Font precedence: an explicit CaptionFont from ProvideGraphicsItemsArgs wins.
                // Otherwise the caption font is used, replaced by the DockingManager's active or
                // inactive caption font only when that font differs from the menu font and its
                // changed flag is set.
                if (args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionFont != null)
                {
                    font = args.ProvideGraphicsItemsArgs.CaptionFont;
                }
                else
                {
                    font = args.Caption.Font;

                    if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Active)
                    {
                        if (host != null && host.dcInternal != null && host.dcInternal.DockingManager != null)
                        {
                            if (host.dcInternal.DockingManager.ActiveCaptionFont != SystemInformation.MenuFont)
                            {
                                if (host.dcInternal.DockingManager.isActiveCaptionFontChanged)
                                    font = host.dcInternal.DockingManager.ActiveCaptionFont;
                            }
                        }
                    }

                    if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.InActive)
                    {
                        if (host != null && host.dcInternal != null && host.dcInternal.DockingManager != null)
                        {
                            if (host.dcInternal.DockingManager.InActiveCaptionFont != SystemInformation.MenuFont)
                            {
                                if (host.dcInternal.DockingManager.isInActiveCaptionFontChanged)
                                    font = host.dcInternal.DockingManager.InActiveCaptionFont;
                            }
                        }
                    }
                }
                #endregion

                Layout.TextRectHeight = font.Height + DEF_CAPTION_OFFSET;
                Rectangle textLocation = new Rectangle();

                // Pixels the floating caption text is shifted up at 96 DPI, offset by the outer
                // border width.
                int verticalOffset = 3;

                // Above 96 DPI a floating title is centered in the caption height. For example,
                // CaptionWidth 30, text height 18 and border 4 give an active Y of (30-18)/2 + 4/2
                // = 8, and an inactive Y of CaptionBounds.Top + 6. At 96 DPI, Y is TextBounds.Y -
                // 3 + border. Docked captions keep TextBounds unchanged.
                if (args.Floating)
                {
                    if (DpiAware.GetCurrentDpi() > 96)
                    {
                        if (args.Caption.CaptionState == CaptionState.Active)
                        {
                            textLocation = new Rectangle(Layout.TextBounds.X, ((Layout.CaptionWidth - Layout.TextBounds.Height) / 2) + (Layout.OuterBorderWidth / 2),
                                Layout.TextBounds.Width, Layout.TextBounds.Height);
                        }
                        else
                        {
                            textLocation = new Rectangle(Layout.TextBounds.X, Layout.CaptionBounds.Top + ((Layout.CaptionWidth - Layout.TextBounds.Height) / 2),
                                Layout.TextBounds.Width, Layout.TextBounds.Height);
                        }
                    }
                    else
                    {
                        textLocation = new Rectangle(Layout.TextBounds.X, (Layout.TextBounds.Y - verticalOffset) + Layout.OuterBorderWidth,
                        Layout.TextBounds.Width, Layout.TextBounds.Height);
                    }
                }
                else
                {
                    textLocation = new Rectangle(Layout.TextBounds.X, Layout.TextBounds.Y, Layout.TextBounds.Width, Layout.TextBounds.Height);
                }

                if (Layout != null && this.ShowCaptionLines)
                {
                    // Dash pattern lengths are multiples of the one-pixel pen width: a 1-pixel
                    // dash, then a 3-pixel gap, repeated.
                    float[] dashValues = { 1, 3, 1, 3 };
                    Pen dashedPen = null;
                    // Default caption text colors (White when active, Black when inactive) pick
                    // the palette's line colors. A customized text color switches the lines to
                    // plain white or black instead.
                    if (args.Caption.CaptionState == CaptionState.Active)
                    {
                        if (this.ActiveCaptionColor == Color.White)
                        {
                            dashedPen = new Pen(ActiveCaptionLinesColor, 1);
                        }
                        else
                        {
                            dashedPen = new Pen(Color.White, 1);
                        }
                    }
                    else
                    {
                        if (this.InActiveCaptionColor == Color.Black)
                        {
                            dashedPen = new Pen(InActiveCaptionLinesColor, 1);
                        }
                        else
                        {
                            dashedPen = new Pen(Color.Black, 1);
                        }
                    }
                    SizeF strSize = g.MeasureString(args.Caption.Text, font);
                    // Width of the title rounded up. For Left and Center alignment the lines start
                    // this far past the left edge of the text area; for Right alignment they stop
                    // this far before its right edge.
                    int xLocation = (int)Math.Ceiling(strSize.Width);
                    dashedPen.DashPattern = dashValues;
                    int y = 0;
                    Rectangle captionLocation = new Rectangle();
                    // A floating caption gets the same 3-pixel upward shift as the text position
                    // at 96 DPI. When docked, captionLocation stays empty and TextBounds is used
                    // directly.
                    if (Layout.Floating)
                    {
                        captionLocation = new Rectangle(Layout.TextBounds.X, Layout.TextBounds.Y - 3 + Layout.OuterBorderWidth, Layout.TextBounds.Width, Layout.TextBounds.Height);
                    }
                    // Half the measured title width on each side of the midpoint of X+Width. For
                    // example, X 10, Width 200 and a text width of 60 give a midpoint of 105,
                    // leftEnd 75 and rightStart 135; the right-hand lines then start at X +
                    // rightStart = 145.
                    int leftEnd = ((Layout.TextBounds.X + Layout.TextBounds.Width) / 2) - (((int)g.MeasureString(args.Caption.Text, font).Width) / 2);
                    int rightStart = ((Layout.TextBounds.X + Layout.TextBounds.Width) / 2) + (((int)g.MeasureString(args.Caption.Text, font).Width) / 2);
                    if (Layout.Floating)
                    {
                        // Lines are drawn only when the text area is wider than the title, so a
                        // title that fills the area gets no lines.
                        if (Layout.TextBounds.Width > strSize.Width)
                        {
                            // Vertical center of the caption plus the one-pixel offset. Lines go
                            // at y-2, y and y+2, and the middle line starts 2 pixels further right
                            // to give a staggered grip look.
                            y = ((captionLocation.Height / 2) + captionLocation.Y) + DEF_CAPTION_OFFSET;
                            // Left and Center alignment both draw lines from the end of the title
                            // to the caption width. Right alignment draws from X+10 to before the
                            // text. Any other alignment value draws lines on both sides of a
                            // centered title.
                            if (this.TextAlignment == Syncfusion.Windows.Forms.Tools.DockLabelAlignmentStyle.Left || this.TextAlignment == Syncfusion.Windows.Forms.Tools.DockLabelAlignmentStyle.Center)
                            {
                                g.DrawLine(dashedPen, new Point(xLocation + captionLocation.X, y - 2), new Point(captionLocation.Width, y - 2));
                                g.DrawLine(dashedPen, new Point(xLocation + captionLocation.X + 2, y), new Point(captionLocation.Width, y));
                                g.DrawLine(dashedPen, new Point(xLocation + captionLocation.X, y + 2), new Point(captionLocation.Width, y + 2));
                            }
                            else if (this.TextAlignment == Syncfusion.Windows.Forms.Tools.DockLabelAlignmentStyle.Right)
                            {
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 10, y - 2), new Point(Layout.TextBounds.Right - xLocation, y - 2));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 12, y), new Point(Layout.TextBounds.Right - xLocation, y));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 10, y + 2), new Point(Layout.TextBounds.Right - xLocation, y + 2));
                            }
                            else
                            {
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 10, y - 2), new Point(leftEnd, y - 2));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 12, y), new Point(leftEnd, y));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 10, y + 2), new Point(leftEnd, y + 2));

                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + rightStart, y - 2), new Point(Layout.TextBounds.Right, y - 2));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + rightStart + 2, y), new Point(Layout.TextBounds.Right, y));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + rightStart, y + 2), new Point(Layout.TextBounds.Right, y + 2));
                            }
                        }
                    }
                    else
                    {
                        if (Layout.TextBounds.Width > strSize.Width)
                        {
                            // Same layout as the floating case, but centered on TextBounds instead
                            // of the shifted captionLocation.
                            y = ((Layout.TextBounds.Height / 2) + Layout.TextBounds.Y) + DEF_CAPTION_OFFSET;
                            if (this.TextAlignment == Syncfusion.Windows.Forms.Tools.DockLabelAlignmentStyle.Left || this.TextAlignment == Syncfusion.Windows.Forms.Tools.DockLabelAlignmentStyle.Center)
                            {
                                g.DrawLine(dashedPen, new Point(xLocation + Layout.TextBounds.X, y - 2), new Point(Layout.TextBounds.Width, y - 2));
                                g.DrawLine(dashedPen, new Point(xLocation + Layout.TextBounds.X + 2, y), new Point(Layout.TextBounds.Width, y));
                                g.DrawLine(dashedPen, new Point(xLocation + Layout.TextBounds.X, y + 2), new Point(Layout.TextBounds.Width, y + 2));
                            }
                            else if (this.TextAlignment == Syncfusion.Windows.Forms.Tools.DockLabelAlignmentStyle.Right)
                            {
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 10, y - 2), new Point(Layout.TextBounds.Right - xLocation, y - 2));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 12, y), new Point(Layout.TextBounds.Right - xLocation, y));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 10, y + 2), new Point(Layout.TextBounds.Right - xLocation, y + 2));

                            }
                            else
                            {
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 10, y - 2), new Point(leftEnd, y - 2));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 12, y), new Point(leftEnd, y));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + 10, y + 2), new Point(leftEnd, y + 2));

                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + rightStart, y - 2), new Point(Layout.TextBounds.Right, y - 2));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + rightStart + 2, y), new Point(Layout.TextBounds.Right, y));
                                g.DrawLine(dashedPen, new Point(Layout.TextBounds.X + rightStart, y + 2), new Point(Layout.TextBounds.Right, y + 2));
                            }
                        }
                    }
                    // The pen is local to this call, so it is released here once every line has
                    // been drawn.
                    dashedPen.Dispose();
                }

                // A non-empty CaptionForeground from ProvideGraphicsItemsArgs replaces the theme
                // text brush.
                Brush brush = this.GetTextBrush(args.Caption.CaptionState);

                if (args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionForeground != Color.Empty)
                {
                    brush = new SolidBrush(args.ProvideGraphicsItemsArgs.CaptionForeground);
                }
                RendererPrimitives.DrawText(g, args.Caption.Text, font, brush, textLocation, format);
            }
        }

        /// <summary>
        /// Paints a full caption. It resolves the background brush, sizes the fill rectangle,
        /// resolves the font, fills the background, applies any button color overrides, and then
        /// paints the buttons, the text and the optional image, in that order.
        /// </summary>
        protected override void PaintCaption(Graphics g, PaintDockControlArgs args)
        {
            // A change in caption height or docked/floating state rebuilds the caption brushes
            // before anything is painted.
            if (captionHeight != Layout.CaptionWidth || m_PrevFloating != Layout.Floating)
            {
                m_PrevFloating = Layout.Floating;
                captionHeight = Layout.CaptionWidth;
                RefreshCaptionBrushes();
            }

            DockHost host = null;
            if (args != null && args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.Control != null &&
                args.ProvideGraphicsItemsArgs.Control.Parent != null)
                host = args.ProvideGraphicsItemsArgs.Control.Parent as DockHost;

            Brush brush;
            // Background precedence: an explicit CaptionBackground from ProvideGraphicsItemsArgs
            // wins. Otherwise the theme brush is used, replaced by the DockingManager's BrushInfo
            // for the current state when it differs from the default (SystemColors.Control when
            // inactive, SystemColors.ActiveCaption when active), converted for the caption bounds.
            if (args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionBackground != null)
            {
                brush = args.ProvideGraphicsItemsArgs.CaptionBackground;
            }
            else
            {
                brush = GetCaptionBrush(args.Caption.CaptionState);

                if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.InActive)
                {
                    if (host != null && host.dcInternal != null && host.dcInternal.DockingManager != null)
                    {
                        if (host.dcInternal.DockingManager.InActiveCaptionBackground != new Syncfusion.Drawing.BrushInfo(SystemColors.Control))
                        {
                            Syncfusion.Drawing.BrushInfo ret = host.dcInternal.DockingManager.InActiveCaptionBackground;
                            brush = global::BrushConverter.GetBrush(Layout.CaptionBounds, ret);
                        }
                    }
                }

                if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Active)
                {
                    if (host != null && host.dcInternal != null && host.dcInternal.DockingManager != null)
                    {
                        if (host.dcInternal.DockingManager.ActiveCaptionBackground != new Syncfusion.Drawing.BrushInfo(SystemColors.ActiveCaption))
                        {
                            Syncfusion.Drawing.BrushInfo ret = host.dcInternal.DockingManager.ActiveCaptionBackground;
                            brush = global::BrushConverter.GetBrush(Layout.CaptionBounds, ret);
                        }
                    }
                }
            }
            Rectangle rectangle;
            // With a border wider than 3, the fill is the caption bounds, extended down by border
            // minus Y when floating. Otherwise the height shrinks by Y, and a floating caption is
            // inflated 3 pixels on every side, then trimmed by 2 for a border of 1 or less, or by
            // 1 for a border of 2. For example, caption (2,2,100,24) with border 1 becomes
            // (2,2,100,22), then (-1,-1,106,28), then height 26.
            if (Layout.OuterBorderWidth > 3)
            {
                rectangle = new Rectangle(Layout.CaptionBounds.X, Layout.CaptionBounds.Y, Layout.CaptionBounds.Width, Layout.CaptionBounds.Height);
                if (args.Floating)
                {
                    rectangle = new Rectangle(Layout.CaptionBounds.X, Layout.CaptionBounds.Y, Layout.CaptionBounds.Width, Layout.CaptionBounds.Height + Layout.OuterBorderWidth - Layout.CaptionBounds.Y);
                }
            }
            else
            {
                rectangle = new Rectangle(Layout.CaptionBounds.X, Layout.CaptionBounds.Y, Layout.CaptionBounds.Width, Layout.CaptionBounds.Height - Layout.CaptionBounds.Y);
                if (args != null && args.Floating)
                {
                    rectangle.Inflate(3, 3);
                    if (Layout.OuterBorderWidth <= 1)
                    {
                        rectangle.Height -= 2;
                    }
                    else if (Layout.OuterBorderWidth <= 2)
                    {
                        rectangle.Height -= 1;
                    }
                }
            }
            #region Caption Font

            // Same font precedence as in DrawText. It is resolved here so the measured height
            // below matches the font the title will use.
            Font font;
            if (args.ProvideGraphicsItemsArgs != null && args.ProvideGraphicsItemsArgs.CaptionFont != null)
            {
                font = args.ProvideGraphicsItemsArgs.CaptionFont;
            }
            else
            {
                font = args.Caption.Font;

                if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Active)
                {
                    if (host != null && host.dcInternal != null && host.dcInternal.DockingManager != null)
                    {
                        if (host.dcInternal.DockingManager.ActiveCaptionFont != SystemInformation.MenuFont)
                        {
                            if (host.dcInternal.DockingManager.isActiveCaptionFontChanged)
                                font = host.dcInternal.DockingManager.ActiveCaptionFont;
                        }
                    }
                }

                if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.InActive)
                {
                    if (host != null && host.dcInternal != null && host.dcInternal.DockingManager != null)
                    {
                        if (host.dcInternal.DockingManager.InActiveCaptionFont != SystemInformation.MenuFont)
                        {
                            if (host.dcInternal.DockingManager.isInActiveCaptionFontChanged)
                                font = host.dcInternal.DockingManager.InActiveCaptionFont;
                        }
                    }
                }
            }
            #endregion
            SizeF strSize = g.MeasureString(args.Caption.Text, font);
          
            // The measured height is rounded up. For example, 15.3 becomes 16, so TextRectHeight
            // is 17. It is set before PaintButtons runs, and DrawText later resets it from
            // font.Height.
            int strHeight = (int)Math.Ceiling(strSize.Height);
            Layout.TextRectHeight = strHeight + DEF_CAPTION_OFFSET;
            // The background is painted first so that the buttons, text and image drawn next
            // appear on top of it.
            RendererPrimitives.PaintBackground(g, rectangle, brush);

            // A DockingManager button fore color that differs from the system default replaces the
            // cached image pen for that state. GetButtonImagePen then returns it to PaintButtons.
            if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.InActive)
            {
                if (host != null && host.dcInternal != null && host.dcInternal.DockingManager != null)
                {
                    if (host.dcInternal.DockingManager.InActiveCaptionButtonForeColor != SystemColors.ControlText)
                        this.m_ButtonImagePen = new Pen(host.dcInternal.DockingManager.InActiveCaptionButtonForeColor);
                }
            }

            if (args != null && args.Caption != null && args.Caption.CaptionState == CaptionState.Active)
            {
                if (host != null && host.dcInternal != null && host.dcInternal.DockingManager != null)
                {
                    if (host.dcInternal.DockingManager.ActiveCaptionButtonForeColor != SystemColors.ActiveCaptionText)
                        this.m_ActiveButtonImagePen = new Pen(host.dcInternal.DockingManager.ActiveCaptionButtonForeColor);
                }
            }

            // Buttons are painted before the text.
            PaintButtons(g, args);
            DrawText(g, args);

            if (Layout.ImageEnabled)
            {
                Rectangle imageloc = Layout.ImageBounds;
                if (args != null && args.Floating)
                {
                    // A floating caption image moves up by the DPI-scaled 3 pixels minus the
                    // border width. For example, if the scaled value is 3 and the border is 1, Y
                    // decreases by 2.
                    imageloc.Y -= (int)DpiAware.LogicalToDeviceUnits(3) - Layout.OuterBorderWidth;
                }
                imageloc = new Rectangle(imageloc.X, imageloc.Y, imageloc.Width, imageloc.Height);
                g.DrawImage(this.GetImageFromList(args.CaptionImageIndex, args.ImageList), imageloc);
            }
        }

        /// <summary>
        /// Paints the outer frame with the layout's border width. A docked control is framed only
        /// when it has a caption, and always uses InActiveFloatingOuterBorderColor. A floating one
        /// uses ActiveFloatingOuterBorderColor when its caption is active and the inactive color
        /// otherwise.
        /// </summary>
        protected override void PaintBorders(Graphics g, PaintDockControlArgs args)
        {
            Brush bottomRight;
            if (args.Floating == false)
            {
                if (args.Caption != null)
                {
                    if (args.Caption.CaptionState == CaptionState.Active)
                    {
                        bottomRight = new SolidBrush(InActiveFloatingOuterBorderColor);
                    }
                    else
                    {
                        if (Layout.OuterBorderWidth > 1)
                        {
                            bottomRight = new SolidBrush(InActiveFloatingOuterBorderColor);
                        }
                        else
                        {
                            bottomRight = new SolidBrush(InActiveFloatingOuterBorderColor);
                        }
                    }

                    // The whole control bounds are framed, so the caption drawn later sits inside
                    // this border.
                    Rectangle rectangle = Layout.ControlBounds;

                    RendererPrimitives.PaintBorders(g, rectangle, bottomRight, Layout.OuterBorderWidth);
                }
            }
            else
            {
                if (args.Caption.CaptionState == CaptionState.Active)
                {
                    bottomRight = new SolidBrush(ActiveFloatingOuterBorderColor);
                }
                else
                {
                    if (Layout.OuterBorderWidth > 1)
                    {
                        bottomRight = new SolidBrush(InActiveFloatingOuterBorderColor);
                    }
                    else
                    {
                        bottomRight = new SolidBrush(InActiveFloatingOuterBorderColor);
                    }
                }

                Rectangle rectangle = Layout.ControlBounds;
                RendererPrimitives.PaintBorders(g, rectangle, bottomRight, Layout.OuterBorderWidth);
            }
        }

        #endregion Protected Methods

        #endregion Methods
    }
}
