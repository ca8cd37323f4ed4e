/*
 * Ordered list of threaded comments for one worksheet, such as the replies of one comment. Items
 * are found by position, by cell or by id. Clear deletes them one at a time through
 * ThreadedComment.Delete so person counts stay in step, while Dispose only releases them. Clone
 * copies every item onto a new sheet.
 */
using System;

namespace Syncfusion.XlsIO.Implementation
{
    internal class ThreadedComments : Collections.CollectionBaseEx<IThreadedComment>, IThreadedComments
    {
        #region Private Variables

        private WorksheetImpl m_worksheet;

        #endregion


        #region IThreadedComments Members

        #region IThreadedComments Properties

        /// <summary>
        /// Gets the <see cref="IThreadedComment" /> at the specified index.
        /// </summary>
        public IThreadedComment this[int index]
        {
            get
            {
                return InnerList[index];
            }
        }


        /// <summary>
        /// Gets the <see cref="IThreadedComment" /> at the specified row and column.
        /// </summary>
        public IThreadedComment this[int row, int column]
        {
            get
            {
                // Linear scan returning the first comment at the cell, or null when none is there.
                for (int i = 0; i < InnerList.Count; i++)
                {
                    if (InnerList[i].RowIndex == row && InnerList[i].ColumnIndex == column)
                        return InnerList[i];
                }
                return null;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Gets the <see cref="IThreadedComment" /> with the specified id.
        /// </summary>
        internal IThreadedComment this[string id]
        {
            get
            {
                // Matches the internal ThreadedCommentId, so every item must be a ThreadedComment
                // for the cast to succeed. Returns null when no id matches.
                for (int i = 0; i < InnerList.Count; i++)
                {
                    if (((ThreadedComment)InnerList[i]).ThreadedCommentId == id)
                        return InnerList[i];
                }
                return null;
            }
        }

        #region Constructor

        internal ThreadedComments(WorksheetImpl worksheet, IApplication application)
            : base(application, worksheet)
        {
            m_worksheet = worksheet;
        }

        #endregion

        /// <summary>
        /// Gets the count of the <see cref="IThreadedComments" />.
        /// </summary>
        /// <value> Returns the threadedcomments count.</value>
        public int Count
        {
            get { return InnerList.Count;}
        }

        #region IThreadedComments Methods
        /// <summary>
        /// Clear all the threaded comments.
        /// </summary>
        public void Clear()
        {
            // The count is taken once and item 0 is deleted that many times. Each Delete removes
            // the item from its ThreadedCommentCollection, which for replies is this collection,
            // shifting the rest down. With three replies, index 0 is deleted three times.
            for (int i = InnerList.Count, j = 0; j < i; j++)
            {
                this[0].Delete();
            }

        }


        #endregion

        internal IThreadedComments Clone(WorksheetImpl worksheet, IApplication application)
        {
            // Each comment is cloned against the new sheet with the new collection as its owner,
            // then added in the same order.
            ThreadedComments threadedCommentsCloned = new ThreadedComments(worksheet, application);

            for (int i = 0; i < InnerList.Count; i++)
            {
                var item = InnerList[i] as ThreadedComment;
                IThreadedComment threadedComment = item.Clone(worksheet, threadedCommentsCloned);
                threadedCommentsCloned.Add(threadedComment);
            }

            return threadedCommentsCloned;
        }

        //Clear all the values in the list

        internal void Dispose()
        {
            if (InnerList != null)
            {
                // Disposes each comment, which releases its replies in turn, and nulls the slot
                // before clearing; person counts are not updated.
                for (int i = 0; i < InnerList.Count; i++)
                {
                    (InnerList[i] as ThreadedComment).Dispose();
                    InnerList[i] = null;
                }
                InnerList.Clear();
            }
        }
    }

}
