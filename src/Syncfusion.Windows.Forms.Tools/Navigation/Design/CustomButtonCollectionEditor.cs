using System;
using System.ComponentModel.Design;

namespace Syncfusion.Windows.Forms.Tools.Navigation.Design
{
    /// <summary>
    /// The designer's editor of a navigation view's custom buttons: a new button is as high as
    /// the view it is added to.
    /// </summary>
    public class CustomButtonCollectionEditor : CollectionEditor
    {
        public CustomButtonCollectionEditor(Type type)
            : base(type)
        {
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(CustomButton);
        }

        protected override object CreateInstance(Type itemType)
        {
            CustomButton button = (CustomButton)base.CreateInstance(itemType);
            NavigationView view = Context != null ? Context.Instance as NavigationView : null;
            if (view != null)
            {
                button.Height = view.Height;
            }
            return button;
        }
    }
}
