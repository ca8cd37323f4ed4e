/*
 * Draws and hit-tests the central docking cross shown while a window is dragged: a topmost
 * borderless form that paints arrow and tab targets around a centre point and reports which target
 * the cursor is over. CalculateControlsPosition lays out the hit rectangles in m_Rectangles and
 * records each rectangle's DragTarget in dragTargetPosition. OnPaint draws the images for the
 * targets that DockAbility permits, and ProcessMouseMove maps a screen point to a rectangle index
 * and raises leave, allow-highlight and enter events. ShowAllDockHints chooses between two
 * layouts: a plain cross with four arrows around the tab, and an all-hints cross that adds four
 * document targets. At 168 DPI or more, the sizes are doubled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The class implements the inner part of the drag control
    /// that will provide the capability to detect in which direction
    /// you are dragging form.
    /// </summary>
    internal class Office2016DarkGrayInnerDragControl : DragInnerControl, IArrowDragControl
    {
        #region Fields
        /// <summary>
        /// The size of the top control.
        /// </summary>
        private Size m_ControlSize = new Size(131, 131);
        /// <summary>
        /// Size of the centre tab target: 35 pixels, or 70 once doubled for high DPI.
        /// </summary>
        private Size m_tabSize = new Size(35, 35);
        /// <summary>
        /// Size of each arrow hit rectangle, doubled together with the tab size.
        /// </summary>
        private Size m_hitSize = new Size(35, 35);

        /// <summary>
        /// The inner cross image.
        /// </summary>
        private Bitmap m_innerCross ;
        /// <summary>
        /// Records which cross variant LoadInnerCross last loaded: true for all hints, false for
        /// plain, and null while the cross is still the image borrowed from the parent's table.
        /// </summary>
        private bool? m_loadedCrossConfig;

        /// <summary>
        /// The inner cross image location.
        /// </summary>
        private Point m_crossLocation;

        /// <summary>
        /// Left control index.
        /// </summary>
        private const int DEF_LEFT_TARGET = 0;

        /// <summary>
        /// Top control index.
        /// </summary>
        private const int DEF_TOP_TARGET = 1;

        /// <summary>
        /// Right control index.
        /// </summary>
        private const int DEF_RIGHT_TARGET = 2;

        /// <summary>
        /// Bottom control index.
        /// </summary>
        private const int DEF_BOTTOM_TARGET = 3;

        /// <summary>
        /// The center control index.
        /// </summary>
        private const int DEF_TAB_TARGET = 4;

        /// <summary>
        /// The start index.
        /// </summary>
        private const int DEF_INNER_TARGET_START_INDEX = 5;

        /// <summary>
        /// The border width (in pixels).
        /// </summary>
        private const int DEF_BORDER_WIDTH = 1;

        /// <summary>
        /// The top horizontal arrow index.
        /// </summary>
        private const int TOP_HORIZOTAL_TARGET = 5;

        /// <summary>
        /// The bottom horizontal arrow index.
        /// </summary>
        private const int BOTTOM_HORIZONTAL_TARGET = 6;

        /// <summary>
        /// The left vertical arrow index.
        /// </summary>
        private const int LEFT_VERTICAL_TARGET = 7;

        /// <summary>
        /// The right vertical arrow index.
        /// </summary>
        private const int RIGHT_VERTICAL_TARGET = 8;

        /// <summary>
        /// The color of the selection border.
        /// </summary>
        private static readonly Color DEF_SELECT_COLOR = Color.FromArgb(65, 112, 202);

        /// <summary>
        /// The path to be highlighted
        /// </summary>
        private Point[] m_hilightPath;
                /// <summary>
        /// The mouse enter event.
        /// </summary>
        public event MouseEnterHandler OnMouseEnter;

        /// <summary>
        /// The mouse leave event.
        /// </summary>
        public event MouseLeaveHandler OnMouseLeave;

        /// <summary>
        /// The allow highlight event.
        /// </summary>
        public event AllowHighlightHandler OnAllowHighlight;
                #endregion


        /// <summary>
        /// The size of the default top control.
        /// </summary>
        private Size defaultControlSize = new Size(131, 131);
        /// <summary>
        /// Undoubled base sizes. The DPI branch always doubles from these values, so repeated
        /// layout passes give 70 rather than 140, 280 and so on.
        /// </summary>
        private Size defaultTabSize = new Size(35, 35);
        private Size defaultHitSize = new Size(35, 35);

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Office2016DarkGrayInnerDragControl class.
        /// </summary>
        /// <param name="parentControl">The parent Office2016DarkGrayDragControl.</param>
        internal Office2016DarkGrayInnerDragControl(DragControl parentControl)
            : base(parentControl)
        {
            //  Remember parent control.
            m_ParentControl = parentControl;

            //  Calculate positions of controls that will represent targets.
            CalculateControlsPosition();
        }

        #endregion
       
        #region Methods

        /// <summary>
        /// Initializes new layered form and creates system objects to support drawing.
        /// </summary>
        protected override void InitializeControl()
        {
            m_internalControl = new DragTargetForm();
            m_internalControl.ShowInTaskbar = false;
            m_internalControl.FormBorderStyle = FormBorderStyle.None;
            // Any pixel left in the form's back color is rendered transparent, so only the painted
            // images show.
            m_internalControl.TransparencyKey = m_internalControl.BackColor;
            m_internalControl.StartPosition = FormStartPosition.Manual;

            m_internalControl.TopMost = true;
            
            //  Add paint handler to paint our pretty graphics.
            m_internalControl.Paint += new PaintEventHandler(OnPaint);

            // Slot 4 of the parent's table is the cross image. It is only borrowed, so
            // m_loadedCrossConfig stays null and LoadInnerCross will not dispose it when it swaps
            // in an image of its own.
            m_innerCross = m_ParentControl.GetImage(4);
            // Each change in the form's visibility is passed to the parent's UpdateOwner, with the
            // form as the argument.
            m_internalControl.VisibleChanged += new EventHandler(InternalControl_VisibleChanged);
        }

        private void InternalControl_VisibleChanged(object sender, EventArgs e)
        {
            if (m_ParentControl != null)
            {
                m_ParentControl.UpdateOwner(sender);
            }
        }
        /// <summary>
        /// Swaps in the cross image for the requested layout, loading from the base images path
        /// without the DPI suffix. If a cross for the same layout is already held, nothing is
        /// reloaded. On a change, the previous image is disposed only if this method loaded it.
        /// </summary>
        private void LoadInnerCross(bool allHints)
        {
            // A null m_loadedCrossConfig never equals true or false, so the first call after the
            // cross was borrowed always loads a new image.
            if (m_innerCross != null && m_loadedCrossConfig == allHints)
                return;
            Bitmap old = m_loadedCrossConfig.HasValue ? m_innerCross : null;
            m_innerCross = ImageLoader.Load(Office2016DarkGrayDragControlConsts.DEF_IMAGES_PATH + GetPNGStringFromBMP(allHints, allHints ? Office2016DarkGrayDragControlConsts.DEF_INNER_TAB_TARGET_IMAGE_NAME : Office2016DarkGrayDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME)) as Bitmap;
            m_loadedCrossConfig = allHints;
            if (old != null)
                old.Dispose();
        }
        /// <summary>
        /// Rebuilds the whole layout: sizes, centre, cross location, and every hit rectangle with
        /// its DragTarget entry. It runs from the constructor and, in all-hints mode, before each
        /// paint.
        /// </summary>
        protected override void CalculateControlsPosition()
        {
            // isDPI holds whether all dock hints are shown; the actual DPI check comes further
            // down.
            bool isDPI = ShowAllDockHints();

            if (isDPI == true)
            {
                defaultControlSize = GetSize(m_tabSize.Height);
                m_ControlSize = GetSize(m_tabSize.Height);
                LoadInnerCross(true);
            }
            else
            {
                defaultControlSize = new Size(131, 131);
                m_ControlSize = new Size(131, 131);
                LoadInnerCross(false);
            }
           

            //  Central point of the form.
            m_Center.X = (m_ControlSize.Width + 1) / 2;
            // The centre rounds up on odd sizes: (131 + 1) / 2 = 66.
            m_Center.Y = (m_ControlSize.Height + 1) / 2;
            // This is read before the DPI doubling below; the centre is recomputed there from
            // the doubled size.
            Size baseCrossSize = this.m_innerCross.Size;
            // At 168 DPI or more, the cross, control, tab and hit sizes are doubled from the base
            // values and the centre is recomputed. With the 131 base, this gives 262 and a centre
            // of (262 + 1) / 2 = 131.
            if (Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() >= 168f)
            {
                baseCrossSize = new Size(m_innerCross.Size.Width * 2, m_innerCross.Size.Height * 2);
                m_ControlSize = new Size(defaultControlSize.Width * 2, defaultControlSize.Height * 2);
                m_tabSize = new Size(defaultTabSize.Width * 2, defaultTabSize.Height * 2);
                m_hitSize = new Size(defaultHitSize.Width * 2, defaultHitSize.Height * 2);
                m_Center.X = (m_ControlSize.Width + 1) / 2;
                m_Center.Y = (m_ControlSize.Height + 1) / 2;
            }

            // dragTargetPosition is keyed by rectangle, so it is emptied before the rectangles are
            // rebuilt and added again.
            if (dragTargetPosition != null && dragTargetPosition.Count > 0)
                dragTargetPosition.Clear();

            // Centres the cross on the centre point; OnPaint later recomputes this location from
            // the image's own size.
            m_crossLocation = new Point(Center.X - baseCrossSize.Width / 2, Center.Y - baseCrossSize.Height / 2);

            //  Calculate center control rectangle.
            m_Rectangles[4] = new Rectangle(m_Center.X - (m_tabSize.Width + 1) / 2, m_Center.Y - (m_tabSize.Height + 1) / 2, m_tabSize.Width, m_tabSize.Height);
            // The tab rectangle is centred. At normal DPI, X = 66 - (35 + 1) / 2 = 48, so it spans
            // 48 to 83. Every pass maps it to InnerTab.
            dragTargetPosition.Add(m_Rectangles[4], DragTarget.InnerTab);


            
            // In all-hints mode, the inner arrows sit on an outer ring at 2 * Offset + 2 * hit
            // size from the tab origin. The document targets fill the ring between, at hit size +
            // Offset. Slots 5, 6, 7 and 8 hold document top, bottom, left and right.
            if (isDPI)
            {
                m_Rectangles[0] = new Rectangle(m_TabRectangle.X - 2 * Offset - 2 * m_hitSize.Width,
                m_TabRectangle.Y,
                m_hitSize.Width,
                m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[0], DragTarget.InnerLeft);


                m_Rectangles[1] = new Rectangle(m_TabRectangle.X,
                    m_TabRectangle.Y - 2 * Offset - 2 * m_hitSize.Height,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[1], DragTarget.InnerTop);


                m_Rectangles[2] = new Rectangle(m_TabRectangle.X + 2 * Offset + 2 * m_hitSize.Width,
                    m_TabRectangle.Y,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[2], DragTarget.InnerRight);

                m_Rectangles[3] = new Rectangle(m_TabRectangle.X,
                    m_TabRectangle.Y + 2 * Offset + 2 * m_hitSize.Height,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[3], DragTarget.InnerBottom);

                // Document mode
                m_Rectangles[7] = new Rectangle(m_TabRectangle.X - m_hitSize.Width - Offset,
                    m_TabRectangle.Y,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[7], DragTarget.DocumentLeft);

                m_Rectangles[5] = new Rectangle(m_TabRectangle.X,
                    m_TabRectangle.Y - m_hitSize.Height - Offset,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[5], DragTarget.DocumentTop);

                // The right document target is offset by the tab width rather than the hit width.
                // The two sizes start equal and are doubled together, so the spacing matches the
                // left side.
                m_Rectangles[8] = new Rectangle(m_TabRectangle.X + m_tabSize.Width + Offset,
                    m_TabRectangle.Y,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[8], DragTarget.DocumentRight);

                m_Rectangles[6] = new Rectangle(m_TabRectangle.X,
                    m_TabRectangle.Y + m_tabSize.Height + Offset,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[6], DragTarget.DocumentBottom); 

            }
            else
            {

                // In the plain layout, each arrow sits 5 pixels beyond the tab: at normal DPI,
                // left X = tab X - 35 - 5 and right X = tab X + 35 + 5. Slots 5 to 8 are neither
                // rebuilt nor mapped here.
                m_Rectangles[0] = new Rectangle(m_TabRectangle.X - m_hitSize.Width - 5,
                  m_TabRectangle.Y,
                  m_hitSize.Width,
                  m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[0], DragTarget.InnerLeft);


                m_Rectangles[1] = new Rectangle(m_TabRectangle.X,
                    m_TabRectangle.Y - m_hitSize.Height - 5,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[1], DragTarget.InnerTop);


                m_Rectangles[2] = new Rectangle(m_TabRectangle.X + m_tabSize.Width + 5,
                    m_TabRectangle.Y,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[2], DragTarget.InnerRight);

                m_Rectangles[3] = new Rectangle(m_TabRectangle.X,
                    m_TabRectangle.Y + m_tabSize.Height + 5,
                    m_hitSize.Width,
                    m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[3], DragTarget.InnerBottom);
            }
 
        }
        #endregion

        #region MethodOverrides

        /// <summary>
        /// Draws drag controls in the form active region.
        /// </summary>
        /// <param name="sender">The sender of the paint event.</param>
        /// <param name="e">Event arguements for the paint method.</param>
        public override void OnPaint(object sender, PaintEventArgs e)
        {
            // When no docking is permitted, nothing is drawn at all.
            if (this.DockAbility == DockAbility.None)
                return;

            bool isDPI = ShowAllDockHints();

            // The all-hints layout is recomputed before every paint, not only in the constructor.
            if(isDPI == true)
            {
                UpdateControlPosition();
                CalculateControlsPosition();
            }
            
            Graphics graphics = e.Graphics;

            Point center = Center;
            Size kit = m_innerCross.Size;

            // In the plain layout, 2 is subtracted from the image size before halving, which
            // shifts the cross one pixel right and down. For a 100-pixel-wide image, X = centre -
            // 49 instead of centre - 50.
            int val = isDPI ? 0 : 2;

            m_crossLocation = new Point(
                center.X - (kit.Width - val) / 2,
                center.Y - (kit.Height - val) / 2);

            using (Brush brush = new SolidBrush(Color.Transparent))
            {
                graphics.FillRectangle(brush, new Rectangle(m_crossLocation, kit));
            }

            Pen lightPen = new Pen(DEF_SELECT_COLOR, DEF_BORDER_WIDTH);

            // cross of window rectangles
            Bitmap logo = null;

            // The cross is loaded from file on each paint and disposed after drawing. Only the
            // all-hints variant has pure green keyed out here.
            if (isDPI)
            {
                logo = ImageLoader.Load(Office2016DarkGrayDragControlConsts.DEF_IMAGES_PATH + GetPNGStringFromBMP(true, Office2016DarkGrayDragControlConsts.DEF_INNER_TAB_TARGET_IMAGE_NAME)) as Bitmap;
                logo.MakeTransparent(Color.FromArgb(0, 255, 0));
            }
            else
            {
                logo = ImageLoader.Load(Office2016DarkGrayDragControlConsts.DEF_IMAGES_PATH + GetPNGStringFromBMP(false, Office2016DarkGrayDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME)) as Bitmap;
            }
            // The cross is stretched into a fixed box: 130 square in the plain layout, GetSize of
            // the tab size in all-hints mode, and 262 square, one pixel in, for the plain layout
            // at 168 DPI or more.
            Rectangle bound = new Rectangle(0,0,130,130);
            if (isDPI)
                bound = new Rectangle(0, 0, GetSize(m_tabSize.Width).Width, GetSize(m_tabSize.Height).Height);

            if (!isDPI && Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() >= 168f)
                bound = new Rectangle(1, 0, 262, 262);
            graphics.DrawImage(logo, bound);
            logo.Dispose();

            // (DockAbility | flag) == DockAbility holds only when every bit of the flag is already
            // set, so each target is drawn only when docking on that side is permitted.
            if ((this.DockAbility | DockAbility.Left) == this.DockAbility)
            {
                // The inner arrows come from slots 5 to 8, left to bottom.
                graphics.DrawImage(m_ParentControl.GetImage(5), m_Rectangles[0]);
            }

            if ((this.DockAbility | DockAbility.Top) == this.DockAbility)
            {
                graphics.DrawImage(m_ParentControl.GetImage(6), m_Rectangles[1]);
            }

            if ((this.DockAbility | DockAbility.Right) == this.DockAbility)
            {
                graphics.DrawImage(m_ParentControl.GetImage(7), m_Rectangles[2]);
            }

            if ((this.DockAbility | DockAbility.Bottom) == this.DockAbility)
            {
                graphics.DrawImage(m_ParentControl.GetImage(8), m_Rectangles[3]);
            }

            // center rectangle
            if ((this.DockAbility | DockAbility.Tabbed) == this.DockAbility)
            {
                // Slot 9 holds the tab image, which is drawn over the centre rectangle.
                graphics.DrawImage(m_ParentControl.GetImage(9), m_Rectangles[4]);
            }

            if ((this.DockAbility | DockAbility.DocumentLeft) == this.DockAbility)
            {
                // Document targets appear only in all-hints mode and only while the document
                // container has an active tab host. Slots 12, 13, 10 and 11 pair with rectangles
                // 7, 8, 5 and 6.
                if (isDPI && m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                    graphics.DrawImage(m_ParentControl.GetImage(12), m_Rectangles[7]);
            }

            if ((this.DockAbility | DockAbility.DocumentRight) == this.DockAbility)
            {
                if (isDPI && m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                    graphics.DrawImage(m_ParentControl.GetImage(13), m_Rectangles[8]);
            }

            if ((this.DockAbility | DockAbility.DocumentTop) == this.DockAbility)
            {
                if (isDPI && m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                    graphics.DrawImage(m_ParentControl.GetImage(10), m_Rectangles[5]);
            }

            if ((this.DockAbility | DockAbility.DocumentBottom) == this.DockAbility)
            {
                if (isDPI && m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                    graphics.DrawImage(m_ParentControl.GetImage(11), m_Rectangles[6]);
            }
        }

        /// <summary>
        /// Handles mouse move for the purpose of highlighting position of the cross hair.
        /// </summary>
        /// <param name="point">Mouse cursor position.</param>
        /// <returns>The return value of the form processing.</returns>
        //  returns true if mouse point is over winform elements (direction rectangles, cross image)
        //  returns false if the position is not above those elements
        public override bool ProcessMouseMove(Point point)
        {
            // A hidden cross handles nothing, so the caller gets false.
            if (!Visible)
                return false;

            bool isProcessed = false;

            // get mouse position
            if (m_internalControl != null)
            {
                // The point arrives in screen coordinates and is converted to the form's client
                // area, where the rectangles are defined.
                point = m_internalControl.PointToClient(point);
            }

            //region processing
            int newIndex = -1;
            DragTarget ndragTarget = DragTarget.None;
            // The first enabled rectangle that contains the point wins. A rectangle that contains
            // the point but is disabled is passed over, and the search goes on.
            for (int indexInside = 0; indexInside < DragControlConsts.DEF_INNER_CONTROL_COUNT; ++(indexInside))
            {
                if (m_Rectangles[indexInside].Contains(point))
                {
                    point.X = point.X - m_Rectangles[indexInside].Location.X;
                    point.Y = point.Y - m_Rectangles[indexInside].Location.Y;

                    if (IsControlEnabled(indexInside))
                    {
                        newIndex = indexInside;
                        if (dragTargetPosition.ContainsKey(m_Rectangles[indexInside]))
                        {
                            // The target comes from the layout map. Failing that, and only in the
                            // plain layout, it comes from the DragTarget member whose numeric
                            // value equals the index, so those values must match the rectangle
                            // slots. In all-hints mode, an unmapped rectangle leaves the target as
                            // None.
                            ndragTarget = dragTargetPosition[m_Rectangles[indexInside]];
                        }
                        else if (!ShowAllDockHints())
                        {
                            string dragName = Enum.GetName(DragTarget.GetType(), newIndex);
                            ndragTarget = (DragTarget)Enum.Parse(DragTarget.GetType(), dragName);
                        }
                        isProcessed = true;
                        break;
                    }
                }
            }

            // Events and repaints happen only when the hovered index changes. Moves within the
            // same target go straight to the return.
            if (m_ActiveControlIndex != newIndex)
            {
                m_hilightPath = null;
                if (m_ActiveControlIndex != -1)
                {
                    if (OnMouseLeave != null)
                    {
                        // The leave event names the old target by the enum member whose value
                        // equals the old index, even in document mode.
                        string dragName = Enum.GetName(DragTarget.GetType(), m_ActiveControlIndex);
                        DragTarget odragTarget = (DragTarget)Enum.Parse(DragTarget.GetType(), dragName);
                        
                        OnMouseLeave(this, new DragControlEventArgs(odragTarget, ControllerRect));
                    }
                    //Repaint and erase highlight of non active control.
                    m_internalControl.Invalidate();
                }

                //Determine whether that target window will allow highlight
                bool AllowHighlight = false;
                string dragName2 = Enum.GetName(DragTarget.GetType(), newIndex);
                DragTarget dockAbilityDrag;
                // In document mode, the target passed on is the one from the layout map;
                // otherwise, it is the enum member whose value equals the new index.
                if (ParentControl != null && ParentControl.DockingManager != null &&
                    ParentControl.DockingManager.EnableDocumentMode == true)
                    dockAbilityDrag = ndragTarget;
                else dockAbilityDrag = (DragTarget)Enum.Parse(DragTarget.GetType(), dragName2);
                
                // Without a subscriber, AllowHighlight stays false, so nothing is highlighted.
                if (OnAllowHighlight != null)
                {
                    AllowHighlightEventArgs args = new AllowHighlightEventArgs(dockAbilityDrag);
                    OnAllowHighlight(this, args);
                    AllowHighlight = args.AllowHighlight;
                }

                // A denied highlight resets the active index to -1, so the next move over the same
                // target asks again.
                if (AllowHighlight)
                {
                    //Display highlight of new active control
                    if (newIndex != -1)
                    {
                        m_hilightPath = GenerateGraphicsPath(newIndex);

                        if (OnMouseEnter != null)
                            OnMouseEnter(this, new DragControlEventArgs(dockAbilityDrag, ControllerRect));

                        //Repaint and draw highlight of active control 
                        m_internalControl.Invalidate();
                    }
                    // Moving off every target while highlighting is allowed also stores -1 here,
                    // after the leave event above.
                    m_ActiveControlIndex = newIndex;
                }
                else
                    m_ActiveControlIndex = -1;
            }

            // The result reports whether the point hit an enabled target, whether or not that
            // target was highlighted.
            return isProcessed;
        }

        /// <summary>
        /// Releases all resources used by the Office2016DarkGrayInnerDragControl.
        /// </summary>
        public override void Dispose()
        {
            // The base class is disposed first. Then the paint handler is detached, the form is
            // disposed and the cross image is released.
            base.Dispose();
            if (m_internalControl != null)
            {
                m_internalControl.Paint -= new PaintEventHandler(OnPaint);
                m_internalControl.Dispose();
                m_internalControl = null;
            }

            m_innerCross.Dispose();
            m_innerCross = null;
        }

        /// <summary>
        /// Generates the graphics path based  on its index. 
        /// </summary>
        /// <param name="controlIndex">The control index whose path has to be generated.</param>
        /// <returns>The path that has been generated.</returns>
        protected virtual Point[] GenerateGraphicsPath(int controlIndex)
        {
            Point[] pathPoints;
            // Highlight paths are built from a fixed 22 by 28 arrow box, not from the DPI-scaled
            // sizes.
            Size arrowKit = new Size(22, 28);

            switch (controlIndex)
            {
                // Left uses the four corners of a box 22 wide and 28 tall at the left rectangle's
                // origin. For a rectangle at (8, 48), the points run (30, 76), (8, 76), (8, 48),
                // (30, 48).
                case DEF_LEFT_TARGET://Left

                    pathPoints = new Point[4];

                    pathPoints[2] = new Point(m_LeftRectangle.X, m_LeftRectangle.Y);
                    pathPoints[3] = new Point(m_LeftRectangle.X + arrowKit.Width, pathPoints[2].Y);
                    pathPoints[1] = new Point(m_LeftRectangle.X, pathPoints[2].Y + arrowKit.Height);
                    pathPoints[0] = new Point(pathPoints[3].X, pathPoints[1].Y);
                    break;

                // Top swaps the box to 28 wide and 22 tall, anchored at the top rectangle's
                // origin.
                case DEF_TOP_TARGET://Top
                    pathPoints = new Point[4];

                    pathPoints[1] = new Point(m_TopRectangle.X, m_TopRectangle.Y);
                    pathPoints[0] = new Point(m_TopRectangle.X, m_TopRectangle.Y + arrowKit.Width);
                    pathPoints[2] = new Point(m_TopRectangle.X + arrowKit.Height, m_TopRectangle.Y);
                    pathPoints[3] = new Point(pathPoints[2].X, pathPoints[0].Y);

                    break;

                // Right anchors the 22 by 28 box to the right rectangle's right edge.
                case DEF_RIGHT_TARGET://Right
                    pathPoints = new Point[4];

                    pathPoints[1] = new Point(m_RightRectangle.X + m_RightRectangle.Width, m_RightRectangle.Y);
                    pathPoints[0] = new Point(pathPoints[1].X - arrowKit.Width, m_RightRectangle.Y);
                    pathPoints[2] = new Point(pathPoints[1].X, pathPoints[1].Y + arrowKit.Height);
                    pathPoints[3] = new Point(pathPoints[0].X, pathPoints[2].Y);

                    break;

                // Bottom anchors a box 28 wide and 22 tall to the bottom rectangle's lower edge.
                case DEF_BOTTOM_TARGET://Bottom
                    pathPoints = new Point[4];

                    pathPoints[1] = new Point(m_BottomRectangle.X, m_BottomRectangle.Y + m_BottomRectangle.Height);
                    pathPoints[0] = new Point(m_BottomRectangle.X, pathPoints[1].Y - arrowKit.Width);
                    pathPoints[2] = new Point(pathPoints[1].X + arrowKit.Height, pathPoints[1].Y);
                    pathPoints[3] = new Point(pathPoints[2].X, pathPoints[0].Y);

                    break;

                // The centre gets an eight-point outline taken from the inner corners of the four
                // arrow boxes, two points per side.
                case DEF_TAB_TARGET://Center

                    pathPoints = new Point[8];

                    pathPoints[1] = new Point(m_TopRectangle.X, m_TopRectangle.Y + arrowKit.Width);
                    pathPoints[0] = new Point(pathPoints[1].X + arrowKit.Height, pathPoints[1].Y);

                    pathPoints[2] = new Point(m_LeftRectangle.X + arrowKit.Width, m_LeftRectangle.Y);
                    pathPoints[3] = new Point(pathPoints[2].X, m_LeftRectangle.Y + arrowKit.Height);

                    pathPoints[4] = new Point(m_BottomRectangle.X, m_BottomRectangle.Y + m_hitSize.Height - arrowKit.Width - 1);
                    pathPoints[5] = new Point(m_BottomRectangle.X + arrowKit.Height, pathPoints[4].Y);

                    pathPoints[7] = new Point(m_RightRectangle.X + m_hitSize.Width - arrowKit.Width - 2, m_LeftRectangle.Y - 1);
                    pathPoints[6] = new Point(pathPoints[7].X, m_RightRectangle.Y + m_RightRectangle.Height);

                    break;

                // Any index other than 0 to 4, the document targets included, gets no path.
                default:
                    pathPoints = null;
                    break;
            }

            return (pathPoints);
        }

        #endregion
    }
}
