using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    #region RibbonMergeManager

    /// <summary>
    /// Registers a designer extender property named Position on every ToolStripItem.
    /// </summary>
    [ProvideProperty("Position", typeof(ToolStripItem))]
    public class RibbonMergeManager : IExtenderProvider, IDisposable
    {
        /// <summary>
        /// Stores the toolstripItem index 
        /// </summary>
        private readonly Dictionary<ToolStripItem, int> toolstripItemIndex;

        /// <summary>
        /// Stores the ToolstripEx index for merging
        /// </summary>
        private readonly Dictionary<ToolStripEx, int> toolstripIndex;

        /// <summary>
        /// Stores the ToolstripTabItem Index used for merging
        /// </summary>
        private readonly Dictionary<string, int> toolstripTabIndex;

        /// <summary>
        /// Represents the panel container that is used to replace the desktop
        /// panel.
        /// </summary>
        private RibbonPanelMergeContainer ribbonContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonMergeManager"/> class.
        /// </summary>
        /// <param name="ribbonPanelMergeContainer">The ribbon panel merge container.</param>
        public RibbonMergeManager(RibbonPanelMergeContainer ribbonPanelMergeContainer)
        {
            // This container is shared. Every Set call below also records the position in its
            // maps, not just in this manager's own dictionaries.
            this.ribbonContainer = ribbonPanelMergeContainer;
            this.toolstripIndex = new Dictionary<ToolStripEx, int>();
            this.toolstripTabIndex = new Dictionary<string, int>();
            this.toolstripItemIndex = new Dictionary<ToolStripItem, int>();
        }

        #region Implemented Methods

        /// <summary>
        /// Gets a value indicating whether this instance can extend.
        /// </summary>
        /// <param name="extendee">The extended.</param>
        public bool CanExtend(object extendee)
        {
            // Answers true for ToolStripEx and ToolStripTabItem as well, although the attribute
            // above declares the extender property only for ToolStripItem.
            return (extendee is ToolStripItem ||
                    extendee is ToolStripEx ||
                    extendee is ToolStripTabItem);
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Only this manager's maps are cleared. Positions already copied into the shared
            // container stay there.
            this.toolstripIndex.Clear();
            this.toolstripTabIndex.Clear();
            this.toolstripItemIndex.Clear();
        }

        /// <summary>
        /// Gets the index of the tool strip item.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>The toolstrip item index</returns>
        public int GetToolStripItemIndex(ToolStripItem control)
        {
            int position = -1;
            // On a miss, TryGetValue overwrites position with default(int), so an unregistered
            // item yields 0, not -1. A null key throws ArgumentNullException.
            this.toolstripItemIndex.TryGetValue(control, out position);
            return position;
        }

        /// <summary>
        /// Gets the index of the tool strip.
        /// </summary>
        /// <param name="control">The control.</param>
        public int GetToolStripIndex(ToolStripEx control)
        {
            int position = -1;
            // Same rule as for items: an unregistered strip yields 0.
            this.toolstripIndex.TryGetValue(control, out position);
            return position;
        }

        /// <summary>
        /// Gets the index of the tab.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>The toolstriptabitem index</returns>
        public int GetTabIndex(ToolStripTabItem control)
        {
            int position = -1;
            // The lookup is by the tab's Text, not by the tab instance. Renaming a tab loses its
            // index, and tabs with equal text share one. A null control throws
            // NullReferenceException.
            this.toolstripTabIndex.TryGetValue(control.Text, out position);
            return position;
        }

        public void SetToolStripItemIndex(ToolStripItem toolstripItem, int position)
        {
            // The first recorded position wins. Later calls for the same item never overwrite it
            // in either map.
            if (!this.toolstripItemIndex.ContainsKey(toolstripItem))
            {
                this.toolstripItemIndex.Add(toolstripItem, position);
            }
            // This is checked separately from the local map, because the container may already
            // hold an entry that another caller registered.
            if (!ribbonContainer.ToolstripItemPosition.ContainsKey(toolstripItem))
            {
                ribbonContainer.ToolstripItemPosition.Add(toolstripItem, position);
            }
        }

        /// <summary>
        /// Sets the index of the tool strip.
        /// </summary>
        /// <param name="toolStripEx">The tool strip ex.</param>
        /// <param name="position">The position.</param>
        public void SetToolStripIndex(ToolStripEx toolStripEx, int position)
        {
            // The first position recorded for a strip is kept, and later values are ignored.
            if (!this.toolstripIndex.ContainsKey(toolStripEx))
            {
                this.toolstripIndex.Add(toolStripEx, position);
            }
            if (!ribbonContainer.ToolstripExPosition.ContainsKey(toolStripEx))
            {
                ribbonContainer.ToolstripExPosition.Add(toolStripEx, position);
            }
        }
        public void SetTabIndex(string tabItem, int position)
        {
            // Keyed by tab text. For example, SetTabIndex("Home", 2) followed by
            // SetTabIndex("Home", 5) leaves 2 in both maps.
            if (!this.toolstripTabIndex.ContainsKey(tabItem))
            {
                this.toolstripTabIndex.Add(tabItem, position);
            }
            if (!ribbonContainer.ToolstripTabItemPosition.ContainsKey(tabItem))
            {
                ribbonContainer.ToolstripTabItemPosition.Add(tabItem, position);
            }
        }
        #endregion
    }

    #endregion
}
