using System.ComponentModel;
using System;

namespace Syncfusion.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Represenents an <see cref="PropertyDescriptor"/> that supports custom <see cref="Attribute"/>.
    /// </summary>
    public abstract class PropertyDescriptorAdv : PropertyDescriptor
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyDescriptorAdv"/> class.
        /// </summary>
        /// <param name="componentType">Type of the component.</param>
        /// <param name="name">The name.</param>
        /// <param name="propertyType">Type of the property.</param>
        protected PropertyDescriptorAdv( Type componentType , string name , Type propertyType ) : base( name , null )
        {
            m_componentType = componentType;
            m_propertyType = propertyType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyDescriptorAdv"/> class.
        /// </summary>
        /// <param name="componentType">Type of the component.</param>
        /// <param name="name">The name.</param>
        /// <param name="propertyType">Type of the property.</param>
        /// <param name="attributes">The attributes.</param>
        protected PropertyDescriptorAdv( Type componentType , string name , Type propertyType , Attribute[] attributes )
            : base( name , attributes )
        {

            m_componentType = componentType;
            m_propertyType = propertyType;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Canes the reset value.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns></returns>
        public override bool CanResetValue( object component )
        {
            // A missing DefaultValueAttribute and a null default both give false.
            DefaultValueAttribute defaultValueAttribute = (DefaultValueAttribute) Attributes[typeof ( DefaultValueAttribute )];
            if (defaultValueAttribute == null || defaultValueAttribute.Value == null)
            {
                return false;
            }

            // With a non-null default, the result is whether the current value differs from that
            // default.
            return !defaultValueAttribute.Value.Equals( GetValue( component ) );
        }

        /// <summary>
        /// Resets the value.
        /// </summary>
        /// <param name="component">The component.</param>
        public override void ResetValue( object component )
        {
            // Only the presence of the attribute is checked, so a null default value is written as
            // it is.
            DefaultValueAttribute defaultValueAttribute = (DefaultValueAttribute) Attributes[typeof ( DefaultValueAttribute )];
            if (defaultValueAttribute != null)
            {
                SetValue( component , defaultValueAttribute.Value );
            }
        }

        /// <summary>
        /// Shoulds the serialize value.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns></returns>
        public override bool ShouldSerializeValue( object component )
        {
            return false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// When overridden in a derived class, gets the type of the component this property is bound to.
        /// </summary>
        /// <returns>A <see cref="T:System.Type"></see> that represents the type of component this property is bound to. When the <see cref="M:System.ComponentModel.PropertyDescriptor.GetValue(System.Object)"></see> or <see cref="M:System.ComponentModel.PropertyDescriptor.SetValue(System.Object,System.Object)"></see> methods are invoked, the object specified might be an instance of this type.</returns>
        public override Type ComponentType
        {
            // Returns the type passed to the constructor; it can be null when the constructor
            // received null.
            get
            {
                return m_componentType;
            }
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether this property is read-only.
        /// </summary>
        /// <value></value>
        /// <returns>true if the property is read-only; otherwise, false.</returns>
        public override bool IsReadOnly
        {
            // A missing ReadOnlyAttribute compares as its default (No), so the property is
            // writable unless ReadOnly(true) is present.
            get
            {
                return Attributes.Contains( ReadOnlyAttribute.Yes );
            }
        }

        /// <summary>
        /// When overridden in a derived class, gets the type of the property.
        /// </summary>
        /// <returns>A <see cref="T:System.Type"></see> that represents the type of the property.</returns>
        public override Type PropertyType
        {
            get
            {
                return m_propertyType;
            }
        }

        #endregion

        #region Constants and Fields

        private Type m_componentType;

        private Type m_propertyType;

        #endregion
    }
}
