/*
 * Renders the tabs of a tabbed form's title bar on top of the Office 2019 tab renderer. The
 * selected tab is drawn here as a filled shape with curved sides, a themed border and a
 * cross-shaped close button. Other tabs go to the base renderer after TabStyleEventArgs rebuilds
 * their draw arguments from the control's theme. Building a border path also stores the curve
 * midpoints in borderLeft and borderRight, and DrawInterior reads those values to place the
 * selected tab's close button. Measuring a tab also sets the owning control's title bar height.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    #region SfTabbedFormRenderer
    internal class SfTabbedFormRenderer : TabRendererOffice2019
    {
        /// <summary>
        /// Static, so every instance shares it: the rounded size of the alignment-transformed
        /// bounds of the last selected tab whose background was filled.
        /// </summary>
        internal static Size tabBounds ;
        /// <summary>
        /// Static and shared by every instance: the close-button rectangle computed by the latest
        /// DrawInterior call, adjusted for the selected tab before it is drawn.
        /// </summary>
        internal static RectangleF closeButtonBounds ;
        /// <summary>
        /// Recomputed on each TabStyleEventArgs call. It is true only when this tab's data is the
        /// entry at the panel's SelectedIndex.
        /// </summary>
        private bool selectedTab;
        /// <summary>
        /// Integer X midpoints of the first and last points of the left and right border curves.
        /// GetVerticalBorder overwrites them each time a border path is built.
        /// </summary>
        private int borderLeft, borderRight;
        private const int DEF_CURVE_OFFSET = 4;
        /// <summary>
        /// Tension passed to GraphicsPath.AddCurve for both side curves. A low value keeps each
        /// curve close to its control points.
        /// </summary>
        private const float DEF_CURVE_COEF = 0.25f;
        private const int DEF_CURVE_OFFSET_BOTTOM = 3;
        /// <summary>
        /// With a tab height h, the curve takes (int)(h * 0.8) of horizontal run, and (int)(h / 4)
        /// of that is the top shoulder.
        /// </summary>
        private const float DEF_CURVE_COEF_1 = 0.8f;
        private const float DEF_CURVE_COEF_2 = 4f;
        private const float DEF_CURVE_COEF_3 = 10f;
        /// <summary>
        /// Measured in place of empty tab text, so an empty tab still gets a text height.
        /// </summary>
        private const string DEF_MEASURE_STR = "X";
        /// <summary>
        /// Static, and replaced with a new instance at the start of every DrawBackground call.
        /// </summary>
        private static StyleRendererPropertyWhidbey m_tabPropertyExtender;
        #region New Engine API's
        public SfTabbedFormRenderer(ITabControl parent, ITabPanelRenderer panelRenderer)
            : base(parent, panelRenderer)
        {
        }
        #endregion

        #region Static Members
        /// <summary>
        /// Gets the name of the current style.
        /// </summary>
        public static string TabStyleName
        {
            // Key under which RegisterTabType records this renderer with the tab renderer factory.
            get
            {
                return "FormTabRenderer";
            }
        }
        #endregion
        #region TabBehavior

        /// <summary>
        /// The parent cast to SfTabbedControl, or null for any other parent. Theme colours, fonts
        /// and the dragging flag are read through it.
        /// </summary>
        SfTabbedControl tabControlAdv
        {
            get
            {
                if (!(parent is SfTabbedControl))
                {
                    return null;
                }
                return parent as SfTabbedControl;
            }
        }
        #endregion
        /// <summary>
        /// Exposes the curved tab outline for a rectangle. The caller owns the returned
        /// GraphicsPath and must dispose it.
        /// </summary>
        internal GraphicsPath GetTabBorderPath(RectangleF bounds)
        {
            return GetBorderPathFromBounds(bounds);
        }

        /// <summary>
        /// Measures the tab text in both the inactive font (pass 0) and the active font (pass 1)
        /// and keeps the larger size, so the tab does not resize when selection changes. For
        /// example, widths 40.3 and 44.1 round up to 41 and 45, giving 45.
        /// </summary>
        protected override SizeF GetItemPreferredSize(Graphics g)
        {
            SizeF totalSize = SizeF.Empty;
            string text = this.TabData.Text == String.Empty ? DEF_MEASURE_STR :
                this.TabData.Text;
            SizeF[] textSizes = new SizeF[2];
            for (int i = 0; i < 2; i++)
            {
                bool selectedTabExist = (i == 0 ? true : false);
                // A missing theme font falls back to GetTabFont, which gets true on the first pass
                // and false on the second.
                Font font = (selectedTabExist) ? tabControlAdv.ThemeStyle.TabStyle.InactiveFont : tabControlAdv.ThemeStyle.TabStyle.ActiveFont;
                if (font == null)
                    font = GetTabFont(selectedTabExist);
                textSizes[i] = g.MeasureString(text, font);
                textSizes[i] = Size.Ceiling(textSizes[i]);
            }
            totalSize.Width += Math.Max(textSizes[0].Width, textSizes[1].Width);
            totalSize.Height = Math.Max(textSizes[0].Height, textSizes[1].Height);
            // Empty text drops the width to zero but keeps the height measured from the
            // placeholder string.
            if (this.TabData.Text == string.Empty)
                totalSize.Width = 0;
            if (GetCloseButtonVisibility())
            {
                totalSize.Width += (CloseButtonWidth + CloseButtonPadding);
            }
            totalSize = CorrectPreferredSize(totalSize);

            // Adds 2 logical units, scaled for DPI, to each dimension after CorrectPreferredSize.
            totalSize.Height += DpiAware.LogicalToDeviceUnits(2f);
            totalSize.Width += DpiAware.LogicalToDeviceUnits(2f);
            // Side effect: the measured height, truncated to int, plus AdjustTopGap becomes the
            // control's title bar height. For example, a height of 24.0 with a gap of 6 gives 30.
            tabControlAdv.TitleBarHeight = (int)totalSize.Height + tabControlAdv.AdjustTopGap;

            return totalSize;
        }

        /// <summary>
        /// Maps TabStyleName to this type with default properties, so the factory can create this
        /// renderer by that name.
        /// </summary>
        internal static void RegisterTabType()
        {
            TabUIDefaultProperties defaultProperties = new TabUIDefaultProperties();
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(SfTabbedFormRenderer), defaultProperties);
        }

        /// <summary>
        /// Selected tabs are filled here; other tabs get theme-based arguments and go to the base
        /// renderer. A selected tab being dragged, or one with zero width or height, draws nothing.
        /// </summary>
        protected override void DrawBackground(DrawTabEventArgs drawItemInfo)
        {
            m_tabPropertyExtender = new StyleRendererPropertyWhidbey();
            Graphics g = drawItemInfo.Graphics;
            if (IsSelectedState(drawItemInfo.State))
            {
                if (tabControlAdv.startDragging)
                    return;
                if (drawItemInfo.Bounds.Width > 0)
                {
                    if (drawItemInfo.Bounds.Height > 0)
                    {
                        // Converts the bounds for the tab alignment before the shared tabBounds
                        // size is recorded.
                        RectangleF bounds = TabUtils.ApplyTransform(g, TabAlignment, drawItemInfo.Bounds, true);
                       tabBounds = Size.Round(new SizeF(bounds.Width, bounds.Height));
                        // Transform graphics clipping.
                        ApplyTransform(g);

                        // Prepare graphics for drawing.
                        SaveGraphicsState(g, ref bounds);

                        // The path comes from GetVerticalBorder, so building it also updates
                        // borderLeft and borderRight.
                        using (GraphicsPath path = GetBorderPathFromBounds(bounds))
                        {
                            Color color1 = Color.Empty;
                            Color color2 = Color.Empty;

                            if (IsSelectedState(drawItemInfo.State))
                            {
                                color1 = tabControlAdv.ThemeStyle.TabStyle.ActiveBackColor;
                                color2 = color1;
                            }
                            else
                            {
                                color1 = tabControlAdv.ThemeStyle.TabStyle.InactiveBackColor;
                                color2 = ControlPaint.LightLight(color1);
                            }

                            // The gradient runs vertically from color2 to color1. In the selected
                            // branch both are ActiveBackColor, so the fill is solid.
                            using (Brush brush = new LinearGradientBrush(bounds, color2, color1, LinearGradientMode.Vertical))
                            {
                                g.SmoothingMode = SmoothingMode.AntiAlias;
                                g.FillPath(brush, path);
                            }
                        }


                        // Restore graphics state.
                        RestoreGraphicsState(g);

                        // Clears the alignment transform so later drawing on this Graphics is
                        // untransformed.
                        g.ResetTransform();

                        return;
                    }
                }
            }
            else
            {
                // Rebuilds the arguments with theme fonts, colours and state flags before
                // delegating to the base renderer.
                drawItemInfo = TabStyleEventArgs(drawItemInfo);
                base.DrawBackground(drawItemInfo);
            }
        }

        /// <summary>
        /// Draws text, image and close button. Nothing is drawn for a selected tab while the
        /// control is dragging.
        /// </summary>
        protected override void DrawInterior(DrawTabEventArgs drawItemInfo)
        {
            if (IsSelectedState(drawItemInfo.State) && tabControlAdv.startDragging)
                return;
            Graphics g = drawItemInfo.Graphics;
            RectangleF interiorBounds = drawItemInfo.BoundsInterior;

            closeButtonBounds = GetCloseButtonBounds(drawItemInfo);

            // Take a rect with overlapped size.
            SizeF overlapSize = GetOverlapSize(panelRenderer.TabPanelData.TabSize);
            // Shrinks the text area on each side by a third of the overlap width, rounded up, and
            // grows it by 2 vertically. An overlap width of 10 removes 4 from each side.
            interiorBounds = RectangleF.Inflate(interiorBounds, -(float)Math.Ceiling((overlapSize.Width / 3)), 2);
            // Transform tab rectangle.
            interiorBounds = TabUtils.ApplyTransform(g, TabAlignment, interiorBounds, true);

            // Transform graphics clipping.
            ApplyTransform(g);

            RectangleF intBounds = GetInteriorBounds(Bounds, true);
            // Fixed-size tabs are capped at the control's interior width minus 15. The inflate
            // trims the excess evenly: width 120 against a cap of 100 inflates by -10 on each
            // side.
            float correctedSize = intBounds.Width - 15;

            if (interiorBounds.Width > correctedSize && panelRenderer.TabPanelData.SizeMode == TabSizeMode.Fixed)
            {
                interiorBounds.Inflate((correctedSize - interiorBounds.Width) / 2, 0);
            }
            DrawTextAndImage(g, interiorBounds, TabStyleEventArgs(drawItemInfo));
            // For the selected tab, the close button's X becomes the midpoint between the curve
            // midpoint and the text edge. For example, borderLeft 180 and a text right edge of 150
            // give 165. Mirrored tabs use borderRight and the text's left edge instead.
            if (IsSelectedState(drawItemInfo.State))
            {
                if (tabControlAdv.IsMirrored)
                {
                    closeButtonBounds.Location = new PointF((borderRight + m_rectText.X) / 2f, closeButtonBounds.Location.Y);
                }
                else
                {
                    closeButtonBounds.Location = new PointF((borderLeft + m_rectText.Right) / 2f, closeButtonBounds.Location.Y);
                }
            }
            // The close button is drawn only when ShowCloseButton is set, and the transform is
            // cleared afterwards in either case.
            if (ShowCloseButton)
                DrawCloseButton(g, closeButtonBounds, drawItemInfo);
            g.ResetTransform();
        }

        /// <summary>
        /// Draws the close button as an X, with a filled circle behind it while it is hit. A null
        /// Graphics throws. Bounds smaller than CloseButtonSize in either dimension draw nothing
        /// and leave m_lastCloseButtonBounds unchanged.
        /// </summary>
        protected override void DrawCloseButton(Graphics g, RectangleF closeButtonBounds, DrawTabEventArgs e)
        {
            if (g == null)
                throw new ArgumentNullException("Graphics is null");

            if ((int)closeButtonBounds.Width >= CloseButtonSize &&
                (int)closeButtonBounds.Height >= CloseButtonSize)
            {
                closeButtonBounds.X += CorrectCloseButtonPosition.X;
                closeButtonBounds.Y += CorrectCloseButtonPosition.Y;

                //decrease to right border
                closeButtonBounds.Height--;

                // Ensure that closeButtonBounds is integer.
                Rectangle bounds = Rectangle.Ceiling(closeButtonBounds);

                // Close button
                Pen closeButtonBorder;

                TabControlAdv tabControlAdv = this.tabControlAdv;
                // Without a tab control the local hit flag starts true, so the HitCloseButton
                // property alone decides whether the circle is drawn.
                bool hitCloseButton = tabControlAdv == null;
                if (tabControlAdv != null)
                {
                    tabControlAdv.Renderer.ApplyDrawingTransform(new RectangleF(tabControlAdv.PointToClient(Cursor.Position), SizeF.Empty), true);

                    if (tabControlAdv.RotateTextWhenVertical && (tabControlAdv.Alignment == System.Windows.Forms.TabAlignment.Left || tabControlAdv.Alignment == System.Windows.Forms.TabAlignment.Right))
                    {
                        RectangleF mousePosition = new RectangleF(tabControlAdv.PointToClient(Cursor.Position), SizeF.Empty);
                    }

                    // The cursor position, converted to client coordinates and then through the
                    // renderer's GetMousePosition, is the point used for the hit test below.
                    Point mousePosdrawback = Point.Round(tabControlAdv.Renderer.GetMousePosition(tabControlAdv.PointToClient(Cursor.Position)));

                    if (e != null)
                    {

                        // The pen colour depends on selection, hover and press. Pressed wins over
                        // hover, and every colour is given alpha 200.
                        if ((IsSelectedState(e.State)))
                        {
                            if (HitCloseButton)
                                closeButtonBorder = (CloseButtonClicked) ?
                                   new Pen(Color.FromArgb(200, tabControlAdv.ThemeStyle.TabStyle.PressedCloseButtonForeColor), 1) :
                                   new Pen(Color.FromArgb(200, tabControlAdv.ThemeStyle.TabStyle.HoverActiveCloseButtonForeColor), 1);
                            else
                                closeButtonBorder = new Pen(Color.FromArgb(200, tabControlAdv.ThemeStyle.TabStyle.ActiveCloseButtonForeColor), 1);
                        }
                        else
                        {
                            if (HitCloseButton)
                                closeButtonBorder = (CloseButtonClicked) ?
                                   new Pen(Color.FromArgb(200, tabControlAdv.ThemeStyle.TabStyle.PressedCloseButtonForeColor), 1) :
                                   new Pen(Color.FromArgb(200, tabControlAdv.ThemeStyle.TabStyle.HoverInactiveCloseButtonForeColor), 1);
                            else
                                closeButtonBorder = new Pen(Color.FromArgb(200, tabControlAdv.ThemeStyle.TabStyle.InactiveCloseButtonForeColor), 1);

                        }

                        // The local hit test runs only when draw arguments were passed in.
                        hitCloseButton = CloseButtonHitTest(mousePosdrawback);
                    }
                    else
                        closeButtonBorder = new Pen(Color.FromArgb(200, Color.Black), 1);
                }
                else
                    closeButtonBorder = new Pen(Color.FromArgb(200, Color.Black), 1);
                // The background circle needs both the stored HitCloseButton state and the current
                // cursor hit test to be true.
                if (HitCloseButton & hitCloseButton)
                {
                    SolidBrush brush;
                    if (tabControlAdv != null)
                    {
                        if (CloseButtonClicked)
                            brush = new SolidBrush(tabControlAdv.ThemeStyle.TabStyle.PressedCloseButtonBackColor);
                        else if (IsSelectedState(e.State))
                            brush = new SolidBrush(tabControlAdv.ThemeStyle.TabStyle.ActiveCloseButtonBackColor);
                        else
                            brush = new SolidBrush(tabControlAdv.ThemeStyle.TabStyle.InactiveCloseButtonBackColor);
                    }
                    else
                        brush = new SolidBrush(CloseButtonBackColor);
                    DrawCloseButtonBorder(g, closeButtonBounds, brush);
                    brush.Dispose();
                }

                // The smoothing mode is saved and restored, so the high-quality setting used for
                // the cross does not leak into later drawing.
                SmoothingMode mode = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.HighQuality;

                // Each diagonal is drawn twice, one pixel apart, to give the X a two-pixel stroke.
                g.DrawLine(closeButtonBorder, bounds.X + 1, bounds.Y, bounds.X + bounds.Width, bounds.Y + bounds.Height);//'/'
                g.DrawLine(closeButtonBorder, bounds.X, bounds.Y, bounds.X + bounds.Width - 1, bounds.Y + bounds.Height);//'\'
                g.DrawLine(closeButtonBorder, bounds.X + bounds.Width - 1, bounds.Y, bounds.X, bounds.Y + bounds.Height);//'/'
                g.DrawLine(closeButtonBorder, bounds.X + bounds.Width, bounds.Y, bounds.X + 1, bounds.Y + bounds.Height);//'\'

                g.SmoothingMode = mode;

                closeButtonBorder.Dispose();
                // Records the drawn rectangle, after the position offset and height decrement, for
                // later use by the base renderer.
                m_lastCloseButtonBounds = Rectangle.Round(closeButtonBounds);
            }
        }

        /// <summary>
        /// Builds an open path of two curves, the right side followed by the left. Because they
        /// share one figure, GDI+ joins the first curve's top end to the second curve's top start
        /// with a straight top edge, and filling closes the bottom. The caller disposes the path.
        /// </summary>
        protected GraphicsPath GetBorderPathFromBounds(RectangleF bounds)
        {
            GraphicsPath path = new GraphicsPath();
            bool isRightToLeft = panelRenderer.IsMirrored;
            PointF[] pt = GetVerticalBorder(bounds, true);
            path.AddCurve(pt, DEF_CURVE_COEF);

            pt = GetVerticalBorder(bounds, false);
            path.AddCurve(pt, DEF_CURVE_COEF);

            return path;
        }

        /// <summary>
        /// Outlines only the selected tab, and skips it while dragging. Other tabs go to the base
        /// renderer with theme-based arguments.
        /// </summary>
        protected override void DrawBorders(DrawTabEventArgs drawItemInfo)
        {
            var tabControl = (parent is SfTabbedControl) ? (parent as SfTabbedControl) : null;
            if (IsSelectedState(drawItemInfo.State))
            {
                if (tabControlAdv.startDragging)
                    return;
                Graphics g = drawItemInfo.Graphics;
                RectangleF bounds = TabUtils.ApplyTransform(g, TabAlignment, drawItemInfo.Bounds, true);
                ApplyTransform(g);

                // Prepare graphics for drawing.
                SaveGraphicsState(g, ref bounds);
                SmoothingMode oldmode = g.SmoothingMode;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                bool needMirroring = NeedMirroredBackground();
                RectangleF rect = bounds;
                rect.Inflate(-1, -1);
                if (needMirroring)
                {
                    if ((drawItemInfo.State & System.Windows.Forms.DrawItemState.Selected) <= 0)
                    {
                        rect.X = rect.X - 1;
                        rect.Width = rect.Width + 1;
                    }
                }
                else
                {
                    if ((drawItemInfo.State & System.Windows.Forms.DrawItemState.Selected) <= 0)
                        rect.Width = rect.Width + 1;
                    rect.X = rect.X + 1;
                    rect.Width = rect.Width - 1;
                }
                GraphicsPath path1 = GetBorderPathFromBounds(rect);

                // The border colour is DisabledBorderColor when the control is disabled. Otherwise
                // it is HoverActiveBorderColor while the tab is hot-tracked, and ActiveBorderColor
                // when it is not.
                drawItemInfo.Graphics.DrawPath(new Pen(tabControl.Enabled ? HotTrack ? tabControl.ThemeStyle.TabStyle.HoverActiveBorderColor : tabControl.ThemeStyle.TabStyle.ActiveBorderColor : tabControl.ThemeStyle.TabStyle.DisabledBorderColor, 1), GetBorderPathFromBounds(bounds));
                g.SmoothingMode = oldmode;

                RestoreGraphicsState(g);

                g.ResetTransform();

                return;
            }

            drawItemInfo = TabStyleEventArgs(drawItemInfo);
            base.DrawBorders(drawItemInfo);
        }

        /// <summary>
        /// Fills a circle that extends 3 pixels past the button on each side and is 1 pixel wider
        /// and taller. An 8x8 button at (10,10) gives a 15x15 ellipse at (7,7).
        /// </summary>
        private void DrawCloseButtonBorder(Graphics g, RectangleF closeButtonBounds, SolidBrush brush)
        {
            RectangleF ellipseBounds = closeButtonBounds;
            ellipseBounds.Inflate(3, 3);
            ellipseBounds.Height += 1;
            ellipseBounds.Width += 1;
            g.FillEllipse(brush, ellipseBounds);
        }

        /// <summary>
        /// Returns four control points for one sloped side, or null for empty bounds. With left
        /// true, the points run from the bottom-right corner up and inward to the top. With left
        /// false, they run from the top down to the bottom-left corner. For a height of 30: s1 =
        /// 24, s2 = 7, and s1 becomes 24 - (4 + 7) = 13. The side then spans 4 + 13 + 7 = 24 pixels
        /// horizontally.
        /// </summary>
        private PointF[] GetVerticalBorder(RectangleF bounds, bool left)
        {
            PointF[] pt = null;
            if (bounds != RectangleF.Empty)
            {
                float h = bounds.Height, s1, s2, s3;
                int curveOffset = DEF_CURVE_OFFSET;
                int curveOffsetBottom = DEF_CURVE_OFFSET_BOTTOM;
                s1 = (int)(h * DEF_CURVE_COEF_1);
                s2 = (int)(h / DEF_CURVE_COEF_2);
                s3 = 2;
                s1 -= curveOffset + s2;
                pt = (left) ?
                     new PointF[]
				        {
					        new PointF(bounds.Right, bounds.Bottom - 1f),
					        new PointF(bounds.Right - curveOffset, bounds.Bottom - curveOffsetBottom),
					        new PointF(bounds.Right - (curveOffset + s1), bounds.Top + s3),
					        new PointF(bounds.Right - (curveOffset + s1 + s2), bounds.Top)
				        } :
                     new PointF[]     
				        {
					        new PointF(bounds.Left + (curveOffset + s1 + s2), bounds.Top),
					        new PointF(bounds.Left + (curveOffset + s1), bounds.Top + s3),
					        new PointF(bounds.Left + curveOffset, bounds.Bottom - curveOffsetBottom),
					        new PointF(bounds.Left, bounds.Bottom - 1f)
				        };
                // Stores the midpoint of the curve's horizontal span. In the height 30 example,
                // right edge R gives borderLeft = R - 12.
                if (left)
                    borderLeft = (int)((pt[0].X + pt[3].X) / 2);
                else
                    borderRight = (int)((pt[0].X + pt[3].X) / 2);
            }
            return pt;
        }

        /// <summary>
        /// Rebuilds draw arguments for this tab from the control's theme. It updates selectedTab
        /// and, while hovered, the control's hot-tracked index. The default-drawing delegates point
        /// back to this renderer's overrides.
        /// </summary>
        private DrawTabEventArgs TabStyleEventArgs(DrawTabEventArgs drawItemInfo)
        {
             // A SelectedIndex of -1 means no tab is selected, and the index check stops the list
             // lookup.
             selectedTab = panelRenderer.TabPanelData.SelectedIndex != -1  && panelRenderer.TabPanelData.TabsData[panelRenderer.TabPanelData.SelectedIndex] == this.TabData ;
            RectangleF currentBounds = GetCurrentBounds();
            currentBounds = CorrectBounds(currentBounds);
            RectangleF interiorBounds = GetInteriorBounds(currentBounds,selectedTab);
            // The base back colour comes from the control's enabled state. UseActiveTabColor
            // replaces it with the active or inactive tab colour.
            Color backColor =tabControlAdv.Enabled ? tabControlAdv.ThemeStyle.BackColor : tabControlAdv.ThemeStyle.DisabledBackColor;
            if (this.TabData.UseActiveTabColor)
            {
                if (selectedTab)                
                    backColor = tabControlAdv.ThemeStyle.TabStyle.ActiveBackColor;
                else
                    backColor = tabControlAdv.ThemeStyle.TabStyle.InactiveBackColor;                    
            }
            // Hover colours apply only when both the control's HotTrack setting and this tab's
            // hot-track state are true.
            Color foreColor = selectedTab ? (tabControlAdv.HotTrack && HotTrack) ? tabControlAdv.ThemeStyle.TabStyle.HoverActiveForeColor : tabControlAdv.ThemeStyle.TabStyle.ActiveForeColor :
                        (tabControlAdv.HotTrack && HotTrack) ? tabControlAdv.ThemeStyle.TabStyle.HoverInactiveForeColor : tabControlAdv.ThemeStyle.TabStyle.InactiveForeColor;
            Font font = selectedTab ? tabControlAdv.ThemeStyle.TabStyle.ActiveFont : tabControlAdv.ThemeStyle.TabStyle.InactiveFont;
            System.Windows.Forms.DrawItemState state = System.Windows.Forms.DrawItemState.None;
            if (HotTrack)
            {
                state |= System.Windows.Forms.DrawItemState.HotLight;
                if (tabControlAdv != null)
                    tabControlAdv.HotTrackedTabPageIndex = panelRenderer.TabPanelData.TabsData.IndexOf(this.TabData);
            }

            if (!this.TabData.Enabled)
                state |= System.Windows.Forms.DrawItemState.Disabled;

            if (selectedTab)
            {
                state |= System.Windows.Forms.DrawItemState.Selected;
                // Focus is flagged only for the selected tab, and only when the control is focused
                // and, if present, allows focus on tab click.
                bool hasFocus = parent.GetControl().Focused;
                if (tabControlAdv != null)
                    hasFocus = hasFocus && tabControlAdv.FocusOnTabClick;
                if (hasFocus)
                    state |= System.Windows.Forms.DrawItemState.Focus;
            }
            // The first colour argument is ActiveForeColor, or DisabledForeColor when the control
            // is disabled, unless the tab is hot-tracked or there is no control. The second is
            // InactiveForeColor unless the tab is hot-tracked. Both otherwise fall back to the
            // computed foreColor.
            return new DrawTabEventArgs(drawItemInfo.Graphics, font,
                Rectangle.Round(currentBounds), panelRenderer.TabPanelData.TabsData.IndexOf(this.TabData), state, 
                ((tabControlAdv != null && !HotTrack) ? ((tabControlAdv.Enabled) ? tabControlAdv.ThemeStyle.TabStyle.ActiveForeColor : tabControlAdv.ThemeStyle.TabStyle.DisabledForeColor) : foreColor), 
                ((tabControlAdv != null) ? ((HotTrack) ? foreColor : tabControlAdv.ThemeStyle.TabStyle.InactiveForeColor) : foreColor), backColor, Rectangle.Round(interiorBounds),
                new DrawTabEventArgs.DrawDefaultBackground(DrawBackground),
                new DrawTabEventArgs.DrawDefaultBorders(DrawBorders),
                new DrawTabEventArgs.DrawDefaultInterior(DrawInterior));
        }
        #endregion

    }
}
