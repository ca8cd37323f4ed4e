namespace Syncfusion.Text
{
    using System.Windows.Forms;

    /// <summary>
    /// A text editor the spell checker works on: its text, the word selected in it, and selection.
    /// </summary>
    public interface ISpellEditor
    {
        /// <summary>
        /// Gets or sets the control whose text is checked.
        /// </summary>
        Control Control { get; set; }

        /// <summary>
        /// Gets or sets the word selected in the editor.
        /// </summary>
        string CurrentWord { get; set; }

        /// <summary>
        /// Gets or sets the text checked.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Selects part of the text.
        /// </summary>
        void SelectText(int selectionStart, int selectionLength);
    }
}
