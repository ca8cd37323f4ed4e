namespace Syncfusion.Windows.Forms.Tools {
    using Syncfusion.Windows.Forms.Tools;

    /// <summary>
    /// Specialization of <see cref="TextItem"/> for storing collectioneditored items.
    /// </summary>
    public class TextItemCollection : TextItem
	{
		/// <summary>
		/// Initializes a new member of the <see cref="TextItemCollection"/> class.
		/// </summary>
		public TextItemCollection() : base()
		{
		}
	}
}
