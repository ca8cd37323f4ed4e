/*
 * Records one mention inside a threaded comment: a person id, a mention id, a start index and a
 * length. It also holds a back-reference to the owning comment, fixed at construction.
 * ThreadedComment keeps these in its MentionsList and clones them one by one when it is cloned.
 */
namespace Syncfusion.XlsIO.Implementation
{
    internal class Mention
    {
        string m_mentionPersonId;
        string m_mentionId;
        int m_startIndex;
        int m_length;
        IThreadedComment m_threadedComment;

        internal string MentionPersonId
        {
            get
            {
                return m_mentionPersonId;
            }
            set
            {
                m_mentionPersonId = value;
            }
        }

        internal string MentionId
        {
            get
            {
                return m_mentionId;
            }
            set
            {
                m_mentionId = value;
            }
        }

        internal int StartIndex
        {
            get
            {
                return m_startIndex;
            }
            set
            {
                m_startIndex = value;
            }
        }

        internal int Length
        {
            get
            {
                return m_length;
            }
            set
            {
                m_length = value;
            }
        }


        #region constructors

        internal Mention(IThreadedComment threadedComment)
        {
            m_threadedComment = threadedComment;
        }
        #endregion

        #region methods

        /// <summary>
        /// MemberwiseClone copies the ids, start index and length. Only the back-reference is
        /// replaced, so the copy belongs to the cloned threaded comment instead of the original.
        /// </summary>
        internal Mention Clone(IThreadedComment threadedCommentClone)
        {
            Mention mentionClone = (Mention)this.MemberwiseClone();
            mentionClone.m_threadedComment = threadedCommentClone;
            return mentionClone;
        }
        #endregion

    }
}
