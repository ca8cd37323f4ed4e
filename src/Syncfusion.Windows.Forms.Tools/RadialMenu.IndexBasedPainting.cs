/*
 * Paints the radial menu when entries are placed by their own Index, turning each index into a
 * wedge angle and drawing the wedges in layers on the paint Graphics. A disabled menu first has
 * its rim and centre colours replaced. Then the MenuRegion and ItemRegion of each placed top-level
 * entry are rebuilt from that angle. Drawing then covers either the top-level Items or, when
 * ItemOnLoad is set, that item's own Items: outer arcs with outlines and triangles first, then a
 * centre disc that paints over their inner part, then each wedge's body, clipped image and text,
 * and checked or selected overlays. Four entry kinds are handled in parallel branches that differ
 * in colours and offsets, and each wedge whose content is drawn stores its rounded ItemBounds.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Syncfusion.Windows.Forms;
using System.Security.Cryptography;
using Syncfusion.Runtime.Serialization;
namespace Syncfusion.Windows.Forms.Tools
{
  #region RadialMenu

  // The RadialMenu User control, uses a GraphicsPath, that forms a ring, which is then split into wedges in order to form the RadialMenu.
  // Each Wedge inturn, is split into an outer arc and an inner arc, which forms the RadialMenuItems.
  // Each RadialMenuItem can have RadialMenuSubItems which is also drawn with the help of GraphicsPath.
  // Each RadialMenuItem has a Selected, Checked and Disabled state, to which its layout and its functionalities are based from.
  // Layering has been taken care of with the help of Regions and TransparencyKeys.

  /// <summary>
  /// Represents the <see cref="RadialMenu"></see> control
  /// </summary>
  public partial class RadialMenu : PopupControlContainer, IVisualStyle
  {

      #region RadialMenuPainting

      // This paints the RadialMenu.

      // <returns>void</returns>
      private void DrawIndexBasedMenu(PaintEventArgs e)
      {
          // uiVal limits each pass to WedgeCount entries. Every loop below tests it before
          // handling an entry, and it is set back to 0 before each new loop. What makes it advance
          // differs from pass to pass, as noted at each one. When WedgeCount is 0 the test fails
          // at once, so none of the divisions by WedgeCount inside the loops is reached.
          int uiVal = 0;
          // degrees holds the wedge direction used to place images and text. The content passes
          // overwrite it for each entry with (int)startAngle + index * 360 / WedgeCount. For
          // startAngle 0, index 3 and 8 wedges that is 1080 / 8 = 135, and it reaches DegreesToXY
          // as 360 - 135 = 225.
          double degrees = this.startAngle;
          // A disabled menu recolours its rim and background before anything is drawn, so the
          // outlines and the centre fill below pick up these colours. These are writes to the
          // properties themselves, not local paint colours, so they outlast this paint until
          // OnEnabledChanged puts back the colours OnPaint kept.
          if (!base.Enabled)
          {
              // A disabled menu is recoloured before anything is drawn. That way the rim outlines
              // drawn with RimBackground and the centre disc filled with BackColor use these
              // values in this same paint. In the Default style the rim gets a fixed HTML colour
              // and the centre becomes white.
              if (Style == RadialMenuStyle.Default)
              {
                  this.RimBackground = ColorTranslator.FromHtml("#f1daea");
                  this.BackColor = Color.White;

              }
              else if(RadialMenuRenderer != null)
              {
                  // Among the non-Default styles, only the four Office2016 styles are recoloured,
                  // and only while RadialMenuRenderer is set. Any other style, or a null renderer,
                  // leaves the rim and back colours unchanged even though the menu is disabled.
                  if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White || Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                  {
                      // The rim takes the renderer's disabled slider rim colour. The centre is
                      // made white, as in the Default case, so both recoloured branches share the
                      // same centre.
                      this.RimBackground = RadialMenuRenderer.RadialSliderDisabledRimBackgroundColor;
                      this.BackColor = Color.White;


                  }
              }
          }
          // colorPaletteBackColor fills the whole client ellipse in the palette view. While
          // isBackColorChanged is set, each paint copies BackColor into it. Because this runs
          // after the disabled block, a disabled menu that was just recoloured copies the white
          // assigned above.
          if (this.isBackColorChanged)
              this.colorPaletteBackColor = this.BackColor;
          // All drawing is inside this test. When UseIndexBasedOrder is false the method draws
          // nothing, and only the colour assignments above take effect.
          if (this.UseIndexBasedOrder)
          {
              //To Fill Menu Region
              int itemIndex = 0;
              // Region pass over the top-level Items. It runs before the ItemOnLoad test, so these
              // regions are rebuilt on every paint, even while a sub-level is being drawn. Each
              // wedge starts half a step before its index angle: (int)startAngle + index * (360 /
              // WedgeCount) - 360 / WedgeCount / 2. With startAngle 0 and 8 wedges, index 2 gives
              // 0 + 90 - 22 = 68, because 45 / 2 truncates to 22.
              foreach (Control element in this.Items)
              {
                  // Only the first WedgeCount recognised entries are handled. Each of the four
                  // known kinds advances uiVal even when its Index is -1, so an unplaced entry
                  // still takes one of the WedgeCount slots in this pass. Controls of any other
                  // type are skipped without counting.
                  if (uiVal < this.WedgeCount)
                  {
                      if (element is RadialMenuItem)
                      {
                          // Index -1 marks an entry with no wedge. Such an entry keeps whatever
                          // MenuRegion and ItemRegion it already had. Unlike the drawing passes,
                          // this pass does not compare the index with WedgeCount before computing
                          // the angle.
                          itemIndex = ((element as RadialMenuItem).Index);
                          if (itemIndex != -1)
                          {
                              // Menu items get their regions through a Graphics created on the
                              // control and disposed at the end of this block. Sliders, palettes
                              // and font lists below use the paint Graphics instead. Both receive
                              // the same start angle and assign MenuRegion before ItemRegion.
                              using (Graphics regionGraphics = this.CreateGraphics())
                              {
                                  (element as RadialMenuItem).MenuRegion = GetOuterRegion(regionGraphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2);
                                  (element as RadialMenuItem).ItemRegion = GetItemRegion(regionGraphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - (360 / this.WedgeCount) / 2);
                              }
                              // Only an item with at least one sub-item is passed to
                              // SetIndexbasedItemRegion. An empty Items collection skips the call,
                              // and the item keeps just the two regions set above.
                              if ((element as RadialMenuItem).Items.Count > 0)
                              {
                                  this.SetIndexbasedItemRegion(element as RadialMenuItem);
                              }
                          }
                          uiVal++;
                      }

                      else if (element is RadialMenuSlider)
                      {
                          // Sliders use the same start-angle rule as menu items. A slider at index
                          // 3 of 8 with startAngle 0 starts its regions at 135 - 22 = 113.
                          itemIndex = (element as RadialMenuSlider).Index;
                          if (itemIndex != -1)
                          {
                              (element as RadialMenuSlider).MenuRegion = GetOuterRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2);
                              (element as RadialMenuSlider).ItemRegion = GetItemRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - (360 / this.WedgeCount) / 2);
                          }
                          uiVal++;

                      }
                      else if (element is RadialColorPalette)
                      {
                          // Palette entries follow the same rule. With 6 wedges the step is 60 and
                          // the half step 30, so index 1 at startAngle 0 starts at 60 - 30 = 30,
                          // and index 0 at -30.
                          itemIndex = (element as RadialColorPalette).Index;
                          if (itemIndex != -1)
                          {
                              (element as RadialColorPalette).MenuRegion = GetOuterRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2);
                              (element as RadialColorPalette).ItemRegion = GetItemRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - (360 / this.WedgeCount) / 2);
                          }
                          uiVal++;

                      }
                      else if (element is RadialFontListBox)
                      {
                          // Font list entries follow the same rule. When 360 is not a multiple of
                          // WedgeCount the step truncates: 7 wedges give a step of 51 and a half
                          // step of 25, so index 6 starts at 306 - 25 = 281, and the seven steps
                          // add up to 357.
                          itemIndex = (element as RadialFontListBox).Index;
                          if (itemIndex != -1)
                          {
                              (element as RadialFontListBox).MenuRegion = GetOuterRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2);
                              (element as RadialFontListBox).ItemRegion = GetItemRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - (360 / this.WedgeCount) / 2);
                          }
                          uiVal++;
                      }
                  }
                 
              }

              //To Paint the Menu Items.
              uiVal = 0;
              // The region pass left uiVal at the number of entries it counted, so both counters
              // start again from zero for the drawing passes.
              itemIndex = 0;

              // ItemOnLoad decides what is drawn. When it is null, the top-level Items are painted
              // here. Otherwise the else branch paints ItemOnLoad.Items in their place, using the
              // same layering but different per-kind details.
              if (this.ItemOnLoad == null)
              {
                  // The palette view replaces the wedge layout entirely. The client ellipse is
                  // filled with colorPaletteBackColor, and the early return skips arcs, centre
                  // disc and item content. The regions from the pass above have still been set by
                  // this point.
                  if (this.PiePalatteVisibility)
                  {
                      using (SolidBrush background = new SolidBrush(this.colorPaletteBackColor))
                      {
                          // FillEllipse on ClientRectangle fills the largest ellipse that fits the
                          // control, so a 300 by 300 control gets a circle of diameter 300
                          // starting at its origin. This is the only background the palette view
                          // gets from this method.
                          e.Graphics.FillEllipse(background, this.ClientRectangle);
                      }
                      // This call is the menu's own RadialColorPalette method, which takes the
                      // paint arguments. It is not the RadialColorPalette entry type tested in the
                      // loops below.
                      this.RadialColorPalette(e);
                      return;
                  }
                  // The slider view is tested only after the palette view, so when both flags are
                  // set the palette wins. DrawRadialMenuSlider then paints the view, and the
                  // return leaves arcs, disc and wedges undrawn.
                  if (this.SliderVisibility)
                  {
                      // Unlike the palette view, nothing fills the background before
                      // DrawRadialMenuSlider is called, so whatever it paints is drawn directly on
                      // the paint Graphics.
                      this.DrawRadialMenuSlider(e);
                      return;
                  }
                  // Arc pass: the outer arc of each wedge, with its outline and triangle. It runs
                  // before the centre disc is filled, so any part of an arc inside the inset
                  // ellipse is painted over and only the outer band stays visible.
                  foreach (Control control in this.Items)
                  {

                      // In this pass uiVal advances only for entries that actually get an arc.
                      // Entries skipped here (Index -1, an index at or past WedgeCount, or a menu
                      // item with no sub-items) leave their slot free for later entries.
                      if (uiVal < this.WedgeCount)
                      {

                          if (control is RadialMenuItem)
                          {

                              // A menu item gets an outer arc only when it is placed, its index is
                              // below WedgeCount, and it has at least one sub-item. An item
                              // without sub-items gets no arc, no triangle and no ItemBounds in
                              // this pass and does not count towards uiVal. Its body and content
                              // are still drawn in the content pass.
                              itemIndex = ((control as RadialMenuItem).Index);
                              if (itemIndex != -1 && (control as RadialMenuItem).Items.Count > 0 && itemIndex < this.WedgeCount)
                              {
                                  // MenuSelected chooses OuterArcHighLightedColor over
                                  // OuterArcColor. Within each case, an enabled item uses that
                                  // colour and a disabled Default-style item uses gray. A disabled
                                  // item in another style uses the renderer's disabled arc colour,
                                  // or gets no fill at all when RadialMenuRenderer is null.
                                  if ((control as RadialMenuItem).MenuSelected)
                                  {

                                      if ((control as RadialMenuItem).Enabled)
                                      {
                                          // Each brush is created for one fill and disposed by its
                                          // using block. GetArcRegion receives the same start
                                          // angle as the region pass, so index 2 of 8 at
                                          // startAngle 0 gets 68 here as well.
                                          using (SolidBrush selectedWedgeBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                          {
                                              e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (Style == RadialMenuStyle.Default)
                                      {
                                          // A disabled Default-style item gets the same gray
                                          // whether or not it is MenuSelected, so selection does
                                          // not show on a disabled arc.
                                          using (SolidBrush selectedWedgeBrush = new SolidBrush(Color.Gray))
                                          {
                                              e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (this.RadialMenuRenderer != null)
                                      {
                                          // In the other styles the disabled arc colour comes from
                                          // RadialMenuRenderer. It is again the same for the
                                          // selected and unselected cases.
                                          using (SolidBrush selectedWedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                          {
                                              e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      // The rim outline is drawn after the fill in every case and
                                      // whatever the enabled state. This keeps the two paths from
                                      // GetArcRegion1 and GetArcRegion2 visible on top of the arc
                                      // colour. Pen(Color) creates a one-pixel pen.
                                      using (Pen pen = new Pen(this.RimBackground))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else
                                  {
                                      // An unselected arc uses OuterArcColor when enabled. The
                                      // disabled fallbacks are the same as in the selected case:
                                      // gray for Default, the renderer colour otherwise.
                                      if ((control as RadialMenuItem).Enabled)
                                      {
                                          // The OuterArcColor fill uses the same start angle as
                                          // the highlighted fill, so switching MenuSelected
                                          // changes only the colour, not the area covered.
                                          using (SolidBrush wedgeBrush = new SolidBrush(this.OuterArcColor))
                                          {

                                              e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (Style == RadialMenuStyle.Default)
                                      {
                                          using (SolidBrush wedgeBrush = new SolidBrush(Color.Gray))
                                          {

                                              e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (this.RadialMenuRenderer != null)
                                      {
                                          using (SolidBrush wedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                          {

                                              e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      // The rim outline follows the fill here too, in
                                      // RimBackground. For a disabled menu the block at the top of
                                      // the method has already replaced that colour.
                                      using (Pen pen = new Pen(this.RimBackground))
                                      {

                                          e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  // PaintTriangle is called after the arc and its outline, so
                                  // whatever it draws lands on top of them. It receives the item's
                                  // Enabled and MenuSelected flags alongside the wedge index.
                                  this.PaintTriangle(itemIndex, e.Graphics, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).MenuSelected);

                                  // The item takes a WedgeCount slot only once its arc is drawn.
                                  // ItemBounds is the rectangle from GetSuperAcceleratorLocation
                                  // rounded to whole pixels. Rectangle.Round rounds each value, so
                                  // (10.4, 20.6, 30.2, 40.7) becomes (10, 21, 30, 41).
                                  uiVal++;
                                  (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));
                              }
                          }
                          else if (control is RadialMenuSlider)
                          {
                              // Sliders, palettes and font lists have no sub-item condition. Any
                              // placed entry below WedgeCount gets an arc, an outline, a triangle
                              // and ItemBounds in this pass, with the same colour rules as menu
                              // items.
                              itemIndex = (control as RadialMenuSlider).Index;
                              if (itemIndex != -1)
                              {
                                  // An index at or past WedgeCount draws nothing for the slider
                                  // and does not advance uiVal, leaving the slot for a later
                                  // entry.
                                  if (itemIndex < this.WedgeCount)
                                  {
                                      // The slider's selected and enabled state choose its arc
                                      // colour exactly as for a menu item: highlight or
                                      // OuterArcColor when enabled, gray for a disabled Default
                                      // slider, otherwise the renderer's disabled arc colour.
                                      if ((control as RadialMenuSlider).MenuSelected)
                                      {
                                          if ((control as RadialMenuSlider).Enabled)
                                          {
                                              using (SolidBrush selectedWedgeBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                              {
                                                  e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (Style == RadialMenuStyle.Default)
                                          {
                                              using (SolidBrush selectedWedgeBrush = new SolidBrush(Color.Gray))
                                              {
                                                  e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (this.RadialMenuRenderer != null)
                                          {
                                              using (SolidBrush selectedWedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                              {
                                                  e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          // The outline is drawn after whichever fill was chosen.
                                          // It is drawn even when no fill happened because the
                                          // style is not Default and RadialMenuRenderer is null,
                                          // so the wedge is still outlined.
                                          using (Pen pen = new Pen(this.RimBackground))
                                          {
                                              e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else
                                      {
                                          // An unselected slider arc is OuterArcColor when
                                          // enabled. When disabled, it takes the same fallbacks as
                                          // a selected one.
                                          if ((control as RadialMenuSlider).Enabled)
                                          {
                                              using (SolidBrush wedgeBrush = new SolidBrush(this.OuterArcColor))
                                              {
                                                  e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (Style == RadialMenuStyle.Default)
                                          {
                                              using (SolidBrush wedgeBrush = new SolidBrush(Color.Gray))
                                              {
                                                  e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (this.RadialMenuRenderer != null)
                                          {
                                              using (SolidBrush wedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                              {
                                                  e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          using (Pen pen = new Pen(this.RimBackground))
                                          {
                                              e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                          }
                                      }
                                      // Triangle, slot count and ItemBounds follow the arc, in the
                                      // same order as for menu items. A disabled slider still gets
                                      // its triangle and bounds.
                                      this.PaintTriangle(itemIndex, e.Graphics, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).MenuSelected);
                                      uiVal++;
                                      (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));
                                  }

                              }
                          }
                          else if (control is RadialColorPalette)
                          {
                              // A palette entry's arc depends only on its placement and range, not
                              // on any sub-items, matching the slider branch.
                              itemIndex = (control as RadialColorPalette).Index;
                              if (itemIndex != -1)
                              {
                                  if (itemIndex < this.WedgeCount)
                                  {
                                      // Palette arcs use the same colour choice as menu items and
                                      // sliders, driven by the palette entry's own MenuSelected
                                      // and Enabled flags rather than by the menu's.
                                      if ((control as RadialColorPalette).MenuSelected)
                                      {
                                          if ((control as RadialColorPalette).Enabled)
                                          {
                                              using (SolidBrush selectedWedgeBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                              {
                                                  e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (Style == RadialMenuStyle.Default)
                                          {
                                              using (SolidBrush selectedWedgeBrush = new SolidBrush(Color.Gray))
                                              {
                                                  e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (this.RadialMenuRenderer != null)
                                          {
                                              using (SolidBrush selectedWedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                              {
                                                  e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          // Rim outlines for a selected palette arc are drawn over
                                          // the fill with RimBackground, just as for the other
                                          // kinds.
                                          using (Pen pen = new Pen(this.RimBackground))
                                          {
                                              e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else
                                      {
                                          // An unselected palette arc is OuterArcColor when
                                          // enabled; disabled, it becomes gray in Default or the
                                          // renderer colour in the Office styles.
                                          if ((control as RadialColorPalette).Enabled)
                                          {
                                              using (SolidBrush wedgeBrush = new SolidBrush(this.OuterArcColor))
                                              {
                                                  e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (Style == RadialMenuStyle.Default)
                                          {
                                              using (SolidBrush wedgeBrush = new SolidBrush(Color.Gray))
                                              {
                                                  e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (this.RadialMenuRenderer != null)
                                          {
                                              using (SolidBrush wedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                              {
                                                  e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          using (Pen pen = new Pen(this.RimBackground))
                                          {
                                              e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                          }
                                      }
                                      // The palette's triangle and ItemBounds are set once its arc
                                      // is drawn, and only then does it use up one WedgeCount
                                      // slot.
                                      this.PaintTriangle(itemIndex, e.Graphics, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).MenuSelected);
                                      uiVal++;
                                      (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));

                                  }
                              }
                          }
                          else if (control is RadialFontListBox)
                          {
                              // Font list entries are the last kind handled in the arc pass. They
                              // follow the same rules: placed, below WedgeCount, and no sub-item
                              // condition.
                              itemIndex = (control as RadialFontListBox).Index;
                              if (itemIndex != -1)
                              {
                                  if (itemIndex < this.WedgeCount)
                                  {
                                      // The font list entry's own MenuSelected and Enabled pick
                                      // the arc colour, as for the other kinds.
                                      if ((control as RadialFontListBox).MenuSelected)
                                      {
                                          if ((control as RadialFontListBox).Enabled)
                                          {
                                              using (SolidBrush selectedWedgeBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                              {
                                                  e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (Style == RadialMenuStyle.Default)
                                          {
                                              using (SolidBrush selectedWedgeBrush = new SolidBrush(Color.Gray))
                                              {
                                                  e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (this.RadialMenuRenderer != null)
                                          {
                                              using (SolidBrush selectedWedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                              {
                                                  e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          using (Pen pen = new Pen(this.RimBackground))
                                          {
                                              e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else
                                      {
                                          // An unselected font list arc uses OuterArcColor when
                                          // enabled, and gray or the renderer's colour when
                                          // disabled, depending on Style.
                                          if ((control as RadialFontListBox).Enabled)
                                          {
                                              using (SolidBrush wedgeBrush = new SolidBrush(this.OuterArcColor))
                                              {
                                                  e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (Style == RadialMenuStyle.Default)
                                          {
                                              using (SolidBrush wedgeBrush = new SolidBrush(Color.Gray))
                                              {
                                                  e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          else if (this.RadialMenuRenderer != null)
                                          {
                                              using (SolidBrush wedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                              {
                                                  e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              }
                                          }
                                          using (Pen pen = new Pen(this.RimBackground))
                                          {
                                              e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                              e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                          }
                                      }
                                      // The font list's triangle, slot and ItemBounds follow its
                                      // arc. An entry that reaches here is the last that can fill
                                      // the final slot when all WedgeCount slots are taken.
                                      this.PaintTriangle(itemIndex, e.Graphics, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).MenuSelected);
                                      uiVal++;
                                      (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));

                                  }
                              }
                          }
                      }
                  }

                  // Centre disc: the ellipse is inset by OuterRimThickness on every side, so a 300
                  // by 300 menu with a thickness of 30 fills (30, 30, 240, 240) with BackColor. It
                  // covers the inner part of every arc just drawn and gives the wedge bodies drawn
                  // next a plain background.
                  using (SolidBrush centerBackBrush = new SolidBrush(this.BackColor))
                  {
                      // A thickness of 0 makes the disc fill the full client ellipse and cover the
                      // arcs entirely. Twice the thickness at or above the width leaves no
                      // positive size to fill.
                      e.Graphics.FillEllipse(centerBackBrush, new Rectangle(this.OuterRimThickness, this.OuterRimThickness, this.Width - 2 * this.OuterRimThickness, this.Height - 2 * this.OuterRimThickness));
                  }
                  // The content pass keeps its own count, so uiVal starts again from zero here.
                  uiVal = 0;

                  // Content pass: for each placed wedge the body from GetItemPath is filled, then
                  // the image and text are drawn clipped to the outer path, then checked and
                  // selected overlays. A menu item needs no sub-items here. Each kind takes a
                  // WedgeCount slot only when its index is placed and below WedgeCount.
                  foreach (Control control in this.Items)
                  {

                      if (uiVal < this.WedgeCount)
                      {
                          if (control is RadialMenuItem)
                          {

                              itemIndex = (control as RadialMenuItem).Index;
                              // degrees multiplies before it divides, so it can differ by a degree
                              // from the step used for the regions. With 7 wedges, index 3 gives
                              // 1080 / 7 = 154, while 3 * (360 / 7) is 153. It is computed before
                              // the index test, so for index -1 it is set but not used.
                              degrees = (int)this.startAngle + itemIndex * 360 / this.WedgeCount;
                              // Index -1 and indexes at or past WedgeCount are skipped without
                              // counting, so they get no body, content or ItemBounds in this pass.
                              if (itemIndex != -1 && itemIndex < this.WedgeCount)
                              {

                                  // An enabled item's body uses its BackColor. While
                                  // isBackColorChanged is false, the backColor field is reset
                                  // first: to white in the Default style, or to the renderer's
                                  // item colour in the Office2016 styles. Because this happens on
                                  // every paint, a change of Style shows on the next one.
                                  if ((control as RadialMenuItem).Enabled)
                                  {
                                      if (!(control as RadialMenuItem).isBackColorChanged)
                                      {
                                          if (Style == RadialMenuStyle.Default)
                                          {
                                              (control as RadialMenuItem).backColor = Color.White;
                                          }
                                          else if (this.RadialMenuRenderer != null)
                                          {
                                              if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White || Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                                              {
                                                  (control as RadialMenuItem).backColor = this.RadialMenuRenderer.RadialMenuItemBackcolor;

                                              }
                                          }
                                      }
                                      // The fill reads the BackColor property after the field
                                      // above has been set. It paints the body from GetItemPath
                                      // over the centre disc.
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialMenuItem).BackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (Style == RadialMenuStyle.Default)
                                  {
                                      // A disabled item's body uses the item's DisabledColor in
                                      // the Default style and the renderer's disabled back colour
                                      // otherwise. With a non-Default style and no renderer
                                      // nothing is filled, and the disc colour shows through.
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialMenuItem).DisabledColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (this.RadialMenuRenderer != null)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush(this.RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  //To draw OuterPathContents
                                  StringFormat format = new StringFormat();
                                  format.Alignment = StringAlignment.Center;
                                  format.Trimming = StringTrimming.EllipsisCharacter;
                                  // Default content point: DegreesToXY gets the mirrored angle 360
                                  // - degrees, a distance of Width / 2 - Width / 5, and a base
                                  // point 12 left of and 22 above the centre. On a 300-pixel-wide
                                  // menu the distance is 150 - 60 = 90. Only an image with no size
                                  // change in ImageAboveText is drawn at this point; every other
                                  // case computes its own.
                                  PointF points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - 12, this.Height / 2 - 22));
                                  // The text is measured once with the item's Font. Its size
                                  // centres the text in each layout below, so wider text moves its
                                  // box further left and taller text further up.
                                  Size size = TextRenderer.MeasureText((control as RadialMenuItem).Text, (control as RadialMenuItem).Font);

                                  // The clip limits images, text, and the checked and selected
                                  // fills to this item's outer path until ResetClip, so nothing
                                  // spills into neighbouring wedges.
                                  e.Graphics.SetClip(this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                  // DisplayStyle is a menu-wide property, so every wedge in this
                                  // pass uses the same layout. A value matching none of the four
                                  // cases draws neither image nor text, but overlays and
                                  // ItemBounds still follow.
                                  switch (DisplayStyle)
                                  {
                                      case DisplayStyle.ImageAboveText:
                                          // An image is drawn only when ImageCollection is
                                          // non-empty and ImageIndex is neither -1 nor past its
                                          // end. Otherwise only the text is drawn.
                                          // ImageSizeChanged chooses the item's own ImageSize over
                                          // the menu's MenuItemImageSize.
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuItem).ImageIndex < this.ImageCollection.Count && (control as RadialMenuItem).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // A resized image is recentred on its own size: half
                                                  // its width left of centre and its height minus 2
                                                  // above it. A 32 by 32 image gets a base point 16
                                                  // left and 30 up. A 24 by 24 image gets exactly the
                                                  // default point, 12 left and 22 up.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuItem).ImageSize.Width / 2, this.Height / 2 - ((control as RadialMenuItem).ImageSize.Height - 2)));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).ImageSize);

                                              }
                                              else
                                              {
                                                  // An image with no size change is drawn at
                                                  // MenuItemImageSize from the default point computed
                                                  // before the switch.
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text box sits below the image: centred on the
                                          // measured size, then moved 4 right and 10 down. For
                                          // text measuring 60 by 16 on a 300 by 300 menu the base
                                          // point is (150 - 30 + 4, 150 - 8 + 10) = (124, 152)
                                          // before DegreesToXY applies angle and distance.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 + 10));
                                          // Enabled text uses the item's ForeColor. A disabled
                                          // menu item's text in this pass is gray in every style,
                                          // whereas the other kinds use the renderer's disabled
                                          // fore colour outside the Default style.
                                          if ((control as RadialMenuItem).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuItem).ForeColor))
                                              {
                                                  // The layout rectangle is a quarter of the width
                                                  // wide and Height / WedgeCount tall, 75 by 37 for a
                                                  // 300 by 300 menu with 8 wedges. Longer text wraps
                                                  // inside it and is also cut by the clip.
                                                  e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          break;
                                      case DisplayStyle.TextAboveImage:

                                          // TextAboveImage puts the image below the text. In the
                                          // default point, -height / 2 + height / 2 cancels
                                          // exactly, even for odd heights, so the image top sits
                                          // at Height / 2 - 2 whatever MenuItemImageSize is.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2 + this.MenuItemImageSize.Height / 2 - 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuItem).ImageIndex < this.ImageCollection.Count && (control as RadialMenuItem).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // The resized point uses the same cancelling terms,
                                                  // so a resized image also sits at Height / 2 - 2,
                                                  // centred horizontally on its own width: a
                                                  // 40-pixel-wide image starts 20 left of centre.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuItem).ImageSize.Width / 2, this.Height / 2 - (control as RadialMenuItem).ImageSize.Height / 2 + (control as RadialMenuItem).ImageSize.Height / 2 - 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text goes 12 above its centred position, the
                                          // counterpart of the 10 below used in ImageAboveText.
                                          // The same 4-pixel shift to the right applies.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 - 12));
                                          if ((control as RadialMenuItem).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuItem).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }

                                          break;
                                      case DisplayStyle.Image:
                                          // Image only: the image is centred on the base point by
                                          // half its size each way, and no text is drawn, though
                                          // the text was measured above.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuItem).ImageIndex < this.ImageCollection.Count && (control as RadialMenuItem).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {

                                                  // A resized image is centred on its own size, so a
                                                  // 40 by 20 image starts 20 left of and 10 above the
                                                  // centre before DegreesToXY is applied.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuItem).ImageSize.Width / 2, this.Height / 2 - (control as RadialMenuItem).ImageSize.Height / 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).ImageSize);
                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          break;
                                      case DisplayStyle.Text:
                                          // Text only: the box is centred on the measured text
                                          // with the same 4-pixel shift right, and no image is
                                          // drawn even when ImageIndex is valid.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2));
                                          if ((control as RadialMenuItem).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuItem).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          break;
                                  }
                                  //To Draw the Selected and Checked Regions.
                                  if ((control as RadialMenuItem).Checked)
                                  {
                                      // A checked item gets a translucent overlay from
                                      // GetArcRegion3: HighlightedArcColor at alpha 150 of 255
                                      // (about 59 percent) when enabled, and gray at alpha 200
                                      // (about 78 percent) when disabled, whatever the style. The
                                      // clip is still set, so the overlay is cut to the outer
                                      // path.
                                      if ((control as RadialMenuItem).Enabled)
                                      {
                                          using (SolidBrush brush = new SolidBrush(Color.FromArgb(150, this.HighlightedArcColor)))
                                          {
                                              e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else
                                      {
                                          // The disabled checked overlay ignores Style and
                                          // RadialMenuRenderer, unlike the disabled body fill
                                          // above.
                                          using (SolidBrush brush = new SolidBrush(Color.FromArgb(200, Color.Gray)))
                                          {
                                              e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      // The inner and outer outlines are redrawn in the menu's
                                      // BackColor after the overlay, so its edges stay marked
                                      // against the neighbouring wedges.
                                      using (Pen pen = new Pen(this.BackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }

                                  // Selection is drawn after the checked overlay, so an item that
                                  // is both shows the opaque HighlightedArcColor over the
                                  // translucent one. A disabled item shows no selection at all.
                                  if ((control as RadialMenuItem).Selected && (control as RadialMenuItem).Enabled)
                                  {

                                      using (SolidBrush brush = new SolidBrush(this.HighlightedArcColor))
                                      {
                                          e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      // backColor is reset again by the same rule as before the
                                      // body fill, so the outline below uses the same colour as
                                      // that fill whenever isBackColorChanged is false.
                                      if (!(control as RadialMenuItem).isBackColorChanged)
                                      {
                                          if (Style == RadialMenuStyle.Default)
                                          {
                                              (control as RadialMenuItem).backColor = Color.White;
                                          }
                                          else if (this.RadialMenuRenderer != null)
                                          {
                                              if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White || Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                                              {
                                                  (control as RadialMenuItem).backColor = this.RadialMenuRenderer.RadialMenuItemBackcolor;

                                              }
                                          }
                                      }
                                      // The selected outline uses the item's BackColor, while the
                                      // checked outline above uses the menu's.
                                      using (Pen pen = new Pen((control as RadialMenuItem).BackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  // ResetClip returns the shared paint Graphics to unclipped
                                  // drawing once this wedge is done, so later drawing is not held
                                  // inside this item's outer path.
                                  e.Graphics.ResetClip();
                                  (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));
                                  format.Dispose();
                                  // The item takes its WedgeCount slot only after its content is
                                  // drawn, matching the skip rule at the index test.
                                  uiVal++;
                              }
                          }
                          else if (control is RadialMenuSlider)
                          {
                              itemIndex = (control as RadialMenuSlider).Index;
                              // Slider content follows the menu item pattern with three
                              // differences. The body uses ItemBackColor, there is no Checked
                              // overlay, and disabled text follows the style rather than being
                              // gray throughout.
                              degrees = (int)this.startAngle + itemIndex * 360 / this.WedgeCount;
                              if (itemIndex != -1 && itemIndex < this.WedgeCount)
                              {
                                  //To Fill Forwardbackpath
                                  if ((control as RadialMenuSlider).Enabled)
                                  {
                                      // An enabled slider body is filled with ItemBackColor.
                                      // Unlike a menu item's back colour, it is not reset from the
                                      // style before use.
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialMenuSlider).ItemBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (Style == RadialMenuStyle.Default)
                                  {
                                      // A disabled slider body uses DisabledColor in the Default
                                      // style and the renderer's disabled back colour otherwise.
                                      // With no renderer and another style the body is left
                                      // unfilled.
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialMenuSlider).DisabledColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (this.RadialMenuRenderer != null)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush(this.RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }

                                  //To draw OuterPathContents
                                  StringFormat format = new StringFormat();
                                  format.Alignment = StringAlignment.Center;
                                  // The slider's default point uses the same fixed offset as for
                                  // menu items, 12 left and 22 up, and an image without a size
                                  // change is drawn there.
                                  PointF points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - 12, this.Height / 2 - 22));
                                  Size size = TextRenderer.MeasureText((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font);

                                  // As for menu items, content is clipped to the slider's outer
                                  // path until the clip is reset after the highlight.
                                  e.Graphics.SetClip(this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                  switch (DisplayStyle)
                                  {
                                      case DisplayStyle.ImageAboveText:
                                          
                                          // Image drawing needs a non-empty ImageCollection and an
                                          // ImageIndex that is neither -1 nor past its end. A
                                          // failed check leaves just the text below.
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuSlider).ImageIndex < this.ImageCollection.Count && (control as RadialMenuSlider).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // A resized slider image is placed at Height / 2 - h
                                                  // / 2 + h / 2 - 2, which reduces to Height / 2 - 2,
                                                  // not at h - 2 as a menu item's is. A 32-pixel-high
                                                  // image therefore starts 2 above centre here instead
                                                  // of 30.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuSlider).ImageSize.Width/2, this.Height / 2 - (control as RadialMenuSlider).ImageSize.Height / 2+((control as RadialMenuSlider).ImageSize.Height/2) - 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text goes below in the usual way: centred on its
                                          // measured size, then 4 right and 10 down. A 40 by 14
                                          // text on a 200-pixel menu starts at (84, 103).
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 + 10));
                                          // A disabled slider's text is gray in the Default style
                                          // and the renderer's disabled fore colour otherwise.
                                          // Without a renderer in another style, no text is drawn.
                                          if ((control is RadialMenuSlider) && (control as RadialMenuSlider).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuSlider).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.TextAboveImage:
                                          // In TextAboveImage the slider image top sits at Height
                                          // / 2 - 2 whether or not the image was resized, since
                                          // both points use the cancelling half-height terms.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2 + this.MenuItemImageSize.Height / 2 - 2));
                                          if ((control is RadialMenuSlider) && this.ImageCollection.Count > 0 && (control as RadialMenuSlider).ImageIndex < this.ImageCollection.Count && (control as RadialMenuSlider).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuSlider).ImageSize.Width / 2, this.Height / 2 - (control as RadialMenuSlider).ImageSize.Height / 2 + (control as RadialMenuSlider).ImageSize.Height / 2 - 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text sits 12 above its centred position with the
                                          // 4-pixel right shift, as for menu items.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 - 12));
                                          if ((control is RadialMenuSlider) && (control as RadialMenuSlider).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuSlider).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.Image:
                                          // Image only: centred on MenuItemImageSize, or on the
                                          // slider's own ImageSize when ImageSizeChanged is set.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuSlider).ImageIndex < this.ImageCollection.Count && (control as RadialMenuSlider).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuSlider).ImageSize.Width / 2, this.Height / 2 - (control as RadialMenuSlider).ImageSize.Height / 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          break;
                                      case DisplayStyle.Text:
                                          // Text only, centred with the 4-pixel shift. The
                                          // disabled colour again depends on the style and on
                                          // whether a renderer is present.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2));
                                          if ((control is RadialMenuSlider) && (control as RadialMenuSlider).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuSlider).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                  }
                                  //To Draw the Selected and Checked Regions.
                                  if ((control is RadialMenuSlider) && (control as RadialMenuSlider).Selected && (control as RadialMenuSlider).Enabled)
                                  {

                                      // A selected, enabled slider gets the opaque
                                      // HighlightedArcColor on GetArcRegion3, still clipped to the
                                      // outer path. Sliders have no translucent checked layer
                                      // beneath it.
                                      using (SolidBrush brush = new SolidBrush(this.HighlightedArcColor))
                                      {
                                          e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      // The outlines use ItemBackColor, the same colour as the
                                      // slider's body fill, so the highlight edge blends with the
                                      // body.
                                      using (Pen pen = new Pen((control as RadialMenuSlider).ItemBackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                 
                                  (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));
                                  format.Dispose();
                                  e.Graphics.ResetClip();
                                  // The slider takes its slot only after drawing. ItemBounds has
                                  // been set and the clip cleared just before.
                                  uiVal++;
                              }



                          }
                          else if (control is RadialColorPalette)
                          {
                              itemIndex = (control as RadialColorPalette).Index;
                              // Palette content is like slider content, but its default point is
                              // built from MenuItemImageSize, half its width left and its height
                              // minus 2 up, instead of the fixed 12 and 22.
                              degrees = (int)this.startAngle + itemIndex * 360 / this.WedgeCount;
                              if (itemIndex != -1 && itemIndex < this.WedgeCount)
                              {
                                  //To Fill Forwardbackpath
                                  if ((control as RadialColorPalette).Enabled)
                                  {
                                      // An enabled palette body uses ItemBackColor. A disabled one
                                      // takes DisabledColor or the renderer's disabled back colour
                                      // according to Style.
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialColorPalette).ItemBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (Style == RadialMenuStyle.Default)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialColorPalette).DisabledColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (this.RadialMenuRenderer != null)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush(this.RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }

                                  //To draw OuterPathContents
                                  StringFormat format = new StringFormat();
                                  format.Alignment = StringAlignment.Center;
                                  // With a 24 by 24 MenuItemImageSize this default equals the
                                  // fixed point used for menu items. With 32 by 32 it is 16 left
                                  // and 30 up of centre.
                                  PointF points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - (this.MenuItemImageSize.Height - 2)));
                                  Size size = TextRenderer.MeasureText((control as RadialColorPalette).Text, (control as RadialColorPalette).Font);

                                  // The clip to the palette's outer path covers the image, the
                                  // text and the selected highlight.
                                  e.Graphics.SetClip(this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                  switch (DisplayStyle)
                                  {
                                      case DisplayStyle.ImageAboveText:
                                          
                                          // The image checks are the same as for the other kinds.
                                          // A failed check leaves only the text.
                                          if (this.ImageCollection.Count > 0 && (control as RadialColorPalette).ImageIndex < this.ImageCollection.Count && (control as RadialColorPalette).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // A resized palette image uses its height minus 2
                                                  // above centre, like a menu item's, so a
                                                  // 20-pixel-high image starts 18 up.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialColorPalette).ImageSize.Width / 2, this.Height / 2 - ((control as RadialColorPalette).ImageSize.Height - 2)));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text goes below the image: centred, then 4 right
                                          // and 10 down.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 + 10));
                                          // In this layout, enabled palette text is drawn in the
                                          // menu's own ForeColor. The other layouts use the
                                          // palette entry's ForeColor.
                                          if ((control is RadialColorPalette) && (control as RadialColorPalette).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush(this.ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.TextAboveImage:
                                          // In TextAboveImage the image top sits at Height / 2 - 2
                                          // for both the default and the resized point.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2 + this.MenuItemImageSize.Height / 2 - 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialColorPalette).ImageIndex < this.ImageCollection.Count && (control as RadialColorPalette).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialColorPalette).ImageSize.Width / 2, this.Height / 2 - (control as RadialColorPalette).ImageSize.Height/2 + (control as RadialColorPalette).ImageSize.Height / 2 - 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text sits 12 above centre and 4 right, measured
                                          // with the palette's Font.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 - 12));
                                          if ((control is RadialColorPalette) && (control  as RadialColorPalette).Enabled)
                                          {
                                              // Here the enabled text uses the palette entry's own
                                              // ForeColor.
                                              using (SolidBrush textColor = new SolidBrush((control as RadialColorPalette).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }


                                          break;
                                      case DisplayStyle.Image:
                                          // Image only, centred on whichever image size
                                          // ImageSizeChanged selects.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialColorPalette).ImageIndex < this.ImageCollection.Count && (control as RadialColorPalette).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialColorPalette).ImageSize.Width / 2, this.Height / 2 - (control as RadialColorPalette).ImageSize.Height / 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          break;
                                      case DisplayStyle.Text:
                                          // Text only. Enabled palette text uses the entry's
                                          // ForeColor; disabled text uses the style's gray or the
                                          // renderer colour.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2));
                                          if ((control is RadialColorPalette) && (control as RadialColorPalette).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialColorPalette).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                  }
                                  //To Draw the Selected Regions.
                                  if ((control is RadialColorPalette) && (control as RadialColorPalette).Selected && (control as RadialColorPalette).Enabled)
                                  {

                                      // A selected, enabled palette gets the opaque highlight.
                                      // Palettes have no Checked overlay.
                                      using (SolidBrush brush = new SolidBrush(this.HighlightedArcColor))
                                      {
                                          e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      // The outlines are drawn in ItemBackColor, matching the
                                      // palette's body fill.
                                      using (Pen pen = new Pen((control as RadialColorPalette).ItemBackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                 
                                  (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));
                                  format.Dispose();
                                  e.Graphics.ResetClip();
                                  // The palette takes its slot only after it has been drawn.
                                  uiVal++;
                              }



                          }
                          else if (control is RadialFontListBox)
                          {
                              itemIndex = (control as RadialFontListBox).Index;
                              // Font list content matches palette content: an ItemBackColor body,
                              // a default point from MenuItemImageSize, and style-dependent
                              // disabled text.
                              degrees = (int)this.startAngle + itemIndex * 360 / this.WedgeCount;
                              if (itemIndex != -1 && itemIndex < this.WedgeCount)
                              {

                                  //To Fill Forwardbackpath
                                  if ((control as RadialFontListBox).Enabled)
                                  {
                                      // An enabled font list body is ItemBackColor. Disabled, it
                                      // becomes DisabledColor in Default or the renderer's
                                      // disabled back colour.
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialFontListBox).ItemBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (Style == RadialMenuStyle.Default)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialFontListBox).DisabledColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (this.RadialMenuRenderer != null)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush(this.RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }

                                  //To draw OuterPathContents
                                  StringFormat format = new StringFormat();
                                  format.Alignment = StringAlignment.Center;
                                  // The default point comes from MenuItemImageSize, as for
                                  // palettes: half its width left and its height minus 2 up.
                                  PointF points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - (this.MenuItemImageSize.Height - 2)));
                                  Size size = TextRenderer.MeasureText((control as RadialFontListBox).Text, (control as RadialFontListBox).Font);

                                  // The clip to the font list's outer path stays in place until
                                  // the highlight has been drawn.
                                  e.Graphics.SetClip(this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                  switch (DisplayStyle)
                                  {
                                      case DisplayStyle.ImageAboveText:

                                          if (this.ImageCollection.Count > 0 && (control as RadialFontListBox).ImageIndex < this.ImageCollection.Count && (control as RadialFontListBox).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // A resized image uses its height minus 2 above
                                                  // centre.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialFontListBox).ImageSize.Width / 2, this.Height / 2 - ((control as RadialFontListBox).ImageSize.Height - 2)));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text goes below the image with the 4 right and 10
                                          // down offsets.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 + 10));
                                          // Enabled font list text uses the entry's own ForeColor
                                          // in every layout.
                                          if ((control as RadialFontListBox).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialFontListBox).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.TextAboveImage:
                                          // In TextAboveImage the image top sits at Height / 2 -
                                          // 2.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2 + this.MenuItemImageSize.Height / 2 - 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialFontListBox).ImageIndex < this.ImageCollection.Count && (control as RadialFontListBox).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialFontListBox).ImageSize.Width / 2, this.Height / 2 - (control as RadialFontListBox).ImageSize.Height / 2 + (control as RadialFontListBox).ImageSize.Height / 2 - 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text sits 12 above centre.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 - 12));
                                          if ((control as RadialFontListBox).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialFontListBox).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }

                                          break;
                                      case DisplayStyle.Image:
                                          // Image only, centred on the chosen size.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialFontListBox).ImageIndex < this.ImageCollection.Count && (control as RadialFontListBox).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialFontListBox).ImageSize.Width / 2, this.Height / 2 - (control as RadialFontListBox).ImageSize.Height / 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          break;
                                      case DisplayStyle.Text:
                                          // Text only, centred with the 4-pixel shift.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2));
                                          if ((control as RadialFontListBox).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialFontListBox).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                  }
                                  //To Draw the Selected Regions.
                                  if ((control as RadialFontListBox).Selected && (control as RadialFontListBox).Enabled)
                                  {

                                      // A selected, enabled font list gets the opaque highlight
                                      // within the clip. Font lists have no Checked overlay.
                                      using (SolidBrush brush = new SolidBrush(this.HighlightedArcColor))
                                      {
                                          e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      // The outlines use ItemBackColor, matching the body fill.
                                      using (Pen pen = new Pen((control as RadialFontListBox).ItemBackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  format.Dispose();
                                  (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));

                                  e.Graphics.ResetClip();
                                  // The font list takes its slot after the clip is cleared.
                                  uiVal++;
                              }



                          }
                      }
                  }
              }
              else
              {
                  // ItemOnLoad branch: the sub-items in ItemOnLoad.Items are painted in place of
                  // the top-level wedges, in the same three layers of arcs, centre disc and
                  // content. The palette and slider views are handled for each sub-item rather
                  // than by an early return. uiVal advances for every sub-item whether it is drawn
                  // or not.
                  uiVal = 0;
                  #region OnLoad
                  //To Fill Menu Region with the new items.
                  foreach (Control control in this.ItemOnLoad.Items)
                  {

                      //To Paint the Menu Items.
                      if (this.PiePalatteVisibility)
                      {
                          // With the palette view on, each sub-item leads to a fill of the client
                          // ellipse and a RadialColorPalette call instead of an arc, so the view
                          // is painted once per sub-item. An empty ItemOnLoad.Items draws nothing
                          // at all.
                          using (SolidBrush background = new SolidBrush(this.colorPaletteBackColor))
                          {
                              e.Graphics.FillEllipse(background, this.ClientRectangle);
                          }
                          this.RadialColorPalette(e);
                      }
                      else if (this.SliderVisibility)
                      {
                          // The slider view is checked only when the palette view is off. Like the
                          // palette view, it paints once per sub-item in place of that sub-item's
                          // arc.
                          this.DrawRadialMenuSlider(e);
                      }
                      else if (uiVal < this.WedgeCount)
                      {

                          if (control is RadialMenuItem)
                          {

                              itemIndex = (control as RadialMenuItem).Index;
                              degrees = (int)this.startAngle + itemIndex * 360 / this.WedgeCount;
                              // A menu sub-item gets an arc only when it is placed, below
                              // WedgeCount, and has sub-items of its own. The arc colour here
                              // depends on MenuSelected alone; Enabled and Style are not
                              // consulted.
                              if (itemIndex != -1 && (control as RadialMenuItem).Items.Count > 0 && itemIndex < this.WedgeCount)
                              {
                                  if ((control as RadialMenuItem).MenuSelected)
                                  {
                                      using (SolidBrush selectedWedgeBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                      {
                                          e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      // The rim outline is drawn in RimBackground over the fill,
                                      // as in the top-level pass.
                                      using (Pen pen = new Pen(this.RimBackground))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else
                                  {
                                      using (SolidBrush wedgeBrush = new SolidBrush(this.OuterArcColor))
                                      {
                                          e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      using (Pen pen = new Pen(this.RimBackground))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  // PaintTriangle still receives Enabled, although the arc colour
                                  // above did not consider it.
                                  this.PaintTriangle(itemIndex, e.Graphics, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).MenuSelected);

                              }
                          }
                          else if (control is RadialMenuSlider && itemIndex < this.WedgeCount)
                          {

                              // A slider sub-item's arc is OuterArcColor when enabled and gray
                              // when disabled. There is no MenuSelected highlight and no style or
                              // renderer lookup.
                              itemIndex = (control as RadialMenuSlider).Index;
                              if (itemIndex != -1)
                              {
                                  if ((control as RadialMenuSlider).Enabled)
                                  {
                                      using (SolidBrush wedgeBrush = new SolidBrush(this.OuterArcColor))
                                      {
                                          e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, (int)this.startAngle + itemIndex * (360 / this.WedgeCount) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else
                                  {
                                      using (SolidBrush wedgeBrush = new SolidBrush(Color.Gray))
                                      {
                                          e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, (int)this.startAngle + itemIndex * (360 / this.WedgeCount) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  // The slider arc is outlined in RimBackground like every other
                                  // arc.
                                  using (Pen pen = new Pen(this.RimBackground))
                                  {
                                      e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                  }
                                  // The triangle receives MenuSelected even though the arc colour
                                  // above ignored it.
                                  this.PaintTriangle(itemIndex, e.Graphics, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).MenuSelected);
                              }
                          }
                          else if (control is RadialColorPalette && itemIndex < this.WedgeCount)
                          {

                              // Palette sub-items use the same selected, enabled and style rules
                              // as in the top-level arc pass.
                              itemIndex = (control as RadialColorPalette).Index;
                              if (itemIndex != -1)
                              {
                                  // MenuSelected picks the highlight; disabled entries fall back
                                  // to gray or the renderer's colour by style.
                                  if ((control as RadialColorPalette).MenuSelected)
                                  {
                                      if ((control as RadialColorPalette).Enabled)
                                      {
                                          using (SolidBrush selectedWedgeBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                          {
                                              e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (Style == RadialMenuStyle.Default)
                                      {
                                          using (SolidBrush selectedWedgeBrush = new SolidBrush(Color.Gray))
                                          {
                                              e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (this.RadialMenuRenderer != null)
                                      {
                                          using (SolidBrush selectedWedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                          {
                                              e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      using (Pen pen = new Pen(this.RimBackground))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else
                                  {
                                      if ((control as RadialColorPalette).Enabled)
                                      {
                                          using (SolidBrush wedgeBrush = new SolidBrush(this.OuterArcColor))
                                          {
                                              e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (Style == RadialMenuStyle.Default)
                                      {
                                          using (SolidBrush wedgeBrush = new SolidBrush(Color.Gray))
                                          {
                                              e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (this.RadialMenuRenderer != null)
                                      {
                                          using (SolidBrush wedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                          {
                                              e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      using (Pen pen = new Pen(this.RimBackground))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  // The palette sub-item's triangle is drawn after its arc and
                                  // outline.
                                  this.PaintTriangle(itemIndex, e.Graphics, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).MenuSelected);
                              }
                          }
                          else if (control is RadialFontListBox && itemIndex < this.WedgeCount)
                          {

                              // Font list sub-items also follow the top-level colour rules for
                              // arcs.
                              itemIndex = (control as RadialFontListBox).Index;
                              if (itemIndex != -1)
                              {
                                  if ((control as RadialFontListBox).MenuSelected)
                                  {
                                      if ((control as RadialFontListBox).Enabled)
                                      {
                                          using (SolidBrush selectedWedgeBrush = new SolidBrush(this.OuterArcHighLightedColor))
                                          {
                                              e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (Style == RadialMenuStyle.Default)
                                      {
                                          using (SolidBrush selectedWedgeBrush = new SolidBrush(Color.Gray))
                                          {
                                              e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (this.RadialMenuRenderer != null)
                                      {
                                          using (SolidBrush selectedWedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                          {
                                              e.Graphics.FillRegion(selectedWedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      using (Pen pen = new Pen(this.RimBackground))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else
                                  {
                                      if ((control as RadialFontListBox).Enabled)
                                      {
                                          using (SolidBrush wedgeBrush = new SolidBrush(this.OuterArcColor))
                                          {
                                              e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (Style == RadialMenuStyle.Default)
                                      {
                                          using (SolidBrush wedgeBrush = new SolidBrush(Color.Gray))
                                          {
                                              e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (this.RadialMenuRenderer != null)
                                      {
                                          using (SolidBrush wedgeBrush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                          {
                                              e.Graphics.FillRegion(wedgeBrush, this.GetArcRegion(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      using (Pen pen = new Pen(this.RimBackground))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetArcRegion1(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetArcRegion2(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  // The font list sub-item's triangle comes last for its wedge.
                                  this.PaintTriangle(itemIndex, e.Graphics, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).MenuSelected);
                              }
                          }
                      }
                      // uiVal advances for every sub-item, drawn or not, so only the first
                      // WedgeCount entries of ItemOnLoad.Items are considered, and an unplaced one
                      // among them still takes a slot. The content loop counts the same way, so
                      // both loops look at the same sub-items.
                      uiVal++;
                  }
                  uiVal = 0;
                  // The centre disc is skipped in the palette view so it does not paint over what
                  // RadialColorPalette drew. In the slider view it is still filled, and the
                  // content loop then calls DrawRadialMenuSlider again on top of it.
                  if (!this.PiePalatteVisibility)
                  {
                      using (SolidBrush centerBackBrush = new SolidBrush(this.BackColor))
                      {
                          // The disc uses the same inset as the top-level one, OuterRimThickness
                          // on each side.
                          e.Graphics.FillEllipse(centerBackBrush, new Rectangle(this.OuterRimThickness, this.OuterRimThickness, this.Width - 2 * this.OuterRimThickness, this.Height - 2 * this.OuterRimThickness));
                      }
                  }
                  //To Fill Regions
                  foreach (Control control in this.ItemOnLoad.Items)
                  {

                      // degrees is reset to 0 for each sub-item and set again only in the
                      // recognised branches, so no angle carries over from the previous sub-item.
                      degrees = 0;
                      // In the slider view each sub-item triggers another DrawRadialMenuSlider
                      // call over the centre disc. The palette view draws nothing in this loop.
                      if (this.SliderVisibility)
                      {
                          this.DrawRadialMenuSlider(e);
                      }
                      else if (!this.PiePalatteVisibility && uiVal < this.WedgeCount)
                      {
                          if (control is RadialMenuItem)
                          {

                              itemIndex = (control as RadialMenuItem).Index;
                              // The angle formula is the same as in the top-level content pass,
                              // multiplying before dividing.
                              degrees = (int)this.startAngle + itemIndex * 360 / this.WedgeCount;
                              // Skipped sub-items still advance uiVal at the end of the loop body.
                              if (itemIndex != -1 && itemIndex < this.WedgeCount)
                              {

                                  //To Fill Forwardbackpath
                                  if ((control as RadialMenuItem).Enabled)
                                  {
                                      // The back colour is reset by the same rule as for top-level
                                      // items, and only while isBackColorChanged is false.
                                      if (!(control as RadialMenuItem).isBackColorChanged)
                                      {
                                          if (Style == RadialMenuStyle.Default)
                                          {
                                              (control as RadialMenuItem).backColor = Color.White;
                                          }
                                          else if (this.RadialMenuRenderer != null)
                                          {
                                              if (Style == RadialMenuStyle.Office2016Colorful || Style == RadialMenuStyle.Office2016White || Style == RadialMenuStyle.Office2016DarkGray || Style == RadialMenuStyle.Office2016Black)
                                              {
                                                  (control as RadialMenuItem).backColor = this.RadialMenuRenderer.RadialMenuItemBackcolor;

                                              }
                                          }
                                      }
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialMenuItem).BackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (Style == RadialMenuStyle.Default)
                                  {
                                      // A disabled sub-item body uses DisabledColor in Default or
                                      // the renderer's disabled back colour otherwise.
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialMenuItem).DisabledColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (this.RadialMenuRenderer != null)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush(this.RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }

                                  //To draw OuterPathContents
                                  StringFormat format = new StringFormat();
                                  format.Alignment = StringAlignment.Center;
                                  // Unlike the top-level pass, a menu sub-item's default point
                                  // comes from MenuItemImageSize: half its width left and its
                                  // height minus 2 above centre.
                                  PointF points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - (this.MenuItemImageSize.Height - 2)));
                                  // The clip is set before the text is measured here.
                                  // TextRenderer.MeasureText does not use this Graphics, so the
                                  // order does not change the measured size.
                                  e.Graphics.SetClip(this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                  Size size = TextRenderer.MeasureText((control as RadialMenuItem).Text, (control as RadialMenuItem).Font);
                                  switch (DisplayStyle)
                                  {
                                      case DisplayStyle.ImageAboveText:

                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuItem).ImageIndex < this.ImageCollection.Count && (control as RadialMenuItem).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // A resized image is placed by its height minus 2
                                                  // above centre.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuItem).ImageSize.Width / 2, this.Height / 2 - ((control as RadialMenuItem).ImageSize.Height - 2)));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text goes below the image: centred, then 4 right
                                          // and 10 down.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 + 10));
                                          if ((control as RadialMenuItem).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuItem).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              // Disabled sub-item text follows the style: gray in
                                              // Default, the renderer's disabled fore colour
                                              // otherwise, and none without a renderer. In the
                                              // top-level pass a disabled menu item's text is gray
                                              // in every style.
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.TextAboveImage:

                                          // In TextAboveImage the image top sits at Height / 2 -
                                          // 2.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2 + this.MenuItemImageSize.Height / 2 - 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuItem).ImageIndex < this.ImageCollection.Count && (control as RadialMenuItem).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuItem).ImageSize.Width / 2, this.Height / 2 - (control as RadialMenuItem).ImageSize.Height / 2 + (control as RadialMenuItem).ImageSize.Height / 2 - 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text sits 12 above centre with the 4-pixel shift.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 - 12));
                                          if ((control as RadialMenuItem).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuItem).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }


                                          break;
                                      case DisplayStyle.Image:
                                          // Image only, centred on the chosen image size.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuItem).ImageIndex < this.ImageCollection.Count && (control as RadialMenuItem).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuItem).ImageSize.Width / 2, this.Height / 2 - (control as RadialMenuItem).ImageSize.Height / 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, (control as RadialMenuItem).ImageSize);
                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuItem).ImageIndex], points, (control as RadialMenuItem).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          break;
                                      case DisplayStyle.Text:
                                          // Text only, centred on the measured size.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2));
                                          if ((control as RadialMenuItem).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuItem).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuItem).Text, (control as RadialMenuItem).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                  }
                                  //To Draw the Selected and Checked Regions.
                                  if ((control as RadialMenuItem).Checked)
                                  {
                                      // A checked sub-item's overlay is the translucent highlight
                                      // when enabled and alpha-200 gray when disabled in the
                                      // Default style. In other styles it uses the renderer's
                                      // disabled arc colour at that colour's own alpha. With no
                                      // renderer there is none.
                                      if ((control as RadialMenuItem).Enabled)
                                      {
                                          using (SolidBrush brush = new SolidBrush(Color.FromArgb(150, this.HighlightedArcColor)))
                                          {
                                              e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (Style == RadialMenuStyle.Default)
                                      {
                                          using (SolidBrush brush = new SolidBrush(Color.FromArgb(200, Color.Gray)))
                                          {
                                              e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      else if (this.RadialMenuRenderer != null)
                                      {
                                          using (SolidBrush brush = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledArcColor))
                                          {
                                              e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          }
                                      }
                                      // The outlines are drawn in the menu's BackColor after the
                                      // checked overlay.
                                      using (Pen pen = new Pen(this.BackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }

                                  }

                                  // Selected sub-items are outlined in the menu's BackColor,
                                  // whereas the top-level pass uses the item's BackColor, and
                                  // backColor is not reset before the outline.
                                  if ((control as RadialMenuItem).Selected && (control as RadialMenuItem).Enabled)
                                  {

                                      using (SolidBrush brush = new SolidBrush(this.HighlightedArcColor))
                                      {
                                          e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      using (Pen pen = new Pen(this.BackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));

                                  format.Dispose();
                                  // The clip is cleared before the next sub-item; this loop does
                                  // not count here, since uiVal advances at the end of the body.
                                  e.Graphics.ResetClip();
                              }
                          }
                          else if (control is RadialMenuSlider)
                          {
                              itemIndex = (control as RadialMenuSlider).Index;
                              // Slider sub-items: when enabled, the body is filled with BackColor,
                              // whereas the top-level pass uses ItemBackColor. The highlight
                              // outline still uses ItemBackColor.
                              degrees = (int)this.startAngle + itemIndex * 360 / this.WedgeCount;
                              if (itemIndex != -1 && itemIndex < this.WedgeCount)
                              {
                                  //To Fill Forwardbackpath
                                  if ((control as RadialMenuSlider).Enabled)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialMenuSlider).BackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (Style == RadialMenuStyle.Default)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialMenuSlider).DisabledColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (this.RadialMenuRenderer != null)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush(this.RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }

                                  //To draw OuterPathContents
                                  StringFormat format = new StringFormat();
                                  format.Alignment = StringAlignment.Center;
                                  // The default point comes from MenuItemImageSize, with the
                                  // height minus 2 above centre.
                                  PointF points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - (this.MenuItemImageSize.Height - 2)));
                                  e.Graphics.SetClip(this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                  Size size = TextRenderer.MeasureText((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font);
                                  switch (DisplayStyle)
                                  {
                                      case DisplayStyle.ImageAboveText:
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuSlider).ImageIndex < this.ImageCollection.Count && (control as RadialMenuSlider).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // A resized image uses its height minus 2, unlike a
                                                  // top-level slider's Height / 2 - 2.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuSlider).ImageSize.Width / 2, this.Height / 2 - ((control as RadialMenuSlider).ImageSize.Height - 2)));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, this.MenuItemImageSize);

                                              }
                                          }
                                          // The text goes below the image: centred, 4 right, 10
                                          // down.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 + 10));
                                          if ((control as RadialMenuSlider).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuSlider).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              // Disabled text is gray in Default or the renderer's
                                              // fore colour, and is absent with no renderer.
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.TextAboveImage:
                                          // In TextAboveImage the image top sits at Height / 2 -
                                          // 2.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2 + this.MenuItemImageSize.Height / 2 - 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuSlider).ImageIndex < this.ImageCollection.Count && (control as RadialMenuSlider).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // The resized image keeps the same Height / 2 - 2
                                                  // top.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuSlider).ImageSize.Width / 2, this.Height / 2 - (control as RadialMenuSlider).ImageSize.Height / 2 + (control as RadialMenuSlider).ImageSize.Height / 2 - 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 - 12));
                                          if ((control as RadialMenuSlider).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuSlider).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.Image:
                                          // Image only, centred on the chosen size.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialMenuSlider).ImageIndex < this.ImageCollection.Count && (control as RadialMenuSlider).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialMenuSlider).ImageSize.Width / 2, this.Height / 2 - (control as RadialMenuSlider).ImageSize.Height / 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, (control as RadialMenuSlider).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialMenuSlider).ImageIndex], points, (control as RadialMenuSlider).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          break;
                                      case DisplayStyle.Text:
                                          // Text only, centred with the 4-pixel shift.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2));
                                          if ((control as RadialMenuSlider).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialMenuSlider).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialMenuSlider).Text, (control as RadialMenuSlider).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                  }
                                  //To Draw the Selected and Checked Regions.
                                  if ((control as RadialMenuSlider).Selected && (control as RadialMenuSlider).Enabled)
                                  {

                                      // Selected and enabled: the opaque highlight is drawn within
                                      // the clip.
                                      using (SolidBrush brush = new SolidBrush(this.HighlightedArcColor))
                                      {
                                          e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      // The outline is drawn in ItemBackColor, which can differ
                                      // from the BackColor used for the body fill above.
                                      using (Pen pen = new Pen((control as RadialMenuSlider).ItemBackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));

                                  format.Dispose();
                                  // The clip is reset once the slider sub-item is done.
                                  e.Graphics.ResetClip();
                              }


                          }
                          else if (control is RadialColorPalette)
                          {
                              itemIndex = (control as RadialColorPalette).Index;
                              // Palette sub-items: an ItemBackColor body and the entry's own
                              // ForeColor in every layout, including ImageAboveText, where the
                              // top-level pass uses the menu's ForeColor.
                              degrees = (int)this.startAngle + itemIndex * 360 / this.WedgeCount;
                              if (itemIndex != -1 && itemIndex < this.WedgeCount)
                              {
                                  //To Fill Forwardbackpath
                                  if ((control as RadialColorPalette).Enabled)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialColorPalette).ItemBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (Style == RadialMenuStyle.Default)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialColorPalette).DisabledColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (this.RadialMenuRenderer != null)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush(this.RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }

                                  //To draw OuterPathContents
                                  StringFormat format = new StringFormat();
                                  format.Alignment = StringAlignment.Center;
                                  // The default point comes from MenuItemImageSize, with the
                                  // height minus 2 above centre.
                                  PointF points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - (this.MenuItemImageSize.Height - 2)));
                                  e.Graphics.SetClip(this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                  Size size = TextRenderer.MeasureText((control as RadialColorPalette).Text, (control as RadialColorPalette).Font);
                                  switch (DisplayStyle)
                                  {
                                      case DisplayStyle.ImageAboveText:
                                          if (this.ImageCollection.Count > 0 && (control as RadialColorPalette).ImageIndex < this.ImageCollection.Count && (control as RadialColorPalette).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // A resized image uses its height minus 2 above
                                                  // centre.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialColorPalette).ImageSize.Width / 2, this.Height / 2 - ((control as RadialColorPalette).ImageSize.Height - 2)));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text goes below the image with the 4 right and 10
                                          // down offsets.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 + 10));
                                          if ((control as RadialColorPalette).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialColorPalette).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.TextAboveImage:
                                          // In TextAboveImage the image top sits at Height / 2 -
                                          // 2.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2 + this.MenuItemImageSize.Height / 2 - 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialColorPalette).ImageIndex < this.ImageCollection.Count && (control as RadialColorPalette).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialColorPalette).ImageSize.Width / 2, this.Height / 2 - (control as RadialColorPalette).ImageSize.Height / 2 + (control as RadialColorPalette).ImageSize.Height / 2 - 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 - 12));
                                          // Enabled text uses the palette entry's ForeColor here
                                          // as well.
                                          if ((control is RadialColorPalette) && ((control as RadialColorPalette).Enabled))
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialColorPalette).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.Image:
                                          // Image only, centred on the chosen size.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialColorPalette).ImageIndex < this.ImageCollection.Count && (control as RadialColorPalette).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialColorPalette).ImageSize.Width / 2, this.Height / 2 - (control as RadialColorPalette).ImageSize.Height / 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, (control as RadialColorPalette).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialColorPalette).ImageIndex], points, (control as RadialColorPalette).Enabled, this.MenuItemImageSize);

                                              }
                                          }
                                          break;
                                      case DisplayStyle.Text:
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2));
                                          // Text only, in the entry's ForeColor when enabled.
                                          if ((control as RadialColorPalette).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialColorPalette).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialColorPalette).Text, (control as RadialColorPalette).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                  }
                                  //To Draw the Selected Regions.
                                  if ((control as RadialColorPalette).Selected && (control as RadialColorPalette).Enabled)
                                  {

                                      // Selected and enabled: the opaque highlight is drawn, with
                                      // no Checked overlay.
                                      using (SolidBrush brush = new SolidBrush(this.HighlightedArcColor))
                                      {
                                          e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      // The outlines are drawn in ItemBackColor, matching the
                                      // body.
                                      using (Pen pen = new Pen((control as RadialColorPalette).ItemBackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));

                                  format.Dispose();
                                  // The clip is reset after the palette sub-item.
                                  e.Graphics.ResetClip();
                              }


                          }
                          else if (control is RadialFontListBox)
                          {
                              itemIndex = (control as RadialFontListBox).Index;
                              // Font list sub-items are drawn the same way as top-level font list
                              // entries: an ItemBackColor body, a default point based on
                              // MenuItemImageSize, and style-dependent disabled text.
                              degrees = (int)this.startAngle + itemIndex * 360 / this.WedgeCount;
                              if (itemIndex != -1 && itemIndex < this.WedgeCount)
                              {
                                  //To Fill Forwardbackpath
                                  if ((control as RadialFontListBox).Enabled)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialFontListBox).ItemBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (Style == RadialMenuStyle.Default)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush((control as RadialFontListBox).DisabledColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }
                                  else if (this.RadialMenuRenderer != null)
                                  {
                                      using (SolidBrush forwardPath = new SolidBrush(this.RadialMenuRenderer.RadialMenuItemDisabledBackColor))
                                      {
                                          e.Graphics.FillPath(forwardPath, this.GetItemPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                  }

                                  //To draw OuterPathContents
                                  StringFormat format = new StringFormat();
                                  format.Alignment = StringAlignment.Center;
                                  // The default point comes from MenuItemImageSize, with the
                                  // height minus 2 above centre.
                                  PointF points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - (this.MenuItemImageSize.Height - 2)));
                                  // Clipping to the outer path starts before measuring, which does
                                  // not affect the measured size.
                                  e.Graphics.SetClip(this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                  Size size = TextRenderer.MeasureText((control as RadialFontListBox).Text, (control as RadialFontListBox).Font);
                                  switch (DisplayStyle)
                                  {
                                      case DisplayStyle.ImageAboveText:
                                          if (this.ImageCollection.Count > 0 && (control as RadialFontListBox).ImageIndex < this.ImageCollection.Count && (control as RadialFontListBox).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // A resized image uses its height minus 2 above
                                                  // centre.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialFontListBox).ImageSize.Width / 2, this.Height / 2 - ((control as RadialFontListBox).ImageSize.Height - 2)));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          // The text goes below the image: centred, 4 right, 10
                                          // down.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 + 10));
                                          if ((control as RadialFontListBox).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialFontListBox).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.TextAboveImage:

                                          // In TextAboveImage the image top sits at Height / 2 -
                                          // 2.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2 + this.MenuItemImageSize.Height / 2 - 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialFontListBox).ImageIndex < this.ImageCollection.Count && (control as RadialFontListBox).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  // The resized image keeps the same top.
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialFontListBox).ImageSize.Width / 2, this.Height / 2 - (control as RadialFontListBox).ImageSize.Height / 2 + (control as RadialFontListBox).ImageSize.Height / 2 - 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2 - 12));
                                          if ((control as RadialFontListBox).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialFontListBox).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                      case DisplayStyle.Image:
                                          // Image only, centred on the chosen size.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - this.MenuItemImageSize.Width / 2, this.Height / 2 - this.MenuItemImageSize.Height / 2));
                                          if (this.ImageCollection.Count > 0 && (control as RadialFontListBox).ImageIndex < this.ImageCollection.Count && (control as RadialFontListBox).ImageIndex != -1)
                                          {
                                              if ((control as IRadialMenuItem).ImageSizeChanged)
                                              {
                                                  points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - (control as RadialFontListBox).ImageSize.Width / 2, this.Height / 2 - (control as RadialFontListBox).ImageSize.Height / 2));
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, (control as RadialFontListBox).ImageSize);

                                              }
                                              else
                                              {
                                                  this.DrawMenuItemImage(e, this.ImageCollection[(control as RadialFontListBox).ImageIndex], points, (control as RadialFontListBox).Enabled, this.MenuItemImageSize);

                                              }

                                          }
                                          break;
                                      case DisplayStyle.Text:
                                          // Text only, centred with the 4-pixel shift.
                                          points = this.DegreesToXY(360 - degrees, this.Width / 2 - this.Width / 5, new Point(this.Width / 2 - size.Width / 2 + 4, this.Height / 2 - size.Height / 2));
                                          if ((control as RadialFontListBox).Enabled)
                                          {
                                              using (SolidBrush textColor = new SolidBrush((control as RadialFontListBox).ForeColor))
                                              {
                                                  e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                              }
                                          }
                                          else
                                          {
                                              if (Style == RadialMenuStyle.Default)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(Color.Gray))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                              else if (this.RadialMenuRenderer != null)
                                              {
                                                  using (SolidBrush textColor = new SolidBrush(this.RadialMenuRenderer.RadialMenuDisabledForeColor))
                                                  {
                                                      e.Graphics.DrawString((control as RadialFontListBox).Text, (control as RadialFontListBox).Font, textColor, new Rectangle((int)points.X, (int)points.Y, this.Width / 4, this.Height / this.WedgeCount));
                                                  }
                                              }
                                          }
                                          break;
                                  }
                                  //To Draw the Selected Regions.
                                  if ((control as RadialFontListBox).Selected && (control as RadialFontListBox).Enabled)
                                  {

                                      // Selected and enabled: the opaque highlight is drawn within
                                      // the clip.
                                      using (SolidBrush brush = new SolidBrush(this.HighlightedArcColor))
                                      {
                                          e.Graphics.FillRegion(brush, this.GetArcRegion3(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                      }
                                      // The outlines are drawn in ItemBackColor, matching the body
                                      // fill.
                                      using (Pen pen = new Pen((control as RadialFontListBox).ItemBackColor))
                                      {
                                          e.Graphics.DrawPath(pen, this.GetInnerPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));
                                          e.Graphics.DrawPath(pen, this.GetOuterPath(e.Graphics, Color.Red, ((int)this.startAngle + itemIndex * (360 / this.WedgeCount)) - 360 / this.WedgeCount / 2));

                                      }
                                  }
                                  format.Dispose();
                                  (control as IRadialMenuItem).ItemBounds = Rectangle.Round(this.GetSuperAcceleratorLocation(itemIndex));

                                  // The clip is reset after the font list sub-item.
                                  e.Graphics.ResetClip();
                              }


                          }
                      }
                      // As in the arc loop, every sub-item advances uiVal, so both loops handle
                      // the same first WedgeCount sub-items.
                      uiVal++;
                  }
              }

                  #endregion









          }
      }


      #endregion


  }
}
#endregion
