namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The backstage (file page) of a spreadsheet's ribbon.
    /// </summary>
    public interface ISpreadsheetBackStageNotifier
    {
        /// <summary>
        /// Closes the backstage.
        /// </summary>
        void HideRibbonBackStage();
    }
}
