/*
 * Carries tree-view rendering state on top of the shared hierarchy rendering context, adding one
 * level counter that callers read and write through CurrentStaticLevel.
 */
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using WebResourceManager = Syncfusion.Web.UI.WebControls.Tools.Common.WebResourceManager;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    internal class TreeViewRenderingContext : HierarchyControlRenderingContext
    {
        #region Constants and Fields
        /// <summary>
        /// Starts at -1, so a fresh context reports no static level until a caller sets one.
        /// </summary>
        private int m_nCurrentStaticLevel = -1;
        #endregion
        #region Constructor
        public TreeViewRenderingContext(System.Web.UI.Page pageHost, WebResourceManager wrmResourceManger) : base(pageHost, wrmResourceManger)
        {
        }
        #endregion
        #region Properties

        public int CurrentStaticLevel
        {
            get
            {
                return m_nCurrentStaticLevel;
            }
            set
            {
                m_nCurrentStaticLevel = value;
            }
        }
        #endregion
    }
}
