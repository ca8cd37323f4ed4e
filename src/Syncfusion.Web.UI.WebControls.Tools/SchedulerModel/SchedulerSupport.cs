using System.Web.UI;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// The scheduler's resource manager: the common client scripts, from the scheduler's assembly.
	/// </summary>
	public class SchedulerResourceManager : WebResourceManager
	{
		public SchedulerResourceManager( Page page ) : base( page )
		{
			SetResourceAssemblyType( EResourceScope.EmbeddedSpecific, GetType() );
		}
	}

	/// <summary>
	/// The design-time view of the scheduler: the control as it renders.
	/// </summary>
	public class SchedulerControlDesigner : ControlDesigner
	{
	}
}
