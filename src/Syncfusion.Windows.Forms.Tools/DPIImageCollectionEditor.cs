using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;


namespace Syncfusion.Windows.Forms.Tools
{    
    /// <summary>
    /// Design-time editor for DPIAwareImageCollection; new entries come from a shared image editor
    /// instead of a default constructor.
    /// </summary>
    internal class DPIImageCollectionEditor : CollectionEditor
    {
        /// <summary>
        /// Both helpers are static and built once per process, so every open editor shares the same
        /// image editor and provider instance.
        /// </summary>
        private static TypeDescriptionProvider s_imageTypeDescProvider;
        private static DPIImageEditorAdv s_editor;

        /// <summary>
        /// Initializes a new instance of the <see cref="DPIImageCollectionEditor"/> class with specified type.
        /// </summary>
        /// <param name="type">The specified type</param>
        public DPIImageCollectionEditor(Type type) : base(type)
        {
        }

        static DPIImageCollectionEditor()
        {
            s_editor = new DPIImageEditorAdv();
            s_imageTypeDescProvider = new DPIImageTypeDescriptionProvider();
        }

        /// <summary>
        /// Creates a new instance of the specified collection item type.
        /// </summary>
        /// <param name="type">The type</param>
        /// <returns>The Object</returns>
        protected override object CreateInstance(Type type)
        {
            // A new entry is whatever the image editor returns when started with no existing
            // value, so the result can be null or a non-DPIAwareImage object.
            return s_editor.EditValue(this.Context, (object)null);
        }

        /// <summary>
        /// Gets the set of objects that should be contained in the collection, based on the specified instance, which must be the current value of the collection.
        /// </summary>
        /// <param name="instance">The specified instance</param>
        /// <returns>IList type</returns>
        protected override IList GetObjectsFromInstance(object instance)
        {
            // A null instance yields a null list rather than an empty one, and a non-null instance
            // that is not a DPIAwareImage yields an empty list.
            ArrayList values = null;
            if (instance != null)
            {
                values = new ArrayList();
                if (instance is DPIAwareImage)
                {
                    values.Add(instance);
                }
            }
            return values;
        }

        /// <summary>
        /// Destroys the specified instance of the object.
        /// </summary>
        /// <param name="instance">The specified instance</param>
        protected override void DestroyInstance(object instance)
        {
            DPIAwareImage image = instance as DPIAwareImage;
            if (image != null)
            {
                // The entry is also removed from the owning ImageListAdv when the context's
                // instance is one, so deleting it in the dialog updates the live list before the
                // base destroy runs.
                ImageListAdv imageList = this.Context.Instance as ImageListAdv;
                if (imageList != null)
                {
                    imageList.DPIImages.Remove(image);
                }
            }
            base.DestroyInstance(instance);
        }

        /// <summary>
        /// Edits the value of the specified object using the editor style indicated by GetEditStyle.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
        /// <param name="provider">
        /// A service provider object through which editing services may be 
        /// obtained.
        /// </param>
        /// <param name="value">The object to edit the value of</param>
        /// <returns>Object</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            object returnValue = null;
            try
            {
                // The custom descriptor is registered only while the dialog is open, so
                // DPIAwareImage shows its edited property view in this editor alone.
                TypeDescriptor.AddProvider(s_imageTypeDescProvider, typeof(DPIAwareImage));
            }
            finally
            {
                // Run in finally so the dialog opens even when adding the provider throws; the
                // provider is removed right after, but not if the base call itself throws.
                returnValue = base.EditValue(context, provider, value);
                TypeDescriptor.RemoveProvider(s_imageTypeDescProvider, typeof(DPIAwareImage));
            }
            return returnValue;
        }

    }
}
