/*
 * Presents the ribbon's quick-item tool strip as an accessible list. Its name and description
 * depend on whether the quick panel is shown below the ribbon. The children are the header's quick
 * items in order, followed by one extra slot for the quick-items drop-down button, so the count is
 * QuickItems.Count + 1 whenever the header and its quick items exist. Bounds, parent, hit testing
 * and focus all come from the ribbon's BottomToolstrip.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object for the quick panel tool strip of <see cref="RibbonControlAdv"/>.
    /// </summary>
    internal class RibbonBottomToolStripAccessibility : AccessibleObject
    {
        private RibbonControlAdv m_ribbon = null;

        public RibbonBottomToolStripAccessibility(RibbonControlAdv ribbon)
            :base()
        {
            this.m_ribbon = ribbon;
        }

        public override string Name
        {
            get
            {
                if (this.m_ribbon.ShowQuickPanelBelowRibbon)
                    return "Bottom ToolStrip";
                return "QuickPanel";
            }
        }

        public override string Description
        {
            get 
            {
                if (this.m_ribbon.ShowQuickPanelBelowRibbon)
                    return "Toolstrip that contains quick items when they are places below ribbon.";
                return "Toolstrip that contains quick items";
            }
        }

        public override string Help
        {
            get
            {
                return base.Help;
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.List;
            }
        }

        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                return this.m_ribbon.RectangleToScreen(this.m_ribbon.BottomToolstrip.Bounds);
            }
        }

        public override AccessibleStates State
        {
            get
            {
                // The strip is visible whenever the quick panel is visible.
                if (this.m_ribbon.QuickPanelVisible)
                    return AccessibleStates.None;
                return AccessibleStates.Invisible;
            }
        }

        /// <summary>
        /// Gets the child objects of the accessible object
        /// </summary>
        public override int GetChildCount()
        {
            if (this.m_ribbon.Header != null && this.m_ribbon.Header.QuickItems != null)
            {
                // The extra one reserves the last index for the drop-down button. Example: with 3
                // quick items the count is 4; indexes 0 to 2 map to quick items and index 3 maps
                // to the drop-down.
                return this.m_ribbon.Header.QuickItems.Count + 1;
            }
            // When there is no header or no quick item list, the base AccessibleObject child count
            // is used.
            return base.GetChildCount();
        }       

        public override string Value
        {
            get
            {
                // Value is the quick item count as text, without the drop-down slot. For three
                // quick items it is "3", while GetChildCount returns 4.
                return this.m_ribbon.Header.QuickItems.Count.ToString();
            }
        }

        public override string DefaultAction
        {
            get
            {
                return "Displays the quick items";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                return this.m_ribbon.BottomToolstrip.Parent.AccessibilityObject;
            }
        }

        public override AccessibleObject GetChild(int index)
        {
            // The drop-down, when shown, takes the last counted index, after all quick items.
            if (this.m_ribbon.ShowQuickItemsDropDownButton && this.m_ribbon.Header != null && this.m_ribbon.Header.QuickItems != null
                && index == this.m_ribbon.Header.QuickItems.Count)
            {
                // A new accessibility object is created each time the drop-down slot is requested.
                return new RibbonQuickItemsDropDownButtonAccessibility(this.m_ribbon);
            }
            if (this.m_ribbon.Header != null && this.m_ribbon.Header.QuickItems != null && this.m_ribbon.Header.QuickItems.Count>0)
            {
                // Any other index goes straight to QuickItems.
                return this.m_ribbon.Header.QuickItems[index].AccessibilityObject;
            }
            // With no header, no quick item list, or an empty list, the base implementation
            // answers.
            return base.GetChild(index);
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // The screen point is converted to ribbon client coordinates before the strip looks
            // for a child control there. A control found there answers with its own accessibility
            // object; otherwise the base hit test runs.
            Control child = this.m_ribbon.BottomToolstrip.GetChildAtPoint(this.m_ribbon.PointToClient(
                new System.Drawing.Point(x, y)));
            if (child != null)
            {
                return child.AccessibilityObject;
            }
            return base.HitTest(x, y);
        }

        public override AccessibleObject GetFocused()
        {
            // Reports this object only while the strip control itself has focus; otherwise it
            // returns null.
            if (this.m_ribbon.BottomToolstrip.Focused)
                return this;
            return null;
        }
    }
}
