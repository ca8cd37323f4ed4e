using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    #region MergingTabInfo

    /// <summary>
    /// MergingTabInfo contains the information that will be merged with the 
    /// Parent form 
    /// </summary>
    internal class MergingTabInfo
    {
        /// <summary>
        /// Stores the toolstripitems that are to be merged with the default Toolstripex
        /// </summary>
        private Dictionary<ToolStripEx, ToolStripItem[]> mergeToolstripItem;

        /// <summary>
        /// Stores the name of the toolstripExControl
        /// </summary>
        private List<ToolStripEx> mergedToolstripEx;

        /// <summary>
        /// Stores the new Tabs (Home, HOme2)
        /// </summary>
        private List<string> tabItem;

        /// <summary>
        /// Stores the opening form 
        /// </summary>
        private Form openForm;

        /// <summary>
        /// Stores the panelMergeContainer to be merged with the Parent form
        /// </summary>
        private List<RibbonPanelMergeContainer> mergeContainer;

        /// <summary>
        /// Stores the Parent form collection for get the triangle element in quick access Toolbar 
        /// </summary>
        private Dictionary<string, Form> quickitemcollection;

        /// <summary>
        /// Stores the selected tabItem to set the default tabItem
        /// </summary>
        private string selectedToolStripTabItem;

        /// <summary>
        /// Initializes a new instance of the <see cref="MergingTabInfo"/> class.
        /// </summary>
        public MergingTabInfo()
        {
            // Every collection starts empty rather than null, so callers can add entries without
            // first checking for null. A setter can still replace one with null.
            this.mergedToolstripEx = new List<ToolStripEx>();
            this.tabItem = new List<string>();
            this.mergeToolstripItem = new Dictionary<ToolStripEx, ToolStripItem[]>();
            this.mergeContainer = new List<RibbonPanelMergeContainer>();
            this.quickitemcollection = new Dictionary<string, Form>();
            // Starts as an empty string rather than null, so string comparisons on it do not need
            // a null check.
            this.selectedToolStripTabItem = string.Empty;
        }

        #region public Properties

        /// <summary>
        /// Gets or sets the ToolstripItems to be merged with the default toolstripEx
        /// </summary>
        /// <value>The merge toolstrip item.</value>
        [Description("Gets or sets the ToolstripItems to be merged with the default toolstripEx")]
        public Dictionary<ToolStripEx, ToolStripItem[]> MergeToolstripItem
        {
            // Returns the live dictionary rather than a copy, so a caller's changes affect this
            // instance directly.
            get { return this.mergeToolstripItem; }
            // Replaces the whole map. Entries added earlier through the getter are dropped, not
            // merged.
            set { this.mergeToolstripItem = value; }
        }

        /// <summary>
        /// Gets or sets the ToolstripEx name to be merged with the Default 
        /// Tab.
        /// </summary>
        /// <value>The merged toolstrip ex.</value>
        [Description("Gets or sets the ToolstripEx name to be merged with the Default Tab.")]
        public List<ToolStripEx> MergedToolstripEx
        {
            // The list is shared by reference, and nothing here prevents duplicates.
            get { return mergedToolstripEx; }
            set { mergedToolstripEx = value; }
        }

        /// <summary>
        /// Gets or sets the new tabs to be merged with the Parent form.
        /// </summary>
        /// <value>The tab item.</value>
        [Description("Gets or sets the new tabs to be merged with the Parent form.")]
        public List<string> TabItem
        {
            // Tabs are held by their text, so two tabs with the same caption cannot be told apart.
            get { return tabItem; }
            set { tabItem = value; }
        }

        /// <summary>
        /// For Internal use only.
        /// Properties to represent the selected tabitem before merging
        /// </summary>
        /// <value>The index of the tabitem to be merged.</value>
        public string SelectedToolStripTabItem
        {
            get { return selectedToolStripTabItem; }
            set { selectedToolStripTabItem = value; }
        }

        /// <summary>
        /// Gets or sets the MDI child form opened at that instance.
        /// </summary>
        /// <value>The open form.</value>
        [Description("Gets or sets the MDI child form opened at that instance")]
        public Form OpenForm
        {
            // May be null until a form is assigned, because the constructor does not set it.
            get { return this.openForm; }
            set { this.openForm = value; }
        }

        /// <summary>
        /// Gets or sets the merge container.
        /// </summary>
        /// <value>The merge container.</value>
        public List<RibbonPanelMergeContainer> MergeContainer
        {
            get { return this.mergeContainer; }
            set { this.mergeContainer = value; }
        }

        /// <summary>
        /// Gets or sets the quick item collection.
        /// </summary>
        /// <value>The quick item collection.</value>
        public Dictionary<string, Form> QuickItemCollection
        {
            // Keyed by string, so adding a key that is already present through the returned
            // dictionary throws ArgumentException.
            get { return this.quickitemcollection; }
            set { this.quickitemcollection = value; }
        }

        #endregion
    }
    #endregion
}
