/*
 * Supplies the gallery's smart-tag action list exposing AutoFormat; the getter reads the control
 * directly, while the setter writes through the component's property descriptor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;


namespace Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl.Designer
{
    /// <summary>
    /// GalleryView ActionLists
    /// </summary>
    public class GalleryViewActionLists : DesignerActionList
    {
        #region
        /// <summary>
        /// Both references come from the designer given to the constructor, so the list targets
        /// that designer's component.
        /// </summary>
        GalleryView gallery;
        GalleryViewDesigner designer;
        #endregion

        /// <summary>
        /// GalleryView Action List
        /// </summary>
        /// <param name="designer">Designer</param>
        public GalleryViewActionLists(GalleryViewDesigner designer)
            : base(designer.Gallery)
        {
            this.gallery = designer.Gallery;
            this.designer = designer;
        }
        #region Public
        /// <summary>
        /// Set Property
        /// </summary>
        /// <param name="propertyName">Property Name</param>
        /// <param name="component">Component</param>
        /// <param name="value">value</param>
        private void SetProperty(string propertyName, object component, object value)
        {
            // The property is looked up by name at run time, so the string must match a public
            // property of the component.
            PropertyDescriptor property = TypeDescriptor.GetProperties(component)[propertyName];
            property.SetValue(component, value);
        }
        #endregion
        #region PublicProperties
        /// <summary>
        /// Auto Format Property
        /// </summary>
        public GallerySkins AutoFormat
        {
            get { return gallery.AutoFormat; }
            set
            {
                // Writing through the descriptor, not assigning gallery.AutoFormat, lets the
                // design-time environment learn of the change.
                SetProperty("AutoFormat", gallery, value);
            }
        }
        #endregion
    }
}
