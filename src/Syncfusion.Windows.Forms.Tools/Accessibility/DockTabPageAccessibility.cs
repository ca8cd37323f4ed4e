/*
 * Exposes one docked tab page to accessibility clients with the push-button role. Its name comes
 * from the docked client's label, and its description from AccessibleDescription, with fixed text
 * when either is empty. Bounds is filled lazily: HitTest finds the parent DockTabControl tab under
 * a screen point and caches that tab's screen rectangle. Before any hit, Bounds is
 * Rectangle.Empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    public class DockTabPageAccessibility : AccessibleObject
    {
        #region private members

        private DockTabPage tabPage;
        /// <summary>
        /// Cached screen rectangle set by HitTest. It is internal, so other types in the assembly
        /// can also write it.
        /// </summary>
        internal Rectangle bounds = Rectangle.Empty;

        #endregion

        #region constructor

        public DockTabPageAccessibility(DockTabPage tabPage)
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
                return AccessibleRole.PushButton;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                return bounds;
            }
        }
        public override string Name
        {
            get
            {
                // A null client or an empty DockLabel falls back to the page's control Name. For
                // example, a client labelled "Properties" makes Name "Properties".
                if (tabPage.dhcClient != null && !string.IsNullOrEmpty(tabPage.dhcClient.DockLabel))
                {
                    return tabPage.dhcClient.DockLabel;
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
                // A null or empty AccessibleDescription yields the fixed text instead of an empty
                // description.
                if (string.IsNullOrEmpty(this.tabPage.AccessibleDescription))
                {
                    return "DockTabpage";
                }

                return this.tabPage.AccessibleDescription;
            }

        }
        #endregion

        #region public Methods
        /// <summary>
        /// The screen point is mapped into the tab control's client space to match GetTabRect. The
        /// matching tab rectangle is mapped back to screen coordinates before caching. If no tab
        /// contains the point, bounds keeps its previous value, and the result always comes from
        /// base.HitTest.
        /// </summary>
        public override AccessibleObject HitTest(int x, int y)
        {

            for (int i = 0; i < (tabPage.Parent as DockTabControl).TabPages.Count; i++)
            {
                if (tabPage.Parent != null && tabPage.Parent is DockTabControl)
                {

                    if ((tabPage.Parent as DockTabControl).GetTabRect(i).Contains(tabPage.Parent.PointToClient(new Point(x, y))))
                    {
                        this.bounds = tabPage.Parent.RectangleToScreen((tabPage.Parent as DockTabControl).GetTabRect(i));
                    }
                }
            }
            return base.HitTest(x, y);
        }

        /// <summary>
        /// Yields null unless the page control has focus.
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
