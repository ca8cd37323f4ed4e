#region Imports
using System.Windows.Forms;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Tools.Common;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers
{
	#region ItemLookTypeEditor
	/// <summary>
	/// Class that representing the dialog editor for collection of <see cref="ItemLook"/> objects.
	/// </summary>
	public class ItemLookTypeEditor : UITypeEditorBase
	{
		#region constructors & destructors

		/// <summary>
		/// Initializes a new instanse of the <see cref="ItemLookTypeEditor"/> class.
		/// </summary>
		public ItemLookTypeEditor()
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
			bool bExecuted = false;
			TabStrip tstTabStrip = ctrlControl as TabStrip;
			IItemLookCollection illcCollection = tstTabStrip.ItemLooks;
			// Without a Looks collection no dialog opens and false is returned.
			if(null != illcCollection)
			{
				// The form edits the collection it is handed; the control sees the edits only when
				// the dialog ends with OK.
				ItemLooksCollectionEditorForm cef = new ItemLooksCollectionEditorForm(tstTabStrip.TabCore);
				cef.StartPosition = FormStartPosition.CenterParent;
				cef.ItemLooks = illcCollection;
				if(DialogResult.OK == cef.ShowDialog())
				{
					// Copying into the existing collection keeps the control's own collection
					// instance instead of replacing it.
					illcCollection.CopyFrom(cef.ItemLooks);
					bExecuted = true;
				}
			}
			return bExecuted;
		}

		#endregion

		#endregion
	}
	#endregion
}
