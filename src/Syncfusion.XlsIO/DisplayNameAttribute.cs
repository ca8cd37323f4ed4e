using System;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// Specifies the user-friendly name in the GridBindingSourceColumnNames editor. This name is used to identify the property in the editor instead of the actual property name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DisplayNameAttribute : Attribute
    {
        /// <summary>
        /// Set once by the constructor and never reassigned, so the name cannot change after the
        /// attribute is applied. A null argument is stored as is.
        /// </summary>
        string m_displayName;
        /// <summary>
        /// Constructor
        /// </summary>
        public DisplayNameAttribute(string displayName)
        {
            m_displayName = displayName;
        }
        /// <summary>
        /// Gets the display name
        /// </summary>
        public string DisplayName
        {
            get
            {
                return m_displayName;
            }
        }
    }
}
