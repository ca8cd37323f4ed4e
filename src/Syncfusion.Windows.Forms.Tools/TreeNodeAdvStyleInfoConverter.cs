using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// This <see cref="System.ComponentModel.TypeConverter"/> can create a <see cref="TreeNodeAdvStyleInfo"/> in a Designer.
    /// </summary>
    public class TreeNodeAdvStyleInfoConverter : System.ComponentModel.ExpandableObjectConverter
    {
        #region TreeNodeAdvStyleInfoConverter members

        /// <summary>
        /// Constructor for the TreeNodeAdvStyleInfoConverter class.
        /// </summary>
        public TreeNodeAdvStyleInfoConverter() : base()
        {
        }

        /// <summary>
        /// Determines if this object can be converted to an instance descriptor.
        /// </summary>
        /// <param name="context">
        /// A <see cref="T:System.ComponentModel.ITypeDescriptorContext"></see> that provides a format context.
        /// </param>
        /// <param name="destinationType">
        /// A <see cref="T:System.Type"></see> that represents the type that you wish to convert this object to.
        /// </param>
        /// <returns>
        /// true if this object can perform the specified conversion; otherwise, false.
        /// </returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
        {
            // Reporting true lets the designer ask ConvertTo for an InstanceDescriptor when it
            // writes the style out as code.
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Creates an instance descriptor from a TreeNodeAdvStyleInfo.
        /// </summary>
        /// <param name="context">
        /// A <see cref="T:System.ComponentModel.ITypeDescriptorContext"></see> that provides a format context.
        /// </param>
        /// <param name="culture">
        /// A <see cref="T:System.Globalization.CultureInfo"></see>. If null is passed, the current culture is assumed.
        /// </param>
        /// <param name="value">The TreeNodeAdvStyleInfo to convert.</param>
        /// <param name="destinationType">
        /// A <see cref="T:System.Type"></see> to convert the TreeNodeAdvStyleInfo to.
        /// </param>
        /// <returns>
        /// An object of type System.ComponentModel.Design.Serialization.InstanceDescriptor. If this object cannot convert the specified value to the specified type, this method throws an exception.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown if the destinationType parameter is null.
        /// </exception>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            // Checked first, before the type comparisons below.
            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }

            // Only TreeNodeAdvStyleInfo values become descriptors; any other value or target type
            // goes to the base converter.
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value is TreeNodeAdvStyleInfo)
            {
                TreeNodeAdvStyleInfo tnsInfo = (TreeNodeAdvStyleInfo)value;
                MemberInfo memberInfo = null;
                object[] arguments = null;

                // An empty type array selects the public parameterless constructor, so the
                // generated code is a plain new TreeNodeAdvStyleInfo() call.
                System.Type[] types = new Type[] {};
                // The constructor is looked up on TreeNodeAdvStyleInfo, not on value's runtime
                // type, so a ChildTreeNodeAdvStyleInfo is also described with this constructor.
                memberInfo = typeof(TreeNodeAdvStyleInfo).GetConstructor(types);
                arguments = new Object[] { };

                // GetConstructor returns null when no such public constructor exists; the base
                // converter then handles the request.
                if (memberInfo != null)
                {
                    // false marks the descriptor as incomplete, so the designer serializer also
                    // writes the style's individual property values after construction.
                    return new System.ComponentModel.Design.Serialization.InstanceDescriptor(memberInfo, arguments, false);
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
