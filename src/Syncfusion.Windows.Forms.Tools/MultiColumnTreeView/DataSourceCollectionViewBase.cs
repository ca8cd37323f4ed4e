#region Namespaces
using System;
using System.Text;
using System.Data;
#endregion
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Base for views that turn a bound data source into tree nodes for a TreeViewAdv (and a
    /// MultiColumnTreeView, which is one).
    /// </summary>
    internal abstract class DataSourceCollectionViewBase
    {
        #region Internal Fields
        /// <summary>
        /// The tree view
        /// </summary>
        internal TreeViewAdv TreeView;
        #endregion
        #region Internal Methods
        /// <summary>
        /// When implemented in a derived class,add child nodes to corresponding parent node
        /// </summary>
        /// <param name="parentNode">Parent node that child nodes are going to be added</param>
        internal abstract void AddChildNodes(TreeNodeAdv parentNode);
        /// <summary>
        /// when implemented in a derived class,set the bind the data source to treeview
        /// </summary>
        /// <param name="source">bind the data source to treeview</param>
        internal abstract void SetSourceList(object source);  
        /// <summary>
        /// Populate the dataview with matches
        /// </summary>
        /// <param name="currentText">The data matched text</param>
        /// <param name="dataView">The data view</param>
        /// <param name="member">The member text</param>
        /// <param name="exactMatch">The bool value indicating the exact match or not</param>
        /// <returns>The populated data view</returns>
        internal DataView PopulateDataViewWithMatches(string currentText, DataView dataView, string member, bool exactMatch)
        {
            // Returns a filtered view on the same table, or the given view unchanged when the
            // table is null or the text is empty.
            string str=String.Empty;
            if (dataView.Table!=null && currentText.Length >0)
            {
                // An unknown member falls back to column 0, so the filter then runs on the first
                // column.
                int i=0;
                if (dataView.Table.Columns[member] != null)
                {
                    i = dataView.Table.Columns[member].Ordinal;
                }
                if (dataView.Table.Columns.Count > i)
                {
                    // String columns use LIKE with escaped wildcards; a prefix match appends "*",
                    // so "ab" becomes LIKE 'ab*'.
                    if (dataView.Table.Columns[i].DataType == currentText.GetType())
                    {
                        str="["+dataView.Table.Columns[i].ColumnName+"] LIKE '"+EscapeLikeValue(currentText);
                        str += exactMatch ? "'" : "*'";
                        // Only current rows are kept, so deleted and original versions never
                        // match.
                        dataView = new DataView(dataView.Table, str, null, DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        // Other column types compare by equality on the quoted text, letting the
                        // DataView convert it to the column type; a value that will not convert
                        // makes the filter throw.
                        str = "[" + dataView.Table.Columns[i].ColumnName + "] = '" + currentText.Replace("'", "''") + "'";
                        dataView=new DataView(dataView.Table, str, null, DataViewRowState.CurrentRows);
                    }
                }                
            }
            return dataView;
        }
        #endregion        
        #region Private Methods
        /// <summary>
        /// Escapes quotes and wildcard characters of a value used in a LIKE filter
        /// </summary>
        /// <param name="value">The value to escape</param>
        /// <returns>The escaped value</returns>
        private static string EscapeLikeValue(string value)
        {
            // Wildcards are wrapped in brackets, so "a*b" becomes "a[*]b" and matches literally; a
            // single quote is doubled to stay inside the literal.
            StringBuilder builder = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    builder.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    builder.Append("''");
                else
                    builder.Append(c);
            }
            return builder.ToString();
        }
        #endregion
    }
}
