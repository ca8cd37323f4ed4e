using System.Web;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
// The hierarchy controls' rendering contexts take the Tools.Common resource manager.
using WebResourceManager = Syncfusion.Web.UI.WebControls.Tools.Common.WebResourceManager;


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Extends base class with specifics
	/// </summary>
	internal class MenuRenderingContext : HierarchyControlRenderingContext
	{
		#region Member fields

		/// <summary>
		/// -1 is the starting value before any static level has been set while drawing.
		/// </summary>
		private int			m_nCurrentStaticLevel	=	-1;

		#endregion

		#region Construction

		/// <summary>
		/// Inherit
		/// </summary>
		public MenuRenderingContext(Page pageHost, WebResourceManager wrmResourceManger)
			: base(pageHost, wrmResourceManger)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		///	Static nodes might need special treatment. Rendering context goes up and down the
		///	tree as it process nodes from different levels. It requires mechanism to restore itself
		///	to its initial state. This member solves the problem.
		/// </summary>
		public int					CurrentStaticLevel
		{
			get
			{
				// Code that changes this level while descending the tree is expected to set it
				// back afterwards, so later nodes see the level they started with.
				return m_nCurrentStaticLevel;
			}
			set
			{
				m_nCurrentStaticLevel	=	value;
			}
		}


		#endregion
	}
}
