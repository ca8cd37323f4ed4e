using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The rendering context of a hierarchy control: the auto format the control renders with, if
	/// it has one.
	/// </summary>
	internal class HierarchyControlRenderingContext : RenderingContext
	{
		private CommonAutoFormatBase m_cafCurrentAutoFormat;

		public HierarchyControlRenderingContext(Page pageHost, WebResourceManager wrmResourceManger)
			: base(pageHost, wrmResourceManger)
		{
		}

		public CommonAutoFormatBase CurrentAutoFormat
		{
			get { return m_cafCurrentAutoFormat; }
			set { m_cafCurrentAutoFormat = value; }
		}
	}
}
