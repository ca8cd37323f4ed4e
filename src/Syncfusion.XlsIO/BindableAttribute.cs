using System;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Specifies that a property can be used as a binding source in the Binding class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class BindableAttribute : Attribute
    {
        /// <summary>
        /// Stored exactly as passed, so an attribute written with false still appears on the
        /// property. Callers must read Bindable rather than only test whether the attribute is
        /// there.
        /// </summary>
        bool m_isBindable;
        /// <summary>
        /// Constructor
        /// </summary>
        public BindableAttribute(bool bindable)
        {
            m_isBindable = bindable;
        }

        /// <summary>
        /// Gets IsBindable
        /// </summary>
        public bool Bindable
        {
            get
            {
                return m_isBindable;
            }
        }
    }
}
