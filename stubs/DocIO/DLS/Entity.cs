// Stand-in for the maker's Word document library: the entity tree of the document model, built
// from the document editor's (042) calls.
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.DocIO.DLS
{
    /// <summary>Anything that belongs to a document: an entity or a format.</summary>
    public abstract class OwnerHolder
    {
        private WordDocument document;

        protected OwnerHolder(WordDocument document)
        {
            this.document = document;
        }

        public WordDocument Document
        {
            get { return document; }
            internal set { document = value; }
        }
    }

    /// <summary>An entity as the collections take it.</summary>
    public interface IEntity
    {
        WordDocument Document { get; }
    }

    /// <summary>A node of the document tree; its owner is the entity whose collection holds it.</summary>
    public abstract class Entity : OwnerHolder, IEntity
    {
        private readonly List<Revision> revisions = new List<Revision>();

        protected Entity(WordDocument document) : base(document)
        {
        }

        public Entity Owner { get; internal set; }

        internal EntityCollection OwnerCollection { get; set; }

        /// <summary>Revisions this entity takes part in.</summary>
        internal List<Revision> RevisionsInternal { get { return revisions; } }

        public Entity PreviousSibling
        {
            get
            {
                if (OwnerCollection == null)
                {
                    return null;
                }
                int index = OwnerCollection.IndexOf(this);
                return index > 0 ? OwnerCollection[index - 1] : null;
            }
        }
    }

    /// <summary>
    /// The children of an entity. Adding an entity that sits in another collection (or in this
    /// one) moves it, so an entity is never held twice.
    /// </summary>
    public class EntityCollection : IEnumerable<Entity>
    {
        private readonly List<Entity> items = new List<Entity>();

        internal EntityCollection(Entity owner)
        {
            Owner = owner;
        }

        internal Entity Owner { get; private set; }

        public int Count { get { return items.Count; } }

        public Entity this[int index] { get { return items[index]; } }

        public int Add(IEntity item)
        {
            Entity entity = (Entity)item;
            Detach(entity);
            items.Add(entity);
            Attach(entity);
            return items.Count - 1;
        }

        public void Insert(int index, Entity entity)
        {
            Detach(entity);
            items.Insert(System.Math.Min(index, items.Count), entity);
            Attach(entity);
        }

        public int IndexOf(Entity entity) { return items.IndexOf(entity); }

        public bool Contains(Entity entity) { return items.Contains(entity); }

        public void Remove(Entity entity)
        {
            if (items.Remove(entity))
            {
                entity.Owner = null;
                entity.OwnerCollection = null;
            }
        }

        public void RemoveAt(int index) { Remove(items[index]); }

        public void Clear()
        {
            while (items.Count > 0)
            {
                RemoveAt(items.Count - 1);
            }
        }

        public Entity LastItem { get { return items.Count > 0 ? items[items.Count - 1] : null; } }

        private static void Detach(Entity entity)
        {
            if (entity.OwnerCollection != null)
            {
                entity.OwnerCollection.Remove(entity);
            }
        }

        private void Attach(Entity entity)
        {
            entity.Owner = Owner;
            entity.OwnerCollection = this;
            if (entity.Document == null)
            {
                entity.Document = Owner.Document;
            }
        }

        public IEnumerator<Entity> GetEnumerator() { return items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A block of a text body: a paragraph, a table or a block content control.</summary>
    public abstract class TextBodyItem : Entity
    {
        protected TextBodyItem(WordDocument document) : base(document)
        {
        }
    }

    /// <summary>An item of a paragraph: text, a field mark, a picture, a bookmark and so on.</summary>
    public abstract class ParagraphItem : Entity
    {
        private WCharacterFormat charFormat;

        protected ParagraphItem(WordDocument document) : base(document)
        {
        }

        /// <summary>The character format of the item itself (its run properties).</summary>
        public WCharacterFormat ParaItemCharFormat
        {
            get
            {
                if (charFormat == null)
                {
                    charFormat = new WCharacterFormat(Document, this);
                }
                return charFormat;
            }
        }
    }
}
