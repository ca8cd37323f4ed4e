using System.Diagnostics;
using System;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Represents an <see cref="PropertyDescriptorAdv"/> that extends an existing descriptor.
    /// </summary>
    public sealed class CustomPropertyDescriptor : PropertyDescriptorAdv
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomPropertyDescriptor"/> class.
        /// </summary>
        /// <param name="inner">The inner.</param>
        /// <param name="attributes">The attributes.</param>
        public CustomPropertyDescriptor( PropertyDescriptor inner , Attribute[] attributes )
            : base( inner != null ? inner.ComponentType : null , inner != null ? inner.Name : null , inner != null ? inner.PropertyType : null , attributes )
        {
            if (inner == null)
            {
                throw new ArgumentNullException( "inner" );
            }
            m_inner = inner;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the inner property descriptor.
        /// </summary>
        /// <value>The inner property descriptor.</value>
        private PropertyDescriptor InnerPropertyDescriptor
        {
            // Lets the debugger step over this accessor.
            [DebuggerStepThrough]
            get
            {
                return m_inner;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns></returns>
        public override object GetValue( object component )
        {
            return InnerPropertyDescriptor.GetValue( component );
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="value">The value.</param>
        public override void SetValue( object component , object value )
        {
            InnerPropertyDescriptor.SetValue( component , value );
        }

        #endregion

        #region Constants and Fields

        private readonly PropertyDescriptor m_inner;

        #endregion
    }
}
