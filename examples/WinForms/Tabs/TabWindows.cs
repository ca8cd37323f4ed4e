using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The tab windows of the example.
    /// </summary>
    public partial class MainForm
    {
        partial void AddTabButtons(FlowLayoutPanel buttons)
        {
            buttons.Controls.Add(ToolButton("TabControlAdv", () => new TabControlWindow()));
            buttons.Controls.Add(ToolButton("Tabbed form", () => new TabbedFormWindow()));
        }
    }

    /// <summary>
    /// A TabControlAdv of three pages in the Office 2016 White tab style: a click on a tab or the
    /// arrow keys show its page; the navigation buttons step through the tabs.
    /// </summary>
    public class TabControlWindow : Form
    {
        public TabControlWindow()
        {
            Text = "TabControlAdv";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 260);
            Tabs = new TabControlAdv { Dock = DockStyle.Fill, TabStyle = typeof(TabRendererOffice2016White) };
            foreach (string name in new[] { "General", "Details", "Notes" })
            {
                var page = new TabPageAdv(name);
                page.Controls.Add(new Label { Text = name + " page", Location = new Point(20, 20), AutoSize = true });
                Tabs.TabPages.Add(page);
            }
            Tabs.TabPrimitivesHost.TabPrimitives.Add(new CustomTabPrimitive(TabPrimitiveType.PreviousTab, null, Color.Empty, true, 1, "Previous"));
            Tabs.TabPrimitivesHost.TabPrimitives.Add(new CustomTabPrimitive(TabPrimitiveType.NextTab, null, Color.Empty, true, 1, "Next"));
            Tabs.TabPrimitivesHost.Visible = true;
            Controls.Add(Tabs);
        }

        public TabControlAdv Tabs { get; private set; }
    }

    /// <summary>
    /// A tabbed form: the tabs of its SfTabbedFormControl run under its title bar, with close
    /// buttons and the menu button of its primitive mode.
    /// </summary>
    public class TabbedFormWindow : SfTabbedForm
    {
        public TabbedFormWindow()
        {
            Text = "Tabbed form";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 300);
            TabbedControl = new SfTabbedFormControl();
            foreach (string name in new[] { "Home", "Report.docx", "Budget.xlsx" })
            {
                var page = new TabPageAdv(name);
                page.Controls.Add(new Label { Text = name, Location = new Point(20, 20), AutoSize = true });
                TabbedControl.Tabs.Add(page);
            }
            TabbedControl.TabPrimitiveMode = TabPrimitiveMode.DropDown;
            TabbedFormControl = TabbedControl;
        }

        public SfTabbedFormControl TabbedControl { get; private set; }
    }
}
