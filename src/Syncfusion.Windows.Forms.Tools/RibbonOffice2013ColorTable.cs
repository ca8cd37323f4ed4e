/*
 * Keeps an ordered list of Office2013ColorTable entries bound to one RibbonControlAdv, and every
 * insertion, typed or through the untyped IList, passes through OnInsert. There an unnamed entry
 * gets a generated name and is attached to the owner. Removing or clearing entries asks the
 * owner's header to lay itself out again, provided an owner was given.
 */
using System.Collections;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class RibbonOffice2013ColorTable : CollectionBase
    {
        #region Fields

        internal Office2013ColorTable table;
        /// <summary>
        /// Given to each inserted entry through SetOwner and used for the header relayout; OnRemove
        /// and OnClear check it for null.
        /// </summary>
        private RibbonControlAdv Owner;
        internal RibbonControlAdv container;

        #endregion

        #region Constructor

        public RibbonOffice2013ColorTable(RibbonControlAdv sender)
        {
            this.Owner = sender;
            this.table = new Office2013ColorTable();
        }
        #endregion       
      
        #region Methods

        public Office2013ColorTable this[int index]
        {
            get
            {
                return (Office2013ColorTable)List[index];
            }
        }

        public bool Contains(Office2013ColorTable itemType)
        {
            return List.Contains(itemType);
        }

        public int Add(Office2013ColorTable itemType)
        {
            // The name is set before List.Add, so the OnInsert that CollectionBase runs inside
            // List.Add finds it filled and leaves it unchanged.
            itemType.SetOwner(this.Owner);
            if (string.IsNullOrEmpty(itemType.Name))
            {
                itemType.Name = GetUniqueName();
            }
            return List.Add(itemType);
        }

        public void Remove(Office2013ColorTable itemType)
        {
            List.Remove(itemType);
        }

        public void Insert(int index, Office2013ColorTable itemType)
        {
            itemType.SetOwner(this.Owner);
            if (string.IsNullOrEmpty(itemType.Name))
            { 
                itemType.Name = GetUniqueName();
            }
            List.Insert(index, itemType);
        }

        public int IndexOf(Office2013ColorTable itemType)
        {
            return List.IndexOf(itemType);
        }

        /// <summary>
        /// Find Skin Style by name
        /// </summary>
        /// <param name="name">Skin Name</param>
        /// <remarks>Returns null if the skin is not found </remarks>
        public Office2013ColorTable FindByName(string name)
        {
            foreach (Office2013ColorTable style in this.List)
            {
                // Ordinal, case-sensitive comparison; the first match in list order wins, so any
                // later entry with the same name cannot be reached here.
                if (style.Name == name) return style;
            }
            return null;
        }

        protected override void OnInsert(int index, object value)
        {
            // Throws InvalidCastException for a value of another type added through IList, which
            // aborts the insert.
            if (string.IsNullOrEmpty(((Office2013ColorTable)value).Name))
            {
                ((Office2013ColorTable)value).Name = GetUniqueName();
            }
            base.OnInsert(index, value);
            ((Office2013ColorTable)value).SetOwner(Owner);
        }

        protected override void OnRemove(int index, object value)
        {
            // CollectionBase calls this before the entry leaves the list, so layout is requested
            // while it is still present.
            if (Owner != null)
            {
                Owner.HeaderInternal.PerformLayout();
            }
        }

        protected override void OnClear()
        {
            if (Owner != null)
            {
                Owner.HeaderInternal.PerformLayout();
            }
        }

        /// <summary>
        /// Tries 1, 2, 3 in turn until no entry has that name. With entries ending in 1 and 3 it
        /// returns the one ending in 2, and an empty list gives 1.
        /// </summary>
        private string GetUniqueName()
        {
            //To generate unique skin style name
            int counter = 1;
            while (this.Count != 0)
            {
                bool isUnique = true;
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i].Name == "RibbonOffice2013ColorTable" + counter.ToString())
                    {
                        isUnique = false;
                        break;
                    }
                }

                if (isUnique)
                    break;

                counter++;
            }
            return "RibbonOffice2013ColorTable" + counter.ToString();
        }
        #endregion
    }    
}
