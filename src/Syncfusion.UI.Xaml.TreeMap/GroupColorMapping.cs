using System;
using System.Windows;
using System.Windows.Media;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// The GroupColorMapping class for Color mapping.
    /// </summary>
    public class GroupColorMapping : DependencyObject
    {
        /// <summary>
        /// Gets or sets GroupID property for Color mapping.
        /// </summary>
        public string GroupID
        {
            // Ties a colour rule to a group by identifier. GroupID and TreeMapColorMapping both
            // default to null until assigned.
            get { return (string)GetValue(GroupIDProperty); }
            set { SetValue(GroupIDProperty, value); }
        }

        /// <summary>
        /// Using a DependencyProperty as the backing store for GroupID.
        /// </summary>
        public static readonly DependencyProperty GroupIDProperty =
            DependencyProperty.Register("GroupID", typeof(string), typeof(GroupColorMapping), new PropertyMetadata(null));

        /// <summary>
        /// Gets or sets Type of Color mapping property.
        /// </summary>
        public ColorMapping TreeMapColorMapping
        {
            // Any ColorMapping subclass can be set here, such as the uni, palette, range or
            // desaturation mappings.
            get { return (ColorMapping)GetValue(TreeMapColorMappingProperty); }
            set { SetValue(TreeMapColorMappingProperty, value); }
        }

        /// <summary>
        /// Using a DependencyProperty as the backing store for TreeMapColorMapping.
        /// </summary>
        public static readonly DependencyProperty TreeMapColorMappingProperty =
            DependencyProperty.Register("TreeMapColorMappingProperty", typeof(ColorMapping), typeof(GroupColorMapping), new PropertyMetadata(null));
    }
}
