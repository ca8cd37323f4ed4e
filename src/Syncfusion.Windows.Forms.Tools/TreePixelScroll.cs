using System;

namespace Syncfusion.Windows.Forms.Tools
{
    //This class is used to calculate different values while scrolling the treeview vertically in pixelbased mode.
    internal class TreePixelScroll
    {
        private TreeViewAdv treeView; //treeview reference.
        private int yOffset; //yOffset is calculated in case of pixel scrolling.

        // constructor
        internal TreePixelScroll(TreeViewAdv tree)
        {
            treeView = tree;
        }

        //to update scrollbar properties in pixelbased scrolling mode.
        internal void UpdatePixelBasedScrollBars()
        {
            int totalHeight = 0, visibleServerHeight = 0;
            int totalNodeHeight = 0; 
            // The old value is captured before Minimum and Maximum change, so it can be put back
            // after the range is reset.
            int value = GetCurrentScrollValue(Convert.ToInt32(treeView.VScrollBar.Value));

            //If the node heights are changed, we should calculate total node height by traversing all the nodes.
            if (treeView.isNodeHeightChanged)
            {
                // Adds up the heights of every node visible under expansion, skipping children of
                // collapsed nodes.
                totalHeight = GetNodeHeight(treeView.Root, ref totalNodeHeight);
                visibleServerHeight = totalHeight - treeView.ClientRectangle.Bottom;
            }
            else
            {
                // Equal heights: only the count of root nodes times ItemHeight is used here.
                totalHeight = treeView.RootNode.Count * treeView.ItemHeight; 
                visibleServerHeight = totalHeight - treeView.ClientRectangle.Bottom;
            }
            
            //set scrollbar properties.
            treeView.VScrollBar.Minimum = treeView.ItemHeight;
            treeView.VScrollBar.Maximum = totalHeight;
            // Math.Max keeps LargeChange from going negative.
            treeView.VScrollBar.LargeChange = Math.Max(0, totalHeight - visibleServerHeight - 3);
            treeView.VScrollIncrement = treeView.VScrollIncrement;
            treeView.VScrollBar.Value = value;
            treeView.VScrollPos = value;
        }

        //Convert scroll value to Actual Row Index.
        internal int ScrollPositionToRowIndex(int value)
        {
            if (treeView.isNodeHeightChanged)
            {
                if (value <= 1)
                    return 0;
                int index = 0;
                // One increment is taken off before the walk, so the row count starts after the
                // first step of scrolling.
                value -= treeView.VScrollIncrement;
                return this.ScrollValueToRowIndex(treeView.Root.Nodes, ref value, ref index);
            }
            else
            {
                if (value <= 1)
                    return 0;
                // Equal heights: integer division gives the top row, e.g. 45 / 20 = 2.
                return value / treeView.ItemHeight;
            }
        }

        // convert actual row index to scroll position
        internal int RowIndexToScrollPosition(int rowIndex)
        {
            if (treeView.isNodeHeightChanged)
            {
                int index = -1;
                // index starts at -1 so the first visited node is row 0; the target passed is
                // rowIndex - 1, which makes the result the bottom edge of the row before rowIndex.
                return this.RowIndexToScrollValue(treeView.Root.Nodes, ref index, rowIndex - 1);
            }
            else
                return rowIndex * treeView.ItemHeight;
        }

        // to calculate offset value in pixel based mode.
        internal int CalculateYOffset(int value)
        {      
            if (treeView.isNodeHeightChanged)
            {               
                // With varied heights the offset comes from the last ScrollPositionToRowIndex
                // walk, so that must run first.
                return  yOffset;
            }
            else
            return -(value % treeView.ItemHeight);
        }

        //to get the exact scrollBar value after changing positions.
        private int GetCurrentScrollValue(int value)
        {
            if (value <= 0)
                return 0;
            // A value of 1 is mapped to one item height, the same as the Minimum set below.
            if (value == 1)
                return treeView.ItemHeight;
            return treeView.VScrollPos;
        }

        //to get the heights of all the nodes (for all levels)
        private int GetNodeHeight(TreeNodeAdv treeNode, ref int totalNodeHeight)
        {
            // A node's own height counts whether or not it is expanded; only expanded nodes add
            // their children.
            for (int i = 0; i < treeNode.Nodes.Count; i++)
            {
                TreeNodeAdv treeNode1 = treeNode.Nodes[i];
                //if node is expanded
                if (treeNode1.Expanded)
                {
                    totalNodeHeight = totalNodeHeight + treeNode1.Height;
                    GetNodeHeight(treeNode1, ref totalNodeHeight); //to calculate height for all the nodes.
                }
                else
                    totalNodeHeight = totalNodeHeight + treeNode1.Height;
            }
            return totalNodeHeight;
        }

        //calculate Index from scroll value.
        private int ScrollValueToRowIndex(TreeNodeAdvCollection nodes, ref int scrollValue, ref int index)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                TreeNodeAdv treeNode1 = nodes[i];
                if (treeNode1.Expanded)
                {
                    index++;
                    // scrollValue is shared by ref across recursion levels, so a child level that
                    // used it up returns with it at or below zero and the parent stops here.
                    if (scrollValue > 0)
                    {
                        scrollValue = scrollValue - treeNode1.Height;
                        if (scrollValue <= 0)
                        { 
                            index++; 
                            // The row that drove scrollValue to zero or below is only partly
                            // scrolled off; its hidden part is scrollValue + Height, so yOffset is
                            // minus that. Example: Height 20, scrollValue 5 before subtracting,
                            // -15 after, yOffset -5. An exact hit (0) leaves no offset.
                            yOffset = scrollValue != 0 ? -(scrollValue + treeNode1.Height) : 0;
                            break;
                        }
                        //scroll value calculation and node index fetching in case of inner nodes.
                        index = this.ScrollValueToRowIndex(treeNode1.Nodes, ref scrollValue, ref  index);
                        // A positive remainder means the whole subtree lay above the scroll
                        // position, so the walk goes on with the next sibling.
                        if (scrollValue > 0)
                            continue;
                        break;
                    }
                    yOffset = scrollValue != 0 ? -(scrollValue + treeNode1.Height) : 0;
                    break;
                }
                else
                {
                    index++;
                    if (scrollValue > 0)
                    {
                        scrollValue = scrollValue - treeNode1.Height;
                        if (scrollValue <= 0)
                        {
                            index++; 
                            yOffset =  scrollValue != 0 ? -(scrollValue + treeNode1.Height) : 0;
                            break;
                        }
                    }
                    else
                    {
                        yOffset =  scrollValue != 0 ? -(scrollValue + treeNode1.Height) : 0;
                        break;
                    }
                }
            }
            return index;
        }
    
        //calculate scroll value from index.
        private int RowIndexToScrollValue(TreeNodeAdvCollection nodes, ref int index, int rowIndex)
        {
            int positionY = 0;
            for (int i = 0; i < nodes.Count; i++)
            {
                TreeNodeAdv treeNode1 = nodes[i];
                if (treeNode1.Expanded)
                {
                    index++;
                    if (index > rowIndex)
                        break;
                    //if same index
                    if (index == rowIndex)
                    {
                        // On the target row the result is taken from the node's Bounds.Y plus its
                        // height instead of the running sum.
                        positionY = treeNode1.Bounds.Y + treeNode1.Height;
                    }
                    else //if not the same index
                        positionY += treeNode1.Height;

                    //scroll value calculation and index fetching in case of inner nodes.
                    int startIndex = index;
                    int childY = this.RowIndexToScrollValue(treeNode1.Nodes, ref index, rowIndex);
                    positionY = (startIndex < rowIndex && index >= rowIndex) ? childY : positionY + childY;
                    if (index <= rowIndex)
                        continue;
                    break;
                }
                else
                {
                    //scroll value calculation for outer nodes.
                    index++;
                    if (index > rowIndex)
                        break;
                    if (index == rowIndex)
                    {
                        positionY = treeNode1.Bounds.Y + treeNode1.Height;
                    }
                    else
                        positionY += treeNode1.Height;
                }
            }
            return positionY;
        }
    }
}
