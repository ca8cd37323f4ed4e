using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// The construction and event wiring of the dialog pages.
    /// </summary>
    public partial class CommandPage
    {
        /// <summary>
        /// Initializes a page for the named command; the page runs its setup when it is loaded.
        /// </summary>
        public CommandPage(string commandName)
        {
            this.CommandName = commandName;
            this.Loaded += OnPageLoaded;
            this.Unloaded += OnPageUnLoaded;
        }

        /// <summary>
        /// Hooks the handlers of the page's controls; derived pages add theirs and call the base.
        /// </summary>
        protected virtual void WireEvents()
        {
            this.iswired = true;
        }

        /// <summary>
        /// Unhooks the handlers of the page's controls.
        /// </summary>
        protected virtual void UnWireEvents()
        {
            this.iswired = false;
        }
    }
}
