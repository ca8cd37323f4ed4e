namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// collection of worksheet view pages to use in the tabbedworkbook.
    /// </summary>
    public class WorksheetViewCollection : TabBarPageCollection
    {
        /// <summary>
        /// Represents the TabbedWorkbook.
        /// 
        /// </summary>
        private WorkbookView owner;

        /// <summary>
        /// WorksheetViewCollection constructor.
        /// 
        /// </summary>
        /// <param name="owner">owner:WorkbookView</param>
        public WorksheetViewCollection(WorkbookView owner) : base(owner)
        {
            // The owner is kept here as a WorkbookView, and the same instance is handed to the
            // base collection.
            this.owner = owner;
        }

        /// <summary>
        /// Adds a TabBarPage to be displayed in the tabbar control.
        /// 
        /// </summary>
        /// <param name="value">The TabBarPage to be added.</param>
        public override void Add(TabBarPage value)
        {
            // This override adds no behaviour of its own, so the page goes through the base
            // collection unchanged.
            base.Add(value);
        }
    }
}
