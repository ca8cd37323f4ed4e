/*
 * Describes one person known to a workbook: a display name, an id, a user id, a provider id and a
 * running count kept by threaded-comment code. ThreadedComment stores these in the workbook's
 * person dictionary, keyed by author name. It raises the count for each reply an author adds. It
 * lowers the count when a comment is deleted or when mentions of the person are dropped.
 */
namespace Syncfusion.XlsIO.Implementation
{
    internal class Person
    {
        string m_displayName;
        string m_id;
        string m_userId;
        string m_providerId;
        int m_threadedCommentAuthoredCount;
        WorkbookImpl m_book;

        internal string DisplayName
        {
            get
            {
                return m_displayName;
            }
            set
            {
                m_displayName = value;
            }

        }

        internal string Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }

        }

        internal string UserId
        {
            get
            {
                return m_userId;
            }
            set
            {
                m_userId = value;
            }

        }

        internal string ProviderId
        {
            get
            {
                return m_providerId;
            }
            set
            {
                m_providerId = value;
            }

        }

        /// <summary>
        /// Not limited to authored replies: ThreadedComment.RemoveMentionPersons also lowers it
        /// once for each mention whose person id equals Id.
        /// </summary>
        internal int ThreadedCommentAuthoredCount
        {
            get
            {
                return m_threadedCommentAuthoredCount;
            }
            set
            {
                m_threadedCommentAuthoredCount = value;
            }

        }

        #region constructors

        internal Person(string displayName, string id, string userId, string providerId)
        {
            m_displayName = displayName;
            m_id = id;
            m_userId = userId;
            m_providerId = providerId;
        }

        internal Person(WorkbookImpl workbook)
        {
            m_book = workbook;
        }
        #endregion

        #region methods

        /// <summary>
        /// Copies every field and swaps only the workbook reference to the cloned book.
        /// </summary>
        internal Person Clone(WorkbookImpl clonedBook)
        {
            Person personClone = (Person)this.MemberwiseClone();
            personClone.m_book = clonedBook;

            return personClone;
        }
        #endregion
    }
}
