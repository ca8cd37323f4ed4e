/*
 * Represents a threaded comment or a reply on a worksheet cell. A root comment has a null ParentId
 * and is tied to a comment shape. A reply carries its parent's id, shares its row and column, and
 * lives in the parent's Replies collection, which is created on first use. Adding a reply,
 * deleting a comment and changing text all update counts in the workbook's person dictionary,
 * keyed by author name. Clone rebuilds replies, mentions and the comment-shape link for a cloned
 * sheet.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.XlsIO.Implementation
{
    internal class ThreadedComment : IThreadedComment
    {

        #region Private Variable

        private string m_author;
        private string m_text;
        private DateTime m_createdTime;
        private bool m_isResolved;
        private int m_rowIndex;
        private int m_columnIndex;
        private string m_threadedCommentId;
        private string m_parentId;
        private WorksheetImpl m_sheet;
        private CommentShapeImpl m_comment;
        /// <summary>
        /// The collection that holds this comment; Delete removes the comment from it.
        /// </summary>
        private IThreadedComments m_threadedCommentCollection;
        private IThreadedComments m_threadedCommentreplies;
        private List<Mention> m_mentionsList;

        #endregion

        #region IThreadedComment Properties

        public string Author
        {
            get
            {
                return m_author;
            }
            internal set
            {
                m_author = value;
            }
        }

        public string Text
        {
            get
            {
                return m_text;
            }
            // Replacing the text drops every mention. The counts of mentioned persons are lowered
            // first, then the list is nulled so MentionsList starts empty.
            set
            {
                m_text = value;
                RemoveMentionPersons(m_sheet.ParentWorkbook.PersonDictionary);
                m_mentionsList = null;
            }
        }

        public DateTime CreatedTime
        {
            get
            {
                return m_createdTime;
            }
            internal set
            {
                m_createdTime = value;
            }
        }

        public bool IsResolved
        {
            get
            {
                return m_isResolved;
            }
            set
            {
                m_isResolved = value;
            }
        }

        public IThreadedComments Replies
        {
            get
            {
                if (m_threadedCommentreplies == null)
                {
                    m_threadedCommentreplies = new ThreadedComments(m_sheet, m_sheet.Application);
                }
                return m_threadedCommentreplies;
            }
            internal set
            {
                m_threadedCommentreplies = value;
            }
        }

        public int RowIndex
        {
            get
            {
                return m_rowIndex;
            }
            internal set
            {
                m_rowIndex = value;
            }
        }

        public int ColumnIndex
        {
            get
            {
                return m_columnIndex;
            }
            internal set
            {
                m_columnIndex = value;
            }
        }

        #endregion

        #region Internal Internal Properties

        internal string ThreadedCommentId
        {
            get
            {
                return m_threadedCommentId;
            }
            set
            {
                m_threadedCommentId = value;
            }
        }

        internal string ParentId
        {
            get
            {
                return m_parentId;
            }
            set
            {
                m_parentId = value;
            }
        }

        internal CommentShapeImpl Comment
        {
            get
            {
                return m_comment;
            }
            set
            {
                m_comment = value;
            }
        }

        internal List<Mention> MentionsList
        {
            get
            {
                if (m_mentionsList == null)
                {
                    m_mentionsList = new List<Mention>();
                }
                return m_mentionsList;
            }
        }

        internal IThreadedComments ThreadedCommentCollection
        {
            get
            {
                return m_threadedCommentCollection;
            }
            set
            {
                m_threadedCommentCollection = value;
            }
        }
        #endregion

        #region Constructor
        internal ThreadedComment(string author, string text, DateTime createdTime, int rowIndex, int columnIndex, string threadedCommentId, string parentId, IThreadedComments threadedCommentCollection, CommentShapeImpl comment, WorksheetImpl worksheet)
        {
            m_author = author;
            m_text = text;
            // An omitted [Optional] DateTime arrives as DateTime.MinValue, so a reply added
            // without a time is stamped with the current local time.
            if (createdTime == DateTime.MinValue) m_createdTime = DateTime.Now;
            else
                m_createdTime = createdTime;
            m_rowIndex = rowIndex;
            m_columnIndex = columnIndex;
            m_threadedCommentId = threadedCommentId;
            m_threadedCommentCollection = threadedCommentCollection;
            m_comment = comment;
            m_sheet = worksheet;
            // A null id is replaced by a fresh GUID from the workbook; AddReply always passes
            // null.
            if (m_threadedCommentId == null)
            {
                m_threadedCommentId = m_sheet.ParentWorkbook.GenerateGUID();
            }
            m_parentId = parentId;
        }

        /// <summary>
        /// Leaves every field but the sheet unset, including the creation time, which stays at
        /// DateTime.MinValue.
        /// </summary>
        internal ThreadedComment(WorksheetImpl worksheet)
        {
            m_sheet = worksheet;
        }
        #endregion

        #region methods

        /// <summary>
        /// Adds the reply to the parent threaded comment. A reply is a threaded comment that makes reference  to a <b>parentId</b> of a root threaded comment. A reply can be checked for a resolved status  and deleted.
        /// </summary>
        /// <param name="creationTime">The creation time.</param>
        /// <param name="text">The text.</param>
        /// <returns><see cref="IThreadedComment" /></returns>
        public IThreadedComment AddReply(string text, [Optional] DateTime creationTime)
        {
            // The author is the workbook's LastAuthor property, falling back to the workbook
            // Author when that is null.
            string author1 = m_sheet.ParentWorkbook.BuiltInDocumentProperties.LastAuthor;
            string author2 = m_sheet.ParentWorkbook.Author;
            string author = author1 != null ? author1 : author2;
            return AddReply(text, author, creationTime);
        }

        /// <summary>
        /// Adds the specified text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="author">Indicates the author name.</param>
        /// <param name="creationTime">The creation time.</param>
        /// <returns>The ThreadedComment interface.</returns>
        public IThreadedComment AddReply(string text, string author, [Optional] DateTime creationTime)
        {
            // A resolved comment accepts no replies: it returns null without touching the person
            // dictionary.
            if (!m_isResolved)
            {
                // The reply takes this comment's cell, records this comment's id as its parent,
                // lives in Replies, has no comment shape and gets a generated id.
                IThreadedComment replyWithGivenAuthor = new ThreadedComment(author, text, creationTime, m_rowIndex,
                    m_columnIndex, null, this.ThreadedCommentId, this.Replies, null, m_sheet);
                ((Replies as ThreadedComments)).Add(replyWithGivenAuthor);
                // Keeps reply times increasing: a reply older than the one before it takes that
                // reply's time. If both still print the same to hundredths of a second, 10 ms are
                // added. With a previous reply at 10:00:00.123 and a new one at 10:00:00.120, the
                // new one is raised to .123; both then print ...00.12, so it becomes .133.
                if (Replies.Count > 1)
                {
                    int index = (Replies as ThreadedComments).IndexOf(replyWithGivenAuthor);
                    if (replyWithGivenAuthor.CreatedTime < Replies[index - 1].CreatedTime)
                    {
                        (replyWithGivenAuthor as ThreadedComment).m_createdTime = Replies[index - 1].CreatedTime;
                    }
                    //set milliseconds to different time via comparing it with two reply time strings.
                    string parentTime = Replies[index - 1].CreatedTime.ToString("yyyy-MM-ddTHH:mm:ss.ff");
                    string replyTime = replyWithGivenAuthor.CreatedTime.ToString("yyyy-MM-ddTHH:mm:ss.ff");
                    if (parentTime == replyTime)
                    {
                        (replyWithGivenAuthor as ThreadedComment).m_createdTime =
                            replyWithGivenAuthor.CreatedTime.AddMilliseconds(10);
                    }
                }

                var personDictionary = m_sheet.ParentWorkbook.PersonDictionary;
                // An author seen before has the count raised. A new author gets a Person keyed by
                // the author name, with that name as display and user name, a fresh GUID id,
                // provider "None" and a count of 1.
                if (personDictionary.ContainsKey(author))
                {
                    personDictionary[author].ThreadedCommentAuthoredCount++;
                }
                else
                {
                    Person person = new Person(author, m_sheet.ParentWorkbook.GenerateGUID(), author, "None");
                    person.ThreadedCommentAuthoredCount = 1;
                    personDictionary.Add(author, person);
                }
                return replyWithGivenAuthor;
            }
            return null;
        }

        /// <summary>
        /// Deletes this instance of this <see cref="ThreadedComment"/>.
        /// </summary>
        public void Delete()
        {

            // Removes this comment from its collection, removes the comment shape of a root
            // comment and lowers the author's count. It then deletes every reply through Clear,
            // which runs Delete on each and so updates their counts too. Finally it lowers counts
            // for this comment's mentions.
            var personDictionary = m_sheet.ParentWorkbook.PersonDictionary;
            (ThreadedCommentCollection as ThreadedComments).Remove(this);
            if (m_comment != null)
            {
                m_comment.Remove();
                m_comment = null;
            }
            personDictionary[m_author].ThreadedCommentAuthoredCount--;
            if (m_threadedCommentreplies != null)
            {
                m_threadedCommentreplies.Clear();
            }
            RemoveMentionPersons(personDictionary);


        }

        /// <summary>
        /// For each mention, scans all persons for one whose Id equals the mention's person id and
        /// lowers the count of the entry keyed by that person's DisplayName. This relies on the
        /// dictionary key and DisplayName being the same, as AddReply creates them. A null mention
        /// list does nothing.
        /// </summary>
        internal void RemoveMentionPersons(Dictionary<string, Person> personDictionary)
        {
            if (m_mentionsList != null)
            {
                for (int i = 0; i < m_mentionsList.Count; i++)
                {
                    foreach (var k in personDictionary.Values)
                    {
                        if (k.Id == m_mentionsList[i].MentionPersonId)
                        {
                            personDictionary[k.DisplayName].ThreadedCommentAuthoredCount--;
                        }
                    }
                }
            }

        }
        #endregion

        #region IClone Members

        /// <summary>
        /// MemberwiseClone copies all fields; the collection, replies, sheet and mentions are then
        /// replaced with ones for the cloned sheet. The person dictionary is not touched.
        /// </summary>
        internal IThreadedComment Clone(WorksheetImpl clonedSheet, IThreadedComments threadedCommentsClone)
        {
            ThreadedComment threadedCommentClone =
                (ThreadedComment)(base.MemberwiseClone());
            threadedCommentClone.m_threadedCommentCollection = threadedCommentsClone;
            if (m_threadedCommentreplies != null)
            {
                threadedCommentClone.m_threadedCommentreplies = (m_threadedCommentreplies as ThreadedComments).Clone(clonedSheet, clonedSheet.Application);
            }
            threadedCommentClone.m_sheet = clonedSheet;
            if (m_parentId == null)
            {
                // A root comment is relinked to the comment shape at the same position in the
                // cloned sheet's Comments, which assumes both sheets list their comments in the
                // same order.
                int commIndex = (m_sheet.Comments as Collections.CommentsCollection).IndexOf(m_comment);
                threadedCommentClone.m_comment = (clonedSheet.Comments as Collections.CommentsCollection).InnerList[commIndex];
            }
            if (m_mentionsList != null)
            {
                threadedCommentClone.m_mentionsList = new List<Mention>();
                for (int i = 0; i < m_mentionsList.Count; i++)
                {
                    threadedCommentClone.m_mentionsList.Add(m_mentionsList[i].Clone(threadedCommentClone));
                }
            }
            return threadedCommentClone;

        }
        #endregion


        //Clear all the values in the list

        internal void Dispose()
        {
            // Disposes the replies recursively and drops the mentions. Unlike Delete, it leaves
            // person counts and the comment shape alone.
            if (m_threadedCommentreplies != null)
            {
                (m_threadedCommentreplies as ThreadedComments).Dispose();
                m_threadedCommentreplies = null;
            }
            if (m_mentionsList != null)
            {
                for (int i = 0; i < m_mentionsList.Count; i++)
                {
                    m_mentionsList[i] = null;
                }
                m_mentionsList = null;
            }
        }
    }

}
