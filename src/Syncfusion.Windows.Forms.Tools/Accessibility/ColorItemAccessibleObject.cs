/*
 * Exposes one ColorItem of a color picker to accessibility clients as a focusable list item named
 * after its color. A GroupColorItem takes its own path: it reaches its group and parent control
 * directly and reports its SubItems as children. Any other item goes through BaseItem.Group and
 * has no children. Parent and children come from calling CreateAccessibilityInstance on the group
 * or the sub-item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Represents Color Item Accessible Object
    /// </summary>
    public class ColorItemAccessibleObject : AccessibleObject
    {
        private ColorItem colorItem;

        public ColorItemAccessibleObject(ColorItem owner)
        {
            colorItem = owner;
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ListItem;
            }
        }

        public override string Name
        {
            get
            {
                return colorItem.Color.ToString();
            }
        }
        public override Rectangle Bounds
        {
            get 
            {
                // Item bounds are in the parent control's client coordinates, and PointToScreen
                // maps the location to the screen. For example, an item at (10, 20) in a control
                // whose client origin is at screen (300, 150) reports location (310, 170), keeping
                // its width and height.
                int x, y;
                //When baseItem is null, parentControl will be retrieved from group. Sobaseitem's parent control is null. So this part is handled separately.
                if (colorItem is GroupColorItem)
                {
                    x = (colorItem as GroupColorItem).Group.ParentControl.PointToScreen(colorItem.Bounds.Location).X;
                    y = (colorItem as GroupColorItem).Group.ParentControl.PointToScreen(colorItem.Bounds.Location).Y;
                }
                else
                {
                    // A non-group item reaches its parent control through BaseItem, so BaseItem
                    // and its Group must be non-null here.
                    x = colorItem.BaseItem.Group.ParentControl.PointToScreen(colorItem.Bounds.Location).X;
                    y = colorItem.BaseItem.Group.ParentControl.PointToScreen(colorItem.Bounds.Location).Y;
                }
                return new Rectangle(x,y, colorItem.Bounds.Width, colorItem.Bounds.Height); 
            }
        }
        
        public override string Description
        {
            get
            {
                return "Color Item";
            }
        }
        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }

        public override AccessibleObject Parent
        {
            get 
            {
                //When baseItem is null, group will be retrieved from groupcolor item.
                if (colorItem is GroupColorItem)
                {
                    GroupColorItem groupItem = colorItem as GroupColorItem;
                    return groupItem.Group.CreateAccessibilityInstance();
                }
                // Non-group items share the same parent path as in Bounds, through BaseItem.Group.
                return colorItem.BaseItem.Group.CreateAccessibilityInstance(); 
            }
        }

        /// <summary>
        /// Only a GroupColorItem has children, one per sub-item. Every other item is a leaf with a
        /// count of 0.
        /// </summary>
        public override int GetChildCount()
        {
            if (colorItem is GroupColorItem)
            {
                GroupColorItem groupItem = colorItem as GroupColorItem;
                return groupItem.SubItems.Count;
            }
            return 0;
        }

        public override AccessibleObject GetChild(int index)
        {
            if (colorItem is GroupColorItem && index < GetChildCount())
            {
                GroupColorItem groupItem = colorItem as GroupColorItem;
                return (groupItem).SubItems[index].CreateAccessibilityInstance();
            }
            // Reached for non-group items and for an index at or past the child count.
            return null; 
        }

        public override AccessibleStates State
        {
            get
            {
                return AccessibleStates.Focusable;
            }
        }
    }
}
