/*
 * Checks spell-checking, wizard and auto-complete behaviour against small hand-made inputs. Two
 * nested dictionary classes feed the spell checker word lists, and for the Ispell kind an affix
 * table, from in-memory strings, so each test controls exactly which words are known. The
 * remaining tests drive a wizard's page selection, an auto-complete drop-down attached to a text
 * box, and a symbol list's header drawing, checking the state each leaves behind. Tests that
 * change a temp file or the working folder undo it in finally blocks.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.SpellChecker.Base;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace WinForms.Tests
{
    /// <summary>
    /// The rules the tools' jobs rest on: what the spell checker counts as misspelt and what it
    /// suggests, the dictionaries it reads, the wizard's page choice, and how the auto-complete
    /// drop-down closes.
    /// </summary>
    [Collection("Windows")]
    public class ToolsRulesTests
    {
        /// <summary>
        /// Supplies a newline-separated word list as the dictionary stream and no grammar stream,
        /// so a checker built on it knows just these words.
        /// </summary>
        private class Words : Syncfusion.SpellChecker.Base.GrammarDictionaryBase
        {
            private readonly string text;
            public Words(string text) { this.text = text; }
            internal override Stream GetDictionaryStream() { return new MemoryStream(Encoding.UTF8.GetBytes(text)); }
            internal override Stream GetGrammarStream() { return null; }
        }

        /// <summary>
        /// Like Words, but also returns an affix table as the grammar stream, so entries such as
        /// create/ADS are expanded by their flags.
        /// </summary>
        private class Ispell : IspellDictionaryBase
        {
            private readonly string words, affixes;
            public Ispell(string words, string affixes) { this.words = words; this.affixes = affixes; }
            internal override Stream GetDictionaryStream() { return new MemoryStream(Encoding.UTF8.GetBytes(words)); }
            internal override Stream GetGrammarStream() { return new MemoryStream(Encoding.UTF8.GetBytes(affixes)); }
        }

        [Fact]
        public void MisspeltWordsSkipTheIgnoredKindsAndTheCustomDictionary()
        {
            var checker = new SpellCheckerBase(new Words("the\nmail\nat\nsite\nand\n"));
            string text = "Teh mail at me@example.com, the site www.example.com, AAA and r2d2.";
            // With no ignore options set, the e-mail address and URL are split at their
            // punctuation into words not in the list, and the upper-case AAA and the alphanumeric
            // r2d2 are reported too.
            Assert.Equal(new[] { "Teh", "me", "example", "com", "www", "example", "com", "AAA", "r2d2" }, checker.GetMisspelledWords(text));

            checker.IgnoreEmailAddress = true;
            checker.IgnoreUrl = true;
            checker.IgnoreUpperCaseWords = true;
            checker.IgnoreAlphaNumericWords = true;
            // With all four ignore options on, only the real misspelling is left.
            Assert.Equal(new[] { "Teh" }, checker.GetMisspelledWords(text));

            Assert.True(checker.AddWordToDictionary("teh"));
            // Adding the same word again in another case returns false, so the custom dictionary
            // compares words without regard to case.
            Assert.False(checker.AddWordToDictionary("Teh"));
            Assert.Empty(checker.GetMisspelledWords(text));
            // Removal ignores case as well: TEH removes the teh added above, and Teh is misspelt
            // again.
            Assert.True(checker.RemoveWordFromDictionary("TEH"));
            Assert.Equal(new[] { "Teh" }, checker.GetMisspelledWords(text));
        }

        [Fact]
        public void SuggestionsAreOneEditAwayFirstAndTakeTheWordsCase()
        {
            var checker = new SpellCheckerBase(new Words("house\nhorse\nmouse\nhousehold\n"));
            // Mouse is one edit from Mouce and house two, so only mouse is offered, capitalised
            // like the input.
            Assert.Equal(new[] { "Mouse" }, checker.GetSuggestions("Mouce"));
            // Both horse and house are one insertion from hose; mouse, two edits away, is left
            // out.
            Assert.Equal(new[] { "horse", "house" }, checker.GetSuggestions("hose"));
            // No word is one edit from HOUSHOLT, so household, two edits away (insert E, change T
            // to D), is offered, upper-cased like the input.
            Assert.Equal(new[] { "HOUSEHOLD" }, checker.GetSuggestions("HOUSHOLT"));
            Assert.Empty(checker.GetSuggestions("xyzzyq"));
        }

        [Fact]
        public void BuiltInDictionaryIsTheDefaultAndAFileReplacesIt()
        {
            var spellChecker = new SpellCheckerAdv();
            Assert.False(spellChecker.HasError("dictionary"));
            Assert.True(spellChecker.HasError("dictionery"));
            // With nothing close, Suggest returns a single placeholder entry rather than an empty
            // list.
            Assert.Equal(new[] { "(No Suggestion)" }, spellChecker.Suggest("qqqqqqqq").Cast<string>());

            string path = Path.GetTempFileName();
            File.WriteAllText(path, "dictionery\n");
            try
            {
                // Pointing DictionaryPath at a file replaces the built-in list instead of adding
                // to it: the file's only word passes and the correct spelling now fails.
                spellChecker.DictionaryPath = path;
                Assert.False(spellChecker.HasError("dictionery"));
                Assert.True(spellChecker.HasError("dictionary"));
            }
            finally
            {
                // The temp file is removed even when an assertion fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void IspellDictionaryExpandsWordsByTheirAffixFlags()
        {
            // A is a prefix flag adding RE; S adds S after any last letter but Y and turns a final
            // Y into IES; D adds D after a final E. The asterisk marks A and S as combinable with
            // other flags and D is left without it, so recreates is accepted while recreated is
            // not.
            string affixes = "prefixes\nflag *A:\n  .  >  RE\nsuffixes\nflag *S:\n  [^Y] > S\n  Y > -Y,IES\nflag D:\n  E > D\n";
            var dictionary = new SpellCheckerBase(new Ispell("create/ADS\ncity/S\n", affixes));

            Assert.Empty(dictionary.GetMisspelledWords("create creates created recreate recreates cities city"));
            // citys fails because city ends in Y and takes IES, recity because city has no A flag,
            // and recreated because D does not combine with the prefix.
            Assert.Equal(new[] { "citys", "recity", "recreated" }, dictionary.GetMisspelledWords("citys recity recreated"));
        }

        [Fact]
        public void PageSelectedHandlerMayChooseAnotherPage()
        {
            using (var wizard = new WizardControl())
            {
                var first = new WizardPage { Title = "First" };
                var second = new WizardPage { Title = "Second" };
                var third = new WizardPage { Title = "Third" };
                wizard.Controls.Add(first);
                wizard.Controls.Add(second);
                wizard.Controls.Add(third);
                // Redirects only the step from the first page to the second, sending it to the
                // third instead; stepping back to the second from the third is left alone.
                wizard.PageSelected += (s, e) => { if (e.Page == second && wizard.SelectedWizardPage == first) e.Page = third; };

                // MoveNext reports success and lands on the page the handler chose, and the
                // wizard's title follows that page.
                Assert.True(wizard.MoveNext());
                Assert.Same(third, wizard.SelectedWizardPage);
                Assert.Equal("Third", wizard.Title.Text);
                // From the last page there is no next page, so MoveNext returns false.
                Assert.False(wizard.MoveNext());
                // Going back from the third page reaches the second, the page the forward step
                // skipped.
                Assert.True(wizard.MoveBack());
                Assert.Same(second, wizard.SelectedWizardPage);
            }
        }

        [Fact]
        public void DropDownClosedByAClickElsewhereTakesNothing()
        {
            string[] items = { "alpha", "alpine" };
            using (var form = new Form())
            using (var box = new TextBox())
            using (var auto = new AutoCompleteAdv())
            {
                PopupCloseType? closed = null;
                auto.Columns.Add(new AutoCompleteDataColumnInfo("Word", 100));
                auto.DropDownList.resizableColomn = 0;
                // The drop-down is virtual: the filter handler gives the item count and
                // RetriveItem builds each row from its index.
                auto.FilterEventHandler += (s, e) => e.ItemCount = items.Length;
                auto.RetriveItem += (s, e) => e.Item = new ListViewItem(items[e.ItemIndex]);
                // Sets the value a chosen row would give; the asserts below show that no row is
                // taken when the drop-down is cancelled.
                auto.ItemSelected += (s, e) => { e.SelectedValue = items[e.SelectedIndex]; e.ItemArray = new[] { e.SelectedValue }; e.SelectedItemProperties = e.ItemArray; };
                auto.DropDownClosed += (s, e) => closed = e.PopupCloseType;
                form.Controls.Add(box);
                form.Show();
                auto.SetAutoComplete(box, AutoCompleteModes.MultiSuggest);
                auto.ActiveFocusControl = box;

                // Typing a prefix that matches both items opens the drop-down in MultiSuggest
                // mode.
                box.Text = "al";
                Assert.True(auto.IsDropDownShowing());
                // Cancelling the drop-down counts as a Deactivated close, the same as a click
                // outside it, and leaves the typed text and the selection untouched.
                auto.CloseDropDownCancel();

                Assert.Equal(PopupCloseType.Deactivated, closed);
                Assert.Equal("al", box.Text);
                Assert.Null(auto.SelectedItem);
            }
        }

        [Fact]
        public void ADictionaryThatIsNotThereIsLookedForWithoutAFailureFromAShallowWorkingFolder()
        {
            string current = Directory.GetCurrentDirectory();
            // The current folder is process-wide; it is switched to the temp folder so the
            // relative path resolves from a shallow location, and restored in finally so other
            // tests are not affected.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            try
            {
                var spellChecker = new SpellCheckerAdv();
                spellChecker.DictionaryPath = "words/none.dic";
                // With the named file missing, setting the path does not throw, and a word from
                // the built-in dictionary is no longer accepted.
                Assert.True(spellChecker.HasError("dictionary"));
            }
            finally
            {
                Directory.SetCurrentDirectory(current);
            }
        }

        [Fact]
        public void SymbolHeadersAreDrawnWhenNoCultureWasSet()
        {
            using (var symbols = new SymbolAutoComplete { GridFont = System.Drawing.SystemFonts.DefaultFont, FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black), SeperatorPen = System.Drawing.Pens.Red })
            using (var bitmap = new System.Drawing.Bitmap(80, 20))
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                var e = new DrawListViewColumnHeaderEventArgs(graphics, new System.Drawing.Rectangle(0, 0, 80, 20), 0, new ColumnHeader { Text = "Symbol" },
                    ListViewItemStates.Default, System.Drawing.Color.Black, System.Drawing.Color.White, System.Drawing.SystemFonts.DefaultFont);
                // The header handler is private, so it is called through reflection with a header
                // rectangle covering the whole bitmap.
                typeof(SymbolAutoComplete).GetMethod("DropDownList_DrawColumnHeader", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(symbols, new object[] { symbols.DropDownList, e });
                // The pixel at the left edge, halfway down, takes the SeperatorPen's red, showing
                // the separator line was drawn.
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), bitmap.GetPixel(0, 10).ToArgb());
            }
        }
    }
}
