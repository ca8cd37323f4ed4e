/*
 * Drives the radial menu with simulated left clicks at points computed from the menu's size. A
 * click at the centre opens the menu, closes it, or steps back a level. Wedge aims at the middle
 * of a wedge's item part, and Rim aims at its outer arc. Both place wedge 0 at the right and go
 * round clockwise on screen. Open builds a menu, pops it up at the form's client origin and opens
 * it, so most tests begin with clickable wedges. The tests cover picking items and levels, check
 * modes, drill-down and cancelled events, the slider, colour palette and font list, colours
 * restored after disabling, and the collection editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The radial menu: it pops up, opens on a click of its centre and picks the wedge clicked;
    /// then the rules of its levels, check modes and slider.
    /// </summary>
    [Collection("Windows")]
    public class RadialMenuTests
    {
        [Fact]
        public void RadialMenuOpensAndPicksAnItem()
        {
            string picked = null;
            using (var form = new Form())
            using (var menu = new RadialMenu { AutoSize = true, ParentControl = form })
            {
                foreach (string text in new[] { "Cut", "Copy", "Paste", "Align" })
                {
                    var item = new RadialMenuItem { Text = text };
                    // Every item's handler records its sender's text, so picked names the wedge
                    // that was clicked.
                    item.Click += (s, e) => picked = ((Control)s).Text;
                    menu.Items.Add(item);
                }
                var align = (RadialMenuItem)menu.Items[3];
                align.Items.Add(new RadialMenuItem { Text = "Left" });
                var right = new RadialMenuItem { Text = "Right" };
                right.Click += (s, e) => picked = "Right";
                align.Items.Add(right);
                form.Show();
                menu.ShowPopup(form.PointToScreen(Point.Empty));

                // The first centre click on a menu that has just popped up opens it.
                Click(menu, Centre(menu));
                Assert.True(menu.MenuVisibility);
                // Of four wedges, index 1 is a quarter turn from the right, straight below the
                // centre.
                Click(menu, Wedge(menu, 1, 4));
                Assert.Equal("Copy", picked);

                // Align has children, so clicking it opens its level. ItemOnLoad becomes Align,
                // and the wedge count becomes the two children.
                Click(menu, Wedge(menu, 3, 4));
                Assert.Same(align, menu.ItemOnLoad);
                Assert.Equal(2, menu.WedgeCount);
                // Of two wedges, index 1 is half a turn round, on the left.
                Click(menu, Wedge(menu, 1, 2));
                Assert.Equal("Right", picked);

                // On a sub-level, a centre click goes back to the top level. A second centre click
                // then closes the menu.
                Click(menu, Centre(menu));
                Assert.Null(menu.ItemOnLoad);
                Click(menu, Centre(menu));
                Assert.False(menu.MenuVisibility);
            }
        }

        [Fact]
        public void OptionItemsCheckOneOfTheirGroupAndValuedItemsToggle()
        {
            using (var form = new Form())
            using (var menu = Open(form, "Left", "Right", "Bold"))
            {
                var left = (RadialMenuItem)menu.Items[0];
                var right = (RadialMenuItem)menu.Items[1];
                var bold = (RadialMenuItem)menu.Items[2];
                // Left and Right share the Align group, so checking one of them unchecks the
                // other.
                left.CheckMode = right.CheckMode = CheckMode.Option;
                left.GroupName = right.GroupName = "Align";
                bold.CheckMode = CheckMode.Valued;

                // Three wedges sit 120 degrees apart, starting at the right: index 0 is right, 1
                // is lower left and 2 is upper left.
                Click(menu, Wedge(menu, 0, 3));
                Click(menu, Wedge(menu, 1, 3));
                Assert.False(left.Checked);
                Assert.True(right.Checked);
                // Clicking an option that is already checked leaves it checked.
                Click(menu, Wedge(menu, 1, 3));
                Assert.True(right.Checked);

                // A valued item switches its check on each click.
                Click(menu, Wedge(menu, 2, 3));
                Assert.True(bold.Checked);
                Click(menu, Wedge(menu, 2, 3));
                Assert.False(bold.Checked);
            }
        }

        [Fact]
        public void LevelsOpenFromThePartTheDrillDownNamesAndNotWhenCancelledOrDisabled()
        {
            using (var form = new Form())
            using (var menu = Open(form, "One", "Two"))
            {
                var one = (RadialMenuItem)menu.Items[0];
                var two = (RadialMenuItem)menu.Items[1];
                one.Items.Add(new RadialMenuItem { Text = "Child" });
                two.Items.Add(new RadialMenuItem { Text = "Child" });
                // With the outer drill-down, only a wedge's rim opens its level. A click on the
                // item part leaves ItemOnLoad null.
                menu.DrillDown = DrillDown.Outer;

                Click(menu, Wedge(menu, 0, 2));
                Assert.Null(menu.ItemOnLoad);
                Click(menu, Rim(menu, 0, 2));
                Assert.Same(one, menu.ItemOnLoad);
                Click(menu, Centre(menu));
                Assert.Null(menu.ItemOnLoad);

                // Cancelling NextLevelOpening keeps the menu on the top level.
                EventHandler<NextLevelOpening> cancel = (s, e) => e.Cancel = true;
                menu.NextLevelOpening += cancel;
                Click(menu, Rim(menu, 1, 2));
                Assert.Null(menu.ItemOnLoad);
                // The handler is removed so that the disabled case below is tested on its own.
                menu.NextLevelOpening -= cancel;

                bool clicked = false;
                two.Click += (s, e) => clicked = true;
                // A disabled item opens no level from its rim and raises no Click from its item
                // part.
                two.Enabled = false;
                Click(menu, Rim(menu, 1, 2));
                Click(menu, Wedge(menu, 1, 2));
                Assert.Null(menu.ItemOnLoad);
                Assert.False(clicked);
            }
        }

        [Fact]
        public void ACancelledVisibilityChangeKeepsTheMenuClosed()
        {
            using (var form = new Form())
            using (var menu = Open(form, "One"))
            {
                // Open has already opened the menu, so this centre click closes it.
                Click(menu, Centre(menu));
                Assert.False(menu.MenuVisibility);
                // Every visibility change is now cancelled, so the next centre click cannot reopen
                // the menu.
                menu.MenuVisibilityChanging += (s, e) => e.Cancel = true;
                Click(menu, Centre(menu));
                Assert.False(menu.MenuVisibility);
            }
        }

        [Fact]
        public void SliderTakesTheValueOfTheAngleClicked()
        {
            using (var form = new Form())
            using (var menu = Open(form))
            {
                var slider = new RadialMenuSlider { Text = "Zoom", MinimumValue = 0, MaximumValue = 100 };
                int changes = 0;
                slider.SliderValueChanged += (s, e) => changes++;
                menu.Items.Add(slider);
                // With a single wedge, the slider's wedge is at the right.
                menu.WedgeCount = 1;
                menu.Refresh();

                // Clicking the slider's wedge opens its dial.
                Click(menu, Wedge(menu, 0, 1));
                // The dial runs clockwise from the right over 300 degrees: the left is 180 degrees
                // along it, 60 of 100.
                Click(menu, new Point(12, menu.Height / 2));
                // The comparison rounds to whole numbers. This one click raised exactly one change
                // event.
                Assert.Equal(60, slider.SliderValue, 0);
                Assert.Equal(1, changes);
                // Before the start of the range it is the minimum.
                Click(menu, new Point(menu.Width / 2 + 90, menu.Height / 2 - 40));
                // The point is 90 pixels right of and 40 above the centre, about 24 degrees
                // counter-clockwise from the right, so it lies before the dial's start.
                Assert.Equal(0, slider.SliderValue, 0);
            }
        }

        [Fact]
        public void PaletteTakesAHueFromItsWedgeAndAShadeFromTheHueOpened()
        {
            using (var form = new Form())
            using (var menu = Open(form))
            {
                var palette = new RadialColorPalette { Text = "Colour" };
                menu.Items.Add(palette);
                menu.WedgeCount = 1;
                menu.Refresh();
                Click(menu, Wedge(menu, 0, 1));
                menu.Refresh();

                // The hue wedges share the circle, so their positions are computed from the
                // collection's count.
                var hues = palette.DefaultColorPaletteItemCollection;
                // The first hue's wedge is at the right; its inner part picks it.
                Click(menu, Wedge(menu, 0, hues.Count));
                // Clicking a hue's inner part selects that collection's Color1.
                Assert.Equal(((ColorCollection)hues[0]).Color1, palette.SelectedColor);
                // Its outer arc opens its eight shades; the third shade is at 90 degrees.
                Click(menu, Rim(menu, 0, hues.Count));
                menu.Refresh();
                Click(menu, Wedge(menu, 2, 8));
                // The third shade is that hue's Color3.
                Assert.Equal(((ColorCollection)hues[0]).Color3, palette.SelectedColor);
            }
        }

        [Fact]
        public void FontListOpensOverTheMenuAndItsHeaderGoesBack()
        {
            using (var form = new Form())
            using (var menu = Open(form))
            {
                var fonts = new RadialFontListBox { Text = "Font" };
                string chosen = null;
                fonts.SelectedIndexChanged += (s, e) => chosen = fonts.SelectedItem;
                menu.Items.Add(fonts);
                menu.WedgeCount = 1;
                menu.Refresh();
                Click(menu, Wedge(menu, 0, 1));

                // The list opens in a host whose parent's parent is the menu itself.
                var host = fonts.RadialMenuFontListBox;
                Assert.True(host.Visible);
                Assert.Same(menu, host.Parent.Parent);
                // The host's first control is the ListBox. Its second control is the header that
                // is clicked at the end of the test.
                var list = (ListBox)host.Controls[0];
                Assert.True(list.Items.Count > 0);
                // Setting the inner list's selection in code makes the font list raise its own
                // SelectedIndexChanged, which copies SelectedItem into chosen.
                list.SelectedIndex = 0;
                Assert.Equal(list.Items[0], chosen);

                // A click near the header's top-left corner goes back. Afterwards the host's
                // parent is either gone or hidden.
                Click(host.Controls[1], new Point(5, 5));
                Assert.False(host.Parent != null && host.Parent.Visible);
            }
        }

        /// <summary>
        /// A menu with the wedges, popped up over the form and opened.
        /// </summary>
        private static RadialMenu Open(Form form, params string[] texts)
        {
            // AutoSize is set only when texts are given. Menus opened without items keep their
            // default size.
            var menu = new RadialMenu { ParentControl = form, AutoSize = texts.Length > 0 };
            foreach (string text in texts)
            {
                menu.Items.Add(new RadialMenuItem { Text = text });
            }
            form.Show();
            menu.ShowPopup(form.PointToScreen(Point.Empty));
            // The centre click opens the menu, so callers start with wedges ready to click.
            Click(menu, Centre(menu));
            return menu;
        }

        private static Point Centre(RadialMenu menu)
        {
            return new Point(menu.Width / 2, menu.Height / 2);
        }

        /// <summary>
        /// The middle of the item part of the wedge at the index.
        /// </summary>
        private static Point Wedge(RadialMenu menu, int index, int count)
        {
            // The radius lies halfway between half of CenterCircleRadiusFactor.Width and the rim's
            // inner edge, which is half the width less the rim thickness. For example, a factor
            // width of 60, a width of 300 and a rim of 30 give (30 + 120) / 2 = 75 pixels.
            return At(menu, index, count, (menu.CenterCircleRadiusFactor.Width / 2.0 + menu.Width / 2.0 - menu.OuterRimThickness) / 2);
        }

        /// <summary>
        /// The middle of the outer arc of the wedge at the index.
        /// </summary>
        private static Point Rim(RadialMenu menu, int index, int count)
        {
            // The radius is halfway into the rim: half the width less half the rim thickness. For
            // example, a width of 300 and a rim of 30 give 135 pixels.
            return At(menu, index, count, menu.Width / 2.0 - menu.OuterRimThickness / 2.0);
        }

        private static Point At(RadialMenu menu, int index, int count, double radius)
        {
            // Each index takes an equal share of a full turn from the right. Screen y grows
            // downward, so the turn goes clockwise: index 2 of 3 is at 240 degrees, upper left.
            double radians = index * 2 * Math.PI / count;
            // The integer casts cut offsets toward zero, so a point can be up to a pixel off the
            // exact spot.
            return new Point(menu.Width / 2 + (int)(radius * Math.Cos(radians)), menu.Height / 2 + (int)(radius * Math.Sin(radians)));
        }

        private static void Click(Control control, Point point)
        {
            // Every click in these tests is a move, a press and a release at the point, sent
            // through the shared mouse helper.
            Mouse.Click(control, point);
        }

        [Fact]
        public void GoingBackFromTheShadesIsRaisedOnceAndACancelledStepBackKeepsTheDial()
        {
            // The form is placed by hand at (40, 40) instead of by Windows.
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(40, 40) })
            using (var menu = Open(form))
            {
                var palette = new RadialColorPalette { Text = "Colour" };
                menu.Items.Add(palette);
                menu.WedgeCount = 1;
                menu.Refresh();
                Click(menu, Wedge(menu, 0, 1));
                menu.Refresh();
                // The rim of the first hue opens its shades.
                Click(menu, Rim(menu, 0, palette.DefaultColorPaletteItemCollection.Count));
                menu.Refresh();
                int opened = 0;
                menu.PreviousLevelOpened += (s, e) => opened++;
                // From the shade level, one centre click goes back, and PreviousLevelOpened is
                // counted exactly once.
                Click(menu, Centre(menu));
                Assert.Equal(1, opened);
            }
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(40, 40) })
            using (var menu = Open(form))
            {
                var slider = new RadialMenuSlider { Text = "Zoom", MinimumValue = 0, MaximumValue = 100 };
                menu.Items.Add(slider);
                menu.WedgeCount = 1;
                menu.Refresh();
                Click(menu, Wedge(menu, 0, 1));
                int opened = 0;
                menu.PreviousLevelOpened += (s, e) => opened++;
                // Cancelling PreviousLevelOpening keeps the dial open. No PreviousLevelOpened is
                // raised, and the dial still reads a click at the left as 60.
                menu.PreviousLevelOpening += (s, e) => e.Cancel = true;
                Click(menu, Centre(menu));
                Assert.Equal(0, opened);
                Click(menu, new Point(12, menu.Height / 2));
                Assert.Equal(60, slider.SliderValue, 0);
            }
        }

        [Fact]
        public void AWedgePlacedByIndexAfterAnUnplacedItemStillOpens()
        {
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(40, 40) })
            using (var menu = Open(form))
            {
                // Index-based order places items by their Index. The first item sets none, and the
                // slider asks for wedge 1.
                menu.UseIndexBasedOrder = true;
                menu.Items.Add(new RadialMenuItem { Text = "Unplaced" });
                var slider = new RadialMenuSlider { Text = "Zoom", MinimumValue = 0, MaximumValue = 100, Index = 1 };
                menu.Items.Add(slider);
                menu.WedgeCount = 2;
                menu.Refresh();

                // Wedge 1 of 2 is on the left, where Index placed the slider, and clicking it
                // opens the dial.
                Click(menu, Wedge(menu, 1, 2));
                Click(menu, new Point(12, menu.Height / 2));
                Assert.Equal(60, slider.SliderValue, 0);
            }
        }

        [Theory]
        [InlineData(RadialMenuStyle.Default)]
        [InlineData(RadialMenuStyle.Metro)]
        [InlineData(RadialMenuStyle.Office2016Colorful)]
        public void AMenuPaintedDisabledHasItsColoursBackWhenEnabledAgain(RadialMenuStyle style)
        {
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(40, 40) })
            using (var menu = Open(form, "One"))
            {
                menu.Style = style;
                menu.UseIndexBasedOrder = true;
                // Four different colours, so each restored property can be told apart from the
                // others.
                var colours = new[] { Color.Red, Color.Yellow, Color.Green, Color.Blue };
                menu.RimBackground = colours[0];
                menu.BackColor = colours[1];
                menu.InnerCircleColor = colours[2];
                menu.CenterCircleRimColor = colours[3];
                // Painting while disabled changes the rim colour, which the next line checks.
                menu.Enabled = false;
                menu.Refresh();
                Assert.NotEqual(Color.Red, menu.RimBackground);
                menu.Enabled = true;
                // Enabling again brings back all four colours set earlier, in every style of the
                // theory.
                Assert.Equal(colours, new[] { menu.RimBackground, menu.BackColor, menu.InnerCircleColor, menu.CenterCircleRimColor });
            }
        }

        /// <summary>
        /// Acts as both the context and the editor service for the collection editor. GetService
        /// returns this object only for the editor service. OnComponentChanged counts notifications
        /// in Changed. ShowDialog adds one item through the editor form and then returns Cancel.
        /// </summary>
        private class Designer : System.ComponentModel.ITypeDescriptorContext, System.Windows.Forms.Design.IWindowsFormsEditorService
        {
            public int Changed;
            public object Instance { get; set; }
            public System.ComponentModel.IContainer Container { get { return null; } }
            public System.ComponentModel.PropertyDescriptor PropertyDescriptor { get { return null; } }
            /// <summary>
            /// Returning true lets the editor go on with its change.
            /// </summary>
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { Changed++; }
            public object GetService(Type type) { return type == typeof(System.Windows.Forms.Design.IWindowsFormsEditorService) ? this : null; }
            public void CloseDropDown() { }
            public void DropDownControl(Control control) { }
            public DialogResult ShowDialog(Form dialog)
            {
                ((RadialMenuCustomCollectionEditorForm)dialog).AddItem(new RadialMenuItem { Text = "Added" });
                // Cancel is returned after the item has been added, so the test sees what a
                // cancelled edit keeps.
                return DialogResult.Cancel;
            }
        }

        [Fact]
        public void ItemsAddedInTheEditorReachTheDesignerWhenItIsCancelled()
        {
            using (var menu = new RadialMenu())
            {
                var designer = new Designer { Instance = menu };
                // The menu is the instance being edited, and its Items is the value passed to the
                // editor.
                new RadialMenuItemCustomCollectionEditor().EditValue(designer, designer, menu.Items);
                // The item added in the dialog stays even though the dialog returned Cancel, and
                // the designer was told of exactly one change.
                Assert.Equal(1, menu.Items.Count);
                Assert.Equal(1, designer.Changed);
            }
        }
    }
}
