/*
 * Drives a tab-bar splitter control the way workbook sheet tabs are used, and checks which page is
 * active and shown after clicks, hidden tabs, removals and label edits. Each test builds a shown
 * form through Create and finds the inner TabBar through Bar. Input goes straight to protected
 * handlers through Raise rather than through the message loop. The class sits in the Windows
 * collection, so its tests don't run in parallel with other classes in that collection.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The tab bar with its pages (the sheet tabs of a workbook): a click on a tab shows its page;
    /// the rules of the active page, hidden tabs and the label edit.
    /// </summary>
    [Collection("Windows")]
    public class TabBarTests
    {
        /// <summary>
        /// The form is shown before the pages are added, and the queue is pumped once at the end,
        /// so the pages join a control that already has a window and queued work has run before a
        /// test reads bounds.
        /// </summary>
        private static TabBarSplitterControl Create(Form form, params string[] names)
        {
            var control = new TabBarSplitterControl { Dock = DockStyle.Fill };
            form.Controls.Add(control);
            form.Show();
            foreach (string name in names)
            {
                control.TabBarPages.Add(new TabBarPage { Text = name });
            }
            Application.DoEvents();
            return control;
        }

        private static TabBar Bar(TabBarSplitterControl control)
        {
            return control.Controls.OfType<TabBar>().Single();
        }

        internal static void Raise(Control control, string method, EventArgs e)
        {
            // Looks the handler up on the control's runtime type by its name and by the exact type
            // of e, so OnMouseDown is matched with MouseEventArgs and OnKeyDown with KeyEventArgs.
            // It is internal, so other classes in the assembly can call it.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        [Fact]
        public void ClickingATabShowsItsPage()
        {
            using (var form = new Form { ClientSize = new Size(500, 300) })
            {
                TabBarSplitterControl control = Create(form, "Sheet1", "Sheet2", "Sheet3");
                TabBar bar = Bar(control);
                int changes = 0;
                control.ActivePageChanged += (sender, e) => changes++;
                Assert.Same(control.TabBarPages[0], control.ActivePage);

                bar.LayoutTabs();
                Rectangle third = bar.Tabs[2].Bounds;
                // Presses the left button at the centre of the third tab: with bounds (120, 0, 60,
                // 20) that is (150, 10). The y uses only Height / 2, so it assumes the tabs start
                // at the bar's top edge.
                Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, third.X + third.Width / 2, third.Height / 2, 0));

                Assert.Equal(1, changes);
                Assert.Same(control.TabBarPages[2], control.ActivePage);
                Assert.True(control.TabBarPages[2].Visible);
                Assert.False(control.TabBarPages[0].Visible);
                Assert.Equal(control.ClientSize.Width, control.TabBarPages[2].Width);
                Assert.True(control.TabBarPages[2].Bottom <= bar.Top);
            }
        }

        [Fact]
        public void HiddenOrRemovedActivePageHandsOnToTheNearestShownPage()
        {
            using (var form = new Form { ClientSize = new Size(500, 300) })
            {
                TabBarSplitterControl control = Create(form, "A", "B", "C", "D");
                TabBarPage b = control.TabBarPages[1], c = control.TabBarPages[2];
                control.ActivePage = b;

                // Hiding the active tab moves activity on to the next shown page, here C, and the
                // hidden tab's bounds become empty.
                b.TabVisible = false;
                Assert.Same(c, control.ActivePage);
                Assert.True(Bar(control).Tabs[1].Bounds.IsEmpty);

                // A page can't be made active while its tab is hidden: the next shown one is.
                control.ActivePage = b;
                Assert.Same(c, control.ActivePage);

                // Removing the active C hands activity on to D, which has taken index 2, and also
                // takes C out of the splitter's child controls.
                control.TabBarPages.Remove(c);
                Assert.Equal(new[] { "A", "B", "D" }, control.TabBarPages.Cast<TabBarPage>().Select(p => p.Text));
                Assert.Equal("D", control.ActivePage.Text);
                Assert.DoesNotContain(c, control.Controls.Cast<Control>());

                // After Clear, the first page added becomes active and shown without ActivePage
                // being set.
                control.TabBarPages.Clear();
                Assert.Equal(0, control.TabBarPages.Count);
                var fresh = new TabBarPage { Text = "New" };
                control.TabBarPages.Add(fresh);
                Assert.Same(fresh, control.ActivePage);
                Assert.True(fresh.Visible);
            }
        }

        [Fact]
        public void EditOnTabRenamesTheActivePageOnEnterAndKeepsItOnEscape()
        {
            using (var form = new Form { ClientSize = new Size(500, 300) })
            {
                TabBarSplitterControl control = Create(form, "Sheet1", "Sheet2");
                string edited = null;
                control.EndLabelEdit += (sender, e) => edited = e.Text;

                control.EditOnTab = true;
                TextBox editor = control.Controls.OfType<TextBox>().Single();
                Assert.Equal("Sheet1", editor.Text);
                editor.Text = "Budget";
                // Enter commits the edit: it ends editing, renames both the page and its tab
                // label, and raises EndLabelEdit with the new text.
                Raise(editor, "OnKeyDown", new KeyEventArgs(Keys.Enter));

                Assert.False(control.EditOnTab);
                Assert.Equal("Budget", control.TabBarPages[0].Text);
                Assert.Equal("Budget", Bar(control).Tabs[0].Label);
                Assert.Equal("Budget", edited);

                control.EditOnTab = true;
                control.Controls.OfType<TextBox>().Single().Text = "Other";
                Raise(control.Controls.OfType<TextBox>().Single(), "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.Equal("Budget", control.TabBarPages[0].Text);

                // A BeginLabelEdit handler that sets Cancel stops the edit from starting:
                // EditOnTab reads false again and no editor is added.
                control.BeginLabelEdit += (sender, e) => e.Cancel = true;
                control.EditOnTab = true;
                Assert.False(control.EditOnTab);
                Assert.Empty(control.Controls.OfType<TextBox>());
            }
        }
    }
}
