/*
 * Models the ribbon header area as a page-tab accessible object and, in a second class, groups the
 * form's system buttons into one accessible window. The header's children depend on whether the
 * backstage view is showing. When it is hidden, the children are the main items followed by the
 * quick panel strip, the system buttons group and the menu button. When it is visible, only the
 * system buttons group and one image button are exposed. The group lists the header system buttons
 * plus, when enabled, the display-option button, and it derives its bounds from their sizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object for the header of <see cref="RibbonControlAdv"/>.
    /// </summary>
    internal class RibbonHeaderAccessibility : Control.ControlAccessibleObject
    {
        private RibbonControlAdv m_ribbon = null;

        public RibbonHeaderAccessibility(RibbonControlAdv ribbon)
            : base(ribbon)
        {
            this.m_ribbon = ribbon;
        }

        public override string Name
        {
            get
            {
                return "Upper Ribbon";
            }
        }

        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                return this.m_ribbon.RectangleToScreen(this.m_ribbon.HeaderInternal.Bounds);
            }
        }

        public override int GetChildCount()
        {
            // The backstage counts as hidden when no BackStageView exists or when it is not
            // visible. GetChild repeats the same test, so the count and the slots agree.
            if (this.m_ribbon.BackStageView == null || (this.m_ribbon.BackStageView != null && !this.m_ribbon.BackStageView.IsVisible))
            {
                if (this.m_ribbon.Header != null && this.m_ribbon.Header.MainItems != null)
                {
                    // Three extra slots follow the main items: the quick panel, the system buttons
                    // and the menu button. Example: 5 main items give 8 children, and the extra
                    // slots are indexes 5, 6 and 7.
                    return this.m_ribbon.Header.MainItems.Count + 3;
                }
            }
            // Reached when the backstage is showing, or when the header or its main items are
            // null; both cases report two children.
            return 2;
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            Control child = this.m_ribbon.GetChildAtPoint(this.m_ribbon.PointToClient(
                new System.Drawing.Point(x, y)));
            if (child != null)
            {
                return child.AccessibilityObject;
            }
            return base.HitTest(x, y);
        }

        public override AccessibleObject GetChild(int index)
        {
            if (this.m_ribbon.BackStageView == null || (this.m_ribbon.BackStageView != null && !this.m_ribbon.BackStageView.IsVisible))
            {
                // Indexes past the main items map to the fixed trailing slots. The quick panel
                // slot is used only when QuickPanelVisible is set, and the system-button slot only
                // when the parent form has a control box. Any index that fails its own test falls
                // through to the menu button. Example: with 5 main items and the quick panel
                // hidden, index 5 returns the menu button's object.
                if (index >= this.m_ribbon.Header.MainItems.Count)
                {
                    if (index == this.m_ribbon.Header.MainItems.Count && this.m_ribbon.QuickPanelVisible)
                        return new RibbonBottomToolStripAccessibility(this.m_ribbon);
                    else if (index == this.m_ribbon.Header.MainItems.Count + 1 && this.m_ribbon.ParentForm.ControlBox)
                        return this.m_ribbon.HeaderInternal.SystemButtonAccessibility;
                    return this.m_ribbon.HeaderInternal.MenuButton.AccessibilityObject;
                }
                else if (this.m_ribbon.Header != null && this.m_ribbon.Header.MainItems[index] is ToolStripTabItem)
                {
                    return (this.m_ribbon.Header.MainItems[index] as ToolStripTabItem).AccessibilityObject;
                }
                // Main items that are not ToolStripTabItem get the base AccessibleObject child.
                return base.GetChild(index);
            }
            else
            {
                // While the backstage is showing, index 0 is the system buttons group and any
                // other index is Office2016imageButton1's object.
                if (index == 0)
                    return this.m_ribbon.HeaderInternal.SystemButtonAccessibility;
                return this.m_ribbon.HeaderInternal.Office2016imageButton1.AccessibilityObject;
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PageTab;
            }
        }

        public override string Value
        {
            get
            {
                // Value is the current child count as text, so it changes when the backstage opens
                // or closes.
                return this.GetChildCount().ToString();
            }
        }

        public override string Description
        {
            get
            {
                return "Ribbon Header contains the essential controls for the Ribbon like Tabs, menu button and Quick panel and control box of the form will be integrated in it ";
            }
        }
    }

    internal class RibbonSystemButtonAccessibility : AccessibleObject
    {
        private RibbonControlAdv m_ribbon = null;
        public RibbonSystemButtonAccessibility(RibbonControlAdv ribbon) :base()
        {
            this.m_ribbon = ribbon;
        }

        public override AccessibleStates State
        {
            get
            {
                if (!this.m_ribbon.Form.ControlBox)
                {
                    return AccessibleStates.Invisible;
                }
                return AccessibleStates.None;
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Window;
            }
        }

        public override string Description
        {
            get
            {
                return "System Buttons for RibbonControlAdv";
            }
        }

        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }

        public override string Name
        {
            get
            {
                return "System Buttons";
            }
        }

        public override int GetChildCount()
        {
            // The extra child is Ribbon2013MinimizeButton. It is counted only when
            // ShowRibbonDisplayOptionButton is set and the backstage is hidden.
            if (this.m_ribbon.ShowRibbonDisplayOptionButton)
            {
                if (this.m_ribbon.BackStageView == null || (this.m_ribbon.BackStageView != null && !this.m_ribbon.BackStageView.IsVisible))
                {
                    return this.m_ribbon.HeaderInternal.SystemButtons.Count + 1;
                }
            }
            return this.m_ribbon.HeaderInternal.SystemButtons.Count;
        }

        public override AccessibleObject GetChild(int index)
        {
            // The index just past the last system button maps to Ribbon2013MinimizeButton; smaller
            // indexes go to SystemButtons.
            if (index == this.m_ribbon.HeaderInternal.SystemButtons.Count)
                return this.m_ribbon.HeaderInternal.Ribbon2013MinimizeButton.AccessibilityObject;
            return this.m_ribbon.HeaderInternal.SystemButtons[index].AccessibilityObject;
        }

        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                int height = 0;
                int width = 0;
                
                // Widths are summed to give the group width. Heights are summed only so that their
                // average can be taken below.
                for (int i = 0; i < this.m_ribbon.HeaderInternal.SystemButtons.Count; i++)
                {
                    RibbonControlAdvHeader.SystemButton button = this.m_ribbon.HeaderInternal.SystemButtons[i] as RibbonControlAdvHeader.SystemButton;
                    width += button.Width;
                    height += button.Height;
                }
                if (this.m_ribbon.ShowRibbonDisplayOptionButton && (this.m_ribbon.BackStageView == null || !this.m_ribbon.BackStageView.IsVisible))
                {
                    width += this.m_ribbon.HeaderInternal.Ribbon2013MinimizeButton.Width;
                }

                // The group is anchored at the right edge of the form at y 0. Example: three
                // buttons, each 46 wide and 30 high, on a 1000-wide form with no display-option
                // button give x 862, width 138 and height 90 / 3 = 30. An empty SystemButtons list
                // makes the height division throw DivideByZeroException.
                Rectangle bounds = new Rectangle(this.m_ribbon.Form.Width - width, 0, width, height/this.m_ribbon.HeaderInternal.SystemButtons.Count);
                return this.m_ribbon.RectangleToScreen(bounds);
            }
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            Control child = this.m_ribbon.GetChildAtPoint(this.m_ribbon.PointToClient(
                new System.Drawing.Point(x, y)));
            if (child != null)
            {
                return child.AccessibilityObject;
            }
            return base.HitTest(x, y);
        }

        public override string DefaultAction
        {
            get
            {
                return "Closes or minimizes or Restores the Window";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                // A new SystemButton is built with the header and a fixed command value only to
                // ask for its current parent strip. The parent reported is that strip's
                // accessibility object.
                RibbonControlAdvHeader.SystemButton button = new RibbonControlAdvHeader.SystemButton(this.m_ribbon.HeaderInternal,0xF060);
                return button.GetCurrentParent().AccessibilityObject;
            }
        }

        /// <summary>
        /// The default action clicks only the first system button.
        /// </summary>
        public override void DoDefaultAction()
        {
            (this.m_ribbon.HeaderInternal.SystemButtons[0] as RibbonControlAdvHeader.SystemButton).PerformClick();
        }

        public override string Value
        {
            get
            {
                return base.Value;
            }
        }
    }
}
