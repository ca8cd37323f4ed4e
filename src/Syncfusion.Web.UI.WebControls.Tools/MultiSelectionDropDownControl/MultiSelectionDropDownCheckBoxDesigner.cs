namespace Syncfusion.Web.UI.WebControls.Tools.MultiSelectionDropDownControl
{
    using System;
    using System.Web.UI.WebControls;
    using System.Web.UI.Design.WebControls;
    using System.Web.UI;
    using Syncfusion.Web.UI.WebControls.Tools;
    using Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl;
    using System.ComponentModel.Design;
    using System.Windows.Forms;
    /// <summary>
    /// Manager used to instantiate all necessary designer stuffs to provide client side functionality
    /// </summary>
    public class MultiSelectionDropDownCheckBoxDesigner : System.Web.UI.Design.ControlDesigner
    {
        // a string for none datasource
        private string c_sDataSource_None = "(None)";
        // a string for new datasource
        private string c_sDataSource_NewDataSource = "<New data source...>";
        /// <summary>
        /// The designer holds no state of its own, so construction only runs the base designer
        /// setup.
        /// </summary>
        public MultiSelectionDropDownCheckBoxDesigner()
            : base()
        {
        }
        //Gets the HTML markup that represents the control at design time.
        public override string GetDesignTimeHtml()
        {
            // The base markup is returned unchanged, so the design surface shows what the base
            // designer renders for this control.
            string html = base.GetDesignTimeHtml();
            return html;
        }

        // Provides information about the automatic format types for the control.
        public override System.Web.UI.Design.DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                // Get the actual control
                MultiSelectionDropDown oCtrlMultiselection = this.Component as MultiSelectionDropDown;

                // Let the multiselection control's autoformat implementation to fill the formats
                return oCtrlMultiselection.OwnAutoFormatImpl.GetDesignerAutoFormats();
            }
        }

        /// <summary>
        /// Notify the designer that the component has changed. the DataSourceId changes which in turns need as to
        /// check if the All DataSource checkBox is checked or not and call the corrsponding functions to Create a new DataSource
        /// or to close the dialog box.
        /// we need to check if the Alldatasource check box is checked or not.
        /// </summary>
        /// <param name="sender">Reference to the component that fired the event </param>
        /// <param name="ce">Contextual infromation including oldvalue,the newvalue and whether the operation is cancelable</param>
        public override void OnComponentChanged(Object sender, ComponentChangedEventArgs ce)
        {
            // Check if the member information is available and also get the actual name of the property changed.
            if (ce.Member != null && ce.Member.Name == "DataSourceID")
            {
                // This cast assumes the designer is attached only to a MultiSelectionDropDown; any
                // other component leaves it null and the next line throws.
                MultiSelectionDropDown multiselectiondd = this.Component as MultiSelectionDropDown;
                // if the dtaasource control is new data source
                if (multiselectiondd.DataSourceID == this.c_sDataSource_NewDataSource)
                {
                    string name = null;
                    // The designer acts as the service provider for the create dialog, and the
                    // name of the new data source comes back through the out parameter.
                    DialogResult dr = BaseDataBoundControlDesigner.ShowCreateDataSourceDialog(this, typeof(IDataSource), true, out name);
                    if (dr == DialogResult.OK)
                    {
                        // Setting DataSourceID here raises another change event for the same
                        // member, but it no longer equals the placeholder text, so the dialog does
                        // not reopen.
                        multiselectiondd.DataSourceID = name;
                    }
                    else
                    {
                        // When the dialog is cancelled, the earlier value is put back so the
                        // placeholder text never stays in the property; ToString throws if the old
                        // value was null.
                        multiselectiondd.DataSourceID = ce.OldValue.ToString();
                    }
                }
                // if the datasource control is none then make the datasource control empty.
                else if (multiselectiondd.DataSourceID == this.c_sDataSource_None)
                {
                    // The "(None)" entry stands for no data source, so the property is stored as
                    // empty rather than as that display text.
                    multiselectiondd.DataSourceID = "";
                }

            }
            // The base handler runs after any rewrite, so it sees the final DataSourceID value.
            base.OnComponentChanged(sender, ce);
        }

        /// <summary>
        /// To hide the designer's default context menu
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                // An empty verb collection means the designer adds no commands of its own to the
                // design-time menu.
                return new DesignerVerbCollection();
            }
        }
    }
}
