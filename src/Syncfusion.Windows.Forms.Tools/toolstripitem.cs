/*
 * Plain ToolStripMenuItem subclass that adds no behavior of its own.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    public class toolstripitem : System.Windows.Forms.ToolStripMenuItem
    {
        public toolstripitem()
        {
        }
    }

}
