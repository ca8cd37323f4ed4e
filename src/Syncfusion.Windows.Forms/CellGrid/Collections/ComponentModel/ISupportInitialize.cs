/*
 * BeginInit opens a batch of initialization and EndInit closes it, so the two calls come in pairs.
 */
namespace  Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel
{
    public interface ISupportInitialize
    {
        void BeginInit();
        void EndInit();
    }
}
