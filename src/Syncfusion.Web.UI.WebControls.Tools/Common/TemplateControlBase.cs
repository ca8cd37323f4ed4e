using System.ComponentModel;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// A template the hierarchy controls keep in their Templates collection, found by its ID.
	/// Items name it by TemplateID; the control instantiates Template in the item's container.
	/// </summary>
	[ToolboxItem(false)]
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class TemplateControlBase : Control, IObjectWithID
	{
		private ITemplate m_tTemplate;

		/// <summary>
		/// The template, declared as inner markup; the derived controls name its container.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public virtual ITemplate Template
		{
			get { return m_tTemplate; }
			set { m_tTemplate = value; }
		}
	}
}
