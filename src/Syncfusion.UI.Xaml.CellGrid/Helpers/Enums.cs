namespace Syncfusion.UI.Xaml.CellGrid.Helpers
{
    /// <summary>
    /// What moved the current cell or the selection.
    /// </summary>
    public enum ActivationTrigger
    {
        Mouse,
        Touch,
        Pen,
        Keyboard,
        Program,

        /// <summary>
        /// Same as <see cref="Mouse"/>.
        /// </summary>
        Pointer = Mouse,

        /// <summary>
        /// Same as <see cref="Program"/>.
        /// </summary>
        Programmatic = Program
    }

    /// <summary>
    /// Where the caret goes when a cell editor opens.
    /// </summary>
    public enum EditorSelectionBehavior
    {
        SelectAll,
        MoveLast,
        Default
    }

    /// <summary>
    /// The gesture that opens a cell editor.
    /// </summary>
    public enum EditTrigger
    {
        OnTap,
        OnDoubleTap
    }
}
