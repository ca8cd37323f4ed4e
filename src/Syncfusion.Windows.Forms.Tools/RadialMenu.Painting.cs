/*
 * Paints the radial menu as layered circles and wedges, and keeps its colours consistent across
 * enable changes. When the menu is collapsed, only the centre circle is shaped and drawn. When it
 * is open, the control and its popup host are clipped to an ellipse and each child gets its
 * regions. Then one of three things is painted: the top-level Items, the children of ItemOnLoad,
 * or an index-ordered layout. Wedges are painted in two passes: first the outer arcs, then an
 * inner disc that covers their inner part, then item faces, images, captions and highlights. A
 * disabled paint saves and overwrites colours, and OnEnabledChanged puts them back.
 */
using Syncfusion.Windows.Forms;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing.Text;
using Syncfusion.Drawing;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Summary description for RadialMenu.
    /// </summary>
    public partial class RadialMenu : PopupControlContainer, IVisualStyle
    {
        #region Methods

        /// <summary>
        /// Puts back the colours that painting the disabled menu wrote over.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            // Restoring happens only on a change to enabled, and only when a disabled paint has
            // taken a snapshot. If the menu is disabled and re-enabled without a paint in between,
            // enabledColors is still null and nothing is restored. The slot order must match the
            // two arrays built in OnPaint: five colours (rim, back, inner circle, centre rim,
            // palette back) against four flags, which cover only the first four.
            if (Enabled && enabledColors != null)
            {
                // Each saved colour goes back into the field it was read from. For example, a rim
                // colour saved before the Metro disabled colour was written returns to
                // rimBackground, so the enabled look is as it was before the first disabled paint.
                rimBackground = enabledColors[0];
                backColor = enabledColors[1];
                innerCircleColor = enabledColors[2];
                centerCircleRimColor = enabledColors[3];
                colorPaletteBackColor = enabledColors[4];
                // The changed flags come back from the same snapshot, so each flag ends as it was
                // before the menu was disabled. The disabled paint writes colours through the
                // public RimBackground, CenterCircleRimColor and InnerCircleColor properties, and
                // these flags are restored alongside the matching colours.
                isRimBackgroundChanged = enabledColorsChanged[0];
                isBackColorChanged = enabledColorsChanged[1];
                isInnerCircleColorChanged = enabledColorsChanged[2];
                isCenterCircleRimColorChanged = enabledColorsChanged[3];
                // Clearing the snapshot means the next disabled paint takes a fresh copy of the
                // colours in force at that time. If it stayed set, OnPaint would take no new copy,
                // and a colour changed while enabled would be overwritten by the old value at the
                // next restore.
                enabledColors = null;
            }
            // The base handler runs after the fields are restored, so anything reached through the
            // base call already sees the enabled colours.
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Raises the <see cref="RadialMenu.Paint"/> event.
        /// </summary>
        /// <param name="e">PaintEventArgs </param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // On every paint, the popup host (when there is one) is set up for colour-keyed
            // transparency. AllowTransparency is turned on, and BackColor and TransparencyKey are
            // both given TransparencyKeyColor, so any host background left uncovered around the
            // round menu is in the key colour.
            if (PopupHost != null)
            {
                this.PopupHost.AllowTransparency = true;
                // The colour pair is written only while the host's BackColor differs from the key.
                // After the first paint this test is false, so the two properties are not assigned
                // again on each repaint; only AllowTransparency is set every time.
                if (this.PopupHost.BackColor != TransparencyKeyColor)
                {
                    this.PopupHost.BackColor = TransparencyKeyColor;
                    this.PopupHost.TransparencyKey = TransparencyKeyColor;
                }
            }

            #region Themes
            // Disabled theme overrides for the rim. Metro and the four Office2016 styles receive a
            // disabled rim colour, and any other style keeps its rim. The Office2016 path also
            // needs RadialMenuRenderer, so with no renderer the rim is left as it is.
            if (!Enabled)
            {
                // The disabled look is written over the colour properties here, in
                // DrawIndexBasedMenu and at the centre image, so the colours as they were are kept
                // at the first disabled paint.
                if (enabledColors == null)
                {
                    // Snapshot slots: 0 rim, 1 back, 2 inner circle, 3 centre rim, 4 palette back.
                    // OnEnabledChanged reads them back by the same indexes, so the order here and
                    // there must stay in step whenever a slot is added.
                    enabledColors = new Color[] { rimBackground, backColor, innerCircleColor, centerCircleRimColor, colorPaletteBackColor };
                    // Flags exist only for slots 0 to 3. The palette back colour in slot 4 is
                    // saved and restored without a matching flag.
                    enabledColorsChanged = new bool[] { isRimBackgroundChanged, isBackColorChanged, isInnerCircleColorChanged, isCenterCircleRimColorChanged };
                }
                // Metro gets a fixed HTML colour through the RimBackground property. That value is
                // what the base disc and the 1-pixel arc outlines read later in this same paint.
                if (this.Style == RadialMenuStyle.Metro)
                {
                    this.RimBackground = ColorTranslator.FromHtml("#f1daea");
                }
                else
                {
                    // Non-Metro styles take their disabled rim colour from the renderer. Without a
                    // renderer, the current rim colour is used unchanged while disabled.
                    if (RadialMenuRenderer != null)
                    {
                        // Only these four styles are overridden. Any other non-Metro style keeps
                        // its enabled rim colour even when a renderer is present.
                        if(this.Style == RadialMenuStyle.Office2016Colorful || this.Style == RadialMenuStyle.Office2016White ||
                            this.Style == RadialMenuStyle.Office2016DarkGray || this.Style == RadialMenuStyle.Office2016Black)
                        RimBackground = RadialMenuRenderer.RadialSliderDisabledRimBackgroundColor;
                    }
                }
            }
            #endregion
            #region RadialMenu
            // Collapsed state: while MenuVisibility is false, the host is cut to a circle the size
            // of CenterCircleRadiusFactor, centred in the control. All wedge drawing and
            // base.OnPaint are skipped, and painting goes straight to the centre-circle code after
            // this if/else. The control's own Region is not assigned in this branch.
            if (!MenuVisibility)
            {
                using (GraphicsPath graphicsPath = new GraphicsPath())
                {
                    // Example: a 300 by 300 control with CenterCircleRadiusFactor 60 by 60 gives
                    // the rectangle (120, 120, 60, 60), a circle centred on (150, 150). The halves
                    // use integer division, so a 61-wide circle still starts at 150 - 30 = 120 and
                    // is 61 wide.
                    graphicsPath.AddEllipse(
                                 new Rectangle(
                                    this.Width / 2 - CenterCircleRadiusFactor.Width / 2,
                                    this.Height / 2 - CenterCircleRadiusFactor.Height / 2,
                                    CenterCircleRadiusFactor.Width,
                                    CenterCircleRadiusFactor.Height
                                    ));
                    // With no host, the collapsed branch changes no region at all, and the control
                    // keeps whatever Region an earlier open paint gave it.
                    if (PopupHost != null)
                    {
#pragma warning disable 2008
                        this.PopupHost.Region = new Region(graphicsPath);
#pragma warning restore 2008
                        // Opacity is copied to the host on each paint, in both states, so a change
                        // to the menu's Opacity reaches the host at the next repaint.
                        this.PopupHost.Opacity = this.Opacity;
                    }
                }
            }
            else
            {
                // Open state. While the font list box is visible, the host and the control both
                // use the full client rectangle instead of the ellipse, so nothing in the
                // rectangle's corners is cut away while the list is up.
                if(CurrentFontListbox != null && CurrentFontListbox.Visible)
                {
                    if(PopupHost != null)
                    {
#pragma warning disable 2008
                        // Only the host assignment depends on a host existing. The control's own
                        // Region below is set to the rectangle either way.
                        PopupHost.Region = new Region(this.ClientRectangle);
#pragma warning restore 2008
                        PopupHost.Opacity = this.Opacity;
                    }
                    // The control's Region is reassigned in both open branches, so once the list
                    // box is hidden the next paint brings back the elliptical shape.
                    this.Region = new Region(this.ClientRectangle);
                }
                else
                {
                    // Normal open shape: an ellipse filling the client area, applied to both the
                    // host and the control, so painting and mouse hits outside the circle fall
                    // outside the menu. Example: 300 by 300 gives a circle of radius 150 centred
                    // on (150, 150); a 300 by 200 control would get an oval.
                    using (GraphicsPath graphicsPath = new GraphicsPath())
                    {
                        // The ellipse spans the whole client rectangle, so the shape always
                        // follows the control's width and height.
                        graphicsPath.AddEllipse(new Rectangle(0, 0, this.Width, this.Height));
                        if (PopupHost != null)
                        {
#pragma warning disable 2008
                            PopupHost.Region = new Region(graphicsPath);
#pragma warning restore 2008
                            PopupHost.Opacity = this.Opacity;
                        }
                        // The control's Region is built from the same path as the host's, so in
                        // this branch the two shapes always match.
                        this.Region = new Region(graphicsPath);
                    }
                }
                
                // The base paint runs after the regions are set and before any custom drawing.
                // Whatever it paints ends up under the rim disc filled a few statements later.
                base.OnPaint(e);

                // itemCounter numbers the controls in Items during the region pass. It advances
                // for every control, including one that matches none of the four handled types, so
                // each handled control's wedge index is its position in Items.
                int itemCounter = 0;
                // angle is the direction used for images and captions in the second pass. It
                // starts at startAngle and is stepped by 360 / WedgeCount, an integer division: 45
                // for 8 wedges, 51 for 7.
                double angle = startAngle;
                // Anti-aliasing is set here for all the arc, face, caption and highlight drawing
                // of the open state. The centre-circle code sets it again because the collapsed
                // state never reaches this assignment.
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // wedgeCount is the angular span of one wedge as a float, e.g. 360f / 8 = 45.
                // Every helper that takes an angle is given startAngle + n * span - span / 2 for
                // wedge n, half a span before n * span. With startAngle 0 and 8 wedges, wedge 0
                // passes -22.5 and wedge 2 passes 67.5.
                float wedgeCount = 360f / WedgeCount;
                // menuSelectCount is the wedge index in both painting passes. It is reset to 0
                // between the passes, and a child is drawn only while its index is below
                // WedgeCount.
                int menuSelectCount = 0;
                // The whole client ellipse is filled with the rim colour first. The arcs go on top
                // of it, and the BackColor disc painted after the arc pass covers everything but
                // an outer band OuterRimThickness wide. The rim colour therefore shows only in
                // that band, wherever no arc was drawn.
                using (SolidBrush rimBackgroundBrush = new SolidBrush(RimBackground))
                    e.Graphics.FillEllipse(rimBackgroundBrush, new Rectangle(0, 0, this.Width, this.Height));

                #region Inner Menu Bar
                // With UseIndexBasedOrder set, the region pass and both wedge passes below are
                // skipped, and all wedge painting is left to DrawIndexBasedMenu.
                if (!UseIndexBasedOrder)
                {
                    // A separate Graphics from CreateGraphics is used for the region helpers. The
                    // using statement covers the whole foreach and disposes it when the loop ends;
                    // e.Graphics is not used for the regions.
                    using (Graphics regionGraphics = this.CreateGraphics())
                    foreach (Control control in Items)
                    {
                        // Each handled child gets two regions from the same start angle:
                        // MenuRegion from GetOuterRegion and ItemRegion from GetItemRegion. The
                        // four branches differ only in the cast. A control of any other type gets
                        // no regions but still takes up a wedge index.
                        if (control is RadialMenuItem)
                        {
                            (control as RadialMenuItem).MenuRegion = GetOuterRegion(regionGraphics, Color.Red, (float)startAngle + itemCounter * wedgeCount - wedgeCount / 2);
                            (control as RadialMenuItem).ItemRegion = GetItemRegion(regionGraphics, Color.Red, (float)startAngle + itemCounter * wedgeCount - wedgeCount / 2);
                            // Only menu items that have children get SetRegion, which is handed
                            // the item itself. Leaf items and the other three types stop at the
                            // two regions.
                            if ((control as RadialMenuItem).Items.Count > 0)
                            {
                                SetRegion(control as RadialMenuItem);
                            }
                        }
                        else if (control is RadialMenuSlider)
                        {
                            (control as RadialMenuSlider).MenuRegion = GetOuterRegion(regionGraphics, Color.Red, (float)startAngle + itemCounter * wedgeCount - wedgeCount / 2);
                            (control as RadialMenuSlider).ItemRegion = GetItemRegion(regionGraphics, Color.Red, (float)startAngle + itemCounter * wedgeCount - wedgeCount / 2);
                        }
                        else if (control is RadialColorPalette)
                        {
                            (control as RadialColorPalette).MenuRegion = GetOuterRegion(regionGraphics, Color.Red, (float)startAngle + itemCounter * wedgeCount - wedgeCount / 2);
                            (control as RadialColorPalette).ItemRegion = GetItemRegion(regionGraphics, Color.Red, (float)startAngle + itemCounter * wedgeCount - wedgeCount / 2);
                        }
                        else if (control is RadialFontListBox)
                        {
                            (control as RadialFontListBox).MenuRegion = GetOuterRegion(regionGraphics, Color.Red, (float)startAngle + itemCounter * wedgeCount - wedgeCount / 2);
                            (control as RadialFontListBox).ItemRegion = GetItemRegion(regionGraphics, Color.Red, (float)startAngle + itemCounter * wedgeCount - wedgeCount / 2);
                        }
                        // Incrementing after the type checks means every control consumes one
                        // wedge. Example: Items = [menu item, unhandled control, slider] gives the
                        // slider wedge 2, so its regions are computed at startAngle + 2 * span -
                        // span / 2.
                        itemCounter++;
                    }
                    // A null ItemOnLoad means Items itself is painted. Otherwise the children of
                    // ItemOnLoad are painted in the else branch further down. In both cases the
                    // regions above were computed from Items.
                    if (ItemOnLoad == null)
                    {
                        // Palette and slider modes replace the wedge drawing. The palette is
                        // tested first, so with both flags set only the palette is painted. The
                        // two wedge passes run only when neither flag is set.
                        if (PiePalatteVisibility)
                        {
                            using (SolidBrush BackgroundColro = new SolidBrush(this.colorPaletteBackColor))
                            {
                                // The palette background comes from the colorPaletteBackColor
                                // field, the colour held in slot 4 of the disabled-colour
                                // snapshot, and covers the rim disc across the whole client area.
                                e.Graphics.FillEllipse(BackgroundColro, this.ClientRectangle);
                            }
                            // RadialColorPalette paints on top of that background fill. No arcs,
                            // faces or ItemBounds are produced for the children on this paint.
                            RadialColorPalette(e);

                        }
                        else if (SliderVisibility)
                        {
                            // Slider mode likewise draws only the slider. The rim disc is the only
                            // thing under it, and the children's ItemBounds are not refreshed on
                            // this paint.
                            DrawRadialMenuSlider(e);
                        }
                        else
                        {

                            // First pass: outer arcs only. Each child, in Items order, gets an arc
                            // coloured by its selection and enabled state, two rim-coloured
                            // outlines and a triangle. This pass must run before the BackColor
                            // disc below, which paints over the inner part of every arc.
                            foreach (Control control in Items)
                            {

                                // Menu items get an arc only when they have children. A leaf item
                                // draws nothing here but still consumes a wedge index, because the
                                // counter advances at the end of the loop body for every child.
                                if (control is RadialMenuItem)
                                {
                                    if ((control as RadialMenuItem).Items.Count > 0)
                                    {
                                        // Children whose index reaches WedgeCount are counted but
                                        // not drawn. With WedgeCount 6, the seventh and later
                                        // children get no arc.
                                        if (menuSelectCount < WedgeCount)
                                    {
                                        // Arc colour rules: enabled and selected uses
                                        // OuterArcHighLightedColor; enabled and not selected uses
                                        // OuterArcColor. A disabled child is gray under Metro and
                                        // the renderer's RadialMenuDisabledArcColor in other
                                        // styles. With no renderer the arc is not filled, and the
                                        // rim colour beneath shows through.
                                        if ((control as RadialMenuItem).MenuSelected)
                                        {
                                            if ((control as RadialMenuItem).Enabled)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                                {
                                                    // GetArcRegion is given this wedge's start angle.
                                                    // For example, wedge 1 of 8 with startAngle 0 passes
                                                    // 45 - 22.5 = 22.5.
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                // In the disabled case the arc fill is the same
                                                // whether the child is selected or not: gray under
                                                // Metro, the renderer colour otherwise.
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                                else
                                                {
                                                    // Other styles need the renderer for the disabled
                                                    // arc colour. With none, the fill is skipped and
                                                    // only the outlines below are drawn.
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                        {
                                                            e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                        }
                                                    }

                                                }
                                            }

                                            // The outlines use a default 1-pixel pen in
                                            // RimBackground. When the menu is disabled that colour
                                            // already holds the override set earlier in this
                                            // paint, so the outlines match the rim disc.
                                            using (Pen Rimpen = new Pen(RimBackground))
                                            {
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }


                                        }
                                        else
                                        {
                                            // The unselected branch follows the same rules, except
                                            // that an enabled child uses OuterArcColor in place of
                                            // the highlighted colour.
                                            if ((control as RadialMenuItem).Enabled)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcColor))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                // As in the selected branch, a disabled arc is gray
                                                // under Metro and renderer-coloured in other styles,
                                                // and unfilled when no renderer exists.
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                        {
                                                            e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                        }
                                                    }
                                                }
                                            }
                                            // Outlines are drawn for selected and unselected arcs
                                            // alike, after the fill, so they lie on top of it.
                                            using (Pen Rimpen = new Pen(RimBackground))
                                            {
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }

                                        // The triangle is drawn for every arc. PaintTriangle
                                        // receives the wedge index rather than an angle, together
                                        // with the item's Enabled and MenuSelected values.
                                        PaintTriangle(menuSelectCount, e.Graphics, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).MenuSelected);
                                        }
                                    }
                                }
                                else if (control is RadialMenuSlider)
                                {
                                    // Sliders take an arc without any child-count test, so every
                                    // slider whose index is below WedgeCount shows one. The colour
                                    // rules match those for menu items.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        // A slider's MenuSelected chooses between the highlighted
                                        // and the plain arc colour in the same way as for a menu
                                        // item.
                                        if ((control as RadialMenuSlider).MenuSelected)
                                        {
                                            if ((control as RadialMenuSlider).Enabled)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                // Disabled and selected: gray under Metro, the
                                                // renderer colour otherwise, and nothing filled when
                                                // no renderer exists.
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                        {
                                                            e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                        }
                                                    }
                                                }
                                            }
                                            // The rim-coloured outlines frame the slider's arc
                                            // once it is filled.
                                            using (Pen Rimpen = new Pen(RimBackground))
                                            {
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            // An unselected, enabled slider arc takes
                                            // OuterArcColor. The disabled cases mirror the
                                            // selected branch.
                                            if ((control as RadialMenuSlider).Enabled)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcColor))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                        {
                                                            e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                        }
                                                    }
                                                }
                                            }

                                            using (Pen Rimpen = new Pen(RimBackground))
                                            {
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        // The slider's triangle is drawn from its own Enabled and
                                        // MenuSelected values, at the same wedge index as its arc.
                                        PaintTriangle(menuSelectCount, e.Graphics, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).MenuSelected);
                                    }
                                }
                                else if (control is RadialColorPalette)
                                {
                                    // Colour palettes are handled like sliders in this pass: an
                                    // arc whenever the index is below WedgeCount, coloured by
                                    // MenuSelected and Enabled.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        // Selected palette arcs use OuterArcHighLightedColor when
                                        // enabled. This top-level pass honours MenuSelected for
                                        // palettes; the ItemOnLoad branch further down does not.
                                        if ((control as RadialColorPalette).MenuSelected)
                                        {
                                            if ((control as RadialColorPalette).Enabled)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                        {
                                                            e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                        }
                                                    }

                                                }
                                            }

                                            using (Pen Rimpen = new Pen(RimBackground))
                                            {
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            // Unselected palette arc: OuterArcColor when enabled,
                                            // otherwise gray or the renderer's disabled arc colour
                                            // by style.
                                            if ((control as RadialColorPalette).Enabled)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcColor))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                        {
                                                            e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                        }
                                                    }
                                                }
                                            }

                                            // Rim-coloured outlines for the palette's arc, drawn
                                            // after its fill.
                                            using (Pen Rimpen = new Pen(RimBackground))
                                            {
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        // The palette's triangle goes at the same wedge index. It
                                        // is drawn even for a disabled palette, with Enabled false
                                        // passed through.
                                        PaintTriangle(menuSelectCount, e.Graphics, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).MenuSelected);
                                    }
                                }
                                else if (control is RadialFontListBox)
                                {
                                    // Font list boxes also get an arc, with no child-count test,
                                    // whenever their index is below WedgeCount, and under the same
                                    // colour rules as the other types.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        // MenuSelected on the list box chooses the highlighted arc
                                        // colour, as for the other types.
                                        if ((control as RadialFontListBox).MenuSelected)
                                        {
                                            if ((control as RadialFontListBox).Enabled)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                        {
                                                            e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                        }
                                                    }

                                                }
                                            }
                                            using (Pen Rimpen = new Pen(RimBackground))
                                            {
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            // Unselected list box arc: OuterArcColor when enabled,
                                            // otherwise the disabled colour for the style.
                                            if ((control as RadialFontListBox).Enabled)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcColor))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                        {
                                                            e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                        }
                                                    }
                                                }
                                            }

                                            using (Pen Rimpen = new Pen(RimBackground))
                                            {
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        // The list box's triangle completes its arc. After this,
                                        // the shared counter at the end of the loop moves on to
                                        // the next wedge.
                                        PaintTriangle(menuSelectCount, e.Graphics, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).MenuSelected);
                                    }
                                }
                                // The counter advances for every child, handled or not and drawn
                                // or not, so a wedge's position depends only on the child's place
                                // in Items.
                                menuSelectCount++;
                            }
                            // Reset so that the second pass numbers wedges from 0 again and each
                            // face lands on the same wedge as its arc.
                            menuSelectCount = 0;

                            using (SolidBrush OuterColor = new SolidBrush(BackColor))
                            {
                                // The inner disc is inset by OuterRimThickness on every side and
                                // covers everything inside the rim band, including the inner parts
                                // of the arcs. Example: 300 by 300 with thickness 30 gives (30,
                                // 30, 240, 240), leaving a 30-pixel ring of rim and arcs.
                                e.Graphics.FillEllipse(OuterColor, new Rectangle(this.OuterRimThickness, this.OuterRimThickness, this.Width - 2 * this.OuterRimThickness, this.Height - 2 * this.OuterRimThickness));
                            }
                            // Second pass: faces, images, captions, checked and selected
                            // highlights, and ItemBounds. angle and menuSelectCount both advance
                            // once per child at the end of the loop body, so caption angles and
                            // wedge indexes stay in step. Both are also counted for children of
                            // unhandled types.
                            foreach (Control child in Items)
                            {
                                if (child is RadialMenuItem)
                                {
                                    // Menu items get a face here whether or not they have
                                    // children, unlike the arc pass, which drew arcs only for
                                    // parents.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        if ((child as RadialMenuItem).Enabled)
                                        {
                                            // An item whose back colour was never set gets a style
                                            // default written into its backColor field: white
                                            // under Metro, or the renderer's
                                            // RadialMenuItemBackcolor for the four Office2016
                                            // styles. The write stays on the item, so later paints
                                            // find it already set. An item marked as changed keeps
                                            // its own colour.
                                            if (!(child as RadialMenuItem).isBackColorChanged)
                                            {
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    (child as RadialMenuItem).backColor = Color.White;
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        // Other non-Metro styles leave the item's backColor
                                                        // as it is, and so does a missing renderer.
                                                        if(this.Style == RadialMenuStyle.Office2016Colorful || this.Style == RadialMenuStyle.Office2016White ||
                                                        this.Style == RadialMenuStyle.Office2016DarkGray || this.Style == RadialMenuStyle.Office2016Black)
                                                            (child as RadialMenuItem).backColor = RadialMenuRenderer.RadialMenuItemBackcolor;
                                                    }
                                                }
                                            }
                                            // The face shape comes from GetItemPath at the wedge's
                                            // start angle, the same angle its arc used, and is
                                            // filled with the item's BackColor.
                                            using (SolidBrush EnabledColor = new SolidBrush((child as RadialMenuItem).BackColor))
                                            {
                                                e.Graphics.FillPath(EnabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            // Disabled faces: Metro uses the item's own
                                            // DisabledColor; other styles use the renderer's
                                            // RadialMenuItemDisabledBackColor. Without a renderer
                                            // the face is left unfilled and the BackColor disc
                                            // shows.
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush disabledColor = new SolidBrush((child as RadialMenuItem).DisabledColor))
                                                {
                                                    e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush disabledColor = new SolidBrush(RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                                    {
                                                        e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }

                                                }

                                            }
                                        }

                                        StringFormat stringFormat = new StringFormat();
                                        stringFormat.Alignment = StringAlignment.Center;
                                        stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                                        // Default image origin: the point DegreesToXY returns for
                                        // the mirrored angle 360 - angle, a distance of Width/2 -
                                        // Width/5, and a point offset by half the menu-wide image
                                        // size. Example: Width 300 gives a distance of 150 - 60 =
                                        // 90, and an angle of 90 is passed as 270. Each display
                                        // style below may recompute this point.
                                        PointF imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                      this.Height / 2 - (MenuItemImageSize.Height - 2)));
                                        // The caption is measured with TextRenderer in the item's
                                        // font. Only the resulting size is used, to centre the
                                        // text origin in each layout below.
                                        Size textSize = TextRenderer.MeasureText((child as RadialMenuItem).Text, (child as RadialMenuItem).Font);


                                        // Clipping to this wedge's outer path keeps images and
                                        // captions from spilling into neighbouring wedges. The
                                        // angle here is computed in integers: with startAngle 0
                                        // and 8 wedges, wedge 1 gives 0 + 45 - 22 = 23, where the
                                        // float form given to the other helpers is 22.5.
                                        e.Graphics.SetClip(GetOuterPath(e.Graphics, Color.Red, (int)startAngle + menuSelectCount * (360 / WedgeCount) - 360 / WedgeCount / 2));
                                        // DisplayStyle is set on the whole menu, so every child in
                                        // this pass uses one layout. A value outside the four
                                        // cases draws no image or caption, while the face,
                                        // highlights and ItemBounds are still produced.
                                        switch (DisplayStyle)
                                        {
                                            case DisplayStyle.ImageAboveText:
                                                // An image is drawn only from the menu's
                                                // ImageCollection, and only when the collection is
                                                // non-empty, ImageIndex is below its count, and
                                                // ImageIndex is not -1.
                                                if (ImageCollection.Count > 0 && (child as RadialMenuItem).ImageIndex < ImageCollection.Count && (child as RadialMenuItem).ImageIndex != -1)
                                                {
                                                    // ImageSizeChanged picks the item's own ImageSize
                                                    // over the menu-wide MenuItemImageSize. The origin
                                                    // is recomputed only for the item's size, since the
                                                    // default origin above already used
                                                    // MenuItemImageSize.
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        // Image above text: the y origin is Height/2 - (H -
                                                        // 2). Example: Height 300 and an image 32 high give
                                                        // 150 - 30 = 120 before DegreesToXY moves the point.
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialMenuItem).ImageSize.Width / 2,
                                                                           this.Height / 2 - ((child as RadialMenuItem).ImageSize.Height - 2)));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, (child as RadialMenuItem).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        // Without a custom size, the default origin and
                                                        // MenuItemImageSize are used unchanged.
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, MenuItemImageSize);
                                                    }

                                                }
                                                // The caption goes under the image. Its origin is
                                                // centred on the measured text, then moved 4 right
                                                // and 10 down. Example: Width and Height 300 with
                                                // text 60 by 15 give x = 150 - 30 + 4 = 124 and y =
                                                // 150 - 7 + 10 = 153.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 + 10));
                                                if ((child as RadialMenuItem).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuItem).ForeColor))
                                                    {
                                                        // The text box is Width/4 wide and Height/WedgeCount
                                                        // tall, e.g. 75 by 37 for 300 by 300 with 8 wedges.
                                                        // DrawString wraps inside this rectangle and clips
                                                        // what does not fit, on top of the wedge clip.
                                                        e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    // In this layout a disabled menu item's caption is
                                                    // gray in every style. The other three layouts
                                                    // choose the disabled colour by style.
                                                    using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }

                                                break;
                                            // Text above image: the y origin Height/2 - H/2 + H/2
                                            // - 2 always comes to Height/2 - 2, because the two
                                            // integer halves cancel exactly. That is 148 for
                                            // Height 300, whatever the image height.
                                            case DisplayStyle.TextAboveImage:
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2 + MenuItemImageSize.Height / 2 - 2));
                                                if (ImageCollection.Count > 0 && (child as RadialMenuItem).ImageIndex < ImageCollection.Count && (child as RadialMenuItem).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialMenuItem).ImageSize.Width / 2,
                                                                           this.Height / 2 - (child as RadialMenuItem).ImageSize.Height / 2 + (child as RadialMenuItem).ImageSize.Height / 2 - 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, (child as RadialMenuItem).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                // The caption is raised 12 above centre, the
                                                // counterpart of the +10 used when the image is on
                                                // top. Example: text 15 high on Height 300 gives 150
                                                // - 7 - 12 = 131.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 - 12));
                                                if ((child as RadialMenuItem).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuItem).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }

                                                }
                                                else
                                                {
                                                    // Disabled caption colour: gray under Metro, the
                                                    // renderer's RadialMenuDisabledForeColor otherwise,
                                                    // and no caption at all without a renderer.
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }

                                                    }
                                                }
                                                break;
                                            // Image only: the origin is centred on both axes, at
                                            // Height/2 - H/2. With no valid ImageIndex, the wedge
                                            // shows just its face.
                                            case DisplayStyle.Image:
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2));
                                                if (ImageCollection.Count > 0 && (child as RadialMenuItem).ImageIndex < ImageCollection.Count && (child as RadialMenuItem).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialMenuItem).ImageSize.Width / 2,
                                                                     this.Height / 2 - (child as RadialMenuItem).ImageSize.Height / 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, (child as RadialMenuItem).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                break;
                                            // Text only: centred on the measured size and shifted
                                            // 4 to the right, with no vertical offset.
                                            case DisplayStyle.Text:
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2));
                                                if ((child as RadialMenuItem).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuItem).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }

                                                break;
                                        }
                                        // Only menu items have a checked highlight. It is a
                                        // translucent fill of the GetArcRegion3 area: alpha 150 of
                                        // HighlightedArcColor when enabled, alpha 200 gray under
                                        // Metro when disabled, or the renderer's disabled arc
                                        // colour for other styles.
                                        if ((child as RadialMenuItem).Checked)
                                        {
                                            if ((child as RadialMenuItem).Enabled)
                                            {
                                                // An alpha of 150 out of 255 lets the face colour
                                                // underneath show through the checked fill.
                                                using (SolidBrush blackbrush = new SolidBrush(Color.FromArgb(150, this.HighlightedArcColor)))
                                                {
                                                    e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                // A disabled checked item still shows that it is
                                                // checked, in gray under Metro, unlike the selected
                                                // highlight further down, which requires Enabled.
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    using (SolidBrush blackbrush = new SolidBrush(Color.FromArgb(200, Color.Gray)))
                                                    {
                                                        e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        using (SolidBrush blackbrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                        {
                                                            e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                        }
                                                    }

                                                }

                                            }

                                            // After the fill, the wedge's inner and outer paths
                                            // are stroked with a 1-pixel BackColor pen, drawn on
                                            // top of the highlight's edges.
                                            using (Pen paintBgColor = new Pen(this.BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        // Selected and enabled items get an opaque
                                        // HighlightedArcColor fill. It runs after the checked
                                        // fill, so an item that is both checked and selected ends
                                        // with the opaque colour over the translucent one.
                                        if ((child as RadialMenuItem).Selected && (child as RadialMenuItem).Enabled)
                                        {
                                            using (SolidBrush blackbrush = new SolidBrush(this.HighlightedArcColor))
                                            {
                                                e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }

                                            using (Pen paintBgColor = new Pen(this.BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        (child as IRadialMenuItem).ItemBounds = Rectangle.Round(GetSuperAcceleratorLocation(menuSelectCount));
                                        // Just before this, ItemBounds was set from
                                        // GetSuperAcceleratorLocation for this wedge index,
                                        // rounded to whole pixels. It is rewritten on every paint,
                                        // so it follows any change in size or WedgeCount.
                                        stringFormat.Dispose();
                                        // The clip is cleared so that the last wedge's clip does
                                        // not also cut the centre circle drawn at the end of
                                        // OnPaint.
                                        e.Graphics.ResetClip();
                                    }
                                }
                                else if (child is RadialMenuSlider)
                                {
                                    // Sliders have no default back-colour step: an enabled
                                    // slider's face is filled with ItemBackColor as it stands.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        if ((child as RadialMenuSlider).Enabled)
                                        {
                                            using (SolidBrush EnabledColor = new SolidBrush((child as RadialMenuSlider).ItemBackColor))
                                            {
                                                e.Graphics.FillPath(EnabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            // Disabled slider face: the slider's DisabledColor
                                            // under Metro, the renderer's disabled back colour
                                            // otherwise, and unfilled without a renderer.
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush disabledColor = new SolidBrush((child as RadialMenuSlider).DisabledColor))
                                                {
                                                    e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush disabledColor = new SolidBrush(RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                                    {
                                                        e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                            }
                                        }
                                        StringFormat stringFormat = new StringFormat();
                                        stringFormat.Alignment = StringAlignment.Center;
                                        // Same default origin as for menu items: mirrored angle, a
                                        // distance of Width/2 - Width/5, and the menu-wide image
                                        // size.
                                        PointF imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                      this.Height / 2 - (MenuItemImageSize.Height - 2)));
                                        Size textSize = TextRenderer.MeasureText((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font);

                                        // The slider's drawing is clipped to its own wedge, using
                                        // the same integer angle arithmetic as for menu items.
                                        e.Graphics.SetClip(GetOuterPath(e.Graphics, Color.Red, (int)startAngle + menuSelectCount * (360 / WedgeCount) - 360 / WedgeCount / 2));
                                        switch (DisplayStyle)
                                        {
                                            // For sliders, a disabled caption in the
                                            // image-above-text layout follows the style rules
                                            // (gray or the renderer colour), whereas a menu item
                                            // in this layout is always gray.
                                            case DisplayStyle.ImageAboveText:
                                                if (ImageCollection.Count > 0 && (child as RadialMenuSlider).ImageIndex < ImageCollection.Count && (child as RadialMenuSlider).ImageIndex != -1)
                                                {

                                                    // A slider with its own image size recomputes the
                                                    // origin from that size; otherwise the default
                                                    // origin and MenuItemImageSize are used.
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialMenuSlider).ImageSize.Width / 2,
                                                                           this.Height / 2 - ((child as RadialMenuSlider).ImageSize.Height - 2)));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, (child as RadialMenuSlider).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                // Caption origin: centred on the measured text, 4
                                                // right and 10 down, the same offsets as for menu
                                                // items.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 + 10));
                                                if ((child as RadialMenuSlider).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuSlider).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.TextAboveImage:
                                                // Text above image for a slider: the image y origin
                                                // again reduces to Height/2 - 2.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2 + MenuItemImageSize.Height / 2 - 2));
                                                if (ImageCollection.Count > 0 && (child as RadialMenuSlider).ImageIndex < ImageCollection.Count && (child as RadialMenuSlider).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialMenuSlider).ImageSize.Width / 2,
                                                                           this.Height / 2 - (child as RadialMenuSlider).ImageSize.Height / 2 + (child as RadialMenuSlider).ImageSize.Height / 2 - 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, (child as RadialMenuSlider).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                // The slider's caption is raised 12 above centre, as
                                                // for menu items in this layout.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 - 12));
                                                if ((child as RadialMenuSlider).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuSlider).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Image:
                                                // Image-only slider: the origin is centred on both
                                                // axes from the menu-wide size, and is replaced when
                                                // the slider has its own size.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2));
                                                if (ImageCollection.Count > 0 && (child as RadialMenuSlider).ImageIndex < ImageCollection.Count && (child as RadialMenuSlider).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialMenuSlider).ImageSize.Width / 2,
                                                                     this.Height / 2 - (child as RadialMenuSlider).ImageSize.Height / 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, (child as RadialMenuSlider).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Text:
                                                // Text-only slider caption: centred on its measured
                                                // size, plus 4 to the right.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2));
                                                if ((child as RadialMenuSlider).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuSlider).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }

                                                    }
                                                }
                                                break;
                                        }
                                        // Sliders have no checked state in this pass. Only the
                                        // opaque selected highlight applies, and only while the
                                        // slider is enabled.
                                        if ((child as RadialMenuSlider).Selected && (child as RadialMenuSlider).Enabled)
                                        {
                                            using (SolidBrush blackbrush = new SolidBrush(this.HighlightedArcColor))
                                            {
                                                e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }

                                            using (Pen paintBgColor = new Pen(this.BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        (child as IRadialMenuItem).ItemBounds = Rectangle.Round(GetSuperAcceleratorLocation(menuSelectCount));
                                        // The slider's work for this wedge ends here: ItemBounds
                                        // is refreshed, then the StringFormat is disposed and the
                                        // clip released before the next child.
                                        stringFormat.Dispose();
                                        e.Graphics.ResetClip();
                                    }
                                }
                                else if (child is RadialColorPalette)
                                {
                                    // Colour palettes get a face filled with ItemBackColor when
                                    // enabled, with no default-colour step, and a style-dependent
                                    // disabled colour otherwise.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        if ((child as RadialColorPalette).Enabled)
                                        {
                                            using (SolidBrush EnabledColor = new SolidBrush((child as RadialColorPalette).ItemBackColor))
                                            {
                                                e.Graphics.FillPath(EnabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush disabledColor = new SolidBrush((child as RadialColorPalette).DisabledColor))
                                                {
                                                    e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush disabledColor = new SolidBrush(RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                                    {
                                                        e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                            }

                                        }
                                        StringFormat stringFormat = new StringFormat();
                                        stringFormat.Alignment = StringAlignment.Center;
                                        PointF imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                      this.Height / 2 - (MenuItemImageSize.Height - 2)));
                                        // Measured in the palette's own Font; the size centres the
                                        // caption origin in every layout.
                                        Size textSize = TextRenderer.MeasureText((child as RadialColorPalette).Text, (child as RadialColorPalette).Font);

                                        // Clip for the palette's wedge, computed with integer
                                        // angles like the others.
                                        e.Graphics.SetClip(GetOuterPath(e.Graphics, Color.Red, (int)startAngle + menuSelectCount * (360 / WedgeCount) - 360 / WedgeCount / 2));
                                        switch (DisplayStyle)
                                        {
                                            // A palette's image-above-text layout follows the same
                                            // origins and image rules as a slider's, including
                                            // style-dependent disabled captions.
                                            case DisplayStyle.ImageAboveText:
                                                if (ImageCollection.Count > 0 && (child as RadialColorPalette).ImageIndex < ImageCollection.Count && (child as RadialColorPalette).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialColorPalette).ImageSize.Width / 2,
                                                                           this.Height / 2 - ((child as RadialColorPalette).ImageSize.Height - 2)));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, (child as RadialColorPalette).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                // The caption sits 4 right and 10 down from the
                                                // centred text position, under the image.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 + 10));
                                                if ((child as RadialColorPalette).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialColorPalette).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.TextAboveImage:
                                                // Text above image for a palette: image y at
                                                // Height/2 - 2, caption 12 above centre.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2 + MenuItemImageSize.Height / 2 - 2));
                                                if (ImageCollection.Count > 0 && (child as RadialColorPalette).ImageIndex < ImageCollection.Count && (child as RadialColorPalette).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialColorPalette).ImageSize.Width / 2,
                                                                           this.Height / 2 - (child as RadialColorPalette).ImageSize.Height / 2 + (child as RadialColorPalette).ImageSize.Height / 2 - 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, (child as RadialColorPalette).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 - 12));
                                                if ((child as RadialColorPalette).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialColorPalette).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Image:
                                                // Image-only palette: centred origin. A missing or
                                                // out-of-range image index leaves just the face.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2));
                                                if (ImageCollection.Count > 0 && (child as RadialColorPalette).ImageIndex < ImageCollection.Count && (child as RadialColorPalette).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialColorPalette).ImageSize.Width / 2,
                                                                     this.Height / 2 - (child as RadialColorPalette).ImageSize.Height / 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, (child as RadialColorPalette).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Text:
                                                // Text-only palette caption: centred and shifted 4
                                                // right.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2));
                                                if ((child as RadialColorPalette).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialColorPalette).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                        // Palettes get only the selected highlight, and only while
                                        // enabled; they have no checked fill.
                                        if ((child as RadialColorPalette).Selected && (child as RadialColorPalette).Enabled)
                                        {

                                            using (SolidBrush blackbrush = new SolidBrush(this.HighlightedArcColor))
                                            {
                                                e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }

                                            using (Pen paintBgColor = new Pen(this.BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        (child as IRadialMenuItem).ItemBounds = Rectangle.Round(GetSuperAcceleratorLocation(menuSelectCount));
                                        // End of the palette's wedge: ItemBounds has been set, and
                                        // the clip is cleared so the next child starts unclipped.
                                        stringFormat.Dispose();
                                        e.Graphics.ResetClip();
                                    }
                                }
                                else if (child is RadialFontListBox)
                                {
                                    // Font list boxes follow the slider and palette pattern: an
                                    // ItemBackColor face when enabled, a style-dependent disabled
                                    // colour otherwise.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        if ((child as RadialFontListBox).Enabled)
                                        {
                                            using (SolidBrush EnabledColor = new SolidBrush((child as RadialFontListBox).ItemBackColor))
                                            {
                                                e.Graphics.FillPath(EnabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush disabledColor = new SolidBrush((child as RadialFontListBox).DisabledColor))
                                                {
                                                    e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush disabledColor = new SolidBrush(RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                                    {
                                                        e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                            }
                                        }
                                        StringFormat stringFormat = new StringFormat();
                                        stringFormat.Alignment = StringAlignment.Center;
                                        PointF imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                      this.Height / 2 - (MenuItemImageSize.Height - 2)));
                                        // Measured in the list box's own Font; only the resulting
                                        // size is used to place the caption.
                                        Size textSize = TextRenderer.MeasureText((child as RadialFontListBox).Text, (child as RadialFontListBox).Font);
                                        // The region of the menu is independent therefore even if WedgeCount -1 = menuSelectCount the image must be drawn at the appropriate location
                                        e.Graphics.SetClip(GetOuterPath(e.Graphics, Color.Red, (int)startAngle + menuSelectCount * (360 / WedgeCount) - 360 / WedgeCount / 2));
                                        switch (DisplayStyle)
                                        {
                                            // In this layout a list box's caption is drawn in its
                                            // ForeColor whether it is enabled or not. The other
                                            // three layouts switch to a disabled colour.
                                            case DisplayStyle.ImageAboveText:
                                                if (ImageCollection.Count > 0 && (child as RadialFontListBox).ImageIndex < ImageCollection.Count && (child as RadialFontListBox).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialFontListBox).ImageSize.Width / 2,
                                                                           this.Height / 2 - ((child as RadialFontListBox).ImageSize.Height - 2)));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, (child as RadialFontListBox).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 + 10));
                                                using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialFontListBox).ForeColor))
                                                {
                                                    e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                }
                                                break;
                                            // Text above image for a list box: image y at Height/2
                                            // - 2, caption 12 above centre, disabled caption
                                            // colour by style.
                                            case DisplayStyle.TextAboveImage:
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2 + MenuItemImageSize.Height / 2 - 2));
                                                if (ImageCollection.Count > 0 && (child as RadialFontListBox).ImageIndex < ImageCollection.Count && (child as RadialFontListBox).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialFontListBox).ImageSize.Width / 2,
                                                                           this.Height / 2 - (child as RadialFontListBox).ImageSize.Height / 2 + (child as RadialFontListBox).ImageSize.Height / 2 - 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, (child as RadialFontListBox).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 - 12));
                                                if ((child as RadialFontListBox).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialFontListBox).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Image:
                                                // Image-only list box: centred origin from the
                                                // menu-wide size, or from the box's own image size.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2));
                                                if (ImageCollection.Count > 0 && (child as RadialFontListBox).ImageIndex < ImageCollection.Count && (child as RadialFontListBox).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialFontListBox).ImageSize.Width / 2,
                                                                     this.Height / 2 - (child as RadialFontListBox).ImageSize.Height / 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, (child as RadialFontListBox).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Text:
                                                // Text-only list box: caption centred on its
                                                // measured size, plus 4 to the right.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2));
                                                if ((child as RadialFontListBox).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialFontListBox).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                        // Selected and enabled list boxes get the opaque highlight
                                        // and BackColor outlines. Like sliders and palettes, they
                                        // have no checked fill.
                                        if ((child as RadialFontListBox).Selected && (child as RadialFontListBox).Enabled)
                                        {
                                            using (SolidBrush blackbrush = new SolidBrush(this.HighlightedArcColor))
                                            {
                                                e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                            using (Pen paintBgColor = new Pen(this.BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        (child as IRadialMenuItem).ItemBounds = Rectangle.Round(GetSuperAcceleratorLocation(menuSelectCount));
                                        // ItemBounds for the list box has just been refreshed. The
                                        // StringFormat is disposed and the clip cleared before the
                                        // next child.
                                        stringFormat.Dispose();
                                        e.Graphics.ResetClip();
                                    }
                                }

                                // The caption angle advances by the integer 360 / WedgeCount for
                                // every child, drawn or not, e.g. 51 for 7 wedges, while the wedge
                                // shapes use the float span of about 51.43.
                                angle = angle + 360 / WedgeCount;
                                // The wedge index advances together with the angle, once per
                                // child.
                                menuSelectCount++;
                            }


                        }
                    }

                    else
                    {
                        // ItemOnLoad branch: the children of ItemOnLoad are painted with the same
                        // two-pass scheme, starting again from wedge 0 and startAngle. Unlike the
                        // top-level branch, the palette and slider flags are tested inside the
                        // loop, for each child, before any type check.
                        menuSelectCount = 0;
                        angle = startAngle;
                        foreach (Control control in ItemOnLoad.Items)
                        {
                            // While the palette flag is set, each child in turn fills the client
                            // area with colorPaletteBackColor and calls RadialColorPalette instead
                            // of drawing an arc. The palette wins when both flags are set.
                            if (PiePalatteVisibility)
                            {
                                using (SolidBrush BackgroundColro = new SolidBrush(this.colorPaletteBackColor))
                                {
                                    e.Graphics.FillEllipse(BackgroundColro, this.ClientRectangle);
                                }
                                RadialColorPalette(e);

                            }
                            else if (SliderVisibility)
                            {
                                // While slider mode is on, DrawRadialMenuSlider is called once for
                                // each child, in place of that child's arc.
                                DrawRadialMenuSlider(e);
                            }

                            else if (control is RadialMenuItem)
                            {
                                // In this branch too, menu items get an arc only when they have
                                // children of their own.
                                if ((control as RadialMenuItem).Items.Count > 0)
                                {
                                    // Children at or past WedgeCount are counted but not drawn.
                                    if (menuSelectCount < WedgeCount)
                                {
                                    // Selected arcs follow the top-level rules: the highlighted
                                    // colour when enabled, gray or the renderer colour when
                                    // disabled.
                                    if ((control as RadialMenuItem).MenuSelected)
                                    {
                                        if ((control as RadialMenuItem).Enabled)
                                        {
                                            using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                            {
                                                e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }

                                            }
                                        }
                                        // Rim-coloured outlines for the selected arc, using the
                                        // disabled rim override when the whole menu is disabled.
                                        using (Pen rimBackgroundPen = new Pen(RimBackground))
                                        {
                                            e.Graphics.DrawPath(rimBackgroundPen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            e.Graphics.DrawPath(rimBackgroundPen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                        }

                                    }
                                    else
                                    {
                                        // Unselected arcs take OuterArcColor when enabled.
                                        if ((control as RadialMenuItem).Enabled)
                                        {
                                            using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcColor))
                                            {
                                                e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            // Here a disabled, unselected arc is gray in every
                                            // style, with no renderer lookup; the selected branch
                                            // above still splits by style.
                                            using (SolidBrush disabledColor = new SolidBrush(Color.Gray))
                                            {
                                                e.Graphics.FillRegion(disabledColor, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        using (Pen Rimpen = new Pen(RimBackground))
                                        {
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                        }
                                    }
                                    // Triangle for the menu item. It is drawn only for parents,
                                    // because leaf items never reach this block.
                                    PaintTriangle(menuSelectCount, e.Graphics, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).MenuSelected);
                                    }
                                }
                            }
                            else if (control is RadialMenuSlider)
                            {
                                // Sliders in this branch take an arc whenever their index is below
                                // WedgeCount.
                                if (menuSelectCount < WedgeCount)
                                {
                                    // Selected slider arc colours match the top-level pass.
                                    if ((control as RadialMenuSlider).MenuSelected)
                                    {
                                        if ((control as RadialMenuSlider).Enabled)
                                        {
                                            using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                            {
                                                e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                            }
                                        }
                                        using (Pen Rimpen = new Pen(RimBackground))
                                        {
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                        }
                                    }
                                    else
                                    {
                                        // Unselected slider arc: OuterArcColor when enabled, plain
                                        // gray in every style when disabled.
                                        if ((control as RadialMenuSlider).Enabled)
                                        {
                                            using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcColor))
                                            {
                                                e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            using (SolidBrush disabledColor = new SolidBrush(Color.Gray))
                                            {
                                                e.Graphics.FillRegion(disabledColor, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }

                                        using (Pen Rimpen = new Pen(RimBackground))
                                        {
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                        }
                                    }
                                    // The slider's triangle goes at its wedge index, with the
                                    // slider's Enabled and MenuSelected.
                                    PaintTriangle(menuSelectCount, e.Graphics, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).MenuSelected);
                                }
                            }
                            else if (control is RadialColorPalette)
                            {
                                // Palette arcs in this branch ignore MenuSelected: OuterArcColor
                                // when enabled and gray when disabled, in every style.
                                if (menuSelectCount < WedgeCount)
                                {
                                    if ((control as RadialColorPalette).Enabled)
                                    {
                                        using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcColor))
                                        {
                                            e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                        }
                                    }
                                    else
                                    {
                                        using (SolidBrush disabledColor = new SolidBrush(Color.Gray))
                                        {
                                            e.Graphics.FillRegion(disabledColor, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                        }
                                    }

                                    using (Pen Rimpen = new Pen(RimBackground))
                                    {
                                        e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                        e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                    }
                                    // The palette still passes its MenuSelected to PaintTriangle,
                                    // even though its arc colour here does not depend on it.
                                    PaintTriangle(menuSelectCount, e.Graphics, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).MenuSelected);
                                }
                            }
                            else if (control is RadialFontListBox)
                            {
                                // Font list boxes in this branch follow the slider rules for arcs.
                                if (menuSelectCount < WedgeCount)
                                {
                                    // Selected list box arc: highlighted when enabled, gray or the
                                    // renderer colour when disabled.
                                    if ((control as RadialFontListBox).MenuSelected)
                                    {
                                        if ((control as RadialFontListBox).Enabled)
                                        {
                                            using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                            {
                                                e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush OuterBrush = new SolidBrush(Color.Gray))
                                                {
                                                    e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush OuterBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledArcColor))
                                                    {
                                                        e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                            }
                                        }
                                        using (Pen Rimpen = new Pen(RimBackground))
                                        {
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                        }
                                    }
                                    else
                                    {
                                        // Unselected list box arc: OuterArcColor when enabled.
                                        if ((control as RadialFontListBox).Enabled)
                                        {
                                            using (SolidBrush OuterBrush = new SolidBrush(this.OuterArcColor))
                                            {
                                                e.Graphics.FillRegion(OuterBrush, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            // A disabled, unselected list box arc is gray in every
                                            // style.
                                            using (SolidBrush disabledColor = new SolidBrush(Color.Gray))
                                            {
                                                e.Graphics.FillRegion(disabledColor, GetArcRegion(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }

                                        using (Pen Rimpen = new Pen(RimBackground))
                                        {
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion1(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            e.Graphics.DrawPath(Rimpen, GetArcRegion2(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                        }
                                    }
                                    // Triangle for the list box, completing its arc.
                                    PaintTriangle(menuSelectCount, e.Graphics, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).MenuSelected);
                                }
                            }
                            // Every child advances the index, including one handled by the palette
                            // or slider branch.
                            menuSelectCount++;
                            }
                            // Reset so that the face pass numbers wedges from 0 and lines up with
                            // the arcs.
                            menuSelectCount = 0;
                            // The inner disc is skipped in palette mode so the palette just drawn
                            // is not painted over. In slider mode the disc is drawn, and the
                            // slider is painted again in the next loop.
                            if (!PiePalatteVisibility)
                            {
                                using (SolidBrush OuterColor = new SolidBrush(BackColor))
                                {
                                    // Same inset as at the top level: OuterRimThickness on each
                                    // side leaves the rim band visible.
                                    e.Graphics.FillEllipse(OuterColor, new Rectangle(this.OuterRimThickness, this.OuterRimThickness, this.Width - 2 * this.OuterRimThickness, this.Height - 2 * this.OuterRimThickness));
                                }
                            }
                            // Face pass for the ItemOnLoad children. Here slider mode is tested
                            // first and palette mode second, the reverse of the arc pass. In
                            // either mode, that drawing replaces the face for every child.
                            foreach (Control child in ItemOnLoad.Items)
                            {

                                if (SliderVisibility)
                                {
                                    DrawRadialMenuSlider(e);
                                }
                                else if (PiePalatteVisibility)
                                {
                                    // In palette mode the palette is drawn again for each child,
                                    // after the arc pass already drew it. Since the inner disc was
                                    // skipped, nothing in between covers it.
                                    RadialColorPalette(e);
                                }
                                else
                                {
                                    if (child is RadialMenuItem)
                                    {
                                        // Menu items, parents and leaves alike, get a face while
                                        // their index is below WedgeCount.
                                        if (menuSelectCount < WedgeCount)
                                    {
                                        if ((child as RadialMenuItem).Enabled)
                                        {
                                            // Same default back-colour step as at the top level:
                                            // white under Metro and the renderer colour for the
                                            // Office2016 styles, applied only while the item's
                                            // colour is unset.
                                            if (!(child as RadialMenuItem).isBackColorChanged)
                                            {
                                                if (Style == RadialMenuStyle.Metro)
                                                {
                                                    (child as RadialMenuItem).backColor = Color.White;
                                                }
                                                else
                                                {
                                                    if (RadialMenuRenderer != null)
                                                    {
                                                        if(this.Style == RadialMenuStyle.Office2016Colorful || this.Style == RadialMenuStyle.Office2016White ||
                                                        this.Style == RadialMenuStyle.Office2016DarkGray || this.Style == RadialMenuStyle.Office2016Black)
                                                            (child as RadialMenuItem).backColor = RadialMenuRenderer.RadialMenuItemBackcolor;
                                                    }
                                                }
                                            }
                                            using (SolidBrush EnabledColor = new SolidBrush((child as RadialMenuItem).BackColor))
                                            {
                                                e.Graphics.FillPath(EnabledColor, GetItemPath(e.Graphics, Color.Red, (int)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            // Disabled face: DisabledColor under Metro, the
                                            // renderer colour otherwise, none without a renderer.
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush disabledColor = new SolidBrush((child as RadialMenuItem).DisabledColor))
                                                {
                                                    e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush disabledColor = new SolidBrush(RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                                    {
                                                        e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }

                                            }
                                        }

                                        StringFormat stringFormat = new StringFormat();
                                        stringFormat.Alignment = StringAlignment.Center;
                                        // Default image origin for the menu item, built the same
                                        // way as at the top level.
                                        PointF imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                      this.Height / 2 - (MenuItemImageSize.Height - 2)));
                                        Size textSize = TextRenderer.MeasureText((child as RadialMenuItem).Text, (child as RadialMenuItem).Font);
                                        // The region of the menu is independent therefore even if WedgeCount -1 = menuSelectCount the image must be drawn at the appropriate location
                                        e.Graphics.SetClip(GetOuterPath(e.Graphics, Color.Red, (int)startAngle + menuSelectCount * (360 / WedgeCount) - 360 / WedgeCount / 2));
                                        switch (DisplayStyle)
                                        {
                                            case DisplayStyle.ImageAboveText:
                                                // The image is drawn only for a valid index into
                                                // ImageCollection; -1, or an index at or past the
                                                // count, skips it.
                                                if (ImageCollection.Count > 0 && (child as RadialMenuItem).ImageIndex < ImageCollection.Count && (child as RadialMenuItem).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialMenuItem).ImageSize.Width / 2,
                                                                           this.Height / 2 - ((child as RadialMenuItem).ImageSize.Height - 2)));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, (child as RadialMenuItem).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                // Caption below the image: centred origin, 4 right
                                                // and 10 down.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 + 10));
                                                if ((child as RadialMenuItem).Enabled)
                                                {
                                                    // In this layout an enabled item's caption uses the
                                                    // menu's own ForeColor, not the item's. The other
                                                    // layouts, and the top-level pass, use the item's
                                                    // ForeColor.
                                                    using (SolidBrush ForeColorBrush = new SolidBrush(this.ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    // Disabled caption: gray under Metro, the renderer's
                                                    // fore colour otherwise.
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.TextAboveImage:
                                                // Text above image: the image y origin reduces to
                                                // Height/2 - 2.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2 + MenuItemImageSize.Height / 2 - 2));
                                                if (ImageCollection.Count > 0 && (child as RadialMenuItem).ImageIndex < ImageCollection.Count && (child as RadialMenuItem).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialMenuItem).ImageSize.Width / 2,
                                                                           this.Height / 2 - (child as RadialMenuItem).ImageSize.Height / 2 + (child as RadialMenuItem).ImageSize.Height / 2 - 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, (child as RadialMenuItem).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                // The caption sits 12 above centre, above the image.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 - 12));
                                                if ((child as RadialMenuItem).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuItem).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Image:
                                                // Image-only layout for menu items in this branch:
                                                // centred origin, own or menu-wide size.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2));
                                                if (ImageCollection.Count > 0 && (child as RadialMenuItem).ImageIndex < ImageCollection.Count && (child as RadialMenuItem).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialMenuItem).ImageSize.Width / 2,
                                                                     this.Height / 2 - (child as RadialMenuItem).ImageSize.Height / 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, (child as RadialMenuItem).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuItem).ImageIndex], imageLoc, (child as RadialMenuItem).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Text:
                                                // Text-only layout: centred, plus 4 to the right.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2));
                                                if ((child as RadialMenuItem).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuItem).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuItem).Text, (child as RadialMenuItem).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                        // Checked items here: alpha 150 of HighlightedArcColor
                                        // when enabled, alpha 200 gray when disabled in every
                                        // style, with no renderer lookup.
                                        if ((child as RadialMenuItem).Checked)
                                        {
                                            if ((child as RadialMenuItem).Enabled)
                                            {
                                                using (SolidBrush blackbrush = new SolidBrush(Color.FromArgb(150, HighlightedArcColor)))
                                                {
                                                    e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                // Alpha 200 gray is used for every style in this
                                                // branch, so a disabled checked item looks the same
                                                // under Metro and the Office2016 styles.
                                                using (SolidBrush blackbrush = new SolidBrush(Color.FromArgb(200, Color.Gray)))
                                                {
                                                    e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }

                                            // BackColor outlines drawn on top of the checked
                                            // highlight.
                                            using (Pen paintBgColor = new Pen(BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        // The selected highlight in this branch uses alpha 150,
                                        // the same fill as checked. An item both checked and
                                        // selected gets the two translucent layers stacked, so it
                                        // comes out stronger than either alone.
                                        if ((child as RadialMenuItem).Selected && (child as RadialMenuItem).Enabled)
                                        {
                                            using (SolidBrush blackbrush = new SolidBrush(Color.FromArgb(150, HighlightedArcColor)))
                                            {
                                                e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }

                                            using (Pen paintBgColor = new Pen(BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        (child as IRadialMenuItem).ItemBounds = Rectangle.Round(GetSuperAcceleratorLocation(menuSelectCount));
                                        // ItemBounds has been refreshed for this wedge; clean-up
                                        // before the next child follows.
                                        stringFormat.Dispose();
                                        e.Graphics.ResetClip();
                                    }
                                }
                                    else if (child is RadialMenuSlider)
                                {
                                    // Sliders here get an ItemBackColor face when enabled and a
                                    // style-dependent colour when disabled.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        if ((child as RadialMenuSlider).Enabled)
                                        {
                                            using (SolidBrush EnabledColor = new SolidBrush((child as RadialMenuSlider).ItemBackColor))
                                            {
                                                e.Graphics.FillPath(EnabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush disabledColor = new SolidBrush((child as RadialMenuSlider).DisabledColor))
                                                {
                                                    e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush disabledColor = new SolidBrush(RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                                    {
                                                        e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }

                                                }

                                            }
                                        }
                                        StringFormat stringFormat = new StringFormat();
                                        stringFormat.Alignment = StringAlignment.Center;
                                        // The x term Width/2 + Width/2 - W/2 - Width/2 reduces
                                        // exactly to Width/2 - W/2, because the three Width/2
                                        // terms are the same integer: Width 301 and W 32 give 150
                                        // + 150 - 16 - 150 = 134. The y term likewise reduces to
                                        // Height/2 - (H - 2), so the origin matches the other
                                        // types.
                                        PointF imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 + this.Width / 2 - MenuItemImageSize.Width / 2 - this.Width / 2, this.Height / 2 + this.Height / 2 - this.Height / 2 - (MenuItemImageSize.Height - 2)));
                                        Size textSize = TextRenderer.MeasureText((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font);
                                        // The region of the menu is independent therefore even if WedgeCount -1 = menuSelectCount the image must be drawn at the appropriate location
                                        e.Graphics.SetClip(GetOuterPath(e.Graphics, Color.Red, (int)startAngle + menuSelectCount * (360 / WedgeCount) - 360 / WedgeCount / 2));
                                        switch (DisplayStyle)
                                        {
                                            // Image above text for a slider: image y origin
                                            // Height/2 - (H - 2), caption 10 below centre.
                                            case DisplayStyle.ImageAboveText:
                                                if (ImageCollection.Count > 0 && (child as RadialMenuSlider).ImageIndex < ImageCollection.Count && (child as RadialMenuSlider).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        // Same cancelling form with the slider's own image
                                                        // size, so x comes to Width/2 - ImageSize.Width/2.
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 + this.Width / 2 - (child as RadialMenuSlider).ImageSize.Width / 2 - this.Width / 2, this.Height / 2 - ((child as RadialMenuSlider).ImageSize.Height - 2)));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, (child as RadialMenuSlider).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 + 10));
                                                if ((child as RadialMenuSlider).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuSlider).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.TextAboveImage:
                                                // Both terms cancel as before: x is Width/2 - W/2
                                                // and y is Height/2 - 2, e.g. 148 for Height 300.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 + this.Width / 2 - MenuItemImageSize.Width / 2 - this.Width / 2,
                                                                       this.Height / 2 + this.Height / 2 - MenuItemImageSize.Height / 2 - this.Height / 2 + MenuItemImageSize.Height / 2 - 2));
                                                if (ImageCollection.Count > 0 && (child as RadialMenuSlider).ImageIndex < ImageCollection.Count && (child as RadialMenuSlider).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 + this.Width / 2 - (child as RadialMenuSlider).ImageSize.Width / 2 - this.Width / 2, 
                                                            this.Height / 2 + this.Height / 2 - (child as RadialMenuSlider).ImageSize.Height / 2 - this.Height / 2 + (child as RadialMenuSlider).ImageSize.Height / 2 - 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, (child as RadialMenuSlider).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 - 12));
                                                if ((child as RadialMenuSlider).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuSlider).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Image:
                                                // Image-only slider origin: the cancelling terms
                                                // leave Width/2 - W/2 and Height/2 - H/2.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 + this.Width / 2 - MenuItemImageSize.Width / 2 - this.Width / 2,
                                                                       this.Height / 2 + this.Height / 2 - MenuItemImageSize.Height / 2 - this.Height / 2));
                                                if (ImageCollection.Count > 0 && (child as RadialMenuSlider).ImageIndex < ImageCollection.Count && (child as RadialMenuSlider).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 + this.Width / 2 - (child as RadialMenuSlider).ImageSize.Width / 2 - this.Width / 2,
                                                                     this.Height / 2 + this.Height / 2 - (child as RadialMenuSlider).ImageSize.Height / 2 - this.Height / 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, (child as RadialMenuSlider).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialMenuSlider).ImageIndex], imageLoc, (child as RadialMenuSlider).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Text:
                                                // Text-only slider caption: centred, plus 4 to the
                                                // right.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2));
                                                if ((child as RadialMenuSlider).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialMenuSlider).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialMenuSlider).Text, (child as RadialMenuSlider).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }

                                                }
                                                break;
                                        }
                                        // Sliders here get the opaque selected highlight when
                                        // enabled, and no checked fill.
                                        if ((child as RadialMenuSlider).Selected && (child as RadialMenuSlider).Enabled)
                                        {
                                            using (SolidBrush blackbrush = new SolidBrush(this.HighlightedArcColor))
                                            {
                                                e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }

                                            using (Pen paintBgColor = new Pen(this.BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        (child as IRadialMenuItem).ItemBounds = Rectangle.Round(GetSuperAcceleratorLocation(menuSelectCount));
                                        stringFormat.Dispose();
                                        e.Graphics.ResetClip();
                                    }
                                }
                                    else if (child is RadialColorPalette)
                                {
                                    // Palettes in this branch get a face whenever their index is
                                    // below WedgeCount.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        // Enabled palette face: Metro uses the palette's
                                        // ItemBackColor, other styles use the renderer's
                                        // RadialMenuItemBackcolor, and without a renderer no face
                                        // is filled.
                                        if ((child as RadialColorPalette).Enabled)
                                        {
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush EnabledColor = new SolidBrush((child as RadialColorPalette).ItemBackColor))
                                                {
                                                    e.Graphics.FillPath(EnabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush EnabledColor = new SolidBrush(RadialMenuRenderer.RadialMenuItemBackcolor))
                                                    {
                                                        e.Graphics.FillPath(EnabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Disabled palette face: DisabledColor under Metro,
                                            // the renderer's disabled back colour otherwise.
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush disabledColor = new SolidBrush((child as RadialColorPalette).DisabledColor))
                                                {
                                                    e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                using (SolidBrush disabledColor = new SolidBrush(RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                                {
                                                    e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }

                                        }
                                        StringFormat stringFormat = new StringFormat();
                                        stringFormat.Alignment = StringAlignment.Center;
                                        // Default image origin from the menu-wide size, as for the
                                        // other types.
                                        PointF imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                      this.Height / 2 - (MenuItemImageSize.Height - 2)));
                                        Size textSize = TextRenderer.MeasureText((child as RadialColorPalette).Text, (child as RadialColorPalette).Font);
                                        // The region of the menu is independent therefore even if WedgeCount -1 = menuSelectCount the image must be drawn at the appropriate location
                                        e.Graphics.SetClip(GetOuterPath(e.Graphics, Color.Red, (int)startAngle + menuSelectCount * (360 / WedgeCount) - 360 / WedgeCount / 2));
                                        // Layouts for a palette in this branch, matching those of
                                        // the top-level palette.
                                        switch (DisplayStyle)
                                        {
                                            case DisplayStyle.ImageAboveText:
                                                if (ImageCollection.Count > 0 && (child as RadialColorPalette).ImageIndex < ImageCollection.Count && (child as RadialColorPalette).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialColorPalette).ImageSize.Width / 2,
                                                                           this.Height / 2 - ((child as RadialColorPalette).ImageSize.Height - 2)));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, (child as RadialColorPalette).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 + 10));
                                                if ((child as RadialColorPalette).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialColorPalette).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.TextAboveImage:
                                                // Text above image: the image y origin reduces to
                                                // Height/2 - 2.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2 + MenuItemImageSize.Height / 2 - 2));
                                                if (ImageCollection.Count > 0 && (child as RadialColorPalette).ImageIndex < ImageCollection.Count && (child as RadialColorPalette).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        // Palette with its own image size: y again reduces
                                                        // to Height/2 - 2, since the halves cancel.
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialColorPalette).ImageSize.Width / 2,
                                                                           this.Height / 2 - ((child as RadialColorPalette).ImageSize.Height) / 2 + ((child as RadialColorPalette).ImageSize.Height) / 2 - 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, (child as RadialColorPalette).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                // The caption is raised 12 above centre.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 - 12));
                                                if ((child as RadialColorPalette).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialColorPalette).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Image:
                                                // Image-only palette layout: centred origin.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2));
                                                if (ImageCollection.Count > 0 && (child as RadialColorPalette).ImageIndex < ImageCollection.Count && (child as RadialColorPalette).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialColorPalette).ImageSize.Width / 2,
                                                                     this.Height / 2 - (child as RadialColorPalette).ImageSize.Height / 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, (child as RadialColorPalette).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialColorPalette).ImageIndex], imageLoc, (child as RadialColorPalette).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Text:
                                                // Text-only palette layout: centred, plus 4 to the
                                                // right.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2));
                                                if ((child as RadialColorPalette).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialColorPalette).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialColorPalette).Text, (child as RadialColorPalette).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }

                                                    }
                                                }
                                                break;
                                        }
                                        // The opaque selected highlight is drawn only while the
                                        // palette is enabled.
                                        if ((child as RadialColorPalette).Selected && (child as RadialColorPalette).Enabled)
                                        {
                                            using (SolidBrush blackbrush = new SolidBrush(this.HighlightedArcColor))
                                            {
                                                e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }

                                            using (Pen paintBgColor = new Pen(this.BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        (child as IRadialMenuItem).ItemBounds = Rectangle.Round(GetSuperAcceleratorLocation(menuSelectCount));
                                        // The palette's wedge work ends; the clip is cleared
                                        // before the next child.
                                        stringFormat.Dispose();
                                        e.Graphics.ResetClip();
                                    }
                                }
                                    else if (child is RadialFontListBox)
                                {
                                    // Font list boxes here get an ItemBackColor face when enabled,
                                    // and a style-dependent disabled colour otherwise.
                                    if (menuSelectCount < WedgeCount)
                                    {
                                        if ((child as RadialFontListBox).Enabled)
                                        {
                                            using (SolidBrush EnabledColor = new SolidBrush((child as RadialFontListBox).ItemBackColor))
                                            {
                                                e.Graphics.FillPath(EnabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Style == RadialMenuStyle.Metro)
                                            {
                                                using (SolidBrush disabledColor = new SolidBrush((child as RadialFontListBox).DisabledColor))
                                                {
                                                    e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                }
                                            }
                                            else
                                            {
                                                if (RadialMenuRenderer != null)
                                                {
                                                    using (SolidBrush disabledColor = new SolidBrush(RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                                    {
                                                        e.Graphics.FillPath(disabledColor, GetItemPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                    }
                                                }
                                            }
                                        }
                                        StringFormat stringFormat = new StringFormat();
                                        stringFormat.Alignment = StringAlignment.Center;
                                        // Default origin for the list box, from MenuItemImageSize.
                                        PointF imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                      this.Height / 2 - (MenuItemImageSize.Height - 2)));
                                        Size textSize = TextRenderer.MeasureText((child as RadialFontListBox).Text, (child as RadialFontListBox).Font);
                                        // The region of the menu is independent therefore even if WedgeCount -1 = menuSelectCount the image must be drawn at the appropriate location
                                        e.Graphics.SetClip(GetOuterPath(e.Graphics, Color.Red, (int)startAngle + menuSelectCount * (360 / WedgeCount) - 360 / WedgeCount / 2));
                                        switch (DisplayStyle)
                                        {
                                            // As at the top level, in this layout a list box's
                                            // caption always uses its ForeColor, enabled or not.
                                            case DisplayStyle.ImageAboveText:
                                                if (ImageCollection.Count > 0 && (child as RadialFontListBox).ImageIndex < ImageCollection.Count && (child as RadialFontListBox).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialFontListBox).ImageSize.Width / 2,
                                                                           this.Height / 2 - ((child as RadialFontListBox).ImageSize.Height - 2)));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, (child as RadialFontListBox).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                // Caption under the image: 4 right and 10 down from
                                                // the centred text.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 + 10));
                                                using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialFontListBox).ForeColor))
                                                {
                                                    e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                }
                                                break;
                                            case DisplayStyle.TextAboveImage:
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2 + MenuItemImageSize.Height / 2 - 2));
                                                if (ImageCollection.Count > 0 && (child as RadialFontListBox).ImageIndex < ImageCollection.Count && (child as RadialFontListBox).ImageIndex != -1)
                                                {

                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialFontListBox).ImageSize.Width / 2,
                                                                           this.Height / 2 - (child as RadialFontListBox).ImageSize.Height / 2 + (child as RadialFontListBox).ImageSize.Height / 2 - 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, (child as RadialFontListBox).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                // Caption 12 above centre, with the disabled colour
                                                // chosen by style.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2 - 12));
                                                if ((child as RadialFontListBox).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialFontListBox).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }

                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Image:
                                                // Image-only list box layout: centred origin.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - MenuItemImageSize.Width / 2,
                                                                       this.Height / 2 - MenuItemImageSize.Height / 2));
                                                if (ImageCollection.Count > 0 && (child as RadialFontListBox).ImageIndex < ImageCollection.Count && (child as RadialFontListBox).ImageIndex != -1)
                                                {
                                                    if ((child as IRadialMenuItem).ImageSizeChanged)
                                                    {
                                                        imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (child as RadialFontListBox).ImageSize.Width / 2,
                                                                     this.Height / 2 - (child as RadialFontListBox).ImageSize.Height / 2));
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, (child as RadialFontListBox).ImageSize);
                                                    }
                                                    else
                                                    {
                                                        DrawMenuItemImage(e, ImageCollection[(child as RadialFontListBox).ImageIndex], imageLoc, (child as RadialFontListBox).Enabled, MenuItemImageSize);
                                                    }
                                                }
                                                break;
                                            case DisplayStyle.Text:
                                                // Text-only list box layout: centred, plus 4 to the
                                                // right.
                                                imageLoc = DegreesToXY(360 - angle, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - textSize.Width / 2 + 4, this.Height / 2 - textSize.Height / 2));
                                                if ((child as RadialFontListBox).Enabled)
                                                {
                                                    using (SolidBrush ForeColorBrush = new SolidBrush((child as RadialFontListBox).ForeColor))
                                                    {
                                                        e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, ForeColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Style == RadialMenuStyle.Metro)
                                                    {
                                                        using (SolidBrush DisabledColorBrush = new SolidBrush(Color.Gray))
                                                        {
                                                            e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (RadialMenuRenderer != null)
                                                        {
                                                            using (SolidBrush DisabledColorBrush = new SolidBrush(RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                            {
                                                                e.Graphics.DrawString((child as RadialFontListBox).Text, (child as RadialFontListBox).Font, DisabledColorBrush, new Rectangle((int)imageLoc.X, (int)imageLoc.Y, this.Width / 4, this.Height / WedgeCount));
                                                            }
                                                        }
                                                    }

                                                }
                                                break;
                                        }
                                        // Opaque selected highlight and BackColor outlines for an
                                        // enabled list box.
                                        if ((child as RadialFontListBox).Selected && (child as RadialFontListBox).Enabled)
                                        {
                                            using (SolidBrush blackbrush = new SolidBrush(this.HighlightedArcColor))
                                            {
                                                e.Graphics.FillRegion(blackbrush, GetArcRegion3(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                            using (Pen paintBgColor = new Pen(this.BackColor))
                                            {
                                                e.Graphics.DrawPath(paintBgColor, GetInnerPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                                e.Graphics.DrawPath(paintBgColor, GetOuterPath(e.Graphics, Color.Red, (float)startAngle + menuSelectCount * wedgeCount - wedgeCount / 2));
                                            }
                                        }
                                        (child as IRadialMenuItem).ItemBounds = Rectangle.Round(GetSuperAcceleratorLocation(menuSelectCount));
                                        // The StringFormat is released and the clip cleared, so
                                        // the next child starts unclipped.
                                        stringFormat.Dispose();
                                        e.Graphics.ResetClip();
                                    }
                                }
                                // Angle and index advance together for every child, including
                                // those covered by the slider or palette branches.
                                angle = angle + 360 / WedgeCount;
                                menuSelectCount++;
                                }
                            }

                    }
                }
                else
                {
                    // Index-based order hands all wedge painting to DrawIndexBasedMenu. The region
                    // pass, arcs and faces above do not run, and the centre circle below is still
                    // drawn.
                    DrawIndexBasedMenu(e);

                }


                #endregion
            }
            #endregion

            // Drawing Center Image
            #region CentreImage
            if (!Enabled)
            {
                // Centre colours for a disabled menu are written through the public properties on
                // every disabled paint. Metro gets a fixed HTML rim colour and a white inner
                // circle; the four Office2016 styles take the renderer's slider-disabled rim and
                // fill. OnEnabledChanged puts both back from the snapshot.
                if (Style == RadialMenuStyle.Metro)
                {
                    // Both are reassigned on each disabled paint, so they stay in force until the
                    // menu is enabled again.
                    this.CenterCircleRimColor = ColorTranslator.FromHtml("#80397b");
                    this.InnerCircleColor = Color.White;
                }
                else
                {
                    // Other styles, or a missing renderer, keep the enabled centre colours while
                    // disabled.
                    if (RadialMenuRenderer != null)
                    {
                        if(this.Style == RadialMenuStyle.Office2016Colorful || this.Style == RadialMenuStyle.Office2016White ||
                        this.Style == RadialMenuStyle.Office2016DarkGray || this.Style == RadialMenuStyle.Office2016Black)
                        {
                            // The renderer supplies the disabled centre rim and inner fill only
                            // for these four styles.
                            this.CenterCircleRimColor = RadialMenuRenderer.RadialSliderDisabledCentreRimColor;
                            this.InnerCircleColor = RadialMenuRenderer.RadialSliderDisabledInnerCircleFillColor;
                        }
                    }
                }
            }

            // The centre circle is drawn in both states, after everything else, so it sits on top:
            // a BackColor disc at full CenterCircleRadiusFactor size, an InnerCircleColor disc
            // inset 4 pixels on each side, the icon in that inset box, and a 3-pixel rim stroked
            // over its edge.
            using (SolidBrush InnerbackgroundBrush = new SolidBrush(InnerCircleColor))
            {
                using (Pen pen = new Pen(this.CenterCircleRimColor, 3))
                {
                    // Smoothing is set again because the collapsed state never reaches the earlier
                    // assignment.
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush OuterbackgroundBrush = new SolidBrush(BackColor))
                    {
                        // Example: 300 by 300 with CenterCircleRadiusFactor 60 by 60 fills (120,
                        // 120, 60, 60). That is the same circle the collapsed host Region uses, so
                        // in the collapsed state this disc fills the whole visible area.
                        e.Graphics.FillEllipse(
                              OuterbackgroundBrush,
                              new Rectangle(
                                 this.Width / 2 - CenterCircleRadiusFactor.Width / 2,
                                 this.Height / 2 - CenterCircleRadiusFactor.Height / 2,
                                 CenterCircleRadiusFactor.Width,
                                 CenterCircleRadiusFactor.Height
                                 ));
                    }
                    // Inset box: Width/2 - (CRF.Width/2 - 4) equals Width/2 - CRF.Width/2 + 4, and
                    // the size shrinks by 8. Example: 300 by 300 with 60 by 60 gives (124, 124,
                    // 52, 52), leaving a 4-pixel BackColor ring.
                    e.Graphics.FillEllipse(
                              InnerbackgroundBrush,
                              new Rectangle(
                                 this.Width / 2 - (CenterCircleRadiusFactor.Width / 2 - 4),
                                 this.Height / 2 - (CenterCircleRadiusFactor.Height / 2 - 4),
                                  CenterCircleRadiusFactor.Width - 8,
                                 CenterCircleRadiusFactor.Height - 8
                                 ));

                    // The open menu shows MenuIcon and the collapsed one shows Icon. Either is
                    // drawn into the inset box, and a null image is skipped, leaving the inner
                    // colour.
                    if (MenuVisibility)
                    {
                        if (MenuIcon != null)
                        {

                            Image image = MenuIcon;
                            // DrawImage with a destination rectangle scales the icon to fit the
                            // 8-pixel-smaller box, whatever its own size.
                            e.Graphics.DrawImage(image,
                                          new Rectangle(
                                              this.Width / 2 - (CenterCircleRadiusFactor.Width / 2 - 4),
                                              this.Height / 2 - (CenterCircleRadiusFactor.Height / 2 - 4),
                                              CenterCircleRadiusFactor.Width - 8,
                                              CenterCircleRadiusFactor.Height - 8

                                              ));
                        }
                    }
                    else
                    {
                        if (Icon != null)
                        {
                            Image image = Icon;
                            // Collapsed state: Icon is scaled into the same inset box.
                            e.Graphics.DrawImage(image,
                                          new Rectangle(
                                              this.Width / 2 - (CenterCircleRadiusFactor.Width / 2 - 4),
                                              this.Height / 2 - (CenterCircleRadiusFactor.Height / 2 - 4),
                                              CenterCircleRadiusFactor.Width - 8,
                                              CenterCircleRadiusFactor.Height - 8
                                              ));
                        }
                    }

                    // The rim goes on last so it covers the icon's edge. A 3-pixel pen is centred
                    // on the outline, so it reaches about 1.5 pixels inside and outside the inset
                    // circle, into the 4-pixel BackColor ring.
                    e.Graphics.DrawEllipse(
                        pen,
                        new Rectangle(
                            this.Width / 2 - (CenterCircleRadiusFactor.Width / 2 - 4),
                            this.Height / 2 - (CenterCircleRadiusFactor.Height / 2 - 4),
                            CenterCircleRadiusFactor.Width - 8,
                            CenterCircleRadiusFactor.Height - 8
                            ));
                }
            }
            #endregion
        }

        #endregion
    }
}
