#region Imports

using System.Windows.Forms;
using System.Web.UI;
 
using Syncfusion.Web.UI.WebControls.Tools.Common;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers
{
	/// <summary>
	/// Summary description for ItemCollectionEditor.
	/// </summary>
	public class ItemCollectionEditor : UITypeEditorBase
	{
		#region constructors & destructors

		/// <summary>
		/// Initializes a new instanse of the <see cref="ItemCollectionEditor"/> class.
		/// </summary>
		public ItemCollectionEditor()
		{
		}

		#endregion

		#region overrides

		#region ShowDesignerEditorForm

		/// <summary>
		/// Evokes form editor dialog.
		/// </summary>
		/// <param name="ctrlControl">
		/// Implementation of <see cref="System.Web.UI.Control"/> to be passed to SV control designer.
		/// </param>
		/// <returns>
		/// <value>true</value> if user clicked OK button on the form, otherwise false.
		/// </returns>
		protected override bool ShowDesignerEditorForm(System.Web.UI.Control ctrlControl)
		{
			// The result of the delegated call is returned unchanged, so whether the edit counts
			// as applied is decided by that helper.
			ProcessShowDesignerEditorForm psdefProcessShowDesignerEditorForm = new ProcessShowDesignerEditorForm();
			return psdefProcessShowDesignerEditorForm.ShowDesignerEditorForm(ctrlControl);
		}

		#endregion

		#endregion
	}
}
