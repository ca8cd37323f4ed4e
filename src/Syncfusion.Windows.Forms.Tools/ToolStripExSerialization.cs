using System;
using System.Collections;
#if WPF
#else
#endif
namespace Syncfusion.Windows.Forms.Tools
{
    [Serializable]
    internal class ToolStripExSerialization
    {
        internal string Name;
        internal string Text;
        internal string Renderer;
        internal bool IsMergedThroughMergeContainer;
        internal ArrayList Items = new ArrayList();
    }
}
