using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Web.UI.Design.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared.MultiColumnDropDownComboControl
{
	public class MultiColumnDropDownComboGridDesigner : System.Web.UI.Design.ControlDesigner
	{		
		/// <summary>
		/// These texts must match the entries the property grid offers for DataSourceID, since the
		/// picked text is compared against them.
		/// </summary>
		string  c_sDataSource_None			 = "(None)";
		string  c_sDataSource_NewDataSource	 = "<New data source...>";

		public MultiColumnDropDownComboGridDesigner()
		{
		}
				
		public override string GetDesignTimeHtml() 
		{
			string sHTML = base.GetDesignTimeHtml();
			return sHTML;
		}
						
		public override System.Web.UI.Design.DesignerAutoFormatCollection AutoFormats
		{
			get{
				MultiColumnDropDownCombo oMultiColumnDropDownCombo = this.Component as MultiColumnDropDownCombo;
				// Assumes the designed component is a MultiColumnDropDownCombo; any other type
				// gives a null reference here.
				return oMultiColumnDropDownCombo.OwnAutoFormatImpl.GetDesignerAutoFormats();
			}
		}
		
		/// <summary>
		/// Helper function for setting the datasource id for the Grid control.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="ce"></param>
		public override void OnComponentChanged( object sender, ComponentChangedEventArgs ce )
		{
			// Only DataSourceID changes are handled; every change still reaches the base designer
			// below.
			if ( ce.Member != null && ce.Member.Name == "DataSourceID" )
			{
				MultiColumnDropDownCombo oComboBox = this.Component as MultiColumnDropDownCombo;
				
				// If this is a new data source, then show the Data Source Dialog.
				if ( oComboBox.DataSourceID == this.c_sDataSource_NewDataSource )
				{
					string  sDataSourceId = null;
					// The dialog creates the data source and returns its ID through the out
					// parameter.
					DialogResult dialogResult = BaseDataBoundControlDesigner.ShowCreateDataSourceDialog( this, typeof(System.Web.UI.IDataSource), true, out sDataSourceId );				

					if (dialogResult == DialogResult.OK)
					{
						// The user created a new data source.  So set this control's data source.
						oComboBox.DataSourceID = sDataSourceId;
					}
					else
					{
						// On cancel the previous ID is put back so the placeholder text never
						// stays as the data source.
						oComboBox.DataSourceID = ce.OldValue.ToString();
					}
				}
				else if (oComboBox.DataSourceID == this.c_sDataSource_None)
				{
					// "(None)" was selected. So clear the DataSourceID.
					oComboBox.DataSourceID = "";
				}				
			}
			
			base.OnComponentChanged( sender, ce );
		}
		
		public override DesignerVerbCollection Verbs
		{
			get
			{
				// An empty collection, so this designer shows no action verbs.
				DesignerVerbCollection designerVerbCollection = new DesignerVerbCollection();

				return designerVerbCollection;
			}
		}
	}
}
