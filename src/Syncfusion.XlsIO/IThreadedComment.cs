using System;
using System.Runtime.InteropServices;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A threaded comment of a cell: its author, text and time, and its replies.
    /// </summary>
    public interface IThreadedComment
    {
        string Author { get; }

        string Text { get; set; }

        DateTime CreatedTime { get; }

        bool IsResolved { get; set; }

        IThreadedComments Replies { get; }

        int RowIndex { get; }

        int ColumnIndex { get; }

        IThreadedComment AddReply(string text, [Optional] DateTime creationTime);

        IThreadedComment AddReply(string text, string author, [Optional] DateTime creationTime);

        void Delete();
    }

    /// <summary>
    /// The threaded comments of a sheet, or the replies of one comment.
    /// </summary>
    public interface IThreadedComments
    {
        int Count { get; }

        IThreadedComment this[int index] { get; }

        IThreadedComment this[int row, int column] { get; }

        void Clear();
    }
}
