/*
 * Checks two tab controls by opening each window, acting on it and comparing what it shows with
 * what it should show: a click on the second tab of a TabControlAdv, and the selection of the
 * third tab of a tabbed form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The tab part of the run without a user.
    /// </summary>
    public partial class CheckScript
    {
        partial void RunTabs()
        {
            RunTabControl();
            RunTabbedForm();
        }

        private void RunTabControl()
        {
            var window = Open(new TabControlWindow());
            TabControlAdv tabs = window.Tabs;
            string first = tabs.SelectedTab.Text + (tabs.TabPages[0].Visible ? " shown" : " hidden");
            Save(window, "TabControlAdv_1");
            // A click on the tab of the second page shows it.
            Rectangle second = Rectangle.Round(((ITabRenderer)tabs.Renderer.Renderers[1]).Bounds);
            Click(tabs, second.Left + second.Width / 2, second.Top + second.Height / 2);
            Application.DoEvents();
            // Passes only if page 1 is selected and visible and page 0 is hidden.
            bool switched = tabs.SelectedIndex == 1 && tabs.TabPages[1].Visible && !tabs.TabPages[0].Visible;
            Save(window, "TabControlAdv_2");
            Report("tab control", first + "; after a click on the Details tab: " + tabs.SelectedTab.Text + (switched ? " shown, General hidden" : " not switched"));
            if (!switched)
            {
                failures++;
            }
            window.Close();
        }

        private void RunTabbedForm()
        {
            var window = Open(new TabbedFormWindow());
            SfTabbedFormControl control = window.TabbedControl;
            var tabs = control.Controls.OfType<TabControlAdv>().First();
            // Counts only tabs drawn with some width, so a tab that is laid out but squeezed to
            // nothing is not counted; three are expected.
            int shown = tabs.Renderer.Renderers.Cast<ITabRenderer>().Count(r => r.Visible && r.Bounds.Width > 0);
            control.SelectedIndex = 2;
            Application.DoEvents();
            Save(window, "SfTabbedForm");
            Report("tabbed form", shown + " of " + control.Tabs.Count + " tabs shown, selected " + control.SelectedTab.Text);
            if (shown != 3 || control.SelectedTab.Text != "Budget.xlsx")
            {
                failures++;
            }
            window.Close();
        }
    }
}
