/*
 * Checks a ribbon group's launcher without a user and provides the window it runs against.
 * RunRibbonGroup locates the launcher through ToolStripExLauncherAccessibility, hovers it and
 * clicks it with mouse messages, then invokes it through the accessible object. Each result is
 * compared with the Status text that RibbonGroupWindow's LauncherClick handler sets. A failed
 * check adds one to the shared failures count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace WinFormsExample
{
    /// <summary>
    /// The run without a user of a ribbon group's launcher under the Office 2016 look: the mouse
    /// over the launcher lights it, a click opens the group's dialog, and the launcher's
    /// accessible object clicks it too.
    /// </summary>
    public partial class CheckScript
    {
        private void RunRibbonGroup()
        {
            var window = Open(new RibbonGroupWindow());
            ToolStripEx font = window.FontGroup;
            var accessible = new ToolStripExLauncherAccessibility(font);
            // The accessible bounds are in screen coordinates and are turned into the group's
            // client coordinates for the mouse messages.
            Rectangle launcher = font.RectangleToClient(accessible.Bounds);
            Point centre = Centre(launcher);
            MouseMessage(font, NativeMethods.WM_MOUSEMOVE, centre, 0);
            bool lit = font.LauncherSelected;
            Save(window, "RibbonGroup_Launcher");
            Click(font, centre);
            string clicked = window.Status.Text;
            // The message sent here with an empty point must clear LauncherSelected, which is
            // checked as litAfterLeave.
            MouseMessage(font, 0x2A3, Point.Empty, 0);
            bool litAfterLeave = font.LauncherSelected;
            // Status is reset so that the accessible action must set Font dialog again by itself.
            window.Status.Text = "Ready";
            accessible.DoDefaultAction();
            string byAccessible = window.Status.Text;
            LauncherStyleInfo colours = font.ThemeStyle.LauncherStyle;
            Report("ribbon group launcher", window.Ribbon.RibbonStyle + ": " + (lit ? "lit under the mouse" : "not lit under the mouse")
                + (litAfterLeave ? ", still lit after it left" : ", dark after it left") + "; click: \"" + clicked + "\"; accessible "
                + accessible.Role + " \"" + accessible.Name + "\": \"" + byAccessible + "\"; theme colours " + ColorTranslator.ToHtml(colours.ForeColor) + " / hover " + ColorTranslator.ToHtml(colours.HoverForeColor));
            // An empty launcher rectangle fails the check even when every text matches.
            if (!lit || litAfterLeave || clicked != "Font dialog" || byAccessible != "Font dialog" || launcher.IsEmpty)
            {
                failures++;
            }
            window.Close();
        }
    }

    /// <summary>
    /// A ribbon in the Office 2016 style whose Font group has a launcher that opens the
    /// font dialog (here: names it in the status line).
    /// </summary>
    public class RibbonGroupWindow : RibbonForm
    {
        public RibbonGroupWindow()
        {
            Text = "Ribbon group launcher";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 260);
            Status = new Label { Dock = DockStyle.Bottom, Height = 24, Text = "Ready" };
            Controls.Add(new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = "Text to format." });
            Controls.Add(Status);

            Ribbon = new RibbonControlAdv();
            // BeginInit and EndInit bracket the ribbon's style, tab and group setup.
            Ribbon.BeginInit();
            Ribbon.RibbonStyle = RibbonStyle.Office2016;
            var home = new ToolStripTabItem { Text = "Home" };
            FontGroup = new ToolStripEx { Text = "Font", Width = 150 };
            FontGroup.Items.Add(new ToolStripButton("Bold"));
            FontGroup.Items.Add(new ToolStripButton("Italic"));
            // The launcher only writes Font dialog to Status, the exact text the checks compare.
            FontGroup.LauncherClick += (sender, e) => Status.Text = "Font dialog";
            home.Panel.Controls.Add(FontGroup);
            Ribbon.Header.AddMainItem(home);
            Ribbon.EndInit();
            // The ribbon is added after the text box and the status label.
            Controls.Add(Ribbon);
        }

        public RibbonControlAdv Ribbon { get; private set; }

        public ToolStripEx FontGroup { get; private set; }

        public Label Status { get; private set; }
    }
}
