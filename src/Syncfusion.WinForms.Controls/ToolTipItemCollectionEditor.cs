using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Syncfusion.WinForms.Controls
{
    /// <summary>
    /// Defines the editor for ToolTipItemCollection.
    /// </summary>
    internal class ToolTipItemCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Initializes a new instance of the<see cref="ToolTipItemCollectionEditor"/>class.
        /// </summary>
        /// <param name="type">The instance of type.</param>
        public ToolTipItemCollectionEditor(Type type)
            : base(type)
        {
        }

        /// <summary>
        /// Gets the data type of the items in the collection.
        /// </summary>
        /// <returns>The type of ToolTipItem.</returns>
        protected override Type CreateCollectionItemType()
        {
            // New entries added in the collection editor are always ToolTipItem instances.
            return typeof(ToolTipItem);
        }

        /// <summary>
        /// Indicates whether multi selection of instances are allowed or not.
        /// </summary>
        /// <returns>True if instances are allowed otherwise false.</returns>
        protected override bool CanSelectMultipleInstances()
        {
            // Only one item can be selected at a time, so the property grid edits a single item.
            return false;
        }
    }
}
