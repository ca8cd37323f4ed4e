using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;


namespace Syncfusion.Windows.Forms.Tools.Navigation
{
    /// <summary>
    /// Class which is used to hold the CustomButton objects in collection editor.
    /// </summary>
    [Editor(typeof(Syncfusion.Windows.Forms.Tools.Navigation.Design.CustomButtonCollectionEditor), typeof(UITypeEditor))]
    public class CustomButtonCollection : ObservableCollectionBase<CustomButton>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomButtonCollection"/> class.
        /// </summary>
        public CustomButtonCollection()
        {
        }
    }
}
