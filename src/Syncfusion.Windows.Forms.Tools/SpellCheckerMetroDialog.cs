#if !WPF
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    #region SpellCheckerMetroDialog class

    /// <summary>
    /// The Methods ,Properties and other members implemented or inherited in the SpellCheckerDialog.
    /// </summary>

    #region SpellChecker Dialog

    internal class SpellCheckerMetroDialog : MetroForm
    {
        #region Constructors
        private BackgroundWorker worker = new BackgroundWorker();
        // Declarations
        private SpellCheckerAdv spellChecker;
        private ISpellCheckerAdvEditorTools editor;
        private bool TextUpdatePending = false;
        private bool IgnoreTextChange = false;

        private Hashtable ChangeAllCollection = new Hashtable();

        private Hashtable IgnoreAllCollection = new Hashtable();

        private Hashtable IgnoreOnceCollection = new Hashtable();

        private SpellCheckerAdvStyle visualstyle = new SpellCheckerAdvStyle();

        private int searchIndex=0;

        private int startIndex = 0;

        /// <summary>
        /// To avoid illegal constructor of Spell Checker Dialog
        /// </summary>
        private SpellCheckerMetroDialog()
        {

        }

        /// <summary>
        /// constructor for Dialog Box
        /// </summary>
        /// <param name="spellChecker"></param>
        /// <param name="editor"></param>

        public SpellCheckerMetroDialog(SpellCheckerAdv spellChecker, ISpellCheckerAdvEditorTools editor)
        {
            this.SpellChecker = spellChecker;
            this.Editor = editor;
            InitializeComponent();
            this.IsCancelClicked = false;
            this.Load += new EventHandler(SpellCheckerDialog_Load);
            this.LBox_Suggestions.DoubleClick += new EventHandler(LBox_Suggestions_DoubleClick);
        }

        /// <summary>
        /// To perform replace operation with the selected suggestion
        /// </summary>
        void LBox_Suggestions_DoubleClick(object sender, EventArgs e)
        {
           
                SpellChecker.ChangeAllText = null;
                this.Editor.CurrentWord = LBox_Suggestions.SelectedItem.ToString();
                RTxt_Editor.Text = this.Editor.Text;
                SpellChecker.MisspelledWords.RemoveAt(0);
                ProcessMisspelledWords();
        }

        /// <summary>
        /// Called when dialog is loaded
        /// </summary>
        void SpellCheckerDialog_Load(object sender, EventArgs e)
        {
            this.FormClosing += new FormClosingEventHandler(SpellCheckerDialog_FormClosing);
            SpellChecker.CloseReason = CloseReason.None;
            isLoadTimeClick = true;

            isLoadTimeClick = false;
        }

        private void SpellCheckerDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsCancelClicked)
            {
                SpellChecker.CloseReason = CloseReason.UserClosing;
            }
            else
            {
                SpellChecker.CloseReason = e.CloseReason;
            }
        }

        /// <summary>
        /// Close the spell checker dialog
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Control.ModifierKeys == 0)
            {
                if (keyData == Keys.Escape)
                    this.Close();
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Clear the collection content on closing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            ClearHash();
        }

        private bool isCancelClicked = false;

        private Color m_metroColor;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Color Metrocolor
        {
            get
            {
                return m_metroColor;
            }
            set
            {
                m_metroColor = value;
                foreach (Control ctrl in Controls)
                {
                    if (ctrl is Button)
                    {
                        (ctrl as Button).BackColor = m_metroColor;
                    }
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Specifies font for the Spell Checker Form
        /// </summary>
        
        [
       DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        
        public override Font Font
        {
            get
            {
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                    return new Font(FontHelper.FontFamily, base.Font.Size, base.Font.Style);
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        /// <summary>
        /// Gets or sets the Spell Checker Editor tools
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ISpellCheckerAdvEditorTools Editor
        {
            get { return editor; }
            set { editor = value; }
        }

        /// <summary>
        /// Gets or sets the Spell Checker
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public SpellCheckerAdv SpellChecker
        {
            get { return spellChecker; }
            set { spellChecker = value; }
        }

        /// <summary>
        /// Gets or sets the flag to know Cancel button is clicked or not 
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        internal bool IsCancelClicked
        {
            get
            {
                return isCancelClicked;
            }
            set
            {
                isCancelClicked = value;
            }
        }

        /// <summary>
        /// Specifies the visual style of the Spell Checker Dialog
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal SpellCheckerAdvStyle VisualStyle
        {

            get
            {
                return visualstyle;
            }
            set
            {
                if (this.visualstyle != value)
                    this.visualstyle = value;
                OnStyleChanged();
            }
        }

        /// <summary>
        /// Sepcifies the renderer.
        /// </summary>
        private SpellCheckerAdvRenderer SpellCheckerAdvRenderer
        {
            get
            {
                return Syncfusion.Windows.Forms.Tools.SpellCheckerAdvRenderer.GetColorTable(this.VisualStyle);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// intial method to call the function            
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ProcessMisspelledWords();
        }

      
        /// <summary>
        /// Update the enable and disable state of the buttons based on whether the spell is correct or not.
        /// </summary>
        void UpdateSpellCheckerButtons()
        {
            // Find out if there are any misspelled words
            bool enable = SpellChecker.MisspelledWords.Count > 0;

            // Find out if the editor text is different from the text
            // shown
            string editorText = string.Empty;
            if ((Editor != null) && (Editor.Control != null))
            {
                if (Editor.Control is TextBoxBase)
                {   
                    editorText = Editor.Text.Replace("\r\n", "\n");                
                }               
            }          
            if (editorText != RTxt_Editor.Text)
            {
                TextUpdatePending = true;
                Btn_Undo.Enabled = true;
            }
            else
            {
                Btn_Undo.Enabled = false;
                TextUpdatePending = false;
            }

            // Update the buttons
            Btn_IgnoreAll.Enabled =enable && !TextUpdatePending;
            Btn_AddToDictionary.Enabled = enable && !TextUpdatePending&&Editor.CurrentWord!=string.Empty;
            if (LBox_Suggestions.Items.Count > 0 && LBox_Suggestions.Items[0].ToString() != "(No Suggestion)")
            {
                Btn_Change.Enabled = enable && !TextUpdatePending && LBox_Suggestions.Items.Count > 0;
                Btn_ChangeAll.Enabled = enable && !TextUpdatePending && LBox_Suggestions.Items.Count > 0;
            }
           
        }

        /// <summary>
        /// Display the spell checker dialog.
        /// </summary>
        public void ShowSpellCheckerDialog(Form owner)
        {
            if (SpellChecker.IsSpreadsheetLikeSpellChecker)
            {
                if (SpellChecker.MisspelledWords.Count > 0)
                {
                    this.ShowDialog(owner);
                }
            }
            else
            {
                this.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Processes all the misspelled words
        /// </summary>
        internal void ProcessMisspelledWords()
        {
            RTxt_Editor.Clear();
            RTxt_Editor.Text = Editor.Text;
            if (SpellChecker.MisspelledWords.Count > 0)
            {
                string misspelledWord = SpellChecker.MisspelledWords[0] as string;
                if (IgnoreAllCollection.Contains(misspelledWord))
                {
                    SpellChecker.MisspelledWords.RemoveAt(0);
                    ProcessMisspelledWords();
                }
                else if (ChangeAllCollection.Contains(misspelledWord))
                {
                    int positionStart  = editor.Text.IndexOf(misspelledWord);

                    Editor.SelectText(positionStart, misspelledWord.Length);

                    Editor.CurrentWord = ChangeAllCollection[misspelledWord] as string;
                    SpellChecker.MisspelledWords.RemoveAt(0);
                    ProcessMisspelledWords();
                }
                else
                {
                    //Assigns search index
                    if (IgnoreOnceCollection.Contains(misspelledWord))
                    {
                        searchIndex = (int)IgnoreOnceCollection[misspelledWord];
                    }
                    startIndex = Editor.Text.IndexOf(misspelledWord, searchIndex);

                    int rTxtEditorStartIndex = RTxt_Editor.Text.IndexOf(misspelledWord, searchIndex);

                    LBox_Suggestions.DataSource = SpellChecker.Suggest(misspelledWord);

                    if (this.LBox_Suggestions.Text == "(No Suggestion)")
                    {
                        this.LBox_Suggestions.SelectedIndex = -1;
                        this.LBox_Suggestions.Enabled = false;
                        Btn_ChangeAll.Enabled = false;
                        Btn_Change.Enabled = false;
                    }
                    else
                    {
                        this.LBox_Suggestions.Enabled = true;
                    }

                    UpdateAndHiglightTextInRichTextBox(startIndex, rTxtEditorStartIndex, misspelledWord.Length);
                   
                }
                UpdateSpellCheckerButtons();
            }
            else
            {
                ClearHash();
                if (this.Owner != null)
                    this.Owner.Activate();
                this.Hide();
                SpellChecker.RaiseSpellCheckCompleted();
            }

        }

        /// <summary>
        /// Clears the hash table
        /// </summary>
        private void ClearHash()
        {
            ChangeAllCollection.Clear();
            IgnoreAllCollection.Clear();
            IgnoreOnceCollection.Clear();
            searchIndex = 0;
            startIndex = 0;
            LBox_Suggestions.DataSource = null;
        }

        /// <summary>
        /// Alert the user about spell checker completion
        /// </summary>
        internal void NotificationMessageBox()
        {
            MessageBoxAdv.ThemeName = SpellChecker.ThemeName;
            if (!SpellChecker.IsSpreadsheetLikeSpellChecker)
            {
                MessageBoxAdv.Show(this.Owner, SR.GetString("SpellCheckCompletedAlert"), SR.GetString("SpellCheckerDialogCaption"), MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }        
        }

        /// <summary>
        /// Update and highlight the text in RTxt_Editor.
        /// </summary>
        private void UpdateAndHiglightTextInRichTextBox(int startIndex, int rTxtEditorStartIndex, int length)
        {
            if (startIndex >= 0)
            {
                this.IgnoreTextChange = true;
                RTxt_Editor.Select(rTxtEditorStartIndex, length);
                RTxt_Editor.ScrollToCaret();
                Editor.SelectText(startIndex, length);             

                RTxt_Editor.SelectionColor = Color.Red;

                if (spellChecker.IsVisualStyleEnabled)
                {
                    RTxt_Editor.SelectionFont = spellChecker.ThemeStyle.ErrorFont;
                }
                else
                {
                    RTxt_Editor.SelectionFont = new Font(this.Font.FontFamily,8, FontStyle.Bold);
                }
                this.IgnoreTextChange = false;

            }
        }

        #endregion

        #region Events

        #region Button Events
        /// <summary>
        /// Undo the changes done
        /// </summary>
        private void Btn_Undo_Click(object sender, EventArgs e)
        {
            RTxt_Editor.Text = Editor.Text;
        }

        /// <summary>
        /// Loads the Options Dialog
        /// </summary>
        private void Btn_Options_Click(object sender, EventArgs e)
        {
            SpellChecker.ShowOptionsDialog(this);
        }

        private void Btn_CustomDictionary_Click(object sender, EventArgs e)
        {
            SpellChecker.ShowCustomDictionaryEditor(this);
        }
        /// <summary>
        /// Replacing the Selected Text.
        /// </summary>
        private void Btn_Change_Click(object sender, EventArgs e)
        {
            searchIndex = startIndex + (LBox_Suggestions.SelectedItem as string).Length;
            SpellChecker.ChangeAllText = null;
            this.Editor.CurrentWord = LBox_Suggestions.SelectedItem.ToString();
            RTxt_Editor.Text = this.Editor.Text;
            this.SpellChecker.MisspelledWords.RemoveAt(0);
            ProcessMisspelledWords();
        }

        /// <summary>
        /// Does nothing and go to the next misspelled word.
        /// </summary>
        private void Btn_IgnoreOnce_Click(object sender, EventArgs e)
        {
			searchIndex = startIndex + Editor.CurrentWord.Length;
			SpellChecker.ChangeAllText = null;
            if (TextUpdatePending)
            {
                this.Editor.Text = this.RTxt_Editor.Text;
                ClearHash();
            }
            else
            {
                if (!IgnoreOnceCollection.Contains(Editor.CurrentWord))
                {
                    IgnoreOnceCollection[Editor.CurrentWord] = Editor.Text.IndexOf(Editor.CurrentWord) + Editor.CurrentWord.Length;
                }
                else
                {
                    int previousWordInd = (int)IgnoreOnceCollection[Editor.CurrentWord];
                    int currentWordInd = Editor.Text.IndexOf(Editor.CurrentWord, previousWordInd);
                    IgnoreOnceCollection[Editor.CurrentWord] = currentWordInd + Editor.CurrentWord.Length;
                }
              
                if (!isLoadTimeClick)
                {
                    this.SpellChecker.MisspelledWords.RemoveAt(0);
                }

            }
            ProcessMisspelledWords();

        }

        /// <summary>
        /// Ignores all the occurances of the misspelled word
        /// </summary>
        private void Btn_IgnoreAll_Click(object sender, EventArgs e)
        {
            searchIndex = startIndex + Editor.CurrentWord.Length;
            SpellChecker.ChangeAllText = null;
            if (!IgnoreAllCollection.Contains(Editor.CurrentWord))
            {
                IgnoreAllCollection[Editor.CurrentWord] = Editor.CurrentWord;
            }
            this.SpellChecker.MisspelledWords.RemoveAt(0);
                ProcessMisspelledWords();
        }

        private void Btn_AddToDicktionary_Click(object sender, EventArgs e)
        {
            SpellChecker.ChangeAllText = null;
            if (spellChecker.checker.AddWordToDictionary(Editor.CurrentWord.ToLower()))
            {
                searchIndex = startIndex + Editor.CurrentWord.ToString().Length;
                this.SpellChecker.MisspelledWords.RemoveAt(0);
            }
            this.ProcessMisspelledWords();
        }

        /// <summary>
        /// Replaces all the occurances with the selected suggestion
        /// </summary>
        private void Btn_ChangeAll_Click(object sender, EventArgs e)
        {
            searchIndex = startIndex + LBox_Suggestions.SelectedItem.ToString().Length;

            string currentWord = Editor.CurrentWord;

            string changedWord = LBox_Suggestions.SelectedItem.ToString();
            if (!string.IsNullOrEmpty(currentWord) || !string.IsNullOrEmpty(changedWord) || !ChangeAllCollection.Contains(currentWord))
            {
                ChangeAllCollection[Editor.CurrentWord] = changedWord;
            }

            this.Editor.CurrentWord = LBox_Suggestions.SelectedItem.ToString();
            RTxt_Editor.Text = this.Editor.Text;
            this.SpellChecker.ChangeAllText = this.Editor.Text;
            this.SpellChecker.MisspelledWords.RemoveAt(0);
            ProcessMisspelledWords();

          
        }

        /// <summary>
        /// Cancel the Spell Check operation
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.SpellChecker.OnCancel(e);
            this.IsCancelClicked = true;
            SpellChecker.CloseReason = CloseReason.UserClosing;
            this.Close();
        }
        private bool isLoadTimeClick = false;

        #endregion

        /// <summary>
        /// Event Called when text is changed in the RichTextBox
        /// </summary>
        private void RTxt_Editor_TextChanged(object sender, EventArgs e)
        {
            if (!this.IgnoreTextChange)
            {
                UpdateSpellCheckerButtons();
            }
        }

        #endregion

        #region DesignTime

        /// <summary>
        /// Clean up resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                    this.LBox_Suggestions.DoubleClick -= new System.EventHandler(this.LBox_Suggestions_DoubleClick);
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            MetroColorTable colorTable = new MetroColorTable();
            MetroColorTable colorTable1 = new MetroColorTable();
            this.RTxt_Editor = new System.Windows.Forms.RichTextBox();
            this.Lbl_NotInDictionary = new System.Windows.Forms.Label();
            this.LBox_Suggestions = new System.Windows.Forms.ListBox();
            this.Lbl_Suggestions = new System.Windows.Forms.Label();
            this.Btn_Options = new Syncfusion.Windows.Forms.ButtonAdv();
            this.Btn_Undo = new Syncfusion.Windows.Forms.ButtonAdv();
            this.Btn_CustomDictionary = new Syncfusion.Windows.Forms.ButtonAdv();
            this.Btn_IgnoreOnce = new Syncfusion.Windows.Forms.ButtonAdv();
            this.Btn_IgnoreAll = new Syncfusion.Windows.Forms.ButtonAdv();
            this.Btn_AddToDictionary = new Syncfusion.Windows.Forms.ButtonAdv();
            this.Btn_Change = new Syncfusion.Windows.Forms.ButtonAdv();
            this.Btn_ChangeAll = new Syncfusion.Windows.Forms.ButtonAdv();
            this.Btn_Canel = new Syncfusion.Windows.Forms.ButtonAdv();
            this.RText_EditorScroller = new Syncfusion.Windows.Forms.ScrollersFrame(this.components);
            this.SuggestionBox_Scroller = new Syncfusion.Windows.Forms.ScrollersFrame(this.components);
            this.panel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.panel2 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            // RTxt_Editor
            this.RTxt_Editor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RTxt_Editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTxt_Editor.Location = new System.Drawing.Point(8, 8);
            this.RTxt_Editor.Margin = new System.Windows.Forms.Padding(8);
            this.RTxt_Editor.Name = "RTxt_Editor";
            this.RTxt_Editor.Size = new System.Drawing.Size(320, 60);
            this.RTxt_Editor.TabIndex = 1;
            this.RTxt_Editor.Text = "";
            this.RTxt_Editor.TextChanged += new System.EventHandler(this.RTxt_Editor_TextChanged);

            // Lbl_NotInDictionary
            this.Lbl_NotInDictionary.AutoSize = true;
            this.Lbl_NotInDictionary.Location = new System.Drawing.Point(3, 9);
            this.Lbl_NotInDictionary.Name = "Lbl_NotInDictionary";
            this.Lbl_NotInDictionary.Size = new System.Drawing.Size(88, 13);
            this.Lbl_NotInDictionary.TabIndex = 0;
            this.Lbl_NotInDictionary.Text = SR.GetString("SpellCheckerLabelNotInDictionary");


            // LBox_Suggestions
            this.LBox_Suggestions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LBox_Suggestions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBox_Suggestions.FormattingEnabled = true;
            this.LBox_Suggestions.Location = new System.Drawing.Point(8, 8);
            this.LBox_Suggestions.Name = "LBox_Suggestions";
            this.LBox_Suggestions.Size = new System.Drawing.Size(320, 52);
            this.LBox_Suggestions.TabIndex = 6;
            this.LBox_Suggestions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.LBox_Suggestions.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.LBox_Suggestions_DrawItem);


            // Lbl_Suggestions
            this.Lbl_Suggestions.AutoSize = true;
            this.Lbl_Suggestions.Location = new System.Drawing.Point(3, 109);
            this.Lbl_Suggestions.Name = "Lbl_Suggestions";
            this.Lbl_Suggestions.Size = new System.Drawing.Size(71, 13);
            this.Lbl_Suggestions.TabIndex = 5;
            this.Lbl_Suggestions.Text =SR.GetString("SpellCheckerLabelSuggestions");


            // Btn_Options
            this.Btn_Options.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.Btn_Options.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.Btn_Options.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.Btn_Options.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Options.ForeColor = System.Drawing.Color.White;
            this.Btn_Options.IsBackStageButton = false;
            this.Btn_Options.Location = new System.Drawing.Point(7, 221);
            this.Btn_Options.Name = "Btn_Options";
            this.Btn_Options.Size = new System.Drawing.Size(75, 23);
            this.Btn_Options.TabIndex = 9;
            this.Btn_Options.Text = SR.GetString("Options");
            this.Btn_Options.UseVisualStyleBackColor = false;
            this.Btn_Options.Click += new System.EventHandler(this.Btn_Options_Click);


            // Btn_Undo
            this.Btn_Undo.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.Btn_Undo.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.Btn_Undo.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.Btn_Undo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Undo.ForeColor = System.Drawing.Color.White;
            this.Btn_Undo.IsBackStageButton = false;
            this.Btn_Undo.Location = new System.Drawing.Point(91, 221);
            this.Btn_Undo.Name = "Btn_Undo";
            this.Btn_Undo.Size = new System.Drawing.Size(75, 23);
            this.Btn_Undo.TabIndex = 10;
            this.Btn_Undo.Text = SR.GetString("Undo");
            this.Btn_Undo.UseVisualStyleBackColor = false;
            this.Btn_Undo.Click += new System.EventHandler(this.Btn_Undo_Click);

            // Btn_CustomDictionary
            this.Btn_CustomDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.Btn_CustomDictionary.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.Btn_CustomDictionary.BeforeTouchSize = new System.Drawing.Size(109, 23);
            this.Btn_CustomDictionary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_CustomDictionary.ForeColor = System.Drawing.Color.White;
            this.Btn_CustomDictionary.IsBackStageButton = false;
            this.Btn_CustomDictionary.Location = new System.Drawing.Point(173, 221);
            this.Btn_CustomDictionary.Name = "Btn_CustomDictionary";
            this.Btn_CustomDictionary.Size = new System.Drawing.Size(109, 23);
            this.Btn_CustomDictionary.TabIndex = 11;
            this.Btn_CustomDictionary.Text = SR.GetString("SpellCheckerButtonCustomDictionary");
            this.Btn_CustomDictionary.UseVisualStyleBackColor = false;
            this.Btn_CustomDictionary.Click += new System.EventHandler(this.Btn_CustomDictionary_Click);


            // Btn_IgnoreOnce
            this.Btn_IgnoreOnce.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.Btn_IgnoreOnce.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.Btn_IgnoreOnce.BeforeTouchSize = new System.Drawing.Size(102, 23);
            this.Btn_IgnoreOnce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_IgnoreOnce.ForeColor = System.Drawing.Color.White;
            this.Btn_IgnoreOnce.IsBackStageButton = false;
            this.Btn_IgnoreOnce.Location = new System.Drawing.Point(352, 25);
            this.Btn_IgnoreOnce.Name = "Btn_IgnoreOnce";
            this.Btn_IgnoreOnce.Size = new System.Drawing.Size(102, 23);
            this.Btn_IgnoreOnce.TabIndex = 13;
            this.Btn_IgnoreOnce.Text = SR.GetString("IgnoreOnce");
            this.Btn_IgnoreOnce.Click += new System.EventHandler(this.Btn_IgnoreOnce_Click);


            // Btn_IgnoreAll
            this.Btn_IgnoreAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.Btn_IgnoreAll.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.Btn_IgnoreAll.BeforeTouchSize = new System.Drawing.Size(102, 23);
            this.Btn_IgnoreAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_IgnoreAll.ForeColor = System.Drawing.Color.White;
            this.Btn_IgnoreAll.IsBackStageButton = false;
            this.Btn_IgnoreAll.Location = new System.Drawing.Point(352, 55);
            this.Btn_IgnoreAll.Name = "Btn_IgnoreAll";
            this.Btn_IgnoreAll.Size = new System.Drawing.Size(102, 23);
            this.Btn_IgnoreAll.TabIndex = 14;
            this.Btn_IgnoreAll.Text = SR.GetString("IgnoreAll");
            this.Btn_IgnoreAll.Click += new System.EventHandler(this.Btn_IgnoreAll_Click);


            // Btn_AddToDictionary
            this.Btn_AddToDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.Btn_AddToDictionary.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.Btn_AddToDictionary.BeforeTouchSize = new System.Drawing.Size(102, 23);
            this.Btn_AddToDictionary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_AddToDictionary.ForeColor = System.Drawing.Color.White;
            this.Btn_AddToDictionary.IsBackStageButton = false;
            this.Btn_AddToDictionary.Location = new System.Drawing.Point(352, 84);
            this.Btn_AddToDictionary.Name = "Btn_AddToDictionary";
            this.Btn_AddToDictionary.Size = new System.Drawing.Size(102, 23);
            this.Btn_AddToDictionary.TabIndex = 15;
            this.Btn_AddToDictionary.Text = SR.GetString("SpellCheckerButtonAddToDictionary");
            this.Btn_AddToDictionary.Click += new System.EventHandler(this.Btn_AddToDicktionary_Click);


            // Btn_Change
            this.Btn_Change.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.Btn_Change.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.Btn_Change.BeforeTouchSize = new System.Drawing.Size(102, 23);
            this.Btn_Change.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Change.ForeColor = System.Drawing.Color.White;
            this.Btn_Change.IsBackStageButton = false;
            this.Btn_Change.Location = new System.Drawing.Point(352, 124);
            this.Btn_Change.Name = "Btn_Change";
            this.Btn_Change.Size = new System.Drawing.Size(102, 23);
            this.Btn_Change.TabIndex = 16;
            this.Btn_Change.Text = SR.GetString("Change");
            this.Btn_Change.Click += new System.EventHandler(this.Btn_Change_Click);


            // Btn_ChangeAll
            this.Btn_ChangeAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.Btn_ChangeAll.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.Btn_ChangeAll.BeforeTouchSize = new System.Drawing.Size(102, 23);
            this.Btn_ChangeAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_ChangeAll.ForeColor = System.Drawing.Color.White;
            this.Btn_ChangeAll.IsBackStageButton = false;
            this.Btn_ChangeAll.Location = new System.Drawing.Point(352, 153);
            this.Btn_ChangeAll.Name = "Btn_ChangeAll";
            this.Btn_ChangeAll.Size = new System.Drawing.Size(102, 23);
            this.Btn_ChangeAll.TabIndex = 17;
            this.Btn_ChangeAll.Text = SR.GetString("ChangeAll");
            this.Btn_ChangeAll.Click += new System.EventHandler(this.Btn_ChangeAll_Click);


            // Btn_Canel
            this.Btn_Canel.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.Btn_Canel.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.Btn_Canel.BeforeTouchSize = new System.Drawing.Size(103, 23);
            this.Btn_Canel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Canel.ForeColor = System.Drawing.Color.White;
            this.Btn_Canel.IsBackStageButton = false;
            this.Btn_Canel.Location = new System.Drawing.Point(351, 221);
            this.Btn_Canel.Name = "Btn_Canel";
            this.Btn_Canel.Size = new System.Drawing.Size(103, 23);
            this.Btn_Canel.TabIndex = 18;
            this.Btn_Canel.Text = SR.GetString("Cancel");
            this.Btn_Canel.Click += new System.EventHandler(this.Btn_Cancel_Click);


            // RText_EditorScroller
            this.RText_EditorScroller.AttachedTo = this.RTxt_Editor;
            this.RText_EditorScroller.CustomRender = null;
            this.RText_EditorScroller.MetroColorScheme = ((Syncfusion.Windows.Forms.MetroColorScheme)(-1));
            this.RText_EditorScroller.MetroThumbSize = new System.Drawing.Size(0, 0);
            colorTable.ArrowChecked = System.Drawing.Color.FromArgb(147, 149, 152);
            colorTable.ArrowNormal = System.Drawing.Color.FromArgb(198, 198, 198);
            colorTable.ArrowNormalBackGround = System.Drawing.Color.Empty;
            colorTable.ArrowPushed = System.Drawing.Color.FromArgb(88, 89, 90);
            colorTable.ArrowPushedBackGround = System.Drawing.Color.Empty;
            colorTable.ScrollerBackground = System.Drawing.Color.White;
            colorTable.ThumbChecked = System.Drawing.Color.FromArgb(147, 149, 152);
            colorTable.ThumbNormal = System.Drawing.Color.FromArgb(198, 198, 198);
            colorTable.ThumbPushed = System.Drawing.Color.FromArgb(88, 89, 90);
            colorTable.ThumbPushedBorder = System.Drawing.Color.Empty;
            this.RText_EditorScroller.ScrollMetroColorTable = colorTable;
            this.RText_EditorScroller.ShowMetroArrowButton = true;
            this.RText_EditorScroller.SizeGripperVisibility = Syncfusion.Windows.Forms.SizeGripperVisibility.Auto;
            this.RText_EditorScroller.VisualStyle = Syncfusion.Windows.Forms.ScrollBarCustomDrawStyles.Metro;

            // SuggestionBox_Scroller
            this.SuggestionBox_Scroller.AttachedTo = this.LBox_Suggestions;
            this.SuggestionBox_Scroller.CustomRender = null;
            this.SuggestionBox_Scroller.MetroColorScheme = ((Syncfusion.Windows.Forms.MetroColorScheme)(-1));
            this.SuggestionBox_Scroller.MetroThumbSize = new System.Drawing.Size(0, 0);
            colorTable1.ArrowChecked = System.Drawing.Color.FromArgb(147, 149, 152);
            colorTable1.ArrowNormal = System.Drawing.Color.FromArgb(198, 198, 198);
            colorTable1.ArrowNormalBackGround = System.Drawing.Color.Empty;
            colorTable1.ArrowPushed = System.Drawing.Color.FromArgb(88, 89, 90);
            colorTable1.ArrowPushedBackGround = System.Drawing.Color.Empty;
            colorTable1.ScrollerBackground = System.Drawing.Color.White;
            colorTable1.ThumbChecked = System.Drawing.Color.FromArgb(147, 149, 152);
            colorTable1.ThumbNormal = System.Drawing.Color.FromArgb(198, 198, 198);
            colorTable1.ThumbPushed = System.Drawing.Color.FromArgb(88, 89, 90);
            colorTable1.ThumbPushedBorder = System.Drawing.Color.Empty;
            this.SuggestionBox_Scroller.ScrollMetroColorTable = colorTable1;
            this.SuggestionBox_Scroller.ShowMetroArrowButton = true;
            this.SuggestionBox_Scroller.SizeGripperVisibility = Syncfusion.Windows.Forms.SizeGripperVisibility.Auto;
            this.SuggestionBox_Scroller.VisualStyle = Syncfusion.Windows.Forms.ScrollBarCustomDrawStyles.Metro;


            // panel1
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.RTxt_Editor);
            this.panel1.Location = new System.Drawing.Point(6, 25);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(340, 80);
            this.panel1.TabIndex = 19;


            // panel2
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.LBox_Suggestions);
            this.panel2.Location = new System.Drawing.Point(6, 127);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(8);
            this.panel2.Size = new System.Drawing.Size(340, 82);
            this.panel2.TabIndex = 20;


            // SpellCheckerMetroDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(458, 253);
            this.Controls.Add(this.Btn_Canel);
            this.Controls.Add(this.Btn_ChangeAll);
            this.Controls.Add(this.Btn_Change);
            this.Controls.Add(this.Btn_AddToDictionary);
            this.Controls.Add(this.Btn_IgnoreAll);
            this.Controls.Add(this.Btn_IgnoreOnce);
            this.Controls.Add(this.Btn_CustomDictionary);
            this.Controls.Add(this.Btn_Undo);
            this.Controls.Add(this.Btn_Options);
            this.Controls.Add(this.Lbl_Suggestions);
            this.Controls.Add(this.Lbl_NotInDictionary);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpellCheckerMetroDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text =SR.GetString("SpellCheckerDialogCaption");
            this.Load += new System.EventHandler(this.SpellCheckerMetroDialog_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout(); 
        }

        internal System.Windows.Forms.RichTextBox RTxt_Editor;
        internal System.Windows.Forms.Label Lbl_NotInDictionary;
        internal System.Windows.Forms.ListBox LBox_Suggestions;
        internal System.Windows.Forms.Label Lbl_Suggestions;
        internal Syncfusion.Windows.Forms.ButtonAdv Btn_Options;
        internal Syncfusion.Windows.Forms.ButtonAdv Btn_Undo;
        internal Syncfusion.Windows.Forms.ButtonAdv Btn_IgnoreOnce;
        internal Syncfusion.Windows.Forms.ButtonAdv Btn_IgnoreAll;
        internal Syncfusion.Windows.Forms.ButtonAdv Btn_AddToDictionary;
        internal Syncfusion.Windows.Forms.ButtonAdv Btn_Change;
        internal Syncfusion.Windows.Forms.ButtonAdv Btn_ChangeAll;
        internal Syncfusion.Windows.Forms.ButtonAdv Btn_Canel;
        internal Syncfusion.Windows.Forms.ButtonAdv Btn_CustomDictionary;
        internal Syncfusion.Windows.Forms.ScrollersFrame RText_EditorScroller;
        internal Syncfusion.Windows.Forms.ScrollersFrame SuggestionBox_Scroller;
        internal GradientPanel panel1;
        internal GradientPanel panel2;

        internal System.ComponentModel.IContainer components;

        #region PaintStyles

        private void LBox_Suggestions_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;

            if (!SpellChecker.IsVisualStyleEnabled)
            {
                if (this.VisualStyle == SpellCheckerAdvStyle .Office2003|| this.VisualStyle == SpellCheckerAdvStyle.Metro)
                {
                    LBox_Suggestions.BackColor = Color.White;
                    e.DrawBackground();
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        e.Graphics.DrawString(LBox_Suggestions.Items[e.Index].ToString(), this.Font, SystemBrushes.Window, (RectangleF)e.Bounds);
                    }
                    else
                    {
                        e.Graphics.DrawString(LBox_Suggestions.Items[e.Index].ToString(), this.Font, SystemBrushes.WindowText, (RectangleF)e.Bounds);
                    }
                }
                else if (this.SpellCheckerAdvRenderer != null)
                {
                    LBox_Suggestions.BackColor = this.SpellCheckerAdvRenderer.SpellCheckerListBoxItemsBackColor;
                    if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    {
                        e = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State ^ DrawItemState.Selected, this.SpellCheckerAdvRenderer.SpellCheckerListBoxItemsSelectedForeColor, this.SpellCheckerAdvRenderer.SpellCheckerListBoxItemsSelectedBackColor);
                        e.DrawBackground();
                        e.Graphics.DrawString(LBox_Suggestions.Items[e.Index].ToString(), this.Font, new SolidBrush(this.SpellCheckerAdvRenderer.SpellCheckerListBoxItemsSelectedForeColor), (RectangleF)e.Bounds);
                    }

                    else
                    {
                        e.DrawBackground();
                        e.Graphics.DrawString(LBox_Suggestions.Items[e.Index].ToString(), this.Font, new SolidBrush(this.SpellCheckerAdvRenderer.SpellCheckerListBoxItemsForeColor), (RectangleF)e.Bounds);
                    }
                }
            }
            else
            {
                SpellChecker.OnDrawItem(LBox_Suggestions, e);
            }

            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                e.DrawFocusRectangle();
        }
        #endregion

        #endregion

        #region StyleChanged
       
        /// <summary>
        /// This event is called when the visual style or theme name changed
        /// </summary>
        private void OnStyleChanged()

        {
            CaptionAlign = System.Windows.Forms.HorizontalAlignment.Center;
            LBox_Suggestions.ItemHeight = (int)DpiAware.LogicalToDeviceUnits(13);

            panel1.Padding = new Padding(8);
            panel2.Padding = new Padding(8);

            CaptionButtonHoverColor = System.Drawing.Color.DarkGray;
            CaptionButtonColor = System.Drawing.Color.DarkGray;

            if (this.VisualStyle == SpellCheckerAdvStyle.Metro)
            {
                panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                BackColor = Color.White;
                panel1.BackColor = Color.White;
                panel2.BackColor = Color.White;
                RTxt_Editor.BackColor = Color.White;
                RTxt_Editor.ForeColor = Color.Black;
                BorderColor = System.Drawing.ColorTranslator.FromHtml("#ff737373");
                CaptionBarColor = System.Drawing.Color.White;
                CaptionForeColor = System.Drawing.SystemColors.ControlText;
                Lbl_NotInDictionary.ForeColor = System.Drawing.SystemColors.ControlText;
                Lbl_Suggestions.ForeColor = System.Drawing.SystemColors.ControlText;

                Btn_Change.UseVisualStyle = false;
                Btn_AddToDictionary.UseVisualStyle = false;
                Btn_IgnoreAll.UseVisualStyle = false;
                Btn_ChangeAll.UseVisualStyle = false;
                Btn_CustomDictionary.UseVisualStyle = false;
                Btn_IgnoreOnce.UseVisualStyle = false;
                Btn_Undo.UseVisualStyle = false;
                Btn_Options.UseVisualStyle = false;
                Btn_Canel.UseVisualStyle = false;

                Btn_Change.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
                Btn_AddToDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
                Btn_Canel.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
                Btn_ChangeAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
                Btn_CustomDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
                Btn_IgnoreAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
                Btn_IgnoreOnce.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
                Btn_Options.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
                Btn_Undo.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;

                SuggestionBox_Scroller.VisualStyle =Syncfusion.Windows.Forms.ScrollBarCustomDrawStyles.Metro;
                RText_EditorScroller.VisualStyle = Syncfusion.Windows.Forms.ScrollBarCustomDrawStyles.Metro;
            }

            else if (SpellCheckerAdvRenderer != null)
            {
                panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                panel1.BorderColor = SpellCheckerAdvRenderer.SpellCheckerDialogPanelBorderColor;
                panel2.BorderColor = SpellCheckerAdvRenderer.SpellCheckerDialogPanelBorderColor;

                Btn_Change.UseVisualStyle = true;
                Btn_AddToDictionary.UseVisualStyle = true;
                Btn_IgnoreAll.UseVisualStyle = true;
                Btn_ChangeAll.UseVisualStyle = true;
                Btn_CustomDictionary.UseVisualStyle = true;
                Btn_IgnoreOnce.UseVisualStyle = true;
                Btn_Undo.UseVisualStyle = true;
                Btn_Options.UseVisualStyle = true;
                Btn_Canel.UseVisualStyle = true;

                BackColor = SpellCheckerAdvRenderer.SpellCheckerDialogBackColor;
                BorderColor = SpellCheckerAdvRenderer.SpellCheckerDialogBorderColor;
                CaptionBarColor = SpellCheckerAdvRenderer.SpellCheckerDialogCaptionBarBackColor;
                CaptionForeColor = SpellCheckerAdvRenderer.SpellCheckerDialogCaptionBarForeColor;
                panel1.BackColor = SpellCheckerAdvRenderer.SpellCheckerDialogBackColor;
                panel2.BackColor = SpellCheckerAdvRenderer.SpellCheckerDialogBackColor;
                Lbl_NotInDictionary.ForeColor = SpellCheckerAdvRenderer.SpellCheckerDialogForeColor;
                Lbl_Suggestions.ForeColor = SpellCheckerAdvRenderer.SpellCheckerDialogForeColor;
                RTxt_Editor.BackColor =SpellCheckerAdvRenderer.SpellCheckerListBoxItemsBackColor;
                RTxt_Editor.ForeColor =SpellCheckerAdvRenderer.SpellCheckerListBoxItemsForeColor;

                SuggestionBox_Scroller.VisualStyle = Syncfusion.Windows.Forms.ScrollBarCustomDrawStyles.VisualStudio2012;
                RText_EditorScroller.VisualStyle = Syncfusion.Windows.Forms.ScrollBarCustomDrawStyles.VisualStudio2012;


                if (this.VisualStyle == SpellCheckerAdvStyle.Office2016Colorful)
                {
                    Btn_AddToDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Colorful;
                    Btn_Canel.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Colorful;
                    Btn_Change.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Colorful;
                    Btn_ChangeAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Colorful;
                    Btn_CustomDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Colorful;
                    Btn_IgnoreAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Colorful;
                    Btn_IgnoreOnce.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Colorful;
                    Btn_Options.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Colorful;
                    Btn_Undo.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Colorful;

                    SuggestionBox_Scroller.Office2016ColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.Default;
                    RText_EditorScroller.Office2016ColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.Default;
                }

                else if (this.VisualStyle == SpellCheckerAdvStyle.Office2016White)
                {
                    Btn_AddToDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016White;
                    Btn_Canel.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016White;
                    Btn_Change.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016White;
                    Btn_ChangeAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016White;
                    Btn_CustomDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016White;
                    Btn_IgnoreAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016White;
                    Btn_IgnoreOnce.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016White;
                    Btn_Options.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016White;
                    Btn_Undo.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016White;

                    SuggestionBox_Scroller.Office2016ColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.Gray;
                    RText_EditorScroller.Office2016ColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.Gray;
                }

                else if (this.VisualStyle == SpellCheckerAdvStyle.Office2016DarkGray)
                {
                    Btn_AddToDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016DarkGray;
                    Btn_Canel.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016DarkGray;
                    Btn_Change.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016DarkGray;
                    Btn_ChangeAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016DarkGray;
                    Btn_CustomDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016DarkGray;
                    Btn_IgnoreAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016DarkGray;
                    Btn_IgnoreOnce.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016DarkGray;
                    Btn_Options.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016DarkGray;
                    Btn_Undo.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016DarkGray;

                    SuggestionBox_Scroller.Office2016ColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.DarkGray;
                    RText_EditorScroller.Office2016ColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.DarkGray;
                }
                else if (this.VisualStyle == SpellCheckerAdvStyle.Office2016Black)
                {
                    Btn_AddToDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Black;
                    Btn_Canel.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Black;
                    Btn_Change.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Black;
                    Btn_ChangeAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Black;
                    Btn_CustomDictionary.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Black;
                    Btn_IgnoreAll.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Black;
                    Btn_IgnoreOnce.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Black;
                    Btn_Options.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Black;
                    Btn_Undo.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Office2016Black;

                    SuggestionBox_Scroller.Office2016ColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.Black;
                    RText_EditorScroller.Office2016ColorScheme = Syncfusion.Windows.Forms.ScrollBarOffice2016ColorScheme.Black;
                }              
            }

        }
        #endregion

        private void SpellCheckerMetroDialog_Load(object sender, EventArgs e)
        {

        }
    }
    #endregion

    #endregion
}

#endif
