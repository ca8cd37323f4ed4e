using System;
using System.Web.UI;
using System.Xml.Serialization;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// The collection class that represents a strongly typed state associative ItemTemplate for TabStripItem instances
    /// </summary>
    [Serializable]
    internal class TabStripItemBindingCollection : Syncfusion.Web.UI.WebControls.Tools.Common.CommonItemBindingCollection
    {
       /// <summary>
        /// Gets the item at the specified index.
        /// </summary>
        public new virtual TabStripItemBinding this[int nIdx]
        {
            get
            {
                // The indexer hides the base one with new, so code holding the base collection
                // type still gets the untyped item.
                Common.CommonItemBinding  p = base[nIdx];
                // The as cast gives null rather than throwing when the stored binding is some
                // other CommonItemBinding.
                return p as TabStripItemBinding;
            }
            set
            {
                // A TabStripItemBinding value goes straight to the base indexer, and null is
                // stored as null.
                base[nIdx] = value;
            }
        }
    }
}
