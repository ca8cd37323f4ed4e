using System;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Wraps the provider already registered for DPIAwareImage and passes its descriptor through
    /// ImageCollection.CustomImageTypeDescriptor.
    /// </summary>
    internal class DPIImageTypeDescriptionProvider : TypeDescriptionProvider
    {
        /// <summary>
        /// The parent is captured at construction, which happens in the editor's static constructor
        /// before this provider is ever added, so it cannot wrap itself.
        /// </summary>
        public DPIImageTypeDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(DPIAwareImage)))
        {
        }

        /// <summary>
        /// Gets an extended type descriptor for the specified type and instance of that type. 
        /// </summary>        
        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            // Every descriptor request is wrapped, whatever the instance, for as long as the
            // provider stays registered.
            return new ImageCollection.CustomImageTypeDescriptor(base.GetTypeDescriptor(objectType, instance));
        }
    }
}
