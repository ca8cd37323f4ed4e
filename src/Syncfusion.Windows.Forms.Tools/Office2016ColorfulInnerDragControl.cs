/*
 * Shows the inner docking cross as a borderless, top-most form whose back colour is its
 * transparency key, so only the hint images appear. CalculateControlsPosition fills m_Rectangles
 * and the dragTargetPosition map from rectangle to DragTarget. It lays out either a compact cross
 * of four arrows around a tab or, when ShowAllDockHints is true, adds four document targets
 * between the tab and the arrows. OnPaint draws the images for the targets DockAbility allows, and
 * ProcessMouseMove hit-tests the same rectangles, asks OnAllowHighlight before highlighting and
 * raises OnMouseLeave and OnMouseEnter. Hit tests need the layout to exist, so the constructor
 * computes it and OnPaint recomputes it in the all-hints layout.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016ColorfulInnerDragControl : DragInnerControl, IArrowDragControl
    {
        public event MouseEnterHandler OnMouseEnter;
        public event MouseLeaveHandler OnMouseLeave;
        /// <summary>
        /// Highlighting needs a subscriber that sets AllowHighlight; with no handler
        /// ProcessMouseMove never highlights and OnMouseEnter is never raised.
        /// </summary>
        public event AllowHighlightHandler OnAllowHighlight;
        private static readonly Color DEF_SELECT_COLOR = Color.FromArgb(65, 112, 202);
        /// <summary>
        /// Client size of the form: 131 square in the compact layout, doubled to 262 at 168 DPI or
        /// more, and taken from GetSize of the tab height in the all-hints layout.
        /// </summary>
        private Size m_ControlSize = new Size(131, 131);
        /// <summary>
        /// Tab and hit cell sizes; each layout pass doubles them from the unscaled defaults at 168
        /// DPI or more, so repeated passes never compound the scaling.
        /// </summary>
        private Size m_tabSize = new Size(35, 35);
        private Size m_hitSize = new Size(35, 35);
        /// <summary>
        /// Background cross bitmap; only its size is read when centring the cross, it is replaced
        /// by LoadInnerCross and it is disposed in Dispose.
        /// </summary>
        private Bitmap m_innerCross;
        private Point m_crossLocation;
        /// <summary>
        /// Corner points of the highlighted target from GenerateGraphicsPath; reset to null
        /// whenever the hovered slot changes, and left null for slots that method has no case for.
        /// </summary>
        private Point[] m_hilightPath;
        /// <summary>
        /// Which background LoadInnerCross loaded: true for the full all-hints image, false for the
        /// compact one, null while m_innerCross is still the image from the parent's GetImage(4);
        /// the null keeps the first reload from disposing the parent's image.
        /// </summary>
        private bool? m_loadedCrossConfig;
        /// <summary>
        /// Slots of m_Rectangles and cases of GenerateGraphicsPath: 0 to 3 are the arrows and 4 is
        /// the centre tab, in both layouts.
        /// </summary>
        private const int DEF_LEFT_TARGET = 0;
        private const int DEF_TOP_TARGET = 1;
        private const int DEF_RIGHT_TARGET = 2;
        private const int DEF_BOTTOM_TARGET = 3;
        private const int DEF_TAB_TARGET = 4;
        private const int DEF_INNER_TARGET_START_INDEX = 5;
        /// <summary>
        /// Unscaled sizes the DPI doubling starts from; defaultControlSize itself is rewritten by
        /// every layout pass.
        /// </summary>
        Size defaultControlSize = new Size(131, 131);
        Size defaultTabSize = new Size(35, 35);
        Size defaultHitSize = new Size(35, 35);
        private const int DEF_BORDER_WIDTH = 1;
        /// <summary>
        /// Slots 5 to 8 hold the document targets, laid out and registered only in the all-hints
        /// layout; here top and bottom come before left and right.
        /// </summary>
        private const int TOP_HORIZOTAL_TARGET = 5;
        private const int BOTTOM_HORIZONTAL_TARGET = 6;
        private const int LEFT_VERTICAL_TARGET = 7;
        private const int RIGHT_VERTICAL_TARGET = 8;
        /// <summary>
        /// The parent is assigned before the layout pass so the rectangles and the map exist before
        /// the first paint or mouse move.
        /// </summary>
        internal Office2016ColorfulInnerDragControl(DragControl parentControl)
            : base(parentControl)
        {
            m_ParentControl = parentControl;
            CalculateControlsPosition();
        }
        /// <summary>
        /// Setting TransparencyKey to the form's own BackColor makes every unpainted pixel
        /// see-through; the manual start position makes the form open at whatever Location is set
        /// on it, and TopMost keeps it above other windows during a drag.
        /// </summary>
        protected override void InitializeControl()
        {
            this.m_internalControl = new DragTargetForm();
            this.m_internalControl.ShowInTaskbar = false;
            this.m_internalControl.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.m_internalControl.TransparencyKey = this.m_internalControl.BackColor;
            this.m_internalControl.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.m_internalControl.TopMost = true;
            this.m_internalControl.Paint += new PaintEventHandler(OnPaint);
            // Initial cross image from the parent's slot 4; LoadInnerCross replaces it without
            // disposing it.
            m_innerCross = m_ParentControl.GetImage(4);
            this.m_internalControl.VisibleChanged += new EventHandler(InternalControl_VisibleChanged);
        }
        /// <summary>
        /// Forwards each show or hide of the hint form to the parent's UpdateOwner, passing the
        /// form as sender.
        /// </summary>
        private void InternalControl_VisibleChanged(object sender, EventArgs e)
        {
            if (m_ParentControl != null)
            {
                m_ParentControl.UpdateOwner(sender);
            }
        }
        /// <summary>
        /// Loads a background only when the requested one differs from the one held: the full image
        /// with tab for allHints, the compact one otherwise. Example: the first call with true
        /// loads, since null never equals true; a second call with true returns at once; a later
        /// call with false loads the compact image and then disposes the full one. The old bitmap
        /// is disposed only after its replacement is assigned.
        /// </summary>
        private void LoadInnerCross(bool allHints)
        {
            if (m_innerCross != null && m_loadedCrossConfig == allHints)
                return;
            Bitmap old = m_loadedCrossConfig.HasValue ? m_innerCross : null;
            this.m_innerCross = (Bitmap)ImageLoader.Load(Office2016ColorfulDragControlConsts.DEF_IMAGES_PATH + GetPNGStringFromBMP(allHints, allHints ? Office2016ColorfulDragControlConsts.DEF_INNER_TAB_TARGET_IMAGE_NAME : Office2016ColorfulDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME));
            m_loadedCrossConfig = allHints;
            if (old != null)
                old.Dispose();
        }
        /// <summary>
        /// In the all-hints layout sizes double at 168 DPI or more and the control size follows
        /// GetSize of the tab height. In the compact layout the control is 131 square, and at high
        /// DPI everything doubles, including the size used to centre the cross, because OnPaint
        /// stretches the compact background to 262 pixels.
        /// </summary>
        protected override void CalculateControlsPosition()
        {
            bool defaultConfiguration = ShowAllDockHints();
            if (defaultConfiguration)
            {
                if (DpiAware.GetCurrentDpi() >= 168)
                {
                    m_tabSize = new Size(defaultTabSize.Width * 2, defaultTabSize.Height * 2);
                    m_hitSize = new Size(defaultHitSize.Width * 2, defaultHitSize.Height * 2);
                }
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
            Size bitmapSize = m_innerCross.Size;
            if(!defaultConfiguration && (DpiAware.GetCurrentDpi() >= 168))
            {
                bitmapSize = new Size(m_innerCross.Size.Width * 2, m_innerCross.Size.Height * 2);
                m_ControlSize=new Size(defaultControlSize.Width * 2, defaultControlSize.Height * 2);
                m_tabSize = new Size(defaultTabSize.Width * 2, defaultTabSize.Height * 2);
                m_hitSize = new Size(defaultHitSize.Width * 2, defaultHitSize.Height * 2);
            }
            // The centre rounds up for odd sizes: (131 + 1) / 2 = 66, and at high DPI (262 + 1) /
            // 2 = 131.
            m_Center.X = (m_ControlSize.Width + 1) / 2;
            m_Center.Y = (m_ControlSize.Height + 1) / 2;
            // The map is keyed by the rectangles recomputed below, so it is emptied first to stop
            // entries for old positions from matching later hit tests.
            if (dragTargetPosition != null&&dragTargetPosition.Count>0)
            {
                dragTargetPosition.Clear();
            }
            m_crossLocation = new Point(Center.X - bitmapSize.Width / 2, Center.Y - bitmapSize.Height / 2);
            // Centres the tab cell on m_Center: with a 35 tab and centre 66, X = 66 - 18 = 48,
            // spanning 48 to 83; at high DPI a 70 tab around 131 starts at 96.
            m_Rectangles[DEF_TAB_TARGET] = new Rectangle(m_Center.X - ((m_tabSize.Width + 1) / 2),
                m_Center.Y - ((m_tabSize.Height + 1) / 2), m_tabSize.Width, m_tabSize.Height);
            // The tab is registered as InnerTab in both layouts.
            dragTargetPosition.Add(m_Rectangles[DEF_TAB_TARGET], DragTarget.InnerTab);
            if(defaultConfiguration)
            {
            // All-hints layout: the inner arrows sit two hit cells plus twice Offset from
            // m_TabRectangle. The document targets registered below take the ring one cell plus
            // Offset out, so from the centre outwards the order is tab, document target, arrow.
            m_Rectangles[DEF_LEFT_TARGET] = new Rectangle(m_TabRectangle.X - 2 * Offset - (2 * m_hitSize.Width),
                m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[0], DragTarget.InnerLeft);

            m_Rectangles[DEF_TOP_TARGET] = new Rectangle(m_TabRectangle.X,
                m_TabRectangle.Y - 2 * Offset - (2 * m_hitSize.Height), m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[DEF_TOP_TARGET], DragTarget.InnerTop);
            m_Rectangles[DEF_RIGHT_TARGET] = new Rectangle(m_TabRectangle.X + 2 * Offset + (2 * m_hitSize.Width),
                m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[DEF_RIGHT_TARGET], DragTarget.InnerRight);

            m_Rectangles[DEF_BOTTOM_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y + 2 * Offset + 2 * m_hitSize.Height,
                m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[DEF_BOTTOM_TARGET], DragTarget.InnerBottom);
            m_Rectangles[LEFT_VERTICAL_TARGET] = new Rectangle(m_TabRectangle.X - m_hitSize.Width - Offset, m_TabRectangle.Y,
                m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[LEFT_VERTICAL_TARGET], DragTarget.DocumentLeft);

            m_Rectangles[TOP_HORIZOTAL_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y - m_hitSize.Height - Offset,
                m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[TOP_HORIZOTAL_TARGET], DragTarget.DocumentTop);
            m_Rectangles[RIGHT_VERTICAL_TARGET] = new Rectangle(m_TabRectangle.X + m_tabSize.Width + Offset, m_TabRectangle.Y,
               m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[RIGHT_VERTICAL_TARGET], DragTarget.DocumentRight);

            m_Rectangles[BOTTOM_HORIZONTAL_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y + m_tabSize.Height + Offset,
                m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[BOTTOM_HORIZONTAL_TARGET], DragTarget.DocumentBottom);
            }
            else
            {
            // Compact layout: the four arrows sit 5 pixels from the tab. With the tab at 48 and 35
            // pixel cells, the left arrow starts at 48 - 35 - 5 = 8 and the right at 48 + 35 + 5 =
            // 88, both inside the 131 form; slots 5 to 8 are not registered here.
            m_Rectangles[DEF_LEFT_TARGET] = new Rectangle(m_TabRectangle.X - m_hitSize.Width - 5,
                m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[0], DragTarget.InnerLeft);

            m_Rectangles[DEF_TOP_TARGET] = new Rectangle(m_TabRectangle.X,
                m_TabRectangle.Y - m_hitSize.Height - 5, m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[DEF_TOP_TARGET], DragTarget.InnerTop);
            m_Rectangles[DEF_RIGHT_TARGET] = new Rectangle(m_TabRectangle.X + m_tabSize.Width + 5,
                m_TabRectangle.Y, m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[DEF_RIGHT_TARGET], DragTarget.InnerRight);

            m_Rectangles[DEF_BOTTOM_TARGET] = new Rectangle(m_TabRectangle.X, m_TabRectangle.Y + m_tabSize.Height + 5,
                m_hitSize.Width, m_hitSize.Height);
            dragTargetPosition.Add(m_Rectangles[DEF_BOTTOM_TARGET], DragTarget.InnerBottom);
            }

        }
        /// <summary>
        /// Occurs when paint event is raised
        /// </summary>
        /// <param name="sender">specify sender</param>
        /// <param name="e">specify the graph object</param>
        public override void OnPaint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn when the target accepts no docking.
            if (DockAbility == DockAbility.None)
                return;
            bool defaultConfiguration = ShowAllDockHints();
            if (defaultConfiguration)
            {
                // In the all-hints layout, position and layout are refreshed on every paint, so
                // the drawn images and the rectangles ProcessMouseMove tests stay in step.
                UpdateControlPosition();
                CalculateControlsPosition();
            }
            Graphics g = e.Graphics;
            Point center = Center;
            Size bitmapSize = m_innerCross.Size;
            // The compact layout moves the cross by one pixel: for width 131, (131 - 2) / 2 = 64
            // instead of 65, so the location lands one pixel further right and down.
            int value = defaultConfiguration ? 0 : 2;
            m_crossLocation = new Point(center.X - (bitmapSize.Width - value) / 2,
                center.Y - (bitmapSize.Height - value) / 2);
            using (Brush brush = new SolidBrush(Color.Transparent))
            {
                g.FillRectangle(brush, new Rectangle(m_crossLocation, bitmapSize));
            }
            // A fresh background is loaded on each paint and disposed right after drawing; in the
            // full image, pure green is made transparent so those pixels are not drawn.
            Bitmap innerTabBitmap = null;
            if (defaultConfiguration)
            {
              innerTabBitmap  = (Bitmap)ImageLoader.Load(Office2016ColorfulDragControlConsts.DEF_IMAGES_PATH + GetPNGStringFromBMP(true, Office2016ColorfulDragControlConsts.DEF_INNER_TAB_TARGET_IMAGE_NAME));
                innerTabBitmap.MakeTransparent(Color.FromArgb(0, 255, 0));
            }
            else
            {
            innerTabBitmap   = (Bitmap)ImageLoader.Load(Office2016ColorfulDragControlConsts.DEF_IMAGES_PATH + GetPNGStringFromBMP(false, Office2016ColorfulDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME));
            }
            // The background is stretched into this rectangle: 130 square in the compact layout,
            // 262 square and one pixel in at high DPI, and GetSize of the tab dimensions in the
            // all-hints layout.
            Rectangle innerRectangle = new Rectangle(0, 0, 130, 130);
            if (defaultConfiguration)
            {
              innerRectangle = new Rectangle(0, 0, GetSize(m_tabSize.Width).Width, GetSize(m_tabSize.Height).Height);
            }
            if(!defaultConfiguration && DpiAware.GetCurrentDpi() >= 168)
            {
                innerRectangle = new Rectangle(1, 0, 262, 262);  
            }
            g.DrawImage(innerTabBitmap, innerRectangle);
            innerTabBitmap.Dispose();
            // (DockAbility | flag) == DockAbility holds exactly when every bit of flag is already
            // set, so each image is drawn only for an allowed target; image slots 5 to 9 go to
            // rectangles 0 to 4.
            if ((DockAbility | DockAbility.Left) == DockAbility)
                g.DrawImage(m_ParentControl.GetImage(5), m_Rectangles[0]);

            if ((DockAbility | DockAbility.Top) == DockAbility)
                g.DrawImage(m_ParentControl.GetImage(6), m_Rectangles[1]);

            if ((DockAbility | DockAbility.Right) == DockAbility)
                g.DrawImage(m_ParentControl.GetImage(7), m_Rectangles[2]);

            if ((DockAbility | DockAbility.Bottom) == DockAbility)
                g.DrawImage(m_ParentControl.GetImage(8), m_Rectangles[3]);

            if ((DockAbility | DockAbility.Tabbed) == DockAbility)
                g.DrawImage(m_ParentControl.GetImage(9), m_Rectangles[4]);


            // Document targets are drawn only in the all-hints layout and only while the document
            // container has an active tab host; image slots 10 to 13 go to rectangles 5 to 8 (top,
            // bottom, left, right).
            if ((DockAbility | DockAbility.DocumentLeft) == DockAbility)
            {

                if (defaultConfiguration && m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                {
                    g.DrawImage(m_ParentControl.GetImage(12), m_Rectangles[7]);
                }
            }

            if ((DockAbility | DockAbility.DocumentRight) == DockAbility)
            {
                if (defaultConfiguration && m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                {
                    g.DrawImage(m_ParentControl.GetImage(13), m_Rectangles[8]);
                }
            }

            if ((DockAbility | DockAbility.DocumentTop) == DockAbility)
            {
                if (defaultConfiguration && m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                {
                    g.DrawImage(m_ParentControl.GetImage(10), m_Rectangles[5]);
                }
            }

            if ((DockAbility | DockAbility.DocumentBottom) == DockAbility)
            {
                if (defaultConfiguration && m_ParentControl.DockingManager.DocumentContainer.ActiveTabHost != null)
                {
                    g.DrawImage(m_ParentControl.GetImage(11), m_Rectangles[6]);
                }
            }

        }
        /// <summary>
        /// Used to process mouse over event
        /// </summary>
        /// <param name="point">specify the current position</param>
        /// <returns>true if processed, otherwise false</returns>
        public override bool ProcessMouseMove(Point point)
        {
            // Hidden controls return false without raising events. Otherwise the screen point is
            // converted to form coordinates, and the first enabled rectangle containing it wins; a
            // disabled rectangle is passed over so a later one can still match.
            if (Visible == false)
                return false;
            bool enteredInControlsArea = false;
            if (m_internalControl != null)
            {
                point = m_internalControl.PointToClient(point);
            }
            int newSelect = -1;
            DragTarget targetPosition = DragTarget.None;
            for (int i = 0; i < DragControlConsts.DEF_INNER_CONTROL_COUNT; i++)
            {


                if (m_Rectangles[i].Contains(point))
                {
                    point.X = point.X - m_Rectangles[i].Location.X; 
                    point.Y = point.Y - m_Rectangles[i].Location.Y; 
                    if (IsControlEnabled(i))
                    {
                        newSelect = i;
                        // The target comes from the map when the rectangle is registered. In the
                        // compact layout an unregistered slot falls back to the DragTarget member
                        // whose numeric value equals the slot index, with this.DragTarget read
                        // only for its type, so that enum needs a member for each such index.
                        if (this.dragTargetPosition.ContainsKey(m_Rectangles[i]))
                            targetPosition = this.dragTargetPosition[m_Rectangles[i]];
                        else if(!ShowAllDockHints())
                        {
                            string controlname = Enum.GetName(this.DragTarget.GetType(), newSelect);
                            targetPosition = (DragTarget)Enum.Parse(this.DragTarget.GetType(), controlname);
                        }
                        enteredInControlsArea = true;
                        break;
                    }
                }
            }
            // Events fire only when the hovered slot changes, not on every move inside one target;
            // the slot being left is turned back into a DragTarget by value for OnMouseLeave.
            if (m_ActiveControlIndex != newSelect)
            {
                m_hilightPath = null;
                if (m_ActiveControlIndex != -1)
                {
                    if (OnMouseLeave != null)
                    {
                        string controlname = Enum.GetName(this.DragTarget.GetType(), m_ActiveControlIndex);
                        DragTarget targetInt = (DragTarget)Enum.Parse(this.DragTarget.GetType(), controlname);
                        OnMouseLeave(this, new DragControlEventArgs(targetInt,
                            ControllerRect));
                    }
                    m_internalControl.Invalidate();
                }
                bool highlight = false;
                string newtargetname = Enum.GetName(this.DragTarget.GetType(), newSelect);
                // With document mode enabled on the docking manager, the mapped target is
                // reported; otherwise the slot index is converted by enum value, as above.
                DragTarget newTarget = (ParentControl != null && ParentControl.DockingManager != null && ParentControl.DockingManager.EnableDocumentMode)?targetPosition: (DragTarget)Enum.Parse(this.DragTarget.GetType(), newtargetname);
                if (OnAllowHighlight != null)
                {
                    var args = new AllowHighlightEventArgs(newTarget);
                    OnAllowHighlight(this, args);
                    highlight = args.AllowHighlight;
                }
                // When highlighting is approved, the new slot becomes active even if it is -1 for
                // no target; when it is refused, the active slot drops to -1. Example: if
                // highlighting is refused over slot 2, the active slot stays -1, so the next move
                // over slot 2 counts as a change and asks OnAllowHighlight again.
                if (highlight)
                {
                    if (newSelect != -1)
                    {
                          m_hilightPath = GenerateGraphicsPath(newSelect);
                        if (OnMouseEnter != null)
                        {
                            OnMouseEnter(this, new DragControlEventArgs(newTarget,
                                ControllerRect));
                        }
                        m_internalControl.Invalidate();
                    }
                    m_ActiveControlIndex = newSelect;
                }
                else
                {
                    m_ActiveControlIndex = -1;
                }

            }
            // True whenever the point is over an enabled target, whether or not it was
            // highlighted.
            return enteredInControlsArea;
        }
        /// <summary>
        /// Used to dispose the drag control
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (m_internalControl != null)
            {
                m_internalControl.Paint -= new PaintEventHandler(OnPaint);
                this.m_internalControl.VisibleChanged -= new EventHandler(InternalControl_VisibleChanged);
                m_internalControl.Dispose();
                m_internalControl = null;
            }
            m_innerCross.Dispose();
            m_innerCross = null;
        }

        /// <summary>
        /// Builds highlight corner points for a slot from the base's arrow rectangles, using a 22
        /// by 28 box that turns to 28 by 22 for top and bottom. Example: a left rectangle at (8,
        /// 48) gives (30, 76), (8, 76), (8, 48), (30, 48). The tab gets an eight-point outline
        /// taken from all four arrows; any other slot, including the document targets, yields null.
        /// </summary>
        protected virtual Point[] GenerateGraphicsPath(int controlIndex)
        {
            Point[] path;
            Size arrowSize = new Size(22, 28);
            switch (controlIndex)
            {
                case DEF_LEFT_TARGET:
                    path = new Point[4];
                    path[2] = new Point(m_LeftRectangle.X, m_LeftRectangle.Y);
                    path[3] = new Point(m_LeftRectangle.X + arrowSize.Width, path[2].Y);
                    path[1] = new Point(m_LeftRectangle.X, path[2].Y + arrowSize.Height);
                    path[0] = new Point(path[3].X, path[1].Y);
                    break;
                case DEF_TOP_TARGET:
                    path = new Point[4];
                    path[1] = new Point(m_TopRectangle.X, m_TopRectangle.Y);
                    path[0] = new Point(m_TopRectangle.X, m_TopRectangle.Y + arrowSize.Width);
                    path[2] = new Point(m_TopRectangle.X + arrowSize.Height, m_TopRectangle.Y);
                    path[3] = new Point(path[2].X, path[0].Y);
                    break;
                // Right and bottom boxes are anchored at the far edge of their rectangle, so they
                // hug the outer side.
                case DEF_RIGHT_TARGET:
                    path = new Point[4];
                    path[1] = new Point(m_RightRectangle.X + m_RightRectangle.Width, m_RightRectangle.Y);
                    path[0] = new Point(path[1].X - arrowSize.Width, m_RightRectangle.Y);
                    path[2] = new Point(path[1].X, path[1].Y + arrowSize.Height);
                    path[3] = new Point(path[0].X, path[2].Y);
                    break;
                case DEF_BOTTOM_TARGET:
                    path = new Point[4];
                    path[1] = new Point(m_BottomRectangle.X, m_BottomRectangle.Y + m_BottomRectangle.Height);
                    path[0] = new Point(m_BottomRectangle.X, path[1].Y - arrowSize.Width);
                    path[2] = new Point(path[1].X + arrowSize.Height, path[1].Y);
                    path[3] = new Point(path[2].X, path[0].Y);
                    break;
                case DEF_TAB_TARGET:
                    path = new Point[8];
                    path[1] = new Point(m_TopRectangle.X, m_TopRectangle.Y + arrowSize.Width);
                    path[0] = new Point(path[1].X + arrowSize.Height, path[1].Y);
                    path[2] = new Point(m_LeftRectangle.X + arrowSize.Width, m_LeftRectangle.Y);
                    path[3] = new Point(path[2].X, m_LeftRectangle.Y + arrowSize.Height);
                    path[4] = new Point(m_BottomRectangle.X, m_BottomRectangle.Y + m_hitSize.Height - arrowSize.Width - 1);
                    path[5] = new Point(m_BottomRectangle.X + arrowSize.Height, path[4].Y);
                    path[7] = new Point(m_RightRectangle.X + m_hitSize.Width - arrowSize.Width - 2, m_LeftRectangle.Y - 1);
                    path[6] = new Point(path[7].X, m_RightRectangle.Y + m_RightRectangle.Height);
                    break;
                default:
                    path = null;
                    break;
            }
            return path;
        }

    }
}
