using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The spell checker's options: which words it skips.
    /// </summary>
    internal class SpellCheckerOptionsDialog : MetroForm
    {
        private readonly SpellCheckerAdv spellChecker;
        private readonly CheckBox ignoreUppercase = new CheckBox();
        private readonly CheckBox ignoreAlphaNumeric = new CheckBox();
        private readonly CheckBox ignoreEmail = new CheckBox();
        private readonly CheckBox ignoreUrl = new CheckBox();

        public SpellCheckerOptionsDialog(SpellCheckerAdv spellChecker)
        {
            this.spellChecker = spellChecker;
            Text = SR.GetString("SpellCheckerOptionsDialogCaption");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 170);

            int top = 12;
            foreach (CheckBox box in new[] { ignoreUppercase, ignoreAlphaNumeric, ignoreEmail, ignoreUrl })
            {
                box.AutoSize = true;
                box.Location = new Point(12, top);
                Controls.Add(box);
                top += 26;
            }
            ignoreUppercase.Text = SR.GetString("SpellCheckerIgnoreUppercaseWords");
            ignoreUppercase.Checked = spellChecker.IgnoreUppercaseWords;
            ignoreAlphaNumeric.Text = SR.GetString("SpellCheckerIgnoreAlphaNumericWords");
            ignoreAlphaNumeric.Checked = spellChecker.IgnoreAlphaNumericWords;
            ignoreEmail.Text = SR.GetString("SpellCheckerIgnoreEmailAddress");
            ignoreEmail.Checked = spellChecker.IgnoreEmailAddress;
            ignoreUrl.Text = SR.GetString("SpellCheckerIgnoreUrl");
            ignoreUrl.Checked = spellChecker.IgnoreUrl;

            ButtonAdv ok = new ButtonAdv { Text = SR.GetString("OK"), DialogResult = DialogResult.OK, Location = new Point(132, 134), Size = new Size(75, 23) };
            ButtonAdv cancel = new ButtonAdv { Text = SR.GetString("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(213, 134), Size = new Size(75, 23) };
            ok.Click += OnOk;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            SpellCheckerAdvRenderer colors = SpellCheckerAdvRenderer.GetColorTable(spellChecker.VisualStyle);
            if (colors != null)
            {
                BackColor = colors.SpellCheckerOptionsDialogBackColor;
                ForeColor = colors.SpellCheckerOptionsDialogForeColor;
                BorderColor = colors.SpellCheckerOptionsDialogBorderColor;
                CaptionBarColor = colors.SpellCheckerOptionsDialogCaptionBarBackColor;
                CaptionForeColor = colors.SpellCheckerOptionsDialogCaptionBarForeColor;
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            spellChecker.IgnoreUppercaseWords = ignoreUppercase.Checked;
            spellChecker.IgnoreAlphaNumericWords = ignoreAlphaNumeric.Checked;
            spellChecker.IgnoreEmailAddress = ignoreEmail.Checked;
            spellChecker.IgnoreUrl = ignoreUrl.Checked;
        }
    }

    /// <summary>
    /// Lists the words of the custom dictionary and lets the user add and remove them.
    /// </summary>
    internal class SpellCheckerCustomDictionaryDialog : MetroForm
    {
        private readonly SpellCheckerAdv spellChecker;
        private readonly TextBox word = new TextBox();
        private readonly ListBox words = new ListBox();

        public SpellCheckerCustomDictionaryDialog(SpellCheckerAdv spellChecker)
        {
            this.spellChecker = spellChecker;
            Text = SR.GetString("SpellCheckerCustomDictionaryDialogCaption");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 240);

            word.SetBounds(12, 12, 210, 23);
            words.SetBounds(12, 42, 210, 186);
            ButtonAdv add = new ButtonAdv { Text = SR.GetString("Add"), Location = new Point(233, 12), Size = new Size(75, 23) };
            ButtonAdv remove = new ButtonAdv { Text = SR.GetString("Delete"), Location = new Point(233, 42), Size = new Size(75, 23) };
            ButtonAdv close = new ButtonAdv { Text = SR.GetString("Close"), DialogResult = DialogResult.OK, Location = new Point(233, 205), Size = new Size(75, 23) };
            add.Click += (sender, e) =>
            {
                if (spellChecker.checker.AddWordToDictionary(word.Text.Trim()))
                {
                    word.Clear();
                    Fill();
                }
            };
            remove.Click += (sender, e) =>
            {
                if (words.SelectedItem != null && spellChecker.checker.RemoveWordFromDictionary((string)words.SelectedItem))
                {
                    Fill();
                }
            };
            Controls.AddRange(new Control[] { word, words, add, remove, close });
            AcceptButton = add;
            CancelButton = close;
            Fill();

            SpellCheckerAdvRenderer colors = SpellCheckerAdvRenderer.GetColorTable(spellChecker.VisualStyle);
            if (colors != null)
            {
                BackColor = colors.SpellCheckerCustomDictionaryDialogBackColor;
                ForeColor = colors.SpellCheckerCustomDictionaryDialogForeColor;
                BorderColor = colors.SpellCheckerCustomDictionaryDialogBorderColor;
                CaptionBarColor = colors.SpellCheckerCustomDictionaryDialogCaptionBarBackColor;
                CaptionForeColor = colors.SpellCheckerCustomDictionaryDialogCaptionBarForeColor;
            }
        }

        private void Fill()
        {
            words.Items.Clear();
            foreach (string custom in spellChecker.checker.CustomWords)
            {
                words.Items.Add(custom);
            }
        }
    }
}
