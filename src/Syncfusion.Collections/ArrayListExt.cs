using System;
using System.Collections;

namespace Syncfusion.Collections
{
    /// <summary>
    /// An ArrayList that can move a run of its items to another place.
    /// </summary>
    [Serializable]
    public class ArrayListExt : ArrayList
    {
        /// <summary>
        /// Moves the <paramref name="count"/> items starting at <paramref name="from"/> so that
        /// the first of them ends up at <paramref name="to"/>.
        /// </summary>
        public void Move(int from, int to, int count)
        {
            if (from < 0 || count < 0 || from + count > Count)
            {
                throw new ArgumentOutOfRangeException("from");
            }
            ArrayList items = GetRange(from, count);
            RemoveRange(from, count);
            if (to < 0 || to > Count)
            {
                throw new ArgumentOutOfRangeException("to");
            }
            InsertRange(to, items);
        }
    }
}
