using System;
using Microsoft.DotNet.DesignTools.Editors;

namespace Syncfusion.Windows.Forms.Tools.Navigation.Design
{
    // Collection editor for CustomButton items that ensures new buttons
    // match the parent NavigationView's height when added at design time.
    public class CustomButtonCollectionEditor : CollectionEditor
    {
        #region Constructor

        public CustomButtonCollectionEditor(IServiceProvider serviceProvider, Type collectionType)
            : base(serviceProvider, collectionType)
        {
        }

        #endregion

        protected override object CreateInstance(Type itemType)
        {
            // The cast throws if the item type does not derive from CustomButton.
            var button = (CustomButton)base.CreateInstance(itemType);

            // When a new CustomButton is created in the designer,
            // set its height to match the owning NavigationView.
            if (Context.Instance is Syncfusion.Windows.Forms.Tools.NavigationView navigationView)
            {
                // The height is copied once at creation; later resizing of the NavigationView does
                // not update existing buttons.
                button.Height = navigationView.Height;
            }

            return button;
        }

        #region Factory
        /// <summary>
        /// The exported name must match the name the collection's editor attribute uses.
        /// </summary>
        [ExportCollectionEditorFactory(nameof(CustomButtonCollectionEditor))]
        private class Factory : CollectionEditorFactory<CustomButtonCollectionEditor>
        {
            protected override CustomButtonCollectionEditor CreateCollectionEditor(
                IServiceProvider serviceProvider,
                Type collectionType)
            {
                return new CustomButtonCollectionEditor(serviceProvider, collectionType);
            }
        }
        #endregion
    }
}
