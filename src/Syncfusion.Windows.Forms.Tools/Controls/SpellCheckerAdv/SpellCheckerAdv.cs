using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Syncfusion.SpellChecker.Base;
using Syncfusion.Text;
using Syncfusion.Windows.Forms.Core;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Looks of the spell checker's dialogs.
    /// </summary>
    public enum SpellCheckerAdvStyle
    {
        Office2003,
        Metro,
        Office2016Colorful,
        Office2016White,
        Office2016DarkGray,
        Office2016Black
    }

    /// <summary>
    /// The editor a <see cref="SpellCheckerAdv"/> checks: its text, the word selected in it and the
    /// selection. <see cref="SpellEditorWrapper"/> gives one for a text box.
    /// </summary>
    public interface ISpellCheckerAdvEditorTools : ISpellEditor
    {
    }

    /// <summary>
    /// Handles the end of a spell check.
    /// </summary>
    public delegate void SpellCheckCompletedEventHandler(object sender, SpellCheckCompletedEventArgs e);

    /// <summary>
    /// Checks the spelling of an editor's text against a dictionary (by default the built-in US
    /// English word list) and a custom dictionary, and lets the user step through the misspelt
    /// words in a dialog that offers suggestions.
    /// </summary>
    [ToolboxItem(true)]
    public class SpellCheckerAdv : BaseComponent
    {
        #region Fields

        /// <summary>
        /// The name of the built-in dictionary, as <see cref="DictionaryPath"/> takes it.
        /// </summary>
        public const string DefaultDictionaryPath = "Syncfusion.Windows.Forms.Tools.Controls.SpellCheckerAdv.Dictionary.en_us.dic";

        internal SpellCheckerBase checker;

        private GrammarDictionaryBase dictionary = new GrammarDictionaryBase();

        private string customDictionaryPath;

        private readonly ArrayList misspelledWords = new ArrayList();

        private SpellCheckerAdvStyle visualStyle = SpellCheckerAdvStyle.Metro;

        private SpellCheckerAdvVisualStyle themeStyle;

        private SpellCheckerMetroDialog dialog;

        #endregion

        #region Constructor

        public SpellCheckerAdv()
        {
            dictionary.DictionaryPath = DefaultDictionaryPath;
            checker = new SpellCheckerBase(dictionary);
        }

        public SpellCheckerAdv(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when every misspelt word was handled; the handler may keep the closing message
        /// box from showing.
        /// </summary>
        public event SpellCheckCompletedEventHandler SpellCheckCompleted;

        /// <summary>
        /// Occurs when the user cancels the spell check dialog.
        /// </summary>
        public event EventHandler Cancel;

        /// <summary>
        /// Occurs when a suggestion of the dialog is drawn while a visual style theme is applied.
        /// </summary>
        public event DrawItemEventHandler DrawItem;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the word list words are checked against: a file, one word a line, or the
        /// built-in list (<see cref="DefaultDictionaryPath"/>).
        /// </summary>
        [DefaultValue(DefaultDictionaryPath)]
        public string DictionaryPath
        {
            get { return dictionary.DictionaryPath; }
            set
            {
                if (dictionary.DictionaryPath != value)
                {
                    // A dictionary loads its words once, so another path takes a new one.
                    dictionary = new GrammarDictionaryBase { DictionaryPath = value };
                    checker.Dictionary = dictionary;
                }
            }
        }

        /// <summary>
        /// Gets or sets the file of the user's own words; words added from the dialog go there.
        /// </summary>
        [DefaultValue(null)]
        public string CustomDictionaryPath
        {
            get { return customDictionaryPath; }
            set
            {
                customDictionaryPath = value;
                if (!string.IsNullOrEmpty(value))
                {
                    if (!File.Exists(value))
                    {
                        File.WriteAllText(value, string.Empty);
                    }
                    checker.LoadCustomDictionary(value, PathToStream.GetStream(value));
                }
            }
        }

        [DefaultValue(false)]
        public bool IgnoreUppercaseWords
        {
            get { return checker.IgnoreUpperCaseWords; }
            set { checker.IgnoreUpperCaseWords = value; }
        }

        [DefaultValue(false)]
        public bool IgnoreAlphaNumericWords
        {
            get { return checker.IgnoreAlphaNumericWords; }
            set { checker.IgnoreAlphaNumericWords = value; }
        }

        [DefaultValue(false)]
        public bool IgnoreEmailAddress
        {
            get { return checker.IgnoreEmailAddress; }
            set { checker.IgnoreEmailAddress = value; }
        }

        [DefaultValue(false)]
        public bool IgnoreUrl
        {
            get { return checker.IgnoreUrl; }
            set { checker.IgnoreUrl = value; }
        }

        /// <summary>
        /// Gets or sets the look of the dialogs.
        /// </summary>
        [DefaultValue(SpellCheckerAdvStyle.Metro)]
        public SpellCheckerAdvStyle VisualStyle
        {
            get { return visualStyle; }
            set { visualStyle = value; }
        }

        /// <summary>
        /// Gets the style used while a visual style theme is applied.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SpellCheckerAdvVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new SpellCheckerAdvVisualStyle(new SpellCheckerAdvStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        /// <summary>
        /// Gets the misspelt words still to handle, first first.
        /// </summary>
        [Browsable(false)]
        public ArrayList MisspelledWords
        {
            get { return misspelledWords; }
        }

        /// <summary>
        /// Gets why the dialog last closed.
        /// </summary>
        [Browsable(false)]
        public CloseReason CloseReason { get; internal set; }

        /// <summary>
        /// Gets the text after the last "Change All".
        /// </summary>
        [Browsable(false)]
        public string ChangeAllText { get; internal set; }

        /// <summary>
        /// Gets or sets whether the dialog opens only when there are misspelt words (and says
        /// nothing when done), as a spreadsheet's spell check does.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool IsSpreadsheetLikeSpellChecker { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Tells whether a word is misspelt.
        /// </summary>
        public bool HasError(string word)
        {
            return checker.HasError(word);
        }

        /// <summary>
        /// Gets the suggestions for a misspelt word; "(No Suggestion)" alone when there are none.
        /// </summary>
        public ArrayList Suggest(string word)
        {
            ArrayList suggestions = new ArrayList(checker.GetSuggestions(word));
            if (suggestions.Count == 0)
            {
                suggestions.Add("(No Suggestion)");
            }
            return suggestions;
        }

        /// <summary>
        /// Checks the editor's text and, unless it is all spelt right in a spreadsheet-like check,
        /// shows the spell check dialog over the editor's form.
        /// </summary>
        public void SpellCheck(ISpellCheckerAdvEditorTools editor)
        {
            if (editor == null || editor.Control == null)
            {
                return;
            }
            misspelledWords.Clear();
            misspelledWords.AddRange(checker.GetMisspelledWords(editor.Text));
            ChangeAllText = null;
            dialog = new SpellCheckerMetroDialog(this, editor);
            dialog.VisualStyle = VisualStyle;
            // The dialog hides itself when every word is handled; that ends its modal loop.
            dialog.VisibleChanged += (sender, e) =>
            {
                if (!dialog.Visible && dialog.Modal && dialog.DialogResult == DialogResult.None)
                {
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            dialog.ShowSpellCheckerDialog(editor.Control.FindForm());
            dialog.Dispose();
            dialog = null;
        }

        /// <summary>
        /// Raises <see cref="SpellCheckCompleted"/> and then, unless a handler said not to, tells
        /// the user the check is done.
        /// </summary>
        internal void RaiseSpellCheckCompleted()
        {
            SpellCheckCompletedEventArgs args = new SpellCheckCompletedEventArgs();
            if (SpellCheckCompleted != null)
            {
                SpellCheckCompleted(this, args);
            }
            if (args.ShowMessageBox && dialog != null)
            {
                dialog.NotificationMessageBox();
            }
        }

        internal void OnCancel(EventArgs e)
        {
            if (Cancel != null)
            {
                Cancel(this, e);
            }
        }

        /// <summary>
        /// Draws a suggestion of the dialog in the colours of its style (the Office 2016 colourful
        /// ones for a style that has none), then lets handlers draw over.
        /// </summary>
        internal void OnDrawItem(ListBox listBox, DrawItemEventArgs e)
        {
            SpellCheckerAdvRenderer colors = SpellCheckerAdvRenderer.GetColorTable(VisualStyle) ?? SpellCheckerAdvRenderer.GetColorTable(SpellCheckerAdvStyle.Office2016Colorful);
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color back = selected ? colors.SpellCheckerListBoxItemsSelectedBackColor : colors.SpellCheckerListBoxItemsBackColor;
            Color fore = selected ? colors.SpellCheckerListBoxItemsSelectedForeColor : colors.SpellCheckerListBoxItemsForeColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, listBox.Items[e.Index].ToString(), listBox.Font, e.Bounds, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            if (DrawItem != null)
            {
                DrawItem(listBox, e);
            }
        }

        /// <summary>
        /// Shows the options (words to skip) over the given form.
        /// </summary>
        internal void ShowOptionsDialog(Form owner)
        {
            using (SpellCheckerOptionsDialog options = new SpellCheckerOptionsDialog(this))
            {
                options.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Shows the editor of the custom dictionary over the given form.
        /// </summary>
        internal void ShowCustomDictionaryEditor(Form owner)
        {
            using (SpellCheckerCustomDictionaryDialog editor = new SpellCheckerCustomDictionaryDialog(this))
            {
                editor.ShowDialog(owner);
            }
        }

        #endregion
    }
}
