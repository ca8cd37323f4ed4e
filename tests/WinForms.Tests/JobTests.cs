/*
 * Runs a Syncfusion form and message boxes through their own modal loops and checks what the user
 * would see. Each test hands FormsWatcher a callback that receives a form. The message box
 * callbacks inspect and click the box from inside the modal Show call, and they record what they
 * find in locals that are asserted after Show returns. MessageBoxAdv.MessageBoxStyle, CanResize
 * and ButtonFont are static, so a value set in one test carries over to the next. For that reason
 * the resize test puts CanResize and ButtonFont back in a finally block. Find<T> walks the whole
 * control tree to reach buttons and the details pane nested inside a box.
 */
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The jobs of the example, through the controls as a program uses them.
    /// </summary>
    [Collection("Windows")]
    public class JobTests
    {
        [Fact]
        public void Office2007FormShowsAndTheLicenceNoticeReachesTheUser()
        {
            // Set from the Shown handler and read only after Application.Run returns.
            bool shown = false;
            using (var form = new Office2007Form { Text = "licensed?" })
            using (new FormsWatcher(f => { }))
            {
                // The WinForms timer ticks on the UI thread and closes the form 1.5 s after it is
                // shown, which ends Application.Run. Stop comes first so that no second tick
                // reaches a form that is closing.
                var close = new Timer { Interval = 1500 };
                close.Tick += (sender, e) => { close.Stop(); form.Close(); };
                form.Shown += (sender, e) => { shown = true; close.Start(); };
                // Application.Run blocks until the form closes, so the asserts below run after the
                // form has been shown and closed.
                Application.Run(form);
            }

            Assert.True(shown);
            // The assert requires "License" to be among the notice captions FormsWatcher recorded
            // while the form ran.
            Assert.Contains("License", FormsWatcher.NoticeCaptions);
        }

        [Theory]
        [InlineData(MessageBoxStyle.Office2013, "Office2013StyleMessageBoxAdv")]
        [InlineData(MessageBoxStyle.Office2016, "Office2016StyleMessageBoxAdv")]
        [InlineData(MessageBoxStyle.Metro, "MessageBoxMetroStyleFormAdv")]
        public void MessageBoxShowsItsButtonsAndExpandsItsDetailsPane(MessageBoxStyle style, string boxType)
        {
            // The box is modal, so everything about it is captured inside the callback. Show
            // returns only after the callback's click on No closes the box.
            Form box = null;
            string[] buttons = null;
            bool collapsedAtFirst = false, expanded = false;
            string details = null;
            MessageBoxAdv.MessageBoxStyle = style;
            DialogResult result;
            using (new FormsWatcher(form =>
            {
                box = form;
                // Invisible buttons are skipped, so the list holds only what the user can see.
                var all = Find<ButtonAdv>(form).Where(b => b.Visible).ToList();
                ButtonAdv detailsButton = all.First(b => b.Text == "&Details");
                // Buttons with empty text and the Details button are dropped. That leaves the
                // answer buttons in control order, expected as Yes, No, Cancel.
                buttons = all.Where(b => b.Text.Length > 0 && b != detailsButton).Select(b => b.Text).ToArray();
                MessageBoxAdvDetailsContainer pane = Find<MessageBoxAdvDetailsContainer>(form).Single();
                // The pane is read before the Details click, which proves it starts collapsed and
                // is opened by the click.
                collapsedAtFirst = !pane.IsVisible;
                detailsButton.PerformClick();
                expanded = pane.IsVisible;
                details = pane.RichTextBox.Text;
                all.First(b => b.DialogResult == DialogResult.No).PerformClick();
            }))
            {
                // The last argument is the details text, expected later in the pane's RichTextBox.
                result = MessageBoxAdv.Show(null, "Save changes?", "Editor", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, "3 paragraphs changed");
            }

            // Each style from InlineData shows as a different form type, named in boxType.
            Assert.Equal(boxType, box.GetType().Name);
            Assert.Equal(new[] { "Yes", "No", "Cancel" }, buttons);
            Assert.True(collapsedAtFirst);
            Assert.True(expanded);
            Assert.Equal("3 paragraphs changed", details);
            Assert.Equal(DialogResult.No, result);
        }

        [Theory]
        [InlineData(MessageBoxStyle.Office2013)]
        [InlineData(MessageBoxStyle.Office2016)]
        [InlineData(MessageBoxStyle.Metro)]
        public void ResizableMessageBoxWithAButtonFontShowsAndOpensItsDetails(MessageBoxStyle style)
        {
            bool expanded = false;
            MessageBoxAdv.MessageBoxStyle = style;
            // CanResize and ButtonFont are static. The finally block restores them even if Show or
            // the callback throws.
            MessageBoxAdv.CanResize = true;
            MessageBoxAdv.ButtonFont = new System.Drawing.Font("Arial", 10f);
            DialogResult result;
            try
            {
                using (new FormsWatcher(form =>
                {
                    var all = Find<ButtonAdv>(form).Where(b => b.Visible).ToList();
                    all.First(b => b.Text == "&Details").PerformClick();
                    expanded = Find<MessageBoxAdvDetailsContainer>(form).Single().IsVisible;
                    all.First(b => b.DialogResult == DialogResult.OK).PerformClick();
                }))
                {
                    result = MessageBoxAdv.Show(null, "Saved.", "Editor", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, "1 file written");
                }
            }
            finally
            {
                MessageBoxAdv.ButtonFont = null;
                MessageBoxAdv.CanResize = false;
            }

            Assert.True(expanded);
            Assert.Equal(DialogResult.OK, result);
        }

        /// <summary>
        /// Yields matching controls depth-first, each before its own descendants, and it also
        /// searches inside controls that match. A tree with no match gives an empty sequence, on
        /// which the callers' First or Single throws.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<T> Find<T>(Control parent) where T : Control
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
    }
}
