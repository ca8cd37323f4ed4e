/*
 * Runs each tool check in turn: it opens the tool's window owned by the main form, drives the
 * control in code, reports what it shows and counts every mismatch in failures. Modal dialogs that
 * a tool opens are answered by HandleToolWindow: the spell check dialog, its closing message and
 * the More Colors dialog. The shared spellDialog field ties the spell checker's dialogs together,
 * because a message box is taken only while a spell check dialog has been seen. PressKey and Wait
 * stand in for real keys and for time passing, letting queued messages, timers and posted clicks
 * run between steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace WinFormsExample
{
    /// <summary>
    /// The tools' part of the run without a user: opens each tool window, does its job through
    /// the control, reports what it shows and closes it.
    /// </summary>
    public partial class CheckScript
    {
        /// <summary>
        /// Every form the tool checks opened or answered, windows and dialogs alike.
        /// </summary>
        private readonly HashSet<Form> toolWindows = new HashSet<Form>();
        /// <summary>
        /// Set by each spell dialog step and cleared when the closing message is answered; while it
        /// is set, a message box is taken as the spell checker's.
        /// </summary>
        private Form spellDialog;

        private void RunTools()
        {
            Step("spell checker", RunSpellCheck);
            Step("wizard", RunWizard);
            Step("autocomplete", RunAutoComplete);
            Step("list view", RunListView);
            Step("menus, ribbon and docking", RunMenus);
            Step("dock hints and tab groups", RunDockHintsAndTabGroups);
            Step("ribbon group", RunRibbonGroup);
            Step("navigation", RunNavigation);
            Step("tools controls", RunControls);
            Step("value pickers", RunInputs);
            Step("browsing", RunBrowsing);
            Step("multi-column controls", RunMultiColumn);
        }

        /// <summary>
        /// Takes the windows the tool checks handle; false for the others.
        /// </summary>
        private bool HandleToolWindow(Form form)
        {
            if (form is PopupHost)
            {
                // A drop-down of a tool; the tool's check looks at it.
                return true;
            }
            if (form is ColorDlgAdv)
            {
                // The palette's More Colors dialog: teal is chosen in it.
                toolWindows.Add(form);
                // Pictured before the colour is set, so the picture shows the dialog as it first
                // appears.
                Save(form, "Controls_MoreColors");
                ((ColorDlgAdv)form).Color = System.Drawing.Color.Teal;
                // Setting DialogResult on a form shown modally closes it with that result, so the
                // dialog ends with teal chosen.
                form.DialogResult = DialogResult.OK;
                return true;
            }
            // Matched by type name, so the dialog is recognised without a reference to its type.
            if (form.GetType().Name == "SpellCheckerMetroDialog")
            {
                StepSpellDialog(form);
                return true;
            }
            if (spellDialog != null && form.GetType().Name.Contains("MessageBox"))
            {
                // The message the spell checker closes with.
                toolWindows.Add(form);
                Report("spell check notice", Describe(form));
                spellDialog = null;
                form.DialogResult = DialogResult.OK;
                return true;
            }
            // Any other form is left to the caller.
            return false;
        }

        private T Open<T>(T window) where T : Form
        {
            // Show(main) makes the main form the owner without blocking, and DoEvents lets the
            // window lay out and paint before the check reads it.
            toolWindows.Add(window);
            window.Show(main);
            Application.DoEvents();
            return window;
        }

        private void RunSpellCheck()
        {
            var window = Open(new SpellCheckWindow());
            Report("spell checker window", "\"" + window.TextBox.Text + "\"");
            // Each dialog step this raises goes through HandleToolWindow, which changes the word
            // to its first suggestion, so neither known misspelling may remain afterwards.
            window.CheckSpelling();
            Report("spell checker", "text after the check: \"" + window.TextBox.Text + "\"");
            if (window.TextBox.Text.Contains("sentense") || window.TextBox.Text.Contains("mispelt"))
            {
                failures++;
            }
            Save(window, "SpellChecker");
            window.Close();
        }

        /// <summary>
        /// One step of the spell check dialog: reports the misspelt word and its suggestions and
        /// changes it to the first suggestion.
        /// </summary>
        private void StepSpellDialog(Form dialog)
        {
            spellDialog = dialog;
            // The controls are found by name; First throws if one is absent, which ends the step
            // with an exception.
            var suggestions = Find<ListBox>(dialog).First(l => l.Name == "LBox_Suggestions");
            var editor = Find<RichTextBox>(dialog).First(r => r.Name == "RTxt_Editor");
            var change = Find<ButtonAdv>(dialog).First(b => b.Name == "Btn_Change");
            // With no suggestions there is nothing to change, so the dialog is left as it is.
            if (suggestions.Items.Count == 0)
            {
                return;
            }
            string word = editor.SelectedText;
            Report("spell check dialog", "misspelt \"" + word + "\", suggestions: "
                + string.Join(", ", suggestions.Items.Cast<object>().Select(o => o.ToString())));
            Save(dialog, "SpellCheckDialog_" + word);
            // A suggestion must be selected and Change enabled before it can be applied; otherwise
            // the step counts a failure and closes the dialog.
            if (suggestions.SelectedIndex < 0 || !change.Enabled)
            {
                failures++;
                dialog.Close();
                return;
            }
            // Clicked after the tick returns: the click may open a modal box the watcher must see.
            dialog.BeginInvoke(new Action(change.PerformClick));
        }

        private void RunWizard()
        {
            var window = Open(new WizardWindow());
            var wizard = window.Wizard;
            var titles = new List<string> { wizard.Title.Text };
            Save(window, "Wizard_1");
            // The button bar is the wizard's WizardContainer: under the theme its left, right
            // and bottom edges are lines of the theme's border colour.
            WizardContainer bar = wizard.GridBar;
            Color border = wizard.ThemeStyle.BorderColor;
            Color left, bottom, inside;
            using (Bitmap picture = Picture(bar))
            {
                // Samples three points of the rendered bar: the left edge at mid height, the
                // bottom row at mid width, and a point 4 pixels in from the top left corner for
                // the background.
                left = picture.GetPixel(0, bar.Height / 2);
                bottom = picture.GetPixel(bar.Width / 2, bar.Height - 1);
                inside = picture.GetPixel(4, 4);
            }
            Report("wizard container", "the buttons' bar " + bar.Size + " on " + ColorTranslator.ToHtml(inside) + ", its edges " + ColorTranslator.ToHtml(left) + " / "
                + ColorTranslator.ToHtml(bottom) + " (theme border " + ColorTranslator.ToHtml(border) + ")");
            // Colours are compared by ARGB value because Color equality also compares names; the
            // Next button must also sit on the bar itself.
            if (left.ToArgb() != border.ToArgb() || bottom.ToArgb() != border.ToArgb() || inside.ToArgb() != wizard.ThemeStyle.PanelBackColor.ToArgb()
                || wizard.NextButton.Parent != bar)
            {
                failures++;
            }
            // Clicks Next until it turns disabled on the last page and records each title; three
            // titles are expected, the first one included.
            while (wizard.NextButton.Enabled)
            {
                wizard.NextButton.PerformClick();
                Application.DoEvents();
                titles.Add(wizard.Title.Text);
                Save(window, "Wizard_" + titles.Count);
            }
            // Back from the last page must show the Location page, and Next must return to a page
            // where Finish is enabled.
            wizard.BackButton.PerformClick();
            string back = wizard.Title.Text;
            wizard.NextButton.PerformClick();
            bool finishEnabled = wizard.FinishButton.Enabled;
            wizard.FinishButton.PerformClick();
            Report("wizard", "pages " + string.Join(" > ", titles) + "; back to " + back + "; finished: " + (window.DialogResult == DialogResult.OK));
            if (titles.Count != 3 || back != "Location" || !finishEnabled || window.DialogResult != DialogResult.OK)
            {
                failures++;
            }
        }

        private void RunAutoComplete()
        {
            var window = Open(new AutoCompleteWindow());
            window.Activate();
            window.TextBox.Focus();
            Application.DoEvents();
            // Typing: the text changes as a key press would change it.
            window.TextBox.Text = "ca";
            window.TextBox.SelectionStart = 2;
            Wait(500);
            var list = window.AutoComplete.DropDownList;
            bool shown = window.AutoComplete.IsDropDownShowing();
            // The list is virtual, so items are read by index up to VirtualListSize.
            var suggestions = Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].Text).ToList();
            Report("autocomplete", "typed \"" + window.TextBox.Text + "\", drop-down " + (shown ? "shows " : "missing: ") + string.Join(", ", suggestions));
            if (shown)
            {
                Save(window.AutoComplete.AutoCompletePopup.PopupHost, "AutoCompleteList");
            }
            Save(window, "AutoComplete");
            // Down and then Enter pick the second suggestion, which is the one the check requires
            // the box to show.
            PressKey(window.TextBox, Keys.Down);
            Wait(200);
            PressKey(window.TextBox, Keys.Enter);
            Wait(300);
            Report("autocomplete", "chose \"" + window.TextBox.Text + "\"");
            // Canada must be offered and Brazil must not, since it holds no "ca".
            if (!shown || !suggestions.Contains("Canada") || suggestions.Contains("Brazil") || window.TextBox.Text != suggestions.ElementAtOrDefault(1))
            {
                failures++;
            }

            // The symbol box: "s" lists the stocks whose symbol or company holds it, in columns.
            window.SymbolBox.Focus();
            Application.DoEvents();
            window.SymbolBox.Text = "s";
            window.SymbolBox.SelectionStart = 1;
            Wait(500);
            var symbols = window.Symbols.DropDownList;
            bool symbolsShown = window.Symbols.IsDropDownShowing();
            // Each row joins the texts of its columns with spaces.
            var rows = Enumerable.Range(0, symbols.VirtualListSize).Select(i => string.Join(" ", symbols.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text))).ToList();
            if (symbolsShown)
            {
                Save(window.Symbols.AutoCompletePopup.PopupHost, "AutoCompleteSymbols");
            }
            PressKey(window.SymbolBox, Keys.Down);
            Wait(200);
            PressKey(window.SymbolBox, Keys.Enter);
            Wait(300);
            Report("symbol autocomplete", "typed \"s\", drop-down " + (symbolsShown ? "shows " + symbols.Columns.Count + " columns: " : "missing: ") + string.Join("; ", rows)
                + "; chose \"" + window.SymbolBox.Text + "\": " + window.SymbolLabel.Text);
            // Three matching rows in three columns are expected, and Down and Enter must choose
            // MSFT and fill the label with the expected company and price.
            if (!symbolsShown || rows.Count != 3 || symbols.Columns.Count != 3 || window.SymbolBox.Text != "MSFT" || window.SymbolLabel.Text != "Microsoft, 415.60")
            {
                failures++;
            }
            window.Close();
        }

        private void RunListView()
        {
            var window = Open(new ListViewWindow());
            var list = window.List;
            list.SelectItem(1, true);
            Wait(200);
            Report("list view", list.Items.Count + " items: " + string.Join(", ", list.Items.Cast<ListViewItem>().Select(i => i.Text))
                + "; selected " + list.GetSelectedIndex() + " (" + list.SelectedItemsCount + " selected)");
            // Item 1 must be the only selected item, and item 0 must not be selected.
            if (list.Items.Count != 4 || list.GetSelectedIndex() != 1 || !list.IsItemSelected(1) || list.IsItemSelected(0))
            {
                failures++;
            }
            Save(window, "ListViewAdv");
            window.Close();
        }

        /// <summary>
        /// A key pressed in the control: its KeyDown handlers run as for a real key.
        /// </summary>
        private static void PressKey(Control control, Keys key)
        {
            // Calls the protected OnKeyDown through reflection. Invoke dispatches to the control's
            // override, so overrides and KeyDown handlers run, but no KeyPress or KeyUp follows.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        private static void Wait(int milliseconds)
        {
            // Keeps the message loop running for the given time, pumping every 20 ms, so timers
            // and posted messages run while the thread waits.
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
