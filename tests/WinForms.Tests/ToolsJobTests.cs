/*
 * Drives three tools as a program would: the spell checker's dialog on a text box, a two-page
 * wizard, and an auto-complete drop-down on a text box. The spell check dialog is modal, so a
 * FormsWatcher callback inspects each form that opens and answers it. The check dialog goes to
 * Step, which records the flagged word and the suggestions and clicks Change; a message box is
 * answered with OK. The auto-complete tests feed rows through the filter, retrieve and selection
 * events from a matches array that the filter handler replaces each time it runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Text;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The tools' jobs of the example, through the controls as a program uses them.
    /// </summary>
    [Collection("Windows")]
    public class ToolsJobTests
    {
        [Fact]
        public void SpellCheckerFindsMisspeltWordsAndChangesThemToSuggestions()
        {
            var words = new System.Collections.Generic.List<string>();
            var suggestions = new System.Collections.Generic.List<string>();
            bool notice = false;
            using (var form = new Form())
            using (var box = new TextBox { Text = "Ths text has a mistake." })
            using (new FormsWatcher(dialog =>
            {
                // Dialogs are told apart by type name, so this watcher answers the spell check
                // dialog and any message box type, and leaves other forms alone.
                if (dialog.GetType().Name == "SpellCheckerMetroDialog")
                {
                    Step(dialog, words, suggestions);
                }
                else if (dialog.GetType().Name.Contains("MessageBox"))
                {
                    notice = true;
                    // Setting DialogResult on a modal form closes it, which lets SpellCheck go on;
                    // notice records that a message box appeared.
                    dialog.DialogResult = DialogResult.OK;
                }
            }))
            {
                form.Controls.Add(box);
                form.Show();
                // SpellCheck runs its dialogs modally on this thread, so it returns only after the
                // watcher has closed them, and the assert sees the finished text.
                new SpellCheckerAdv().SpellCheck(new SpellEditorWrapper(box));
                Assert.Equal("This text has a mistake.", box.Text);
            }

            // One entry means Step ran only once, for "Ths", so the rest of the sentence passed.
            Assert.Equal(new[] { "Ths" }, words);
            Assert.Contains("This", suggestions);
            Assert.True(notice);
        }

        private static void Step(Form dialog, System.Collections.Generic.List<string> words, System.Collections.Generic.List<string> suggestions)
        {
            // Controls are found by their Name through JobTests.Find; if a name does not match a
            // control in the dialog, First throws.
            var editor = JobTests.Find<RichTextBox>(dialog).First(r => r.Name == "RTxt_Editor");
            var list = JobTests.Find<ListBox>(dialog).First(l => l.Name == "LBox_Suggestions");
            words.Add(editor.SelectedText);
            suggestions.AddRange(list.Items.Cast<object>().Select(o => o.ToString()));
            // This relies on "This" being among the suggestions, which the test checks after
            // SpellCheck returns.
            list.SelectedItem = "This";
            var change = JobTests.Find<ButtonAdv>(dialog).First(b => b.Name == "Btn_Change");
            // The click is posted with BeginInvoke rather than run here, so it happens after this
            // watcher callback has returned.
            dialog.BeginInvoke(new Action(change.PerformClick));
        }

        [Fact]
        public void WizardStepsThroughItsPagesAndFinishes()
        {
            bool finished = false;
            using (var wizard = new WizardControl())
            {
                // Pages follow the order they are added to Controls: "One" first, "Two" last.
                wizard.Controls.Add(new WizardPage { Title = "One" });
                wizard.Controls.Add(new WizardPage { Title = "Two" });
                wizard.Finish += (s, e) => finished = true;

                Assert.Equal("One", wizard.Title.Text);
                Assert.False(wizard.BackButton.Enabled);
                wizard.NextButton.PerformClick();
                Assert.Equal("Two", wizard.Title.Text);
                // On the last page Next is off and Finish is on; clicking Finish raises the Finish
                // event, which is checked after disposal.
                Assert.False(wizard.NextButton.Enabled);
                Assert.True(wizard.FinishButton.Enabled);
                wizard.FinishButton.PerformClick();
            }

            Assert.True(finished);
        }

        [Fact]
        public void AutoCompleteSuggestsMatchesOfTheTypedTextAndTakesTheChosenOne()
        {
            string[] countries = { "Brazil", "Cambodia", "Canada", "Chile" };
            string[] matches = new string[0];
            using (var form = new Form())
            using (var box = new TextBox())
            using (var auto = new AutoCompleteAdv())
            {
                auto.Columns.Add(new AutoCompleteDataColumnInfo("Country", 150));
                auto.DropDownList.resizableColomn = 0;
                // The filter recomputes matches for the typed prefix, ignoring case, and sets
                // ItemCount. RetriveItem and ItemSelected index into the same array, so all three
                // see one filter result. For "ca" that is "Cambodia" and "Canada"; "Chile" does
                // not match.
                auto.FilterEventHandler += (s, e) =>
                {
                    matches = Array.FindAll(countries, c => c.StartsWith(e.FilterText, StringComparison.OrdinalIgnoreCase));
                    e.ItemCount = matches.Length;
                };
                auto.RetriveItem += (s, e) => e.Item = new ListViewItem(matches[e.ItemIndex]);
                auto.ItemSelected += (s, e) => { e.SelectedValue = matches[e.SelectedIndex]; e.ItemArray = new[] { matches[e.SelectedIndex] }; e.SelectedItemProperties = e.ItemArray; };
                form.Controls.Add(box);
                form.Show();
                auto.SetAutoComplete(box, AutoCompleteModes.MultiSuggest);
                box.Focus();
                auto.ActiveFocusControl = box;

                box.Text = "ca";
                // DoEvents lets the text change be handled before the check that the drop-down
                // opened.
                Application.DoEvents();
                Assert.True(auto.IsDropDownShowing());
                // VirtualListSize is the ItemCount the filter set, here 2, and each row's text
                // comes from RetriveItem.
                Assert.Equal(new[] { "Cambodia", "Canada" }, Enumerable.Range(0, auto.DropDownList.VirtualListSize).Select(i => auto.DropDownList.Items[i].Text));

                // Row 1 of matches is "Canada"; closing with PopupCloseType.Done puts it into the
                // box through the ItemSelected handler.
                auto.DropDownList.SelectItem(1, true);
                auto.AutoCompletePopup.HidePopup(PopupCloseType.Done);
                Assert.Equal("Canada", box.Text);
                Assert.False(auto.IsDropDownShowing());
            }
        }

        [Fact]
        public void AutoCompleteListRefreshedWithNoRowChosenTakesTheArrowAndReturnKeys()
        {
            string[] countries = { "Brazil", "Cambodia", "Canada", "Chile" };
            string[] matches = new string[0];
            using (var form = new Form())
            using (var box = new TextBox())
            using (var auto = new AutoCompleteAdv())
            {
                auto.Columns.Add(new AutoCompleteDataColumnInfo("Country", 150));
                auto.DropDownList.resizableColomn = 0;
                auto.FilterEventHandler += (s, e) =>
                {
                    matches = Array.FindAll(countries, c => c.StartsWith(e.FilterText, StringComparison.OrdinalIgnoreCase));
                    e.ItemCount = matches.Length;
                };
                auto.RetriveItem += (s, e) => e.Item = new ListViewItem(matches[e.ItemIndex]);
                auto.ItemSelected += (s, e) => { e.SelectedValue = matches[e.SelectedIndex]; e.ItemArray = new[] { matches[e.SelectedIndex] }; e.SelectedItemProperties = e.ItemArray; };
                form.Controls.Add(box);
                form.Show();
                auto.SetAutoComplete(box, AutoCompleteModes.MultiSuggest);
                box.Focus();
                auto.ActiveFocusControl = box;

                // RefreshAutoComplete filters without any typing, so the drop-down opens with no
                // row selected, which GetSelectedIndex reports as -1.
                auto.RefreshAutoComplete("ca");
                Assert.True(auto.IsDropDownShowing());
                Assert.Equal(-1, auto.DropDownList.GetSelectedIndex());
                // With no row chosen, Up keeps the list open, and Return then closes it and takes
                // a row; the expected "Cambodia" is matches[0], the first match.
                NavigationJobTests.KeyDown(box, Keys.Up);
                Assert.True(auto.IsDropDownShowing());
                NavigationJobTests.KeyDown(box, Keys.Return);
                Assert.False(auto.IsDropDownShowing());
                Assert.Equal("Cambodia", box.Text);
            }
        }
    }
}
