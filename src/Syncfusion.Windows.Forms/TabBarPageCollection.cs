/*
 * Keeps a control's pages as the cookies of its tab bar's internal tabs, so the tab list is the
 * only store and its order is the page order. Count, the indexer and CopyTo read straight through
 * owner.Bar.TabBarChild.Tabs. Add and Insert create one internal tab per page and add the page to
 * the owner's Controls. Remove and Clear undo both and raise the owner's TabBarVisibleChanged with
 * false. The untyped IList members check that the value is a TabBarPage and forward to the typed
 * ones.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using Syncfusion.Drawing;

//This file contains the collection of pages in the control

namespace Syncfusion.Windows.Forms
{
    #region TabBarPageCollection class
	public class TabBarPageCollection : IList
	{
        #region Fields
        /// <summary>
        /// Source of the tab list, the child controls and the events; the constructor guarantees it
        /// is never null.
        /// </summary>
        TabBarSplitterControl owner;
        #endregion
        #region Constructor

		public TabBarPageCollection(TabBarSplitterControl owner)
		{
			if (owner==null)
            {
				throw new ArgumentNullException("owner");
            }
			else
            {
				this.owner=owner;
            }
		}

        #endregion
        #region Public methods

        public virtual IEnumerator GetEnumerator()
		{
			// Enumerates a snapshot, so removing pages inside a foreach does not disturb the loop;
			// slots whose tab cookie is not a page come out null.
			TabBarPage[] pages=new TabBarPage[this.Count];
			CopyTo(pages,0);
			return pages.GetEnumerator();
		}

		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual int Count
		{
			get { return this.owner.Bar.TabBarChild.Tabs.Count; }
		}

		public virtual void RemoveAt(int index)
		{
            // An index out of range is ignored rather than raising an exception.
            if (index >= 0 && index < this.Count)
            {
                TabBarPage tbp = this[index];
                if (tbp != null)
                    this.Remove(tbp);
            }
		}

		public virtual bool IsReadOnly
		{
			get{return false;}
		}

		public virtual void Clear()
		{
			InternalTabCollection ictc=this.owner.Bar.TabBarChild.Tabs;
			// Pages are copied out first because once the tabs are disposed and cleared, their
			// cookies can no longer be reached.
			TabBarPage[] pages=new TabBarPage[this.Count];
			CopyTo(pages,0);
			foreach(InternalTab it in ictc)
				it.Dispose();
			ictc.Clear();
			foreach(TabBarPage page in pages)
			{
				if(page==null)
					continue;
				// The page stops being the active control before it leaves Controls.
				if(this.owner.ActiveControl==page)
					this.owner.ActiveControl=null;
				if(owner.Controls.Contains(page))
					owner.Controls.Remove(page);
				this.owner.OnTabBarVisibleChanged(new TabBarVisibleChangedEventArgs(page, false));
			}
		}

		#endregion
        #region Explicit interface implementation

        void IList.Remove(object value)
		{
			if(value is TabBarPage)
				this.Remove((TabBarPage) value);
			else
				throw new System.ArgumentException("value");
		}

		void ICollection.CopyTo(Array dest, int index)
		{
			this.CopyTo((TabBarPage[]) dest, index);
		}

		void IList.Insert(int index, object value)
		{
			if(value is TabBarPage)
			{
				this.Insert(index, (TabBarPage) value);
				this.IndexOf((TabBarPage) value);
			}
			else
				throw new System.ArgumentException("value");
		}

        public void Insert(int index, TabBarPage value)
        {
            InternalTabCollection ictc = owner.Bar.TabBarChild.Tabs;
            InternalTab it = new InternalTab(owner, value);
            it.ToolTip = value.ToolTipText;
            it.Label = value.Text;
            it.ThemeName = owner.ThemeName;
            ictc.Insert(index, it);
            // The tab is inserted before the page joins Controls, because the owner's
            // OnControlAdded hides the page and, when nothing is active, looks it up with IndexOf
            // to make it active.
            if (!owner.Controls.Contains(value))
                owner.Controls.Add(value);
            owner.Refresh();
        }

		int IList.IndexOf(object page)
		{
			if(page is TabBarPage)
				return this.IndexOf((TabBarPage) page);
			return -1;
		}

		bool IList.Contains(object page)
		{
			// A value of another type gives false instead of reaching the typed Contains, which
			// throws on null.
			return (page is TabBarPage) && this.Contains((TabBarPage) page);
		}

		int IList.Add(object value)
		{
			if(value is TabBarPage)
			{
				this.Add((TabBarPage) value);
				// The returned position comes from a linear search after the add.
				return this.IndexOf((TabBarPage) value);
			}
			else
				throw new System.ArgumentException("value");
		}

		bool IList.IsFixedSize
		{
			get {return false;}
		}

		bool ICollection.IsSynchronized
		{
			get {return false;}
		}

		object ICollection.SyncRoot
		{
			get {return this;}
		}

		object IList.this[int index]
		{
			get {return this[index];}

			set
			{
				if(value is TabBarPage)
					this[index]=(TabBarPage) value;
				else
					throw new System.ArgumentException("value");
			}
		}

        #endregion
        #region Indexer

        public virtual TabBarPage this[int index]
		{
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "Syncfusion.Windows.Forms.TabBarPage.set_Text(System.String)")]
			get {return this.owner.Bar.TabBarChild.Tabs[index].Cookie as TabBarPage;}
			set
			{
				InternalTab it = this.owner.Bar.TabBarChild.Tabs[index];
				// The replaced page is remembered so it can be detached from Controls when a
				// different page takes its tab.
				TabBarPage old = it != null ? it.Cookie as TabBarPage : null;
				if(it!=null)
					it.Cookie=value;
				else
				{
                    it = new InternalTab(owner, value);
					this.owner.Bar.TabBarChild.Tabs[index]=it;
				}
				// A null value throws here, after the cookie has already been replaced.
				it.ToolTip = value.ToolTipText;
				it.Label=value.Text;
				if(old != null && old != value)
				{
					if(this.owner.ActiveControl==old)
						this.owner.ActiveControl=null;
					if(owner.Controls.Contains(old))
						owner.Controls.Remove(old);
				}
				if (!owner.Controls.Contains(value))
					owner.Controls.Add(value);
				this.owner.Refresh();
			}
		}

        #endregion
        #region Public Methods

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "Syncfusion.Windows.Forms.TabBarPage.set_Text(System.String)")]
        public virtual void Add(TabBarPage value)
        {
            // Layout is held back until the tab and the control have both been added, so the bar
            // is laid out once.
            owner.SuspendLayout();

            InternalTabCollection ictc = owner.Bar.TabBarChild.Tabs;
            InternalTab it = new InternalTab(owner, value);
            it.ToolTip = value.ToolTipText;
            it.Label = value.Text;
            if (owner.ThemeName != null)
                it.ThemeName = owner.ThemeName;
            it.Office2007ColorScheme = owner.Office2007ColorScheme;
            ictc.Add(it);
            if (!owner.Controls.Contains(value))
                owner.Controls.Add(value);

            owner.ResumeLayout(false);
            owner.Refresh();

            owner.OnTabBarVisibleChanged(new TabBarVisibleChangedEventArgs(value, true));
        }

        /// <summary>
        /// Null entries are skipped; each Add also suspends and refreshes, nested inside this outer
        /// suspension.
        /// </summary>
        public void AddRange(TabBarPage[] value)
        {
            owner.SuspendLayout();
            foreach (TabBarPage page in value)
            {
                if (page != null)
                    this.Add(page);
            }
            owner.ResumeLayout(false);
            owner.Refresh();
        }

		public bool Contains(TabBarPage page)
		{
			if(page==null)
				throw new ArgumentNullException("value");
			return (IndexOf(page)!=-1);
		}

		public int IndexOf(TabBarPage page)
		{
			if(page==null)
				throw new ArgumentNullException("value");

			// Compares by reference and rescans from the start on every call.
			for(int i=0; i<this.Count; i++)
			{
				if(this[i]==page)
					return i;
			}
			return -1;
		}

		public virtual void Remove(TabBarPage value)
		{
            this.owner.SuspendLayout();

            try
            {
			    // Find internalTab associated with the page!
			    InternalTabCollection ictc = this.owner.Bar.TabBarChild.Tabs;
			    // FindTab gives -1 when the page has no tab; the steps below then still run.
			    int index = this.owner.Bar.TabBarChild.FindTab(value);
			    if(index!=-1)
				    this.owner.Bar.TabBarChild.Tabs.Remove(ictc[index]);

			    if(this.owner.ActiveControl==value)
				    this.owner.ActiveControl=null;
			
			    if(owner.Controls.Contains(value)==true)
				    owner.Controls.Remove(value);
			
                // After removal the old index points at the following page: with A, B, C, removing
                // B (index 1) activates C; removing C (index 2) leaves two pages, so
                // NearestShownPage clamps 2 to 1 and activates B; -1 leaves no page active.
                this.owner.ActivePageIndex = index;
            }
            catch (Exception ex)
            {
				Syncfusion.Diagnostics.TraceUtil.TraceExceptionCatched(ex);
                // The exception is rethrown unless a handler of the exception manager takes it;
                // when it is taken, the event and refresh below still happen.
                if (ExceptionManager.RaiseExceptionCatched(this, ex) == false)
                    throw;
            }
            this.owner.OnTabBarVisibleChanged(new TabBarVisibleChangedEventArgs(value, false));

            this.owner.ResumeLayout(false);
            this.owner.Refresh();
		}

        /// <summary>
        /// The caller must size the array to at least index plus Count; each tab fills one slot,
        /// null when its cookie is not a page.
        /// </summary>
        public void CopyTo(TabBarPage[] pages, int index)
        {
            InternalTabCollection icol = this.owner.Bar.TabBarChild.Tabs;

            if (icol != null)
            {
                for (int i = 0; i < icol.Count; i++)
                    pages[index++] = icol[i].Cookie as TabBarPage; ;
            }
        }

        #endregion

    }
    #endregion
}
