/*
 * Turns a mouse release on the radial menu into navigation: opening or closing it from the centre,
 * picking colours, moving the slider, checking and running items, drilling into sub-levels and
 * stepping back one level. OnMouseUp acts only on a release at the exact press point after the
 * transition has finished. It then branches on CheckInSideTheCircle, on ItemOnLoad (null at the
 * top level, otherwise the item whose children are shown) and on the SliderVisibility,
 * PiePalatteVisibility and ColorCollectionVisibility flags. Each level change raises a cancellable
 * opening event, runs the transition calls, updates those flags and raises an opened event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Provides an easy to navigate radial menu that offers 
	/// multilevel menu systems for displaying multiple choices.
	/// </summary>
	/// <example>
	/// Below example shows how to add RadialMenu to your form
	/// <code>
	/// //Create new instance of radial menu
	/// RadialMenu radialMenu = new RadialMenu();
	/// 
	/// //Set properties
	/// radialMenu.SetBounds(20, 30, 80, 120);
	/// 
	/// //Add radial menu to form controls
	/// this.Controls.Add(radialMenu);
	/// </code>
	/// </example>
    public partial class RadialMenu : PopupControlContainer, IVisualStyle
    {
        /// <summary>
        /// Show the appropriate method after mouse up event is peformed.
        /// </summary>
        /// <param name="e">MouseEvenArgs</param>

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The pressed state is cleared first, whatever else this release turns out to do.
            MouseDownCheck = false;

            // Cursor.Position is in screen coordinates and must equal GetMouseDownPoint exactly. A
            // shift of a single pixel between press and release marks the gesture as a move, and a
            // moved gesture skips all of the handling below.
            if (System.Windows.Forms.Cursor.Position == this.GetMouseDownPoint)
            {
                MosueDownWithMove = false;
            }
            else
            {
                MosueDownWithMove = true;
            }


            // Everything inside this block, including base.OnMouseUp, runs only for an unmoved
            // click once radialMenuTransition reports TransitionOvered. A drag, or a release while
            // a transition is still running, reaches only the RefreshingItem call at the end.
            if (!MosueDownWithMove && this.radialMenuTransition.TransitionOvered)
            {
                // The centre uses integer division, so a control of 201 by 151 pixels gets an
                // origin of (100, 75).
                origin = new Point(Width / 2, Height / 2);

                MousePressed = false;

                // The gap is taken from TransitionSpeed before any Display or Hide call below, so
                // every transition started by this release uses the current speed.
                radialMenuTransition.TransitionGab = TransitionSpeed;

                // Zoom is the default effect; the branches that open or close the menu or a colour
                // group set SpinAndZoom or Spin before starting their transition.
                radialMenuTransition.ControlTransitionTypes = Transition.TransitionTypes.Zoom;

                // Count holds a control's position in the list being walked and is compared with
                // WedgeCount, so only the first WedgeCount positions can react.
                int Count = 0;

                // A release inside the circle either toggles the menu or steps back a level; a
                // release outside it is handled further down.
                if (CheckInSideTheCircle(e.Location))
                {
                    // A closed menu opens; an open menu closes in the next branch, but only at the
                    // top level with no slider or pie palette level showing.
                    if (!MenuVisibility)
                    {
                        MenuVisibility = true;

                        radialMenuTransition.ControlTransitionTypes = Transition.TransitionTypes.SpinAndZoom;

                        if (EnableTransition)
                        {
                            // With transitions on, the control is hidden before Display is called;
                            // with them off, Display is called on the control as it stands.
                            this.Visible = false;
                        }

                        radialMenuTransition.Display(this, true, radialMenuTransition.NormalTransition);

                        // StopAll follows Display here, as it follows most Display and Hide calls
                        // in this method.
                        radialMenuTransition.StopAll();

                        // Items are marked visible only when both items and SuperAccelerator are
                        // set; otherwise the menu opens without touching their IsVisible values.
                        if (items != null && this.SuperAccelerator != null)
                        {
                            foreach (Control item in Items)
                            {
                                if (item is IRadialMenuItem)
                                {
                                    (item as IRadialMenuItem).IsVisible = true;

                                    // visibleCollection is the list the step-back branch below
                                    // walks when it decides which items to show again.
                                    visibleCollection.Add(item);
                                }
                            }
                        }


                    }
                    else if (ItemOnLoad == null && !this.SliderVisibility && !this.PiePalatteVisibility)
                    {
                        // Closing from the centre uses SpinAndZoom; Hide runs only when
                        // transitions are enabled, and StopAll runs either way.
                        radialMenuTransition.ControlTransitionTypes = Transition.TransitionTypes.SpinAndZoom;

                        if (EnableTransition)
                        {
                            radialMenuTransition.Hide(this, true, radialMenuTransition.NormalTransition);
                        }

                        radialMenuTransition.StopAll();

                        // TransitionOvered is read again after StopAll. Only when it is true does
                        // the menu record itself as closed, call Display and set Visible back to
                        // true.
                        if (radialMenuTransition.TransitionOvered)
                        {
                            MenuVisibility = false;

                            radialMenuTransition.Display(this, true, radialMenuTransition.NormalTransition);

                            radialMenuTransition.StopAll();

                            this.Visible = true;
                        }



                    }
                }

                // A release outside the circle while the slider level is open moves the slider:
                // SetAngleValue derives Angle from the point, and an Angle of exactly 0 skips the
                // ValueChanged call.
                if (radialMenuTransition.TransitionOvered && !CheckInSideTheCircle(e.Location) && this.SliderVisibility)
                {
                    this.SetAngleValue(e.Location);

                    if (this.Angle != 0)
                    {
                        this.RadialSlider.ValueChanged(e.Location);

                    }
                }


                // The hit-testing below also requires a finished transition, so it does nothing
                // while one started above is still running.
                if (radialMenuTransition.TransitionOvered)
                {
                    // Outside the circle the release is matched against colour regions or wedge
                    // regions, depending on which level is showing.
                    if (!CheckInSideTheCircle(e.Location))
                    {
                        // ItemOnLoad is null at the top level, so the wedges tested here are the
                        // menu's own Items.
                        if (ItemOnLoad == null)
                        {
                            // A colour group's eight colours are showing. They are tested from
                            // Color1 to Color8, each by its inner or outer region, and only the
                            // first match is sent.
                            if (this.ColorCollectionVisibility)
                            {
                                // Example: a point inside both Color2Region and Color3OuterRegion
                                // sends Color2, because Color2 is tested before Color3.
                                if (this.VisibleColorCollection.Color1Region.IsVisible(e.Location) || this.VisibleColorCollection.Color1OuterRegion.IsVisible(e.Location))
                                {
                                    // ValueChanged receives the release point together with the
                                    // matched colour.
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color1);
                                }
                                else if (this.VisibleColorCollection.Color2Region.IsVisible(e.Location) || this.VisibleColorCollection.Color2OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color2);
                                }
                                else if (this.VisibleColorCollection.Color3Region.IsVisible(e.Location) || this.VisibleColorCollection.Color3OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color3);
                                }
                                else if (this.VisibleColorCollection.Color4Region.IsVisible(e.Location) || this.VisibleColorCollection.Color4OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color4);
                                }
                                else if (this.VisibleColorCollection.Color5Region.IsVisible(e.Location) || this.VisibleColorCollection.Color5OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color5);
                                }
                                else if (this.VisibleColorCollection.Color6Region.IsVisible(e.Location) || this.VisibleColorCollection.Color6OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color6);
                                }
                                else if (this.VisibleColorCollection.Color7Region.IsVisible(e.Location) || this.VisibleColorCollection.Color7OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color7);
                                }
                                else if (this.VisibleColorCollection.Color8Region.IsVisible(e.Location) || this.VisibleColorCollection.Color8OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color8);
                                }

                            }
                            else if (this.PiePalatteVisibility)
                            {
                                // The pie palette is showing: each colour group in
                                // DefaultColorPaletteItemCollection is tested in turn.
                                foreach (ColorCollection colCol in this.PieColorPalatte.DefaultColorPaletteItemCollection)
                                {
                                    // A release in a group's inner region picks that group's
                                    // Color1 at once, without opening the group.
                                    if (colCol.ItemInnerRegion.IsVisible(e.Location))
                                    {
                                        this.PieColorPalatte.ValueChanged(e.Location, colCol.Color1);
                                    }
                                    // A release in a group's outer region opens its eight colours,
                                    // but only while no group is open; once one group opens in
                                    // this loop, later groups are not opened.
                                    if (colCol.ItemRegion.IsVisible(e.Location) && !this.ColorCollectionVisibility)
                                    {
                                        // Cancel starts false; a NextLevelOpening handler that
                                        // sets it true keeps the pie palette showing.
                                        NextLevelOpening args = new NextLevelOpening(this, false, this.PieColorPalatte);

                                        this.NextLevelOpening(this, args);

                                        if (!args.Cancel)
                                        {
                                            // Opening a colour group uses a Spin transition.
                                            this.radialMenuTransition.ControlTransitionTypes = Transition.TransitionTypes.Spin;

                                            if (this.EnableTransition)
                                            {
                                                this.Visible = false;
                                            }

                                            // The group is stored and the flag set before Display,
                                            // so the next repaint and later releases see the
                                            // group's colours.
                                            this.VisibleColorCollection = colCol;

                                            this.ColorCollectionVisibility = true;

                                            this.radialMenuTransition.Display(this, true, this.radialMenuTransition.NormalTransition);

                                            this.radialMenuTransition.StopAll();
                                        }

                                        NextLevelOpened argNext = new NextLevelOpened(this, this.PieColorPalatte);

                                        this.NextLevelOpened(this, argNext);
                                    }
                                }

                            }
                            else
                            {
                                // Top-level controls are walked in order. Each type follows the
                                // same pattern: PerformMouseUp on an ItemRegion hit, then a
                                // drill-down test chosen by DrillDown.
                                foreach (Control con in Items)
                                {
                                    // A wedge opened its level: the wedges after it, whose regions
                                    // that level's repaint moved, are not hit-tested.
                                    if (ItemOnLoad != null)
                                    {
                                        break;
                                    }
                                    if (con is RadialMenuItem)
                                    {
                                        if ((con as RadialMenuItem).Enabled)
                                        {
                                            // An item without an ItemRegion is skipped. Only the
                                            // first WedgeCount positions are tested: with
                                            // WedgeCount 6 and eight controls, the items at
                                            // positions 6 and 7 are never matched here.
                                            if ((con as RadialMenuItem).ItemRegion != null && Count < this.WedgeCount)
                                            {
                                                // PerformMouseUp and the check-state change run only
                                                // for a hit in ItemRegion, and only while neither
                                                // the slider nor the pie palette level is open. A
                                                // hit in MenuRegion alone can still drill down
                                                // below.
                                                if ((con as RadialMenuItem).ItemRegion.IsVisible(e.Location) && !SliderVisibility && !PiePalatteVisibility && (con as RadialMenuItem).Enabled)
                                                {
                                                    (con as RadialMenuItem).PerformMouseUp(e);

                                                    // For an Option item CheckOptionCheckedState runs
                                                    // first and Checked is then set to true, so the
                                                    // clicked item always ends checked, even if it was
                                                    // checked already. A Valued item toggles instead.
                                                    if ((con as RadialMenuItem).CheckMode == CheckMode.Option)
                                                    {
                                                        this.CheckOptionCheckedState(con as RadialMenuItem);

                                                        (con as RadialMenuItem).Checked = true;
                                                    }
                                                    else if ((con as RadialMenuItem).CheckMode == CheckMode.Valued)
                                                    {
                                                        (con as RadialMenuItem).Checked = !(con as RadialMenuItem).Checked;
                                                    }
                                                }

                                                // DrillDown picks the region that opens the item's
                                                // level: Outer uses MenuRegion, Inner uses
                                                // ItemRegion and Both accepts either. The else-if
                                                // chain calls RadialMenuItemDrillDown at most once
                                                // per item, after PerformMouseUp above.
                                                if ((con as RadialMenuItem).MenuRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Outer && !SliderVisibility && !PiePalatteVisibility)
                                                {
                                                    this.RadialMenuItemDrillDown(con as RadialMenuItem);

                                                }
                                                else if ((con as RadialMenuItem).ItemRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Inner && !SliderVisibility && !PiePalatteVisibility)
                                                {
                                                    this.RadialMenuItemDrillDown(con as RadialMenuItem);


                                                }
                                                else if (((con as RadialMenuItem).MenuRegion.IsVisible(e.Location) || (con as RadialMenuItem).ItemRegion.IsVisible(e.Location)) && (this.DrillDown == DrillDown.Both && !SliderVisibility && !PiePalatteVisibility))
                                                {
                                                    this.RadialMenuItemDrillDown(con as RadialMenuItem);


                                                }
                                            }



                                        }


                                    }
                                    else if (con is RadialMenuSlider)
                                    {
                                        // A disabled slider wedge neither receives the release nor
                                        // opens its level.
                                        if ((con as RadialMenuSlider).Enabled)
                                        {
                                            if ((con as RadialMenuSlider).ItemRegion != null)
                                            {
                                                // A release on the slider wedge's ItemRegion goes to
                                                // its PerformMouseUp before any drill-down test.
                                                if ((con as RadialMenuSlider).ItemRegion.IsVisible(e.Location) && !SliderVisibility && !PiePalatteVisibility)
                                                {
                                                    (con as RadialMenuSlider).PerformMouseUp(e);
                                                }


                                                // RadialMenuSliderDrillDown opens the slider level
                                                // when the region chosen by DrillDown was hit.
                                                if (Count < this.WedgeCount && (con as RadialMenuSlider).MenuRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Outer && !this.SliderVisibility)
                                                {
                                                    this.RadialMenuSliderDrillDown(con as RadialMenuSlider);

                                                }
                                                else if ((con as RadialMenuSlider).ItemRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Inner && !this.SliderVisibility && !this.PiePalatteVisibility)
                                                {
                                                    this.RadialMenuSliderDrillDown(con as RadialMenuSlider);

                                                }
                                                else if (((con as RadialMenuSlider).MenuRegion.IsVisible(e.Location) || (con as RadialMenuSlider).ItemRegion.IsVisible(e.Location)) && (this.DrillDown == DrillDown.Both && !this.SliderVisibility && !PiePalatteVisibility))
                                                {
                                                    this.RadialMenuSliderDrillDown(con as RadialMenuSlider);

                                                }
                                            }
                                        }


                                    }
                                    else if (con is RadialColorPalette)
                                    {
                                        // Colour palette wedges follow the same pattern. Drilling
                                        // in opens the pie palette level through
                                        // RadialColorPaletteDrillDown.
                                        if ((con as RadialColorPalette).Enabled)
                                        {
                                            if ((con as RadialColorPalette).ItemRegion != null)
                                            {
                                                if ((con as RadialColorPalette).ItemRegion.IsVisible(e.Location) && !this.SliderVisibility && !this.PiePalatteVisibility)
                                                {
                                                    (con as RadialColorPalette).PerformMouseUp(e);
                                                }

                                                // The Outer case requires a MenuRegion hit at a
                                                // position below WedgeCount; Inner needs an
                                                // ItemRegion hit, and Both needs a hit in either
                                                // region.
                                                if (Count < this.WedgeCount && (con as RadialColorPalette).MenuRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Outer && !this.PiePalatteVisibility && !this.SliderVisibility)
                                                {
                                                    this.RadialColorPaletteDrillDown(con as RadialColorPalette);

                                                }
                                                else if ((con as RadialColorPalette).ItemRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Inner && !this.SliderVisibility && !this.PiePalatteVisibility)
                                                {
                                                    this.RadialColorPaletteDrillDown(con as RadialColorPalette);


                                                }
                                                else if (((con as RadialColorPalette).MenuRegion.IsVisible(e.Location) || (con as RadialColorPalette).ItemRegion.IsVisible(e.Location)) && (this.DrillDown == DrillDown.Both && !this.SliderVisibility && !this.PiePalatteVisibility))
                                                {
                                                    this.RadialColorPaletteDrillDown(con as RadialColorPalette);


                                                }
                                            }
                                        }


                                    }
                                    else if (con is RadialFontListBox)
                                    {
                                        // Font list box wedges follow the same pattern with
                                        // RadialFontListBoxDrillDown.
                                        if ((con as RadialFontListBox).Enabled)
                                        {
                                            if ((con as RadialFontListBox).ItemRegion != null)
                                            {
                                                if ((con as RadialFontListBox).ItemRegion.IsVisible(e.Location) && !this.SliderVisibility && !PiePalatteVisibility)
                                                {
                                                    (con as RadialFontListBox).PerformMouseUp(e);
                                                }


                                                if (Count < this.WedgeCount && (con as RadialFontListBox).MenuRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Outer && !PiePalatteVisibility && !SliderVisibility)
                                                {
                                                    this.RadialFontListBoxDrillDown(con as RadialFontListBox);

                                                }
                                                else if ((con as RadialFontListBox).ItemRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Inner && !this.SliderVisibility && !PiePalatteVisibility)
                                                {
                                                    this.RadialFontListBoxDrillDown(con as RadialFontListBox);


                                                }
                                                else if ((con as RadialFontListBox).MenuRegion.IsVisible(e.Location) || (con as RadialFontListBox).ItemRegion.IsVisible(e.Location))
                                                {
                                                    // For DrillDown.Both a hit in either region opens
                                                    // the font list, as long as no slider or pie level
                                                    // is open.
                                                    if (this.DrillDown == DrillDown.Both && !this.SliderVisibility && !this.PiePalatteVisibility)
                                                    {
                                                        this.RadialFontListBoxDrillDown(con as RadialFontListBox);
                                                    }
                                                }
                                            }

                                        }
                                    }

                                    // Count advances for every control, whatever its type and
                                    // whether or not it was enabled or hit. It is therefore the
                                    // control's position in Items, not a count of drawn wedges.
                                    Count++;
                                }
                            }

                        }
                        else
                        {


                            // At a sub-level Count numbers the positions in ItemOnLoad.Items,
                            // starting again from zero.
                            Count = 0;

                            // Uses the same eight-colour test as the top level: a release in a
                            // colour's inner or outer region sends that colour, with Color1 tested
                            // first and only the first match sent.
                            if (this.ColorCollectionVisibility)
                            {
                                if (this.VisibleColorCollection.Color1Region.IsVisible(e.Location) || this.VisibleColorCollection.Color1OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color1);
                                }
                                else if (this.VisibleColorCollection.Color2Region.IsVisible(e.Location) || this.VisibleColorCollection.Color2OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color2);
                                }
                                else if (this.VisibleColorCollection.Color3Region.IsVisible(e.Location) || this.VisibleColorCollection.Color3OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color3);
                                }
                                else if (this.VisibleColorCollection.Color4Region.IsVisible(e.Location) || this.VisibleColorCollection.Color4OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color4);
                                }
                                else if (this.VisibleColorCollection.Color5Region.IsVisible(e.Location) || this.VisibleColorCollection.Color5OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color5);
                                }
                                else if (this.VisibleColorCollection.Color6Region.IsVisible(e.Location) || this.VisibleColorCollection.Color6OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color6);
                                }
                                else if (this.VisibleColorCollection.Color7Region.IsVisible(e.Location) || this.VisibleColorCollection.Color7OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color7);
                                }
                                else if (this.VisibleColorCollection.Color8Region.IsVisible(e.Location) || this.VisibleColorCollection.Color8OuterRegion.IsVisible(e.Location))
                                {
                                    this.PieColorPalatte.ValueChanged(e.Location, this.VisibleColorCollection.Color8);
                                }

                            }
                            else if (this.PiePalatteVisibility)
                            {
                                // At a sub-level no inner-region colour is picked; a release only
                                // opens the group whose outer ItemRegion was hit, and only while
                                // no group is open yet.
                                foreach (ColorCollection colCol in this.PieColorPalatte.DefaultColorPaletteItemCollection)
                                {
                                    if (colCol.ItemRegion.IsVisible(e.Location) && !this.ColorCollectionVisibility)
                                    {
                                        NextLevelOpening args = new NextLevelOpening(this, false, this.PieColorPalatte);

                                        this.NextLevelOpening(this, args);

                                        // NextLevelOpened is raised inside this block, so here it
                                        // follows only an opening that was not cancelled.
                                        if (!args.Cancel)
                                        {

                                            this.radialMenuTransition.ControlTransitionTypes = Transition.TransitionTypes.Spin;

                                            if (this.EnableTransition)
                                            {
                                                this.Visible = false;
                                            }


                                            // The group is stored before its flag is set and
                                            // Display is called, so the next repaint shows that
                                            // group's colours.
                                            this.VisibleColorCollection = colCol;

                                            this.ColorCollectionVisibility = true;

                                            this.radialMenuTransition.Display(this, true, this.radialMenuTransition.NormalTransition);

                                            this.radialMenuTransition.StopAll();

                                            NextLevelOpened argNext = new NextLevelOpened(this, this.PieColorPalatte);

                                            this.NextLevelOpened(this, argNext);

                                        }

                                    }
                                }

                            }

                            else
                            {
                                // The children of the item whose level is open are walked here,
                                // not the top-level Items.
                                foreach (Control con in ItemOnLoad.Items)
                                {
                                    if (con is RadialMenuItem)
                                    {
                                        if ((con as RadialMenuItem).Enabled)
                                        {
                                            // A child counts only when either of its regions was
                                            // hit, its position is below WedgeCount, no slider or
                                            // pie level is open and, with UseIndexBasedOrder on,
                                            // its own Index is below WedgeCount too. Example: with
                                            // WedgeCount 8, a child at position 2 with Index 9 is
                                            // skipped under index order but accepted without it.
                                            if (((con as RadialMenuItem).MenuRegion.IsVisible(e.Location) || (con as RadialMenuItem).ItemRegion.IsVisible(e.Location)) && (Count < this.WedgeCount && !this.SliderVisibility && !this.PiePalatteVisibility) && ((UseIndexBasedOrder && (con as RadialMenuItem).Index < this.WedgeCount) || this.UseIndexBasedOrder == false))
                                            {
                                                // PerformMouseUp needs an ItemRegion hit, while the
                                                // check-state update below runs for a hit in either
                                                // region.
                                                if ((con as RadialMenuItem).ItemRegion.IsVisible(e.Location) && !this.SliderVisibility && !this.PiePalatteVisibility && (con as RadialMenuItem).Enabled)
                                                {
                                                    (con as RadialMenuItem).PerformMouseUp(e);
                                                }


                                                // Option and Valued work as at the top level: an
                                                // Option item ends checked after
                                                // CheckOptionCheckedState, and a Valued item flips
                                                // its state.
                                                if ((con as RadialMenuItem).CheckMode == CheckMode.Option && (con as RadialMenuItem).Enabled)
                                                {
                                                    this.CheckOptionCheckedState(con as RadialMenuItem);

                                                    (con as RadialMenuItem).Checked = true;
                                                }
                                                else if ((con as RadialMenuItem).CheckMode == CheckMode.Valued && (con as RadialMenuItem).Enabled)
                                                {
                                                    (con as RadialMenuItem).Checked = !(con as RadialMenuItem).Checked;
                                                }



                                                // RadialMenuItemNextLevelDrillDown is called only
                                                // for a child that has its own Items. A leaf child
                                                // gets only the mouse-up and check handling.
                                                if ((con as RadialMenuItem).Items.Count > 0 && (con as RadialMenuItem).MenuRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Outer)
                                                {

                                                    this.RadialMenuItemNextLevelDrillDown(con as RadialMenuItem);

                                                }
                                                else if ((con as RadialMenuItem).Items.Count > 0 && (con as RadialMenuItem).ItemRegion.IsVisible(e.Location) && this.DrillDown == DrillDown.Inner)
                                                {
                                                    this.RadialMenuItemNextLevelDrillDown(con as RadialMenuItem);

                                                }
                                                else if ((con as RadialMenuItem).Items.Count > 0 && ((con as RadialMenuItem).ItemRegion.IsVisible(e.Location) || (con as RadialMenuItem).MenuRegion.IsVisible(e.Location)) && this.DrillDown == DrillDown.Both)
                                                {
                                                    this.RadialMenuItemNextLevelDrillDown(con as RadialMenuItem);

                                                }
                                            }
                                        }
                                    }
                                    else if (con is RadialMenuSlider)
                                    {
                                        // The slider, palette and font list branches below test
                                        // their regions directly, and every drill-down test also
                                        // needs Count below WedgeCount.
                                        if ((con as RadialMenuSlider).Enabled)
                                        {
                                            // A release on the slider's ItemRegion reaches
                                            // PerformMouseUp, as it does at the top level.
                                            if ((con as RadialMenuSlider).ItemRegion.IsVisible(e.Location) && !this.SliderVisibility && !this.PiePalatteVisibility)
                                            {
                                                (con as RadialMenuSlider).PerformMouseUp(e);
                                            }



                                            // Sub-levels use RadialMenuSliderNextLevelDrillDown
                                            // where the top level uses RadialMenuSliderDrillDown;
                                            // the region is still chosen by DrillDown.
                                            if ((con as RadialMenuSlider).MenuRegion.IsVisible(e.Location) && Count < this.WedgeCount && !this.SliderVisibility && this.DrillDown == DrillDown.Outer)
                                            {

                                                this.RadialMenuSliderNextLevelDrillDown(con as RadialMenuSlider);

                                            }
                                            else if ((con as RadialMenuSlider).ItemRegion.IsVisible(e.Location) && Count < this.WedgeCount && !this.SliderVisibility && this.DrillDown == DrillDown.Inner)
                                            {
                                                this.RadialMenuSliderNextLevelDrillDown(con as RadialMenuSlider);

                                            }
                                            else if (((con as RadialMenuSlider).ItemRegion.IsVisible(e.Location) || (con as RadialMenuSlider).MenuRegion.IsVisible(e.Location)) && ((Count < this.WedgeCount && !this.SliderVisibility && this.DrillDown == DrillDown.Both)))
                                            {

                                                this.RadialMenuSliderNextLevelDrillDown(con as RadialMenuSlider);

                                            }
                                        }
                                    }
                                    else if (con is RadialColorPalette)
                                    {
                                        if ((con as RadialColorPalette).Enabled)
                                        {
                                            // A release on the palette's ItemRegion reaches
                                            // PerformMouseUp only while no slider or pie level is
                                            // open.
                                            if ((con as RadialColorPalette).ItemRegion.IsVisible(e.Location) && !this.SliderVisibility && !this.PiePalatteVisibility)
                                            {
                                                (con as RadialColorPalette).PerformMouseUp(e);
                                            }


                                            // RadialColorPaletteNextLevelDrillDown opens the pie
                                            // palette for this child when the region chosen by
                                            // DrillDown was hit.
                                            if ((con as RadialColorPalette).MenuRegion.IsVisible(e.Location) && Count < this.WedgeCount && !this.SliderVisibility && !this.PiePalatteVisibility && this.DrillDown == DrillDown.Outer)
                                            {
                                                this.RadialColorPaletteNextLevelDrillDown(con as RadialColorPalette);

                                            }
                                            else if ((con as RadialColorPalette).ItemRegion.IsVisible(e.Location) && Count < this.WedgeCount && !this.SliderVisibility && !this.PiePalatteVisibility && this.DrillDown == DrillDown.Inner)
                                            {
                                                this.RadialColorPaletteNextLevelDrillDown(con as RadialColorPalette);


                                            }
                                            else if (((con as RadialColorPalette).ItemRegion.IsVisible(e.Location) || (con as RadialColorPalette).MenuRegion.IsVisible(e.Location)) && ((Count < this.WedgeCount && !this.SliderVisibility && !this.PiePalatteVisibility && this.DrillDown == DrillDown.Both)))
                                            {
                                                this.RadialColorPaletteNextLevelDrillDown(con as RadialColorPalette);

                                            }
                                        }
                                    }
                                    else if (con is RadialFontListBox)
                                    {
                                        if ((con as RadialFontListBox).Enabled)
                                        {
                                            // A release on the font list box's ItemRegion reaches
                                            // PerformMouseUp only while no slider or pie level is
                                            // open.
                                            if ((con as RadialFontListBox).ItemRegion.IsVisible(e.Location) && !SliderVisibility && !PiePalatteVisibility)
                                            {
                                                (con as RadialFontListBox).PerformMouseUp(e);
                                            }


                                            // RadialFontListBoxNextLevelDrillDown, defined below,
                                            // puts this box's list into the list host and applies
                                            // its own UseIndexBasedOrder test.
                                            if (Count < this.WedgeCount && (con as RadialFontListBox).MenuRegion.IsVisible(e.Location) && !PiePalatteVisibility && !SliderVisibility && this.DrillDown == DrillDown.Outer)
                                            {
                                                this.RadialFontListBoxNextLevelDrillDown(con as RadialFontListBox);

                                            }
                                            else if (Count < this.WedgeCount && (con as RadialFontListBox).ItemRegion.IsVisible(e.Location) && !PiePalatteVisibility && !SliderVisibility && this.DrillDown == DrillDown.Inner)
                                            {
                                                this.RadialFontListBoxNextLevelDrillDown(con as RadialFontListBox);



                                            }
                                            else if (Count < this.WedgeCount)
                                            {
                                                // For DrillDown.Both a hit in either region opens
                                                // the font list.
                                                if ((con as RadialFontListBox).MenuRegion.IsVisible(e.Location) || (con as RadialFontListBox).ItemRegion.IsVisible(e.Location))
                                                {
                                                    if (!PiePalatteVisibility && !SliderVisibility && this.DrillDown == DrillDown.Both)
                                                    {
                                                        this.RadialFontListBoxNextLevelDrillDown(con as RadialFontListBox);
                                                    }
                                                }
                                            }

                                        }

                                    }
                                    // Positions are counted the same way as in the top-level walk,
                                    // so every child advances Count whether or not it reacted.
                                    Count++;
                                }
                            }


                        }
                    }
                    else if (ItemOnLoad == null)
                    {

                        // A centre release at the top level steps back out of whichever colour or
                        // slider level is open. With a colour group showing, it returns to the pie
                        // palette, whose flag is left set.
                        if (this.ColorCollectionVisibility)
                        {
                            // The palette's PerfromPreviousLevelOpening runs before
                            // PreviousLevelOpening is raised, so it runs even if a handler
                            // cancels.
                            this.PieColorPalatte.PerfromPreviousLevelOpening();

                            // A handler that sets Cancel to true leaves every visibility flag
                            // unchanged.
                            PreviousLevelOpening cancelArgs = new PreviousLevelOpening(this, false, PieColorPalatte);

                            this.PreviousLevelOpening(this, cancelArgs);

                            // The Spin effect is chosen and the control hidden only for an
                            // uncancelled step with transitions on.
                            if (this.EnableTransition && !cancelArgs.Cancel)
                            {
                                this.radialMenuTransition.ControlTransitionTypes = Transition.TransitionTypes.Spin;

                                this.Visible = false;
                            }

                            if (!cancelArgs.Cancel)
                            {
                                PreviousLevelOpened prevOpened;

                                // ColorCollectionVisibility is still true when this branch is
                                // entered, so the first arm is the one taken here.
                                if (this.ColorCollectionVisibility)
                                {
                                    this.ColorCollectionVisibility = false;

                                    prevOpened = new PreviousLevelOpened(this, PieColorPalatte);
                                }
                                else if (this.SliderVisibility)
                                {
                                    this.SliderVisibility = false;

                                    prevOpened = new PreviousLevelOpened(this, this.RadialSlider);
                                }
                                else
                                {
                                    this.PiePalatteVisibility = false;

                                    prevOpened = new PreviousLevelOpened(this, PieColorPalatte);

                                }

                                // Display and StopAll run only with transitions on; with them off,
                                // the control was never hidden above, so nothing has to be
                                // restored.
                                if (this.EnableTransition)
                                {
                                    this.radialMenuTransition.Display(this, true, this.radialMenuTransition.NormalTransition);

                                    this.radialMenuTransition.StopAll();
                                }

                                // PreviousLevelOpened is raised only when the step back was not
                                // cancelled.
                                this.PreviousLevelOpened(this, prevOpened);
                            }
                        }
                        else if (this.SliderVisibility || this.PiePalatteVisibility)
                        {
                            // With the slider or the pie palette open and no colour group showing,
                            // the centre release returns to the wedge level.
                            PreviousLevelOpening cancelArgs = new PreviousLevelOpening(this, false, PieColorPalatte);

                            this.PreviousLevelOpening(this, cancelArgs);

                            PreviousLevelOpened args = new PreviousLevelOpened(this, this.RadialSlider);

                            // The slider takes precedence when both flags are set. Its
                            // previous-level hook and ResetVisible with its ParentItem run before
                            // the Cancel test below, so they happen even if the step back is
                            // cancelled.
                            if (this.SliderVisibility)
                            {

                                this.RadialSlider.PerformPreviousLevelOpening();

                                this.ResetVisible(this.RadialSlider, this.RadialSlider.ParentItem);
                            }
                            else if (this.PiePalatteVisibility)
                            {
                                // For the pie palette, its previous-level hook and ResetVisible
                                // with its ParentItem run in the same place, also before the
                                // Cancel test.
                                this.PieColorPalatte.PerfromPreviousLevelOpening();

                                this.ResetVisible(this.pieColorPalatte, this.pieColorPalatte.ParentItem);

                            }


                            // Only an uncancelled step runs the hide, the flag clearing and the
                            // display.
                            if (!cancelArgs.Cancel)
                            {
                                if (this.EnableTransition)
                                {
                                    this.radialMenuTransition.Hide(this, true, this.radialMenuTransition.NormalTransition);

                                    this.radialMenuTransition.StopAll();
                                }

                                // ColorCollectionVisibility is false in this branch, so
                                // SliderVisibility is cleared if it is set, and
                                // PiePalatteVisibility otherwise.
                                if (this.ColorCollectionVisibility)
                                {
                                    this.ColorCollectionVisibility = false;

                                    PreviousLevelOpened prevOpened = new PreviousLevelOpened(this, PieColorPalatte);
                                }
                                else if (this.SliderVisibility)
                                {
                                    this.SliderVisibility = false;

                                    PreviousLevelOpened prevOpened = new PreviousLevelOpened(this, this.RadialSlider);

                                }
                                else
                                {
                                    this.PiePalatteVisibility = false;

                                    PreviousLevelOpened prevOpened = new PreviousLevelOpened(this, PieColorPalatte);

                                }

                                // The wedge level is shown again with Display and StopAll when
                                // transitions are enabled.
                                if (this.EnableTransition)
                                {
                                    this.radialMenuTransition.Display(this, true, this.radialMenuTransition.NormalTransition);

                                    this.radialMenuTransition.StopAll();
                                }

                                // PreviousLevelOpened receives the args built before the
                                // level-specific work above.
                                this.PreviousLevelOpened(this, args);
                            }



                        }
                    }
                    else if (!ShowOriginalMenu)
                    {
                        // A centre release at a sub-level goes back one level unless
                        // ShowOriginalMenu is set. That flag is cleared at the end of the click
                        // handling, so it blocks only one release.
                        PreviousLevelOpening cancelArgs;

                        PreviousLevelOpened args;

                        // The event source is the level being left: the palette for a colour group
                        // or the pie, the slider, or else the item whose children are shown.
                        if (this.ColorCollectionVisibility || this.PiePalatteVisibility)
                        {
                            cancelArgs = new PreviousLevelOpening(this, false, PieColorPalatte);

                            args = new PreviousLevelOpened(this, PieColorPalatte);
                        }
                        else if (this.SliderVisibility)
                        {
                            cancelArgs = new PreviousLevelOpening(this, false, this.RadialSlider);

                            args = new PreviousLevelOpened(this, this.RadialSlider);
                        }
                        else
                        {
                            cancelArgs = new PreviousLevelOpening(this, false, this.ItemOnLoad);

                            args = new PreviousLevelOpened(this, this.ItemOnLoad);
                        }

                        // PreviousLevelOpening is raised before anything changes; a cancelled step
                        // leaves the level, the flags and visibility untouched.
                        this.PreviousLevelOpening(this, cancelArgs);

                        if (!cancelArgs.Cancel)
                        {
                            if (this.EnableTransition)
                            {
                                // Leaving a colour group uses Spin and hides the control directly;
                                // leaving any other level uses Zoom through Hide and StopAll.
                                if (ColorCollectionVisibility)
                                {
                                    this.radialMenuTransition.ControlTransitionTypes = Transition.TransitionTypes.Spin;

                                    this.Visible = false;
                                }
                                else
                                {
                                    this.radialMenuTransition.ControlTransitionTypes = Transition.TransitionTypes.Zoom;

                                    this.radialMenuTransition.Hide(this, true, this.radialMenuTransition.NormalTransition);

                                    this.radialMenuTransition.StopAll();
                                }
                            }

                            // ItemOnLoad is never null in this branch. When it has a parent item,
                            // each RadialMenuItem in visibleCollection is shown only if it belongs
                            // to that parent's Items, the level being returned to.
                            if (ItemOnLoad != null && ItemOnLoad.Parent != null && ItemOnLoad.ParentItem != null)
                            {
                                foreach (Control con in visibleCollection)
                                {
                                    if (con is RadialMenuItem)
                                    {
                                        if (ItemOnLoad.ParentItem.Items.Contains(con))
                                        {
                                            (visibleCollection[visibleCollection.IndexOf(con)] as IRadialMenuItem).IsVisible = true;

                                        }
                                        else
                                        {
                                            (visibleCollection[visibleCollection.IndexOf(con)] as IRadialMenuItem).IsVisible = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without a parent item the return is to the top level: each
                                // IRadialMenuItem in visibleCollection is shown if items contains
                                // it and hidden otherwise.
                                foreach (Control con in visibleCollection)
                                {
                                    if (items.Contains(con))
                                    {
                                        if (con is IRadialMenuItem)
                                        {
                                            (visibleCollection[visibleCollection.IndexOf(con)] as IRadialMenuItem).IsVisible = true;
                                        }
                                    }
                                    else if (con is IRadialMenuItem)
                                    {
                                        (visibleCollection[visibleCollection.IndexOf(con)] as IRadialMenuItem).IsVisible = false;
                                    }

                                }
                            }


                            // ItemOnLoad moves up only when a wedge level is being left. A null
                            // ParentItem puts the menu back at the top level, so the next release
                            // takes the ItemOnLoad == null branches. Leaving the slider or a
                            // palette keeps ItemOnLoad, which returns the menu to its wedges.
                            if (!SliderVisibility && !PiePalatteVisibility)
                            {
                                ItemOnLoad.PerfromPreviousMenuLevelOpening();

                                this.ItemOnLoad = this.ItemOnLoad.ParentItem;

                            }

                            // The slider's own previous-level hook runs only when the slider level
                            // is the one being left.
                            if (SliderVisibility)
                            {
                                this.RadialSlider.PerformPreviousLevelOpening();
                            }

                            // Leaving a colour group keeps PiePalatteVisibility, so the pie
                            // palette shows next; leaving the pie palette clears it. Example:
                            // colour group → pie palette, then pie palette → the wedges of
                            // ItemOnLoad.
                            if (!ColorCollectionVisibility)
                            {
                                PiePalatteVisibility = false;
                            }

                            // The colour group and slider flags are cleared for every level left.
                            ColorCollectionVisibility = false;

                            this.SliderVisibility = false;

                            // With transitions enabled, Display and StopAll show the level that
                            // was reached.
                            if (this.EnableTransition)
                            {
                                this.radialMenuTransition.Display(this, true, this.radialMenuTransition.NormalTransition);

                                this.radialMenuTransition.StopAll();
                            }

                            // ShowOriginalMenu is cleared before PreviousLevelOpened, so handlers
                            // of that event see it as false.
                            this.ShowOriginalMenu = false;

                            // PreviousLevelOpened carries the same source that
                            // PreviousLevelOpening reported.
                            this.PreviousLevelOpened(this, args);
                        }
                    }
                }

                // base.OnMouseUp, and with it the control's MouseUp subscribers, runs only for an
                // unmoved click after a finished transition.
                base.OnMouseUp(e);

                // ShowOriginalMenu is reset after every handled click, so it suppresses at most
                // one step back.
                ShowOriginalMenu = false;


            }

            // RefreshingItem runs on every release, whether the gesture was a move, a click during
            // a transition or a handled click.
            this.RefreshingItem();
        }

        /// <summary>
        /// Perform RadialMenuFontListBoxDrillDown event.
        /// </summary>
        /// <param name="menuItem">RadialMenuFontListBox Item</param>
        public void RadialFontListBoxNextLevelDrillDown(RadialFontListBox menuItem)
        {
            // With UseIndexBasedOrder on, a box whose Index is WedgeCount or more never opens; for
            // example, Index 8 with WedgeCount 8 is refused. With it off, the index is ignored.
            if ((this.UseIndexBasedOrder && menuItem.Index < this.WedgeCount) || this.UseIndexBasedOrder == false)
            {
                // The item's own opening hook runs before the NextLevelOpening event is raised.
                menuItem.PerfromNextLevelOpening();

                NextLevelOpening cancelArgs = new NextLevelOpening(this, false, menuItem);

                this.NextLevelOpening(this, cancelArgs);

                // Either the item's CancelEvents or the handler's Cancel stops the swap;
                // SetItemVisible still runs at the end.
                if (!menuItem.CancelEvents && !cancelArgs.Cancel)
                {
                    if (this.EnableTransition)
                    {
                        this.radialMenuTransition.Hide(this, true, this.radialMenuTransition.NormalTransition);

                        this.radialMenuTransition.StopAll();
                    }

                    // Opening a font list ends any slider or pie palette level.
                    this.SliderVisibility = false;

                    this.PiePalatteVisibility = false;

                    this.CurrentFontListbox = menuItem;

                    // These values are copied onto the list box that fontlist refers to before it
                    // is reassigned below, so they go to the box shown until now, not to
                    // menuItem's box.
                    this.fontlist.radialMenuFontListBox1.ItemHeight = menuItem.ItemHeight;

                    this.fontlist.BackColor = menuItem.BackColor;

                    this.fontlist.ForeColor = menuItem.ForeColor;

                    this.fontlist.Enabled = menuItem.Enabled;

                    // fontListBoxinitialize also runs before fontlist is reassigned.
                    this.fontListBoxinitialize();

                    // From here on fontlist and CurrentFontListbox refer to this item's font list.
                    this.fontlist = menuItem.RadialMenuFontListBox;

                    // Clearing list.Controls first leaves the item's font list as the host's only
                    // child.
                    this.list.Controls.Clear();

                    // The font list is sized to match the radial menu.
                    this.CurrentFontListbox.RadialMenuFontListBox.Size = this.Size;

                    this.list.Controls.Add(this.CurrentFontListbox.RadialMenuFontListBox);

                    // Handlers for item height changes, panel2 releases and selection changes are
                    // attached each time this path runs.
                    menuItem.ItemHeightChanged += new EventHandler(RadialMenu_ItemHeightChanged);

                    this.CurrentFontListbox.RadialMenuFontListBox.panel2.MouseUp += new MouseEventHandler(panel2_MouseUp);

                    this.CurrentFontListbox.RadialMenuFontListBox.radialMenuFontListBox1.SelectedIndexChanged += new EventHandler(fontlist_SelectedIndexChanged);

                    // The list host is shown before the Display transition runs.
                    this.list.Show();

                    // The Zoom effect is set before Display, and only when transitions are
                    // enabled.
                    if (this.EnableTransition)
                    {
                        this.radialMenuTransition.ControlTransitionTypes = Transition.TransitionTypes.Zoom;

                        this.radialMenuTransition.Display(this, true, radialMenuTransition.NormalTransition);

                        this.radialMenuTransition.StopAll();
                    }

                    // The item's opened hook runs before NextLevelOpened is raised.
                    menuItem.PerformNextMenuOpened();

                    NextLevelOpened args = new NextLevelOpened(this, menuItem);

                    this.NextLevelOpened(this, args);
                }

            }

            // SetItemVisible runs whether or not the level was opened.
            this.SetItemVisible();
        }


        /// <summary>
        /// Perform RadialMenuColorPaletteDrillDown event.
        /// </summary>
        /// <param name="menuItem">RadialColorPalette Item</param>
        [Obsolete("RadialColorPaletteNextLevelDrillDowm will soon be replaced with RadialColorPaletteNextLevelDrillDown, Use RadialColorPaletteNextLevelDrillDown property instead")]
        public void RadialColorPaletteNextLevelDrillDowm(RadialColorPalette menuItem)
        {
            // Forwards to RadialColorPaletteDrillDown with the same item.
            this.RadialColorPaletteDrillDown(menuItem);
        }



    }
}
