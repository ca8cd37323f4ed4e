using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object to implement accessibility for <see cref="BackStage"/>.
    /// </summary>
    internal class BackStageAccessibility : Control.ControlAccessibleObject
    {
        /// <summary>
        /// Backstage control, exposed as a panel child followed by the selected tab.
        /// </summary>
        private Syncfusion.Windows.Forms.BackStage m_backstage = null;

        /// <summary>
        /// Accessible Object for <see cref="BackStage"/>.
        /// </summary>
        public BackStageAccessibility(Syncfusion.Windows.Forms.BackStage backstage) :  base(backstage)
        {
            this.m_backstage = backstage;
        }

        public override string Name
        {
            get
            {
                return "BackStage";
            }
        }

        /// <summary>
        /// Gets the child objects of the accessible object
        /// </summary>
        public override int GetChildCount()
        {
            // Always two children: index 0 is the tab panel and index 1 is the selected tab.
            return 2;
        }

        /// <summary>
        /// Gets the child accessible object
        /// </summary>
        public override AccessibleObject GetChild(int index)
        {
            if (this.m_backstage != null && index == 0)
            {
                // A new panel object is built on each call, so the same instance is never returned
                // twice.
                return new BackStagePanelAccessibility(m_backstage);
            }
            else if (this.m_backstage != null && this.m_backstage.SelectedTab != null)
            {
                return this.m_backstage.SelectedTab.AccessibilityObject;
            }
            return base.GetChild(index);
        }
    }
}
