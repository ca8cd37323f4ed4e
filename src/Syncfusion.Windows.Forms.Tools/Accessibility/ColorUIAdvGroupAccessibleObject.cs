/*
 * Exposes a ColorUIAdvGroup to accessibility clients as a focusable grouping whose children are
 * the group's items. Bounds, parent, value and hit testing all go through the group's
 * ParentControl, so that control must be set before any of them is queried.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Represents ColorUIAdvGroup Accessible Object
    /// </summary>
    public class ColorUIAdvGroupAccessibleObject : AccessibleObject
    {
        private ColorUIAdvGroup colorUIAdvGroups;
        public ColorUIAdvGroupAccessibleObject(ColorUIAdvGroup owner)
        {
            colorUIAdvGroups = owner;
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Grouping;
            }
        }

        public override string Name
        {
            get
            {
                return colorUIAdvGroups.Name;
            }
        }
        public override Rectangle Bounds
        {
            get
            {
                // Group bounds are relative to the parent control, so the location is mapped to
                // screen coordinates while the width and height are kept as they are.
                int x=(colorUIAdvGroups.ParentControl).PointToScreen(colorUIAdvGroups.Bounds.Location).X;
                int y=(colorUIAdvGroups.ParentControl).PointToScreen(colorUIAdvGroups.Bounds.Location).Y;
                return new Rectangle(x,y, colorUIAdvGroups.Bounds.Width, colorUIAdvGroups.Bounds.Height);
            }
        }

        public override string Description
        {
            get
            {
                return "ColorUIAdvGroup";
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
                return colorUIAdvGroups.ParentControl.AccessibilityObject;
            }
        }

        public override AccessibleStates State
        {
            get
            {
                return AccessibleStates.Focusable;
            }
        }

        public override string Value
        {
            get
            {
                // Reports the picker's selected color, not any color belonging to this group.
                return "Selected Color : " + colorUIAdvGroups.ParentControl.SelectedColor.Name.ToString();
            }
        }

        public override int GetChildCount()
        {
            // One child per entry in Items. GetChild returns null for an index at or past this
            // count.
            return colorUIAdvGroups.Items.Count;
        }

        public override AccessibleObject GetChild(int index)
        {
            if(index<GetChildCount())
            {
                return colorUIAdvGroups.Items[index].CreateAccessibilityInstance();
            }
            return null;
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            Point point = (colorUIAdvGroups.ParentControl).PointToClient(new Point(x, y));
            // GetItemUnderPoint works in client coordinates, which is why the point is converted
            // first. A coordinate of -1 in its result is treated as no item under the point.
            Point pt = colorUIAdvGroups.ParentControl.GetItemUnderPoint(point);
            if (pt.X != -1 && pt.Y != -1)
            {
                // The item is looked up on the whole parent control rather than only within this
                // group, and that item's accessibility object is returned.
                return colorUIAdvGroups.ParentControl.GetItemFromFocus(pt).CreateAccessibilityInstance();
            }
            return base.HitTest(x, y);
        }
    }
}
