using System.ComponentModel;
using System.Collections;
using System;

namespace Syncfusion.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Defines an base type converter that can be used with the use runtime modifiable attributes.
    /// </summary>
    /// <remarks>
    /// Defines an base type converter that can be used with the use runtime modifiable attributes. It features a <see cref="CustomPropertyDescriptor"/> that can use a collection of custom attributes.<br></br>
    /// As a result we can use the GetPropertyAttributes method to supply our attributes depending on the component and the property.<br></br>
    /// TypeConverter must be sub classed to provide custom GetPropertyAttributes.
    /// </remarks>
    /// <seealso cref="TypeConverter"/>
    /// <seealso cref="CustomPropertyDescriptor"/>
    public abstract class CustomPropertiesTypeConverter : TypeConverter
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomPropertiesTypeConverter"/> class.
        /// </summary>
        protected CustomPropertiesTypeConverter()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the properties supported.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public override bool GetPropertiesSupported( ITypeDescriptorContext context )
        {
            return true;
        }

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="value">The value.</param>
        /// <param name="filter">The filter.</param>
        /// <returns></returns>
        public override PropertyDescriptorCollection GetProperties( ITypeDescriptorContext context , object value , Attribute[] filter )
        {
            // Currently only Components are supported so we down cast.
            // If its null return the static property collection as a last resort.
            if (value != null)
            {
                Component component = (Component) value;
                // true skips the component's own ICustomTypeDescriptor, so the base descriptors
                // come from plain type metadata.
                PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties( value , true );
                // Create a temporary collection of the property descriptors.
                ArrayList descriptorList = new ArrayList( descriptors.Count );
                // Per PropertyDescriptor create a CustomPropertyDescriptor that wraps the underlying descriptor.
                foreach (PropertyDescriptor descriptor in descriptors)
                {
                    // A subclass may return null here; FromExisting treats that as no extra
                    // attributes.
                    Attribute[] attributes = GetPropertyAttributes( component , descriptor );
                    AttributeCollection attributeCollection = FromExisting( descriptor.Attributes , attributes );
                    // A property is included when it passes the filters.
                    if (attributeCollection.Contains( filter ))
                    {
                        Attribute[] newAttributes = new Attribute[attributeCollection.Count];
                        attributeCollection.CopyTo( newAttributes , 0 );
                        descriptorList.Add( new CustomPropertyDescriptor( descriptor , newAttributes ) );
                    }
                }
                return new PropertyDescriptorCollection( (PropertyDescriptor[]) descriptorList.ToArray( typeof ( PropertyDescriptor ) ) );
            }
            // Without a value there is no component to ask, so the plain Component properties are
            // returned with no custom attributes.
            return TypeDescriptor.GetProperties( typeof ( Component ) , filter , true );
        }

        /// <summary>
        /// Gets the property attributes.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="property">The property.</param>
        /// <returns></returns>
        protected abstract Attribute[] GetPropertyAttributes( Component component , PropertyDescriptor property );

        /// <summary>
        /// Creates the instance property attributes.
        /// </summary>
        /// <param name="existing">The existing.</param>
        /// <param name="newAttributes">The new attributes.</param>
        /// <returns></returns>
        private AttributeCollection FromExisting( AttributeCollection existing , params Attribute[] newAttributes )
        {
            if (existing == null)
            {
                throw new ArgumentNullException( "existing" );
            }
            
            if (newAttributes == null)
            {
                newAttributes = new Attribute[0];
            }

            // Sized for the case where nothing is replaced; the surplus slots are trimmed below.
            Attribute[] attributes = new Attribute[existing.Count + newAttributes.Length];
            int finalAttributeCount = existing.Count;
            existing.CopyTo( attributes , 0 );

            // A null entry throws after part of the array is filled; the partial result is
            // discarded.
            for (int idx = 0 ; idx < newAttributes.Length ; idx++)
            {
                if (newAttributes[idx] == null)
                {
                    throw new ArgumentNullException( "newAttributes" );
                }

                bool attributeAlreadyExists = false;
                // Only the original existing entries are searched, so two new attributes that
                // share a TypeId are both appended.
                for (int idxCheck = 0 ; idxCheck < existing.Count ; idxCheck++)
                {
                    if (attributes[idxCheck].TypeId.Equals( newAttributes[idx].TypeId ))
                    {
                        attributeAlreadyExists = true;
                        attributes[idxCheck] = newAttributes[idx];
                        break;
                    }
                }

                if (!attributeAlreadyExists)
                {
                    attributes[finalAttributeCount++] = newAttributes[idx];
                }
            }

            Attribute[] newAttributeArray = null;
            if (finalAttributeCount < attributes.Length)
            {
                newAttributeArray = new Attribute[finalAttributeCount];
                Array.Copy( attributes , 0 , newAttributeArray , 0 , finalAttributeCount );
            }
            else
            {
                newAttributeArray = attributes;
            }

            return new AttributeCollection( newAttributeArray );
        }

        #endregion

        #region Constants and Fields

        /// <summary>
        /// Shared empty array that subclasses can return from GetPropertyAttributes to add nothing.
        /// </summary>
        protected static readonly Attribute[] EmptyAttributes = new Attribute[0];

        #endregion
    }
}
