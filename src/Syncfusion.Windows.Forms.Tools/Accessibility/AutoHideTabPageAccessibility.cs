/*
 * Exposes one auto-hide tab page to accessibility clients as a page tab. Bounds is not computed on
 * demand: HitTest scans the parent AHTabControl's tab rectangles and stores the one under the
 * probed point, and Bounds returns that stored value. Until a hit test lands on some tab, Bounds
 * stays Rectangle.Empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    public class AutoHideTabPageAccessibility : AccessibleObject
    {
        #region private members

        private AHTabPage tabPage;
        /// <summary>
        /// Screen rectangle written by HitTest. It is internal, so other types in the assembly can
        /// also set it.
        /// </summary>
        internal Rectangle bounds = Rectangle.Empty;

        #endregion

        #region constructor

        public AutoHideTabPageAccessibility(AHTabPage tabPage)
        {

            this.tabPage = tabPage;


        }
        #endregion

        #region public members

        #region properties

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PageTab;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                return this.bounds;
            }
        }
        public override string Name
        {
            get
            {
                // The label is used only when the client is a DockHostController with a non-empty
                // DockLabel. For example, a label "Output" gives Name "Output", while an empty
                // label falls back to the page's own Name.
                if (tabPage.m_dhcClient is DockHostController && !string.IsNullOrEmpty(tabPage.m_dhcClient.DockLabel))
                {
                    return tabPage.m_dhcClient.DockLabel;
                }
                return tabPage.Name;
            }
        }
        public override AccessibleObject Parent
        {
            get
            {

                return tabPage.Parent.AccessibilityObject;

            }
        }
        public override string Description
        {
            get
            {
                return "AutoHideTabPage";
            }
        }
        #endregion

        #region public Methods
        /// <summary>
        /// x and y are screen coordinates, but GetTabRect works in the parent's client space. So
        /// the point is converted with PointToClient before testing, and a hit rectangle is
        /// converted back with RectangleToScreen before it is stored. The returned object always
        /// comes from the base implementation.
        /// </summary>
        public override AccessibleObject HitTest(int x, int y)
        {

            for (int i = 0; i < (tabPage.Parent as AHTabControl).TabPages.Count; i++)
            {
                if (tabPage.Parent != null && tabPage.Parent is AHTabControl)
                {

                    if ((tabPage.Parent as AHTabControl).GetTabRect(i).Contains(tabPage.Parent.PointToClient(new Point(x, y))))
                    {
                        this.bounds = tabPage.Parent.RectangleToScreen((tabPage.Parent as AHTabControl).GetTabRect(i));
                    }
                }
            }
            return base.HitTest(x, y);
        }

        /// <summary>
        /// Returns an object only while the page control itself holds focus; otherwise it returns
        /// null.
        /// </summary>
        public override AccessibleObject GetFocused()
        {
            if (this.tabPage != null && this.tabPage.Focused)
            {
                return this.tabPage.AccessibilityObject;
            }
            else
            {
                return null;
            }

        }
        #endregion
        #endregion
    }
}
