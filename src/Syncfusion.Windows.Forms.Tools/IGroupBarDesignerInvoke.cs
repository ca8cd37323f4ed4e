using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Documentation;
using Syncfusion.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <exclude/>
	[DocumentationExcludeAttribute]
	public interface IGroupBarDesignerInvoke
	{
		/// <exclude/>
		int GetGroupAtLocation(Point pt);
	}
}
