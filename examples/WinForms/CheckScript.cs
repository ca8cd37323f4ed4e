/*
 * Drives the example's windows without a user and counts what goes wrong. Start reports and saves
 * the main window, starts a 300 ms timer whose OnWatch handles windows that open inside modal
 * loops, and queues Run on the main window's thread. Run takes the checks in order, each through
 * Step, then stops the timer and closes the main window. Every check adds to the shared failures
 * count, which Succeeded reads. Save copies a window's screen area to a PNG only when a screenshot
 * folder was given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.Controls;

namespace WinFormsExample
{
    /// <summary>
    /// Drives the example without a user: shows each window, reports what it shows, saves a
    /// picture of it when asked, and closes it.
    /// </summary>
    public partial class CheckScript
    {
        private readonly MainForm main;
        private readonly string screenshots;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it keeps firing while a message box's
        /// modal loop runs and blocks Run.
        /// </summary>
        private readonly Timer watcher = new Timer { Interval = 300 };
        /// <summary>
        /// Forms already handled, so that a box still open at the next tick is not reported or
        /// closed twice.
        /// </summary>
        private readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// Raised by every failed check and by each step that throws; Succeeded is true only while
        /// it stays 0.
        /// </summary>
        private int failures;

        public CheckScript(MainForm main, string screenshots)
        {
            this.main = main;
            this.screenshots = screenshots;
            // A null folder means no pictures: Save returns at once.
            if (screenshots != null)
            {
                Directory.CreateDirectory(screenshots);
            }
        }

        public bool Succeeded
        {
            get { return failures == 0; }
        }

        public void Start()
        {
            Report("main window", main.GetType().Name + " \"" + main.Text + "\"");
            Save(main, "main");
            watcher.Tick += OnWatch;
            watcher.Start();
            // Run is queued rather than called here, so it starts from the message loop and Start
            // returns first.
            main.BeginInvoke(new Action(Run));
        }

        private void Run()
        {
            Step("group bar", () =>
            {
                GroupBar bar = main.GroupBar;
                // For each item in turn, its client must be visible with a height above 0 and
                // every other client hidden; with four items and index 2 selected, the clients of
                // 0, 1 and 3 must all be hidden.
                for (int i = 0; i < bar.GroupBarItems.Count; i++)
                {
                    bar.SelectedItem = i;
                    // Lets the bar lay out the newly selected group before the visibility is read.
                    Application.DoEvents();
                    GroupBarItem item = bar.GroupBarItems[i];
                    bool shown = item.Client.Visible && item.Client.Height > 0;
                    for (int j = 0; j < bar.GroupBarItems.Count; j++)
                    {
                        shown &= j == i || !bar.GroupBarItems[j].Client.Visible;
                    }
                    if (!shown)
                    {
                        failures++;
                    }
                    Report("group bar item", item.Text + (shown ? " selected, its list shown" : " selected, its list missing"));
                    Save(main, "groupbar-" + item.Text);
                }
            });
            Step("tooltip", RunToolTip);
            // Each look is its own step, so a box that throws does not stop the others.
            // ShowMessageBox blocks until OnWatch closes the box.
            foreach (MessageBoxStyle style in new[] { MessageBoxStyle.Office2013, MessageBoxStyle.Office2016, MessageBoxStyle.Metro })
            {
                Step(style + " message box", () =>
                {
                    DialogResult result = main.ShowMessageBox(style);
                    Console.WriteLine("  closed with " + result);
                });
            }
            RunTools();
            Step("base controls", RunBase);
            Step("spreadsheet", RunSheet);
            // The timer stops before the main window closes, so OnWatch no longer looks at forms
            // being torn down.
            watcher.Stop();
            main.Close();
        }

        /// <summary>
        /// Runs a step of the check. One that throws is reported and counted as failed, the
        /// windows it left open are closed, and the run goes on with the next step.
        /// </summary>
        private void Step(string what, Action step)
        {
            try
            {
                step();
            }
            catch (Exception e)
            {
                failures++;
                Console.WriteLine("failed " + what + ": " + e);
                // The list is copied first because closing a form changes Application.OpenForms
                // while it is enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// The pointer rests on the first button: after the delay its tooltip shows clear of the
        /// pointer and stays (a tip under the pointer would take it off the button and come back
        /// at each delay).
        /// </summary>
        private void RunToolTip()
        {
            Control button = main.ToolTipButton;
            int shown = Hover(main.ToolTip, button).Count;
            Form tip = main.ToolTip.ToolTipWindowForm;
            // Fails when no tip window exists, when the tip was shown other than exactly once, or
            // when it covers the pointer.
            if (tip == null || shown != 1 || tip.Bounds.Contains(Cursor.Position))
            {
                failures++;
                Report("tooltip", tip == null ? "missing after a rest of the pointer (shown " + shown + " times)" : "under the pointer, shown " + shown + " times");
                return;
            }
            ToolTipInfo info = main.ToolTip.GetToolTipInfo(button);
            // Items 0 and 1 are the title and the description MainForm gave the first button.
            Report("tooltip", "pointer rested on the button: shown once, " + (tip.Top - Cursor.Position.Y) + " px below the pointer, "
                + info.Items.Count + " items, " + tip.Width + "x" + tip.Height + ": " + info.Items[0].Text + " / " + info.Items[1].Text);
            Save(tip, "tooltip");
            main.ToolTip.Hide();
        }

        /// <summary>
        /// The pointer moved onto the middle of the control and resting there past the tooltip's
        /// delay; gives the tips shown meanwhile.
        /// </summary>
        private static List<ToolTipInfo> Hover(SfToolTip toolTip, Control control)
        {
            var shown = new List<ToolTipInfo>();
            // Kept in a variable so the same handler can be removed after the wait.
            EventHandler<Syncfusion.WinForms.Controls.Events.ToolTipShownEventArgs> count = (sender, e) => shown.Add(e.ToolTipInfo);
            toolTip.ToolTipShown += count;
            Cursor.Position = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
            // Mono raises no MouseEnter when the pointer is moved from the program.
            typeof(Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            // The wait runs past the initial delay by a second, so a tip that hides and shows
            // again is counted more than once.
            Wait(toolTip.InitialDelay + 1000);
            toolTip.ToolTipShown -= count;
            return shown;
        }

        /// <summary>
        /// Runs inside the modal loops: handles each new window once.
        /// </summary>
        private void OnWatch(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Skips the main window, hidden forms, forms already handled and the tool windows.
                if (form == main || !form.Visible || seen.Contains(form) || toolWindows.Contains(form))
                {
                    continue;
                }
                if (HandleToolWindow(form))
                {
                    continue;
                }
                seen.Add(form);
                // Forms from the Syncfusion.Windows.Forms namespace are treated as the
                // MessageBoxAdv boxes; other modal forms are only described and closed.
                if (form.GetType().Namespace == "Syncfusion.Windows.Forms")
                {
                    ShowMessageBoxDetails(form);
                }
                else if (form.Modal)
                {
                    // The licence notice (the stand-in finds no licence) or another plain box.
                    Report("notice", Describe(form));
                    form.Close();
                }
            }
        }

        private void ShowMessageBoxDetails(Form box)
        {
            // The "&" of a mnemonic is removed before the caption is compared.
            ButtonAdv details = Find<ButtonAdv>(box).FirstOrDefault(b => b.Text.Replace("&", "") == "Details");
            MessageBoxAdvDetailsContainer pane = Find<MessageBoxAdvDetailsContainer>(box).FirstOrDefault();
            if (details == null || pane == null)
            {
                failures++;
                Report("message box", box.GetType().Name + ": no details pane");
            }
            else
            {
                details.PerformClick();
                // The pane counts as shown only when it is visible after the click and its text
                // box holds text.
                bool shown = pane.IsVisible && pane.RichTextBox.Text.Length > 0;
                if (!shown)
                {
                    failures++;
                }
                Report("message box", box.GetType().Name + " \"" + box.Text + "\", buttons: "
                    + string.Join(", ", Find<ButtonAdv>(box).Where(b => b.Visible && b != details).Select(b => b.Text.Replace("&", "")))
                    + "; details pane " + (shown ? "expanded: " + pane.RichTextBox.Lines[0] : "missing"));
            }
            Save(box, box.GetType().Name);
            // Setting DialogResult on a modal form closes it, so ShowMessageBox returns Yes to the
            // step that opened it.
            box.DialogResult = DialogResult.Yes;
        }

        private static string Describe(Form form)
        {
            // Texts of every non-button descendant with text, in the order Find yields them.
            var texts = Find<Control>(form).Where(c => !(c is ButtonBase) && c.Text.Length > 0).Select(c => c.Text);
            return "\"" + form.Text + "\": " + string.Join(" ", texts);
        }

        /// <summary>
        /// Depth first: each child is yielded before its own descendants.
        /// </summary>
        private static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }
                foreach (T nested in Find<T>(child))
                {
                    yield return nested;
                }
            }
        }

        private static void Report(string what, string text)
        {
            Console.WriteLine("shown " + what + ": " + text);
        }

        private void Save(Control control, string name)
        {
            if (screenshots == null)
            {
                return;
            }
            control.Refresh();
            // Let the X server map and paint the windows that were just shown.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(30);
            }
            // Only the part on the screen can be copied.
            Rectangle bounds = Rectangle.Intersect(control.RectangleToScreen(control.ClientRectangle), Screen.PrimaryScreen.Bounds);
            // Width and height are kept at least 1, because a bitmap cannot have a zero size.
            using (var bitmap = new Bitmap(Math.Max(1, bounds.Width), Math.Max(1, bounds.Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                // The name becomes the file name, so a second save under the same name overwrites
                // the first.
                bitmap.Save(Path.Combine(screenshots, name + ".png"), ImageFormat.Png);
            }
        }
    }
}
