namespace Syncfusion.Text
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Wraps <see cref="T:System.Windows.Forms.TextBox"/> indirectly for common 
    /// spell checking functionality in <see cref="T:Syncfusion.Windows.Forms.Tools.SpellChecker"/>.
    /// </summary>
    public class SpellEditorWrapper : ISpellEditor, Syncfusion.Windows.Forms.Tools.ISpellCheckerAdvEditorTools
    {
        #region Delegates

        /// <summary>
        /// Both delegates let the private setters re-invoke themselves on the control's UI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate void SetTextDelegate(string text);

        private delegate void SetSelectionDelegate(int selectionStart, int length);

        #endregion Delegates

        /// <summary>
        /// Current misspelled word.
        /// </summary>
        private string currentWord = string.Empty;

        /// <summary>
        /// Internal reference to <see cref="T:System.Windows.Forms.Control"/> being
        /// wrapped by this object.
        /// </summary>
        private TextBoxBase control;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpellEditorWrapper"/> class.
        /// </summary>
        public SpellEditorWrapper(TextBoxBase control)
        {
            // Goes through the property setter, so a control that is not a TextBoxBase, or null,
            // is ignored and leaves the wrapped control unset.
            this.Control = control;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the <see cref="T:System.Windows.Forms.Control"/> whose Text is 
        /// to be spell checked.
        /// </summary>
        [Description("Gets or sets the Control whose Text is to be spell checked.")]
        public Control Control
        {
            get
            {
                return this.control;
            }
            set
            {
                // Only TextBoxBase instances are accepted; any other value is dropped silently and
                // the previous control is kept.
                if (value is TextBoxBase)
                {
                    this.control = value as TextBoxBase;
                }
            }
        }

        /// <summary>
        /// Gets or sets the current misspelled word.
        /// </summary>
        [Description("Gets or sets the current misspelled word.")]
        public string CurrentWord
        {
            get
            {
                // Reads the live selection rather than a stored field, so it reflects whatever is
                // selected in the box at the moment.
                return (this.Control as TextBoxBase).SelectedText;
            }

            set
            {
                // Replaces the current selection, so the selection must already cover the
                // misspelled word or the wrong text is overwritten.
                this.SetSelectedText(value);
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="P:System.Windows.Forms.TextBox.Text"/> to be spell 
        /// checked by the <see cref="T:Syncfusion.Windows.Forms.Tools.SpellChecker"/>
        /// </summary>
        [Description("Gets or sets the Text to be spell checked by the SpellChecker")]
        public string Text
        {
            get
            {
                return this.Control.Text;
            }

            set
            {
                this.SetText(value);
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Selects the specified text in the <see cref="T:Syncfusion.Windows.Forms.Tools.SpellChecker"/>.
        /// </summary>
        /// <param name="selectionStart">The character position where selection starts.</param>
        /// <param name="selectionLength">The length of the text to selecttion.</param>
        public void SelectText(int selectionStart, int selectionLength)
        {
            // Setting Text through SetText later does not keep this selection, so select after any
            // text change.
            this.SetSelection(selectionStart, selectionLength);
        }

        #endregion Public Methods

        #region Private methods

        /// <summary>
        /// Sets the control text value.
        /// </summary>
        /// <param name="text">The text value.</param>
        private void SetText(string text)
        {
            // Window controls may only be touched on the thread that created their handle; calls
            // from a checker thread are marshalled back here.
            if (this.Control.InvokeRequired)
            {
                SetTextDelegate del = new SetTextDelegate(this.SetText);
                // Invoke blocks until the UI thread has run the call, so the text is set when this
                // method returns.
                this.control.Invoke(del, new object[] { text });
            }
            else
            {
                this.Control.Text = text;
            }
        }

        /// <summary>
        /// Sets the control SelectedText value.
        /// </summary>
        /// <param name="text">The text value.</param>
        private void SetSelectedText(string text)
        {
            // Same marshalling as SetText: the call re-enters this method on the UI thread where
            // InvokeRequired is false.
            if (this.Control.InvokeRequired)
            {
                SetTextDelegate del = new SetTextDelegate(this.SetSelectedText);
                this.control.Invoke(del, new object[] { text });
            }
            else
            {
                (this.Control as TextBoxBase).SelectedText = text;
            }
        }

        /// <summary>
        /// Sets the control selection.
        /// </summary>
        /// <param name="selectionStart">The position where selection starts.</param>
        /// <param name="selectionLength">The length of the selected text.</param>
        private void SetSelection(int selectionStart, int selectionLength)
        {
            // Start and length are marshalled together in one call so the UI thread never sees a
            // start paired with an old length.
            if (this.Control.InvokeRequired)
            {
                SetSelectionDelegate del = new
                    SetSelectionDelegate(this.SetSelection);
                // Integers are boxed into the argument array and unboxed by Invoke to match the
                // delegate signature.
                this.control.Invoke(del, new object[] 
                    { 
                        selectionStart, selectionLength 
                    });
            }
            else
            {
                (this.Control as TextBoxBase).SelectionStart = selectionStart;
                (this.Control as TextBoxBase).SelectionLength = selectionLength;
            }
        }

        #endregion
    }
}
