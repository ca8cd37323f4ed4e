using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="NamespaceDoc" />
    /// </summary>
    class NamespaceDoc
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NamespaceDoc"/> class.
        /// </summary>
        public NamespaceDoc()
        {

        }
    }
}
