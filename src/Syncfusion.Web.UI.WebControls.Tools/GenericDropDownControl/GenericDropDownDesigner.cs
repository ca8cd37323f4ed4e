using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools;

namespace Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl
{
	/// <summary>
	/// Summary description for GenericDropDownDesigner.
	/// </summary>
	public class GenericDropDownDesigner : ControlDesigner
	{
		#region ctors

		public GenericDropDownDesigner()
		{
		}

		#endregion // ctors

		#region Properties

		/// <summary>
		/// Specifies an associated host object which is an instance of the GenericDropDown control
		/// </summary>
		public GenericDropDown DropDownControl
		{
			get
			{
				// Returns null when the designer is attached to a component that is not a
				// GenericDropDown.
				return( Component as GenericDropDown );
			}
		}

		#endregion // Properties

		#region Override methods

		/// <summary>
		/// Return a list of verbs to build context menu
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection ddcDesignerVerbs = null;
				// An empty collection means the designer adds no context menu commands.
				ddcDesignerVerbs = new DesignerVerbCollection();
				return( ddcDesignerVerbs );
			}
		}

		#endregion // Override methods
	}
}
