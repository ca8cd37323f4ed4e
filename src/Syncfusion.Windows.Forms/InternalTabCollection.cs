/*
 * Holds the InternalTab items of one TabBar, stamping each added or assigned tab with that bar as
 * its Owner and asking the bar to lay out again afterwards. AddRange replaces the whole contents
 * under suspended layout and then clamps the bar's selected index. Remove and the CopyTo overloads
 * change neither Owner nor layout.
 */
namespace Syncfusion.Windows.Forms
{
    using System;
    using System.Collections;

    public class InternalTabCollection : CollectionBase
    {
        private TabBar owner;

        public InternalTabCollection(TabBar owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Replaces rather than appends: the list is cleared first, and layout is suspended so the
        /// bar lays out once at the end instead of once per tab.
        /// </summary>
        public void AddRange(InternalTab[] value)
        {
            owner.SuspendLayout();
            Clear();
            for(int i = 0; i < value.Length; i++)
            {
                value[i].Owner = owner;
                List.Add(value[i]);
            }

            // Example: SelectedIndex 5 with 3 new tabs becomes 2; an empty array gives Math.Max(0,
            // -1) = 0.
            if (owner.SelectedIndex >= this.Count) owner.SelectedIndex = Math.Max(0, this.Count-1);
            owner.ResumeLayout();
            owner.PerformLayout();
        }

        public Syncfusion.Windows.Forms.InternalTab this[int index]
        {
            get{return (InternalTab) List[index];}
            // Lays out whether or not the bar has a handle, unlike Add and Insert.
            set
            {
                value.Owner = owner;
                List[index] = value;
                owner.PerformLayout();
            }
        }

        /// <summary>
        /// Returns the new index; if adding throws, the exception is traced and rethrown unless
        /// ExceptionManager reports it handled, in which case -1 is returned.
        /// </summary>
        public int Add(InternalTab value)
        {
            value.Owner = owner;
            try
            {
                int result = List.Add(value);
                if (owner.IsHandleCreated)
                    owner.PerformLayout();
                return result;        
            }
            catch(Exception e)
            {
                Syncfusion.Diagnostics.TraceUtil.TraceExceptionCatched(e);
                if (!ExceptionManager.RaiseExceptionCatched(null,e))
                    throw;
                return -1;
            }
        }

        public void Insert( int index, InternalTab value )
        {
            value.Owner = owner;
            List.Insert( index, value );
            if (owner.IsHandleCreated)
                owner.PerformLayout();
        }

        public int IndexOf( InternalTab value )
        {
            return List.IndexOf( value );
        }

        public bool Contains( InternalTab value )
        {
            return List.Contains( value );
        }

        public void Remove( InternalTab value )
        {
            List.Remove( value );
        }

        public new void CopyTo( InternalTab[] array, int index )
        {
            List.CopyTo( array, index );
        }

        public new void CopyTo(Array array, int index)
        {
            List.CopyTo(array,index );
        }
    }
}
