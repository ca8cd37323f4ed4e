/*
 * Design-time support for AutoCompleteTextBox: it gives the designer data source lookups and turns
 * special DataSourceID choices from the property grid into real values. The data source lookups
 * read the current DataSourceID and DataMember.
 */
using System.Collections.Generic;
using System.Web.UI.Design.WebControls;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Implements the the <see cref="AutoCompleteTextBoxDesigner"/>.
	/// </summary>
	public class AutoCompleteTextBoxDesigner : ControlDesigner, IDataSourceProvider
	{
		/// <summary>
		/// Casts the designed component. Callers expect the designer to be attached only to
		/// AutoCompleteTextBox instances.
		/// </summary>
		AutoCompleteTextBox AutoCompleteTextBox
		{
			get { return (AutoCompleteTextBox)this.Component; }
		}

		#region IDataSourceProvider Members

		object IDataSourceProvider.GetSelectedDataSource()
		{
			object dataProvider = null;
			dataProvider = DesignTimeData.GetSelectedDataSource(this.AutoCompleteTextBox, this.AutoCompleteTextBox.DataSourceID);
			return dataProvider;
		}

		/// <summary>
		/// Unlike GetSelectedDataSource, this passes DataMember so that one member of the selected
		/// source is resolved into an enumerable.
		/// </summary>
		IEnumerable IDataSourceProvider.GetResolvedSelectedDataSource()
		{
			IEnumerable data = null;
			data = DesignTimeData.GetSelectedDataSource(this.AutoCompleteTextBox,this.AutoCompleteTextBox.DataSourceID,this.AutoCompleteTextBox.DataMember);
			return data;
		}
		#endregion

		public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
		{
			// Only a DataSourceID change is handled. Edits to any other member pass straight
			// through to the base handler.
			if ((ce.Member != null) && (ce.Member.Name == "DataSourceID"))
			{

				AutoCompleteTextBox autoComp = this.Component as AutoCompleteTextBox;
				if (autoComp.DataSourceID == "<New data source...>")
				{
					string newDataSourceID = null;
					

					// A true result here lets the designer configure the newly created data
					// source, and the chosen ID comes back through newDataSourceID.
					DialogResult r = BaseDataBoundControlDesigner.ShowCreateDataSourceDialog(this, typeof(IDataSource), true, out newDataSourceID);

					// If the dialog is cancelled, the previous ID from the change event is put
					// back so the placeholder text is never kept as the ID.
					if (r == DialogResult.OK)
						autoComp.DataSourceID = newDataSourceID;
					else
						autoComp.DataSourceID = ce.OldValue.ToString();


				}
				else if (autoComp.DataSourceID == "(None)")
					autoComp.DataSourceID = "";


			}
			// This runs after any rewrite above, so the base designer sees the final DataSourceID.
			base.OnComponentChanged(sender, ce);
		}
		/// <summary>
		/// Initializes a new instance of the AutoCompleteTextBoxDesigner class.
		/// </summary>
		public AutoCompleteTextBoxDesigner():base()
		{
		}
	}
}
