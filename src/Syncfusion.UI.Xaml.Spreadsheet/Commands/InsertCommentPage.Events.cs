using Windows.UI.Xaml;
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    partial class InsertCommentPage
    {
        /// <summary>
        /// Hooks the page's load and unload and the end of the comment's edit.
        /// </summary>
        private void WireEvents()
        {
            this.Loaded += InsertCommentPage_Loaded;
            this.Unloaded += InsertCommentPage_Unloaded;
            this.CommentTextBox.LostFocus += CommentTextBox_LostFocus;
        }

        private void UnWireEvents()
        {
            this.Loaded -= InsertCommentPage_Loaded;
            this.Unloaded -= InsertCommentPage_Unloaded;
            this.CommentTextBox.LostFocus -= CommentTextBox_LostFocus;
        }
    }
}
