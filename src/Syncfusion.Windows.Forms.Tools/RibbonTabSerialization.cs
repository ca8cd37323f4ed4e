/*
 * Holds a ribbon tab's name, text, visibility, merge flag and toolstrip items as a serializable
 * record.
 */
using System;
using System.Collections;

namespace Syncfusion.Windows.Forms.Tools
{
    [Serializable]
    internal class RibbonTabSerialization
    {
        internal string Name;
        internal string Text;
        internal bool Visible;
        internal bool IsMergedThroughMergeContainer;
		/// <summary>
		/// A new instance starts with an empty untyped list rather than null.
		/// </summary>
		internal ArrayList ToolStripitems = new ArrayList();
    }
}
