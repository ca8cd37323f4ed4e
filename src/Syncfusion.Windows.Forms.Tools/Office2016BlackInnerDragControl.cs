/*
 * Draws the inner cross of dock targets shown during a drag-and-drop docking operation, and maps
 * mouse positions onto those targets. CalculateControlsPosition lays out hit rectangles in
 * m_Rectangles around the center and records each one in dragTargetPosition with its DragTarget.
 * OnPaint draws a background cross image, then one image per target that DockAbility allows, over
 * those rectangles. ProcessMouseMove hit-tests the same rectangles, raises leave and enter events,
 * and asks OnAllowHighlight before keeping a target active. The layout switches between a
 * four-arrow cross and an extended set with document targets depending on ShowAllDockHints, and
 * doubles sizes when the current DPI is at least 168.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing;   

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016BlackInnerDragControl : DragInnerControl, IArrowDragControl
    {
        #region var

        /// <summary>
        /// Cross bitmap owned by this instance. LoadInnerCross replaces it and disposes the
        /// previous one, and Dispose releases it.
        /// </summary>
        private Bitmap m_innerCross;
        /// <summary>
        /// Records which variant (all hints or not) m_innerCross was loaded for. Null means the
        /// bitmap still comes from GetImage(4) in InitializeControl, so LoadInnerCross replaces it
        /// without disposing it.
        /// </summary>
        private bool? m_loadedCrossConfig;
        /// <summary>
        /// Size of the drawn area; its center becomes m_Center. CalculateControlsPosition
        /// recomputes it: 131×131 at 96 dpi, or 262×262 when doubled in four-arrow mode.
        /// </summary>
        private Size m_ControlSize = new Size(131, 131);
        private static readonly Color DEF_SELECT_COLOR = Color.FromArgb(65, 112, 202);
        private Size m_tabSize = new Size(35, 35);
        /// <summary>
        /// Top-left corner of the cross image, chosen so the image is centered on Center; OnPaint
        /// recomputes it on every paint.
        /// </summary>
        private Point m_crossLocation;
        private Size m_hitSize = new Size(35, 35);
        /// <summary>
        /// Polygon from GenerateGraphicsPath for the currently active target. It is cleared
        /// whenever the active target changes.
        /// </summary>
        private Point[] m_hilightPath;
        /// <summary>
        /// Indices 0–4 address m_Rectangles. Added to DEF_INNER_TARGET_START_INDEX, they also
        /// select the parent's image for each target, e.g. left 0+5 = image 5 and tab 4+5 = image
        /// 9.
        /// </summary>
        private const int DEF_LEFT_TARGET = 0;    //Starting index for the left direction target
        private const int DEF_TOP_TARGET = 1;     //Starting index for the top direction target
        private const int DEF_RIGHT_TARGET = 2;   //Starting index for the right direction target
        private const int DEF_BOTTOM_TARGET = 3;  //Starting index for the bottom direction target        
        private const int DEF_TAB_TARGET = 4;   //Starting index for the inner target
        private const int DEF_INNER_TARGET_START_INDEX = 5; //Starting index for the inner target in demo file
        private const int DEF_BORDER_WIDTH = 1;
        /// <summary>
        /// defaultTabSize and defaultHitSize are never reassigned, so doubling always starts from
        /// 35 and gives 70 rather than compounding on repeated layouts. defaultControlSize, in
        /// contrast, is overwritten in CalculateControlsPosition.
        /// </summary>
        private Size defaultControlSize = new Size(131, 131);//Default control size for 96 dpi
        private Size defaultTabSize = new Size(35, 35);//Default tab size for 96 dpi
        private Size defaultHitSize = new Size(35, 35);//Default hit size for 96 dpi
        /// <summary>
        /// Indices 5–8 of m_Rectangles hold the document targets, which are laid out only when
        /// ShowAllDockHints is true.
        /// </summary>
        private const int TOP_HORIZOTAL_TARGET = 5;
        private const int BOTTOM_HORIZONTAL_TARGET = 6;
        private const int LEFT_VERTICAL_TARGET = 7;
        private const int RIGHT_VERTICAL_TARGET = 8;

        #endregion

        #region Events

        /// <summary>
        /// The event that is raised in mouse-enter to notify the target to be highlighted.
        /// </summary>
        public event MouseEnterHandler OnMouseEnter;

        /// <summary>
        /// The event that is raised in mouse leave to notify the target to be normal.
        /// </summary>
        public event MouseLeaveHandler OnMouseLeave;

        /// <summary>
        /// The event that is raised to check whether target should be highlighted
        /// </summary>
        public event AllowHighlightHandler OnAllowHighlight;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialized an instance of an Office2016BlackInnerDragControl
        /// </summary>
        /// <param name="parentControl"></param>
        internal Office2016BlackInnerDragControl(DragControl parentControl) : base(parentControl)
        {
            m_ParentControl = parentControl;
            // The layout runs at construction so that m_Rectangles and dragTargetPosition are
            // filled before the first paint or mouse move.
            this.CalculateControlsPosition();
        }
        #endregion

        #region Implementation

        /// <summary>
        /// Helps to initialize the form to which the drag targets are drawn.
        /// </summary>
        protected override void InitializeControl()
        {
            // Creates a borderless, top-most form kept out of the taskbar and positioned manually,
            // on which all targets are painted.
            this.m_internalControl = new DragTargetForm();
            this.m_internalControl.ShowInTaskbar = false;
            this.m_internalControl.FormBorderStyle = FormBorderStyle.None;
            // Using the back color as the transparency key lets unpainted background show through,
            // so only the drawn images are visible.
            this.m_internalControl.TransparencyKey = this.m_internalControl.BackColor;
            this.m_internalControl.StartPosition = FormStartPosition.Manual;
            this.m_internalControl.TopMost = true;
            this.m_internalControl.Paint += OnPaint;
            this.m_internalControl.VisibleChanged += new EventHandler(this.InternalControl_VisibleChanged);
            // Initial cross image taken from the parent's image list. Because m_loadedCrossConfig
            // is still null, the first LoadInnerCross call replaces it without disposing it.
            this.m_innerCross = this.m_ParentControl.GetImage(4);
        }

        /// <summary>
        /// Update the UI after the control is shown or hidden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InternalControl_VisibleChanged(object sender, EventArgs e)
        {
            // Forwards visibility changes of the form to the parent through UpdateOwner; the call
            // is skipped when there is no parent.
            if (m_ParentControl != null)
            {
                m_ParentControl.UpdateOwner(sender);
            }
        }

        /// <summary>
        /// Loads the cross PNG matching allHints and caches it. It returns early when a bitmap for
        /// the same variant is already loaded: two calls with true load once, while switching to
        /// false loads the other image and disposes the previous one.
        /// </summary>
        private void LoadInnerCross(bool allHints)
        {
            if (this.m_innerCross != null && this.m_loadedCrossConfig == allHints)
                return;
            // Only bitmaps this method loaded itself (config has a value) are disposed when
            // replaced.
            Bitmap old = this.m_loadedCrossConfig.HasValue ? this.m_innerCross : null;
            this.m_innerCross = (Bitmap)ImageLoader.Load(Office2016BlackDragControlConsts.DEF_IMAGES_PATH + GetPNGStringFromBMP(allHints, allHints ? Office2016BlackDragControlConsts.DEF_INNER_TAB_TARGET_IMAGE_NAME : Office2016BlackDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME));
            this.m_loadedCrossConfig = allHints;
            if (old != null)
                old.Dispose();
        }

        /// <summary>
        /// Override the calculating the control position method
        /// </summary>
        protected override void CalculateControlsPosition()
        {
            // Sizes are chosen first, then the cross and target rectangles are placed around the
            // resulting center. Each run rebuilds dragTargetPosition from scratch.
            bool isShowAllDockHints = this.ShowAllDockHints();
            if (isShowAllDockHints)
            {
                // At 168 dpi or more, tab and hit sizes double from the 96-dpi defaults, e.g. 35 →
                // 70. In all-hints mode this happens here, before GetSize derives the control size
                // from the tab height.
                if (DpiAware.GetCurrentDpi() >= 168f)
                {
                    m_tabSize = new Size(this.defaultTabSize.Width * 2, this.defaultTabSize.Height * 2);
                    m_hitSize = new Size(this.defaultHitSize.Width * 2, this.defaultHitSize.Height * 2);
                }
                this.defaultControlSize = GetSize(this.m_tabSize.Height);
                this.m_ControlSize = GetSize(this.m_tabSize.Height);
                this.LoadInnerCross(true);
            }
            else
            {
                // In four-arrow mode the control starts at a fixed 131×131; any DPI doubling for
                // this mode is applied below.
                this.defaultControlSize = new Size(131, 131);
                this.m_ControlSize = new Size(131, 131);
                this.LoadInnerCross(false);
            }

            // Read after LoadInnerCross so the size matches the variant just selected.
            Size innerCrossSize = this.m_innerCross.Size;
            // Doubling for four-arrow mode at high DPI: the control goes 131 → 262, the cross
            // image size is doubled, and tab and hit sizes become 70.
            if (!isShowAllDockHints && DpiAware.GetCurrentDpi() >= 168f)
            {
                innerCrossSize = new Size(this.m_innerCross.Size.Width * 2, this.m_innerCross.Size.Height * 2);
                this.m_ControlSize = new Size(this.defaultControlSize.Width * 2, this.defaultControlSize.Height * 2);
                m_tabSize = new Size(this.defaultTabSize.Width * 2, this.defaultTabSize.Height * 2);
                m_hitSize = new Size(this.defaultHitSize.Width * 2, this.defaultHitSize.Height * 2);
            }

            // Integer center including the border pixel: (131+1)/2 = 66 at 96 dpi, and (262+1)/2 =
            // 131 when doubled.
            m_Center.X = (m_ControlSize.Width + DEF_BORDER_WIDTH) / 2;
            m_Center.Y = (m_ControlSize.Height + DEF_BORDER_WIDTH) / 2;

            // Empties the map so the Add calls below start from a clean state. OnPaint re-runs
            // this layout on every paint in all-hints mode.
            if (dragTargetPosition != null && dragTargetPosition.Count > 0)
                dragTargetPosition.Clear();

            m_crossLocation.X = this.Center.X - (innerCrossSize.Width / 2);
            m_crossLocation.Y = this.Center.Y - (innerCrossSize.Height / 2);

            // Tab target centered on m_Center. At 96 dpi: 66 − (35+1)/2 = 48, giving the rectangle
            // (48, 48, 35, 35).
            m_Rectangles[DEF_TAB_TARGET] = new Rectangle(m_Center.X - ((m_tabSize.Width + DEF_BORDER_WIDTH) / 2), m_Center.Y - ((m_tabSize.Height + DEF_BORDER_WIDTH) / 2), m_tabSize.Width, m_tabSize.Height);
            dragTargetPosition.Add(m_Rectangles[DEF_TAB_TARGET], DragTarget.InnerTab);

            // In all-hints mode, the inner arrows sit two hit sizes plus 2·Offset away from
            // m_TabRectangle, and the document targets sit one step closer. For example, the
            // document-left target is at X − (hit width + Offset).
            if (isShowAllDockHints)
            {
                m_Rectangles[DEF_LEFT_TARGET] = new Rectangle(m_TabRectangle.X - (2 * Offset + (2 * m_hitSize.Width)), m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[0], DragTarget.InnerLeft);

                m_Rectangles[DEF_TOP_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y - (2 * Offset + (2 * m_hitSize.Height)), m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[1], DragTarget.InnerTop);

                m_Rectangles[DEF_RIGHT_TARGET] = new Rectangle(m_TabRectangle.X + (2 * Offset + (2 * m_hitSize.Width)), m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[2], DragTarget.InnerRight);

                m_Rectangles[DEF_BOTTOM_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y + (2 * Offset + (2 * m_hitSize.Height)), m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[3], DragTarget.InnerBottom);

                m_Rectangles[LEFT_VERTICAL_TARGET] = new Rectangle(m_TabRectangle.X - (m_hitSize.Width + Offset), m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[7], DragTarget.DocumentLeft);
                m_Rectangles[TOP_HORIZOTAL_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y - (m_hitSize.Height + Offset), m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[5], DragTarget.DocumentTop);
                m_Rectangles[RIGHT_VERTICAL_TARGET] = new Rectangle(m_TabRectangle.X + Offset + m_tabSize.Width, m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[8], DragTarget.DocumentRight);
                m_Rectangles[BOTTOM_HORIZONTAL_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y + m_tabSize.Height + Offset, m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[6], DragTarget.DocumentBottom);
            }
            else
            {
                // Four-arrow mode places each arrow directly beside m_TabRectangle with a fixed
                // 5-pixel gap, e.g. left X = tab X − 35 − 5 at 96 dpi.
                m_Rectangles[DEF_LEFT_TARGET] = new Rectangle(m_TabRectangle.X - m_hitSize.Width - 5, m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[0], DragTarget.InnerLeft);
                m_Rectangles[DEF_TOP_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y - m_hitSize.Height - 5, m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[1], DragTarget.InnerTop);
                m_Rectangles[DEF_RIGHT_TARGET] = new Rectangle(m_TabRectangle.X + m_tabSize.Width + 5, m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[2], DragTarget.InnerRight);
                m_Rectangles[DEF_BOTTOM_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y + m_tabSize.Height + 5, m_hitSize.Width, m_hitSize.Height);
                dragTargetPosition.Add(m_Rectangles[3], DragTarget.InnerBottom);
            }
        }

        /// <summary>
        /// Paint the control itself
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnPaint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn when the dragged item may not dock anywhere.
            if (this.DockAbility == DockAbility.None)
                return;

            bool isShowAllDockHints = this.ShowAllDockHints();
            // In all-hints mode, position and layout are recomputed on every paint, so the
            // rectangles match the current state before drawing.
            if (isShowAllDockHints)
            {
                UpdateControlPosition();
                CalculateControlsPosition();
            }

            Graphics graphics = e.Graphics;
            Point point = this.Center;

            Size crossSize = m_innerCross.Size;
            // In four-arrow mode, subtracting 2 moves the cross one pixel right and down: a width
            // of 100 gives (100−2)/2 = 49 instead of 50.
            int num = isShowAllDockHints ? 0 : 2;
            m_crossLocation.X = point.X - ((crossSize.Width - num) / 2);
            m_crossLocation.Y = point.Y - ((crossSize.Height - num) / 2);

            using (Brush brush = new SolidBrush(Color.Transparent))
            {
                graphics.FillRectangle(brush, new Rectangle(m_crossLocation, crossSize));
            }

            Pen pen = new Pen(DEF_SELECT_COLOR);
            Bitmap image = null;
            // The background image is loaded anew on each paint and disposed right after it is
            // drawn.
            if (isShowAllDockHints)
            {
                image = (Bitmap)ImageLoader.Load(Office2016BlackDragControlConsts.DEF_IMAGES_PATH + GetPNGStringFromBMP(true, Office2016BlackDragControlConsts.DEF_INNER_TAB_TARGET_IMAGE_NAME));
                // Pure green pixels in the all-hints image become transparent.
                image.MakeTransparent(Color.FromArgb(0, 255, 0));
            }
            else
            {
                image = (Bitmap)ImageLoader.Load(Office2016BlackDragControlConsts.DEF_IMAGES_PATH + GetPNGStringFromBMP(false, Office2016BlackDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME));
            }
            // Destination of the background image: 130×130 at 96 dpi, 262×262 starting at x = 1
            // for high-DPI four-arrow mode, or GetSize of the tab size in all-hints mode.
            Rectangle defImageWidth = new Rectangle(0, 0, 130, 130);
            if (isShowAllDockHints)
            {
                defImageWidth = new Rectangle(0, 0, GetSize(this.m_tabSize.Width).Width, GetSize(this.m_tabSize.Height).Height);
            }
            if (!isShowAllDockHints && DpiAware.GetCurrentDpi() >= 168f)
                defImageWidth = new Rectangle(1, 0, 262, 262);
            graphics.DrawImage(image, defImageWidth);
            image.Dispose();

            // OR-ing a flag leaves DockAbility unchanged only when that flag is already set, so
            // each image is drawn only for allowed directions.
            if ((DockAbility | DockAbility.Left) == DockAbility)
                graphics.DrawImage(m_ParentControl.GetImage(DEF_LEFT_TARGET + DEF_INNER_TARGET_START_INDEX), m_Rectangles[DEF_LEFT_TARGET]);

            if ((DockAbility | DockAbility.Top) == DockAbility)
                graphics.DrawImage(m_ParentControl.GetImage(DEF_TOP_TARGET + DEF_INNER_TARGET_START_INDEX), m_Rectangles[DEF_TOP_TARGET]);

            if ((DockAbility | DockAbility.Right) == DockAbility)
                graphics.DrawImage(m_ParentControl.GetImage(DEF_RIGHT_TARGET + DEF_INNER_TARGET_START_INDEX), m_Rectangles[DEF_RIGHT_TARGET]);

            if ((DockAbility | DockAbility.Bottom) == DockAbility)
                graphics.DrawImage(m_ParentControl.GetImage(DEF_BOTTOM_TARGET + DEF_INNER_TARGET_START_INDEX), m_Rectangles[DEF_BOTTOM_TARGET]);

            if ((DockAbility | DockAbility.Tabbed) == DockAbility)
                graphics.DrawImage(m_ParentControl.GetImage(DEF_TAB_TARGET + DEF_INNER_TARGET_START_INDEX), m_Rectangles[DEF_TAB_TARGET]);

            // Document targets are drawn only in all-hints mode and only while the document
            // container has an active tab host.
            if ((DockAbility | DockAbility.DocumentLeft) == DockAbility)
            {
                if (isShowAllDockHints)
                {
                    if (m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                        graphics.DrawImage(m_ParentControl.GetImage(12), m_Rectangles[LEFT_VERTICAL_TARGET]);

                }
            }

            if ((DockAbility | DockAbility.DocumentRight) == DockAbility)
            {
                if (isShowAllDockHints)
                {
                    if (m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                        graphics.DrawImage(m_ParentControl.GetImage(13), m_Rectangles[RIGHT_VERTICAL_TARGET]);
                }
            }

            if ((DockAbility | DockAbility.DocumentTop) == DockAbility)
            {
                if (isShowAllDockHints)
                {
                    if (m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                        graphics.DrawImage(m_ParentControl.GetImage(10), m_Rectangles[TOP_HORIZOTAL_TARGET]);
                }
            }

            if ((DockAbility | DockAbility.DocumentBottom) == DockAbility)
            {
                if (isShowAllDockHints)
                {
                    if (m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                        graphics.DrawImage(m_ParentControl.GetImage(11), m_Rectangles[BOTTOM_HORIZONTAL_TARGET]);
                }
            }
        }

        /// <summary>
        /// Helps to determine whether the control should be highlighted or not.
        /// </summary>
        /// <param name="point">Mouse position</param>
        /// <returns></returns>
        public override bool ProcessMouseMove(Point point)
        {
            //If the drag control is not visible avoid drag cursor changes.
            if (!this.Visible)
                return false;
            bool isinside = false;
            // Converts the screen point to form client coordinates so it can be compared with
            // m_Rectangles.
            if (m_internalControl != null)
                point = this.m_internalControl.PointToClient(point);
            int activeControlIndex = -1;
            DragTarget dockTarget = DragTarget.None;
            int index;
            string dragTargetName;
            // Rectangles are scanned in index order, and the first enabled one containing the
            // point wins.
            for (index = 0; index < DragControlConsts.DEF_INNER_CONTROL_COUNT; index++)
            {
                if (this.m_Rectangles[index].Contains(point) == true)
                {
                    point.X = point.X - m_Rectangles[index].Location.X;
                    point.Y = point.Y - m_Rectangles[index].Location.Y;

                    if (this.IsControlEnabled(index))
                    {
                        activeControlIndex = index;
                        // The target comes from the layout map when the rectangle is registered
                        // there. Otherwise, in four-arrow mode, the index is turned into a
                        // DragTarget through the enum name with that numeric value.
                        if (dragTargetPosition.ContainsKey(m_Rectangles[index]))
                        {
                            dockTarget = dragTargetPosition[m_Rectangles[index]];
                        }
                        else if (!this.ShowAllDockHints())
                        {
                            dragTargetName = Enum.GetName(this.DragTarget.GetType(), activeControlIndex);
                            dockTarget = (DragTarget)Enum.Parse(this.DragTarget.GetType(), dragTargetName);
                        }
                        isinside = true;
                        break;
                    }
                }

            }
            // Leave, allow and enter events fire only when the active index changes, not on every
            // move within one target.
            if (this.m_ActiveControlIndex != activeControlIndex)
            {
                this.m_hilightPath = null;
                // The target being left is found by converting the old index through the
                // DragTarget enum name.
                if (this.m_ActiveControlIndex != -1)
                {
                    if (this.OnMouseLeave != null)
                    {
                        dragTargetName = Enum.GetName(this.DragTarget.GetType(), this.m_ActiveControlIndex);
                        DragTarget leaveTarget = (DragTarget)Enum.Parse(this.DragTarget.GetType(), dragTargetName);
                        this.OnMouseLeave(this, new DragControlEventArgs(leaveTarget, this.ControllerRect));
                    }
                    this.m_internalControl.Invalidate();
                }
                bool highlightAllowStatus = false;

                dragTargetName = Enum.GetName(this.DragTarget.GetType(), activeControlIndex);
                // In document mode, the target resolved from the layout map is reported; otherwise
                // the index itself is converted to a DragTarget.
                var dockTarget1 = (this.ParentControl != null) && (this.ParentControl.DockingManager != null) && (this.ParentControl.DockingManager.EnableDocumentMode) ? dockTarget : (DragTarget)Enum.Parse(this.DragTarget.GetType(), dragTargetName);

                // With no OnAllowHighlight subscriber, highlighting stays refused and the active
                // index is reset to −1.
                if (OnAllowHighlight != null)
                {
                    AllowHighlightEventArgs highlightAllowStatus1 = new AllowHighlightEventArgs(dockTarget1);
                    OnAllowHighlight(this, highlightAllowStatus1);
                    highlightAllowStatus = highlightAllowStatus1.AllowHighlight;
                }

                if (highlightAllowStatus)
                {
                    if (activeControlIndex != -1)
                    {
                        m_hilightPath = this.GenerateGraphicsPath(activeControlIndex);
                        if (this.OnMouseEnter != null)
                        {

                            this.OnMouseEnter(this, new DragControlEventArgs(dockTarget1, ControllerRect));
                        }
                        this.m_internalControl.Invalidate();
                    }
                    this.m_ActiveControlIndex = activeControlIndex;
                }
                else
                {
                    // A refused highlight resets the index to −1, so the next move over the same
                    // target triggers the allow check again.
                    this.m_ActiveControlIndex = -1;
                }
            }
            return isinside;
        }

        /// <summary>
        /// Helps to dispose the object.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (this.m_internalControl != null)
            {
                // Handlers are detached before the form is disposed and released.
                this.m_internalControl.Paint -= OnPaint;
                this.m_internalControl.VisibleChanged -= new EventHandler(this.InternalControl_VisibleChanged);
                this.m_internalControl.Dispose();
                this.m_internalControl = null;
            }
            this.m_innerCross.Dispose();
            this.m_innerCross = null;

        }

        /// <summary>
        /// Helps in getting the polygon co-ordinates for the given target direction
        /// </summary>
        /// <param name="controlIndex"></param>
        /// <returns></returns>
        protected virtual Point[] GenerateGraphicsPath(int controlIndex)
        {
            // Builds a 22×28 quadrilateral anchored on the base rectangle of the given direction;
            // top and bottom use the sizes swapped. The tab case joins eight points taken from all
            // four edge rectangles.
            Point[] pointArray;
            Size defSize = new Size(22, 28);
            switch (controlIndex)
            {
                case DEF_LEFT_TARGET:
                    pointArray = new Point[4];
                    
                    pointArray[2] = new Point(m_LeftRectangle.X, m_LeftRectangle.Y);
                    pointArray[3] = new Point(m_LeftRectangle.X + defSize.Width, pointArray[2].Y);

                    pointArray[1] = new Point(m_LeftRectangle.X, pointArray[2].Y + defSize.Height);
                    pointArray[0] = new Point(pointArray[3].X, pointArray[1].Y);
                    break;

                case DEF_TOP_TARGET:
                    pointArray = new Point[4];

                    pointArray[1] = new Point(m_TopRectangle.X, m_TopRectangle.Y);
                    pointArray[0] = new Point(m_TopRectangle.X, m_TopRectangle.Y + defSize.Width);

                    pointArray[2] = new Point(m_TopRectangle.X + defSize.Height, m_TopRectangle.Y);
                    pointArray[3] = new Point(pointArray[2].X, pointArray[0].Y);
                    break;

                case DEF_RIGHT_TARGET:
                    pointArray = new Point[4];

                    pointArray[1] = new Point(m_RightRectangle.X + m_RightRectangle.Width, m_RightRectangle.Y);
                    pointArray[0] = new Point(pointArray[1].X - defSize.Width, m_RightRectangle.Y);

                    pointArray[2] = new Point(pointArray[1].X, pointArray[1].Y + defSize.Height);
                    pointArray[3] = new Point(pointArray[0].X, pointArray[2].Y);
                    break;

                case DEF_BOTTOM_TARGET:
                    pointArray = new Point[4];

                    pointArray[1] = new Point(m_BottomRectangle.X, m_BottomRectangle.Y + m_BottomRectangle.Height);
                    pointArray[0] = new Point(m_BottomRectangle.X, pointArray[1].Y - defSize.Width);

                    pointArray[2] = new Point(pointArray[1].X + defSize.Height, pointArray[1].Y);
                    pointArray[3] = new Point(pointArray[2].X, pointArray[0].Y);
                    break;
                case DEF_TAB_TARGET:
                    pointArray = new Point[8];

                    pointArray[1] = new Point(m_TopRectangle.X, m_TopRectangle.Y + defSize.Width);
                    pointArray[0] = new Point(pointArray[1].X + defSize.Height, pointArray[1].Y);

                    pointArray[2] = new Point(m_LeftRectangle.X + defSize.Width, m_LeftRectangle.Y);
                    pointArray[3] = new Point(pointArray[2].X, m_LeftRectangle.Y + defSize.Height);

                    pointArray[4] = new Point(m_BottomRectangle.X, m_BottomRectangle.Y + m_hitSize.Height - defSize.Width - 1);
                    pointArray[5] = new Point(m_BottomRectangle.X + defSize.Height, pointArray[4].Y);

                    pointArray[7] = new Point(m_RightRectangle.X + m_hitSize.Width - defSize.Width - 2, m_LeftRectangle.Y - 1);
                    pointArray[6] = new Point(pointArray[7].X, m_RightRectangle.Y + m_RightRectangle.Height);
                    break;

                // Any index other than 0–4, including the document targets 5–8, yields null.
                default:
                    pointArray = null;
                    break;
            }
            return pointArray;
        }
        #endregion
    }
}
