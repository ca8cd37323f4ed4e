/*
 * Wraps a generic list in an IList<T> that also carries the application and the owning object, so
 * items can reach both and FindParent can climb a chain of owners. Every list operation goes
 * straight to the inner list; Add, Remove and Clear are virtual so a derived list can hook them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// A list of the object model that knows its application and the object that holds it.
    /// </summary>
    public class CollectionBaseEx<T> : IList<T>, IParentApplication
    {
        private readonly List<T> m_list = new List<T>();

        private readonly IApplication m_application;

        private readonly object m_parent;

        public CollectionBaseEx(IApplication application, object parent)
        {
            m_application = application;
            m_parent = parent;
        }

        public IApplication Application
        {
            get { return m_application; }
        }

        public object Parent
        {
            get { return m_parent; }
        }

        /// <summary>
        /// The nearest object of the given type up the chain of parents, or null.
        /// </summary>
        public object FindParent(Type parentType)
        {
            // Starts at the direct parent, which itself counts as a match, as does any subclass of
            // parentType. Each step takes the Parent of an IParentApplication, and the walk ends
            // with null at an object that isn't one.
            object parent = m_parent;
            while (parent != null && !parentType.IsInstanceOfType(parent))
                parent = parent is IParentApplication ? ((IParentApplication)parent).Parent : null;
            return parent;
        }

        /// <summary>
        /// Hands out the backing list itself, so changes made through it skip the virtual Add,
        /// Remove and Clear.
        /// </summary>
        public List<T> InnerList
        {
            get { return m_list; }
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public T this[int index]
        {
            get { return m_list[index]; }
            set { m_list[index] = value; }
        }

        /// <summary>
        /// Virtual, unlike Insert and the indexer setter, so an item placed through those bypasses
        /// any override.
        /// </summary>
        public virtual void Add(T item)
        {
            m_list.Add(item);
        }

        public void Insert(int index, T item)
        {
            m_list.Insert(index, item);
        }

        public virtual bool Remove(T item)
        {
            return m_list.Remove(item);
        }

        public void RemoveAt(int index)
        {
            m_list.RemoveAt(index);
        }

        public int IndexOf(T item)
        {
            return m_list.IndexOf(item);
        }

        public bool Contains(T item)
        {
            return m_list.Contains(item);
        }

        public virtual void Clear()
        {
            m_list.Clear();
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            m_list.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
