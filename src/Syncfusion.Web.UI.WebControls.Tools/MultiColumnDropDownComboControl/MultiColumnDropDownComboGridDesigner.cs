using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Web.UI;
using System.ComponentModel.Design.Serialization;
using System.Web.UI.Design;
using System.Security.Permissions;
using System.Security.Policy;

namespace Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownComboControl
{
	/// <summary>
	/// Encapsulates designer-time functionality for the
	/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownCombo"/>
	/// control.
	/// </summary>
	public class MultiColumnDropDownComboGridDesigner : ControlDesigner
	{
		/// <summary>
		/// Creates new instance of 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.MultiColumnDropDownComboControl.MultiColumnDropDownComboGridDesigner"/> class.
		/// </summary>
		public MultiColumnDropDownComboGridDesigner()
		{
		}

		/// <summary>
		/// Generates HTML for this control.
		/// </summary>
		/// <returns>
		/// The control's design-time HTML.
		/// </returns>
		public override string GetDesignTimeHtml()
		{
			// The base markup is returned unchanged; any design-time decoration would be added
			// here.
			string			sResult				= base.GetDesignTimeHtml();
			return sResult;
		}

		/// <summary>
		/// Handles the onComponentChanged event for the ControlDesigner class.
		/// </summary>
		public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
		{
			// Delegating to the base keeps the designer's normal refresh on property changes.
			base.OnComponentChanged(sender, ce);
		}

		/// <summary>
		/// Gets the collection of DesignerVerb objects.
		/// </summary>
		public override System.ComponentModel.Design.DesignerVerbCollection Verbs 
		{
			get 
			{
				// A new empty collection on every call, so no designer verbs appear in the context
				// menu.
				return new DesignerVerbCollection();
			}
		}
	}
}
