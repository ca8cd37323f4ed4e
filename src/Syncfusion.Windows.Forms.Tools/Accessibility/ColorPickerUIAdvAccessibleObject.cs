/*
 * Exposes a ColorPickerUIAdv control to accessibility clients as a focusable list whose children
 * are its color groups. Because it builds on ControlAccessibleObject, hit tests that match no
 * group fall back to the standard control behaviour. Bounds and hit testing convert between screen
 * and client coordinates. The value reports the control's currently selected color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    public class ColorPickerUIAdvAccessibleObject : Control.ControlAccessibleObject
    {
        private ColorPickerUIAdv colorPickerUIAdv;
        public ColorPickerUIAdvAccessibleObject(ColorPickerUIAdv owner)
            : base(owner)
        {
            colorPickerUIAdv = owner;
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.List;
            }
        }

        public override string Name
        {
            get
            {
                return colorPickerUIAdv.Name;
            }
        }
        public override Rectangle Bounds
        {
            get
            {
                // ClientRectangle is in client coordinates. RectangleToScreen maps it to the
                // screen rectangle that accessibility clients expect, covering only the client
                // area.
                return colorPickerUIAdv.RectangleToScreen((colorPickerUIAdv.ClientRectangle));
            }
        }

        public override string Description
        {
            get
            { 
                return colorPickerUIAdv.AccessibleDescription;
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
                return colorPickerUIAdv.Parent.AccessibilityObject;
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
                return "Selected Color : " + colorPickerUIAdv.SelectedColor.Name.ToString();
            }
        }

        public override int GetChildCount()
        {
            // One child per entry in Groups, in the same order that GetChild indexes them.
            return colorPickerUIAdv.Groups.Count;
        }

        public override AccessibleObject GetChild(int index)
        {
            if(index<GetChildCount())
            {
                return colorPickerUIAdv.Groups[index].CreateAccessibilityInstance();
            }
            return null;
    }

        public override AccessibleObject HitTest(int x, int y)
        {
            foreach (ColorUIAdvGroup group in colorPickerUIAdv.Groups)
            {
                // The incoming x and y are screen coordinates, so they are mapped to client space
                // before being compared with group bounds. Hidden groups are skipped, and the
                // first match in Groups order wins.
                if (group.Bounds.Contains(colorPickerUIAdv.PointToClient(new Point(x, y))) && group.Visible)
                {
                    return group.CreateAccessibilityInstance();
                }
            }
            // No visible group contains the point, so the base control accessibility object
            // answers instead.
            return base.HitTest(x, y);
        }
    }
}
