namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Base of the editor's paragraph and table styles.
    /// </summary>
    internal abstract class WStyle
    {
        /// <summary>
        /// Releases the style; the derived styles release their formats on top.
        /// </summary>
        internal virtual void Dispose()
        {
        }
    }
}
