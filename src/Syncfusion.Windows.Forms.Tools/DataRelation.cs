using System.Collections;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// One level of a tree bound to nested tables: the children of a node of the level above are the
    /// rows of <see cref="DataSource"/> whose <see cref="ParentMember"/> column holds the same value as
    /// the parent row's. The other members name the columns the child nodes take their text, value
    /// and checked state from.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DataRelation
    {
        public DataRelation()
        {
        }

        public DataRelation(object dataSource, string parentMember, string displayMember)
        {
            DataSource = dataSource;
            ParentMember = parentMember;
            DisplayMember = displayMember;
        }

        /// <summary>
        /// The child table (a DataTable or DataView).
        /// </summary>
        public object DataSource { get; set; }

        /// <summary>
        /// The key column, in the parent table and in the child table.
        /// </summary>
        public string ParentMember { get; set; } = string.Empty;

        /// <summary>
        /// The column of the child node's text.
        /// </summary>
        public string DisplayMember { get; set; } = string.Empty;

        /// <summary>
        /// The column of the child node's value.
        /// </summary>
        public string ValueMember { get; set; } = string.Empty;

        /// <summary>
        /// The boolean column of the child node's checked state.
        /// </summary>
        public string CheckedMember { get; set; } = string.Empty;
    }

    /// <summary>
    /// The levels of a tree bound to nested tables, the first for the children of the top nodes.
    /// </summary>
    public class DataRelationCollection : CollectionBase
    {
        /// <summary>
        /// The relation at the index, or null past the last one.
        /// </summary>
        public DataRelation this[int index]
        {
            get { return index >= 0 && index < Count ? (DataRelation)List[index] : null; }
        }

        public int Add(DataRelation relation)
        {
            return List.Add(relation);
        }

        public int IndexOf(DataRelation relation)
        {
            return List.IndexOf(relation);
        }
    }
}
