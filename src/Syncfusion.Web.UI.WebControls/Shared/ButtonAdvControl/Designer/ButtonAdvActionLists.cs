/*
 * Provides the designer smart-tag list for a ButtonAdv, so its AutoFormat skin can be read from
 * and written back to the button being designed.
 */
using System.Web.UI.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl.Designer
{
    public class ButtonAdvActionLists : DesignerActionList
    {        
        private ButtonAdvDesigner designer;
        private ButtonAdv button;
        public ButtonAdvActionLists(ButtonAdvDesigner designer)
            : base(designer.Button)
        {
            this.button = designer.Button;
            this.designer = designer;
        }

        /// <summary>
        /// Writes through the component's PropertyDescriptor instead of assigning directly, so the
        /// change passes through the descriptor. An unknown name gives a null descriptor, and
        /// SetValue then throws.
        /// </summary>
        private void SetProperty(string propertyName, object component, object value)
        {
            PropertyDescriptor property1 = TypeDescriptor.GetProperties(component)[propertyName];
            property1.SetValue(component, value);
        } 

        public UIButtonSkins AutoFormat
        {
            get
            {
                return button.AutoFormat;
            }
            set
            {
                this.SetProperty("AutoFormat", button, value);
            }
        }
    }
}
