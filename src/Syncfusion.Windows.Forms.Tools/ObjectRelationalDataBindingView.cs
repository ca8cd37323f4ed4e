/*
 * Builds TreeViewAdv nodes from an object graph by reflection. ChildMember and DisplayMember are
 * split on backslashes into one property name per tree level. SetSourceList adds one node per item
 * of the source list under the tree's root, with text read from that level's display property.
 * GetChildSource finds a node's child-list property, stores it on the node and shows its
 * plus/minus glyph, and AddChildNodes later turns that list into child nodes.
 * UpdateDataSourceBasedOnNode writes edited node text back into the bound object.
 */
using System;
using System.Collections;
using System.Reflection;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class ObjectRelationalDataBindingView : DataSourceCollectionViewBase
    {
        /// <summary>
        /// Name of the property that contains child list
        /// </summary>
        string childMember;
        /// <summary>
        /// Name of the property whose value should be displayed as TreeNode Text
        /// </summary>
        string displayMember;
        /// <summary>
        /// Child and display property names, one entry per tree level. Child names are indexed by
        /// the level of the node whose children are sought; display names are indexed by the level
        /// of a node's parent.
        /// </summary>
        string[] childMemberList;
        string[] displayMemberList;

        public ObjectRelationalDataBindingView() { }
        public ObjectRelationalDataBindingView(TreeViewAdv treeViewAdv, object source)
        {
            TreeView = treeViewAdv;
            childMember = TreeView.ChildMember.ToString();
            displayMember = TreeView.DisplayMember.ToString();
            // With StringSplitOptions.None, "Orders\Lines" gives two entries and a name without a
            // backslash gives a one-entry array, so the array lengths limit how many levels get
            // child lists and text.
            childMemberList = childMember.Split(new string[1] { "\\" }, StringSplitOptions.None);
            displayMemberList = displayMember.Split(new string[1] { "\\" }, StringSplitOptions.None);
            // Runs after the split because node creation reads displayMemberList.
            SetSourceList(source);
        }

        internal override void SetSourceList(object source)
        {
            if (source != null)
            {
                // Paired with ResumeLayout below so that adding many nodes triggers one relayout
                // rather than one per node.
                TreeView.SuspendLayout();
                // The source must implement IList; any other object makes this cast throw
                // InvalidCastException.
                IList dataManager = (IList)source;
                Type objectInformation = dataManager.GetType();
                PropertyInfo[] prop;
                IEnumerator enumerator = (source as System.Collections.IEnumerable).GetEnumerator();

                #region get properties in datasource level
                // Item properties are taken from the list's first generic argument (List<Person>
                // gives Person's properties); otherwise from the runtime type of the first item;
                // and for an empty non-generic list from the list type itself.
                if (objectInformation.GetGenericArguments().Length != 0)
                {
                    prop = objectInformation.GetGenericArguments()[0].GetProperties();
                }
                else if (enumerator != null && enumerator.MoveNext())
                    prop = enumerator.Current.GetType().GetProperties();
                else
                    prop = objectInformation.GetProperties();
                #endregion
                // Registers the list for change notifications before its items become nodes.
                TreeView.AddNotifyListeners(dataManager);
                foreach (object item in dataManager)
                    DynamicallyAddingNodesBasedOnDataSource(item, TreeView.Root, prop);
                TreeView.ResumeLayout();
            }
        }
        internal void GetChildSource(TreeNodeAdv parentNode)
        {
            object parentObject = parentNode.Data;
            int parentNodeLevel = parentNode.Level;

            #region Get the property of current datasource
            Type objectInformation = parentObject.GetType();
            PropertyInfo[] prop = null;

            if (objectInformation.GetGenericArguments().Length != 0)
            {
                prop = objectInformation.GetGenericArguments()[0].GetProperties();
            }
            else
                prop = objectInformation.GetProperties();
            #endregion

            // When the level equals the number of child names, no child property is configured for
            // it, so the node stays a leaf.
            if (parentObject != null && parentNodeLevel != childMemberList.Length)
            {
                PropertyInfo matchedProperty = null;
                int matchedIndex = -1;

                if (CompareChildMember(prop, parentNodeLevel, ref matchedProperty, ref matchedIndex))
                {
                    // ChildDataSource keeps the raw property value, while childSource holds it
                    // only when it is an IList; a non-list value returns early with the glyph
                    // hidden and no listener added.
                    parentNode.ChildDataSource = matchedProperty.GetValue(parentObject, null);
                    parentNode.childSource = matchedProperty.GetValue(parentObject, null) as IList;
                    // The plus/minus glyph is shown only when the child value is a list.
                    if (parentNode.childSource == null)
                        return;
                    else
                        parentNode.plusMinus.Visible = true;
                    TreeView.AddNotifyListeners(parentNode.childSource);
                }
            }
        }

        /// <summary>
        /// This method will compare the child and it can be used in auto expand and manually expand
        /// </summary>
        /// <param name="propCol"></param>
        /// <param name="level"></param>
        /// <param name="matchedproperty"></param>
        /// <param name="matchedIndex"></param>
        /// <returns></returns>
        internal bool CompareChildMember(PropertyInfo[] propCol, int level, ref PropertyInfo matchedproperty, ref int matchedIndex)
        {
            // A property matches by its own name or by the name of its type's first generic
            // argument. For example, a property Lines of type List<OrderLine> matches the child
            // name "OrderLine". The first match in propCol order wins, and matchedIndex is its
            // position there. When nothing matches, both ref arguments are left unchanged and
            // false is returned.
            bool matchFlag = false;
            int index = -1;
            foreach (PropertyInfo pr in propCol)
            {
                index++;
                Type type = pr.PropertyType;
                if (pr.Name.Equals(childMemberList[level]) || (type.GetGenericArguments().Length != 0 &&
                        type.GetGenericArguments()[0].Name == childMemberList[level]))
                {
                    matchFlag = true;
                    matchedproperty = pr;
                    matchedIndex = index;
                    break;
                }
            }
            return matchFlag;
        }
        /// <summary>
        /// This method will add the child nodes for the parentnode 
        /// </summary>
        /// <param name="parentNode"></param>
        internal override void AddChildNodes(TreeNodeAdv parentNode)
        {
            // Reads parentNode.childSource, so GetChildSource must have stored the child list
            // first. Item properties are then found in the same order as in SetSourceList.
            TreeView.SuspendLayout();
            IList sourceList = parentNode.childSource;
            Type objectInformation = sourceList.GetType();
            PropertyInfo[] prop;

            #region get properties
            if (objectInformation.GetGenericArguments().Length != 0)
            {
                prop = objectInformation.GetGenericArguments()[0].GetProperties();
            }
            else if (sourceList.Count != 0)
                prop = sourceList[0].GetType().GetProperties();
            else
                prop = objectInformation.GetProperties();
            #endregion

            foreach (object obj in sourceList)
                DynamicallyAddingNodesBasedOnDataSource(obj, parentNode, prop);
            TreeView.ResumeLayout();
        }

        /// <summary>
        /// Text comes from the property named for the parent's level. If no property has that name,
        /// the node's Text stays null.
        /// </summary>
        internal void DynamicallyAddingNodesBasedOnDataSource(object item, TreeNodeAdv parentNode, PropertyInfo[] propertyCollection)
        {

            string nodeText = null;
            int index = -1;
            foreach (PropertyInfo pr in propertyCollection)
            {
                index++;
                if (pr.Name.Equals(displayMemberList[parentNode.Level]))
                {
                    nodeText = Convert.ToString(pr.GetValue(item, null));
                    break;
                }
            }

            TreeNodeAdv childNode = new TreeNodeAdv();
            // A checked parent passes its check state to new children only when interactive check
            // boxes are on.
            if (parentNode.Checked && TreeView.InteractiveCheckBoxes)
                childNode.Checked = true;
            childNode.Text = nodeText;
            // Keeping the item in Data lets GetChildSource and UpdateDataSourceBasedOnNode reach
            // it later.
            childNode.Data = item;
            parentNode.Nodes.Add(childNode);

        }

        internal void UpdateDataSourceBasedOnNode(TreeNodeAdv node)
        {
            object dataSource = node.Data;
            if (dataSource != null)
            {
                PropertyInfo[] prop;
                Type objectInformation = dataSource.GetType();
                // Level minus one is the parent's level, the same index that chose this node's
                // display property when it was created.
                int parentNodeLevel = node.Level - 1;
                if (objectInformation.GetGenericArguments().Length != 0)
                {
                    prop = objectInformation.GetGenericArguments()[0].GetProperties();
                }
                else
                    prop = objectInformation.GetProperties();

                int index = -1;
                foreach (PropertyInfo pr in prop)
                {
                    index++;
                    // Writes only when the text differs from the current property value. The value
                    // written is the node's Text string, so reflection rejects it for a property
                    // of another type.
                    if (pr.Name.Equals(displayMemberList[parentNodeLevel]) && node.Text!=(Convert.ToString(pr.GetValue(dataSource, null))))
                    {
                        pr.SetValue(dataSource, node.Text, null);
                        break;
                    }
                }
            }
        }
    }       
}
