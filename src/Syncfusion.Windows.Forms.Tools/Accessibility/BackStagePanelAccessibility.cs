/*
 * Exposes the panel area of a BackStage as an accessible object, separate from the BackStage's own
 * object. Its bounds come from the BackStage tab panel bounds converted to screen coordinates. Its
 * children mirror the BackStage's Controls collection one to one: a BackStageTab control gets a
 * new BackStageTabAccessibility carrying its index, and any other control reports its own
 * AccessibilityObject.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object to implement accessibility for <see cref="BackStage"/>.
    /// </summary>
    internal class BackStagePanelAccessibility : AccessibleObject
    {
        private Syncfusion.Windows.Forms.BackStage m_backstage = null;

        /// <summary>
        /// Accessible Object for <see cref="BackStage"/>.
        /// </summary>
        public BackStagePanelAccessibility(Syncfusion.Windows.Forms.BackStage backstage)
            : base()
        {
            this.m_backstage = backstage;
        }

        public override string Name
        {
            get
            {
                return "BackStage Panel";
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                // GetTabPanelBounds yields a floating-point rectangle, so Rectangle.Round snaps it
                // to whole pixels in BackStage client coordinates before the screen conversion.
                Rectangle r1 = Rectangle.Round(m_backstage.GetTabPanelBounds());
                return this.m_backstage.RectangleToScreen(r1);
            }
        }

        public override int GetChildCount()
        {
            return this.m_backstage.Controls.Count;
        }

        public override AccessibleObject GetChild(int index)
        {
            if (this.m_backstage.Controls[index] is BackStageTab)
            {
                return new BackStageTabAccessibility(this.m_backstage.Controls[index] as
                BackStageTab, this.m_backstage, index);
            }
            return this.m_backstage.Controls[index].AccessibilityObject;
        }
    }
}
