using System;
using System.Collections.Generic;
using System.Windows;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// Provides keyboard navigation between tree map nodes.
    /// </summary>
    internal static class KeyNavigationHelper
    {
        /// <summary>
        /// Gets the next sequence of tree map leaf node.
        /// </summary>
        internal static TreeMapLeafNode? GetNextSequenceNode(List<TreeMapLeafNode> leafNodes, TreeMapLeafNode? focusedItem)
        {
            if (focusedItem is null || leafNodes is null || leafNodes.Count == 0)
            {
                return null;
            }

            var count = leafNodes.Count;
            var index = leafNodes.IndexOf(focusedItem) + 1;
            // Wraps past the last leaf to the first. A node not in the list gives IndexOf -1, so
            // the result is the first leaf.
            index = index >= leafNodes.Count ? 0 : index;
            return leafNodes[index];
        }

        /// <summary>
        /// Gets the previous item of focused tree map leaf node.
        /// </summary>
        internal static TreeMapLeafNode? GetPreviousSequenceNode(List<TreeMapLeafNode> leafNodes, TreeMapLeafNode? focusedItem)
        {
            if (focusedItem is null || leafNodes is null || leafNodes.Count == 0)
            {
                return null;
            }

            var count = leafNodes.Count;
            var index = leafNodes.IndexOf(focusedItem) - 1;
            // Wraps before the first leaf to the last. A node not in the list gives -2 here, so
            // the result is the last leaf.
            index = index >= 0 ? index : count - 1;
            return leafNodes[index];
        }

        /// <summary>
        /// Gets the previous focused node.
        /// </summary>
        internal static TreeMapItem GetPreviousFocusedParentNode(List<TreeMapItem> treeMapItems, TreeMapLeafNode focusedNode, TreeMapItem focusedItem)
        {
            if(focusedItem is null)
            {
                return treeMapItems[0];
            }

            TreeMapItem parentNode = focusedItem;
            var index = parentNode.LeafNodes is not null ? parentNode.LeafNodes.IndexOf(focusedNode) : 0;

            // Focus leaves the group when the focused node is its first leaf, or when the group has
            // no leaf nodes. Any later leaf, or a node not in this group (-1), keeps the current
            // group.
            if (index > 0 || index == -1)
            {
                return focusedItem;
            }

            focusedItem = GetPreviousFocusedGroupItem(treeMapItems, parentNode);

            return focusedItem;
        }

        internal static TreeMapItem GetNextFocusedParentNode(List<TreeMapItem> treeMapItems, TreeMapLeafNode focusedNode, TreeMapItem focusedItem)
        {
            if (focusedItem is null)
            {
                return treeMapItems[0];
            }

            TreeMapItem parentNode = focusedItem;
            List<TreeMapLeafNode> leafItems = parentNode.LeafNodes;
            List<TreeMapItem> childItems = parentNode.ChildTreeMapItems;

            // Groups without leaf nodes use index 0 against the child count. With one child the
            // group is left at once; with more it is kept.
            var index = leafItems is not null ? leafItems.IndexOf(focusedNode) : childItems.IndexOf(childItems[0]);
            var count = leafItems is not null ? leafItems.Count : childItems.Count;

            // Focus moves on only from the last position; for 3 leaves, index 2 advances to the
            // next group.
            if (index < count-1)
            {
                return focusedItem;
            }

            focusedItem = GetNextFocusedGroupItem(treeMapItems, parentNode);

            return focusedItem;
        }

        internal static TreeMapItem GetNextFocusedGroupItem(List<TreeMapItem> treeMapItems, TreeMapItem focusedItem)
        {
            if (focusedItem is null)
            {
                return treeMapItems[0];
            }

            var index = treeMapItems.IndexOf(focusedItem);
            var index1 = index + 1;
            // Wraps from the last group to the first. An unlisted item gives -1 + 1 = 0, the first
            // group.
            index1 = index1 >= treeMapItems.Count ? 0 : index1;
            focusedItem = treeMapItems[index1];
            return focusedItem;
        }

        /// <summary>
        /// Gets the previous node of focused node for keybord navigation.
        /// </summary>
        internal static TreeMapItem GetPreviousFocusedGroupItem(List<TreeMapItem> treeMapItems, TreeMapItem focusedItem)
        {
            if (focusedItem is null)
            {
                return treeMapItems[0];
            }

            var index = treeMapItems.IndexOf(focusedItem);
            var index1 = index - 1;
            // Wraps from the first group to the last. An unlisted item gives -2 and falls back to
            // the last group.
            index1 = index1 >= 0 ? index1 : treeMapItems.Count - 1;
            focusedItem = treeMapItems[index1];
            return focusedItem;
        }
    }
}
