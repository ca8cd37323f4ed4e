using System.ComponentModel.Design;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;

namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl.Designers
{
    /// <summary>
    /// Specifies the actions associated with ribbon.
    /// </summary>
    internal class RibbonDesignerActionList : DesignerActionList
    {
        #region Constant
        private const string c_sMenuText_BuildRibbon = "Build Ribbon...";
        #endregion

        #region Fields

        private Ribbon ribbon;
        private RibbonDesigner designer;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="T:System.Web.UI.Design.DesignerActionList" /> class using the specified designer component.
        /// </summary>
        /// <param name="designer">Represents ribbon designer</param>
        public RibbonDesignerActionList(RibbonDesigner designer)
            : base(designer.Ribbon)
        {
            //Defining properties
            ribbon = designer.Ribbon;
            // The designer is kept alongside the ribbon, though this list uses only the ribbon
            // itself.
            this.designer = designer;
        }
        #endregion

        #region Private Methods
        private void SetProperty(string propertyName, object component, object value)
        {
            // Setting through the property descriptor, not directly, lets the designer record the
            // change for undo and for saving to markup.
            PropertyDescriptor pd = TypeDescriptor.GetProperties(component)[propertyName];
            // If the name does not match a property of the component, the descriptor is null and
            // this call throws.
            pd.SetValue(component, value);
        }
        #endregion

        #region Property

        /// <summary>
        /// Represents Auto format property.
        /// </summary>
        public RibbonSkins AutoFormat
        {
            get
            {
                return ribbon.AutoFormat;
            }
            set
            {
                // The property name is passed as a string, so renaming Ribbon.AutoFormat breaks
                // this call only when the panel is used.
                SetProperty("AutoFormat", ribbon, value);
            }
        }

        #endregion
    }
}
