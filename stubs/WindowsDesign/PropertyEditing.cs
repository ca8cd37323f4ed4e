// Stand-in for the WPF designer's property editing API (not served): the item types that a collection
// editor offers for a property.
using System;

namespace Microsoft.Windows.Design.PropertyEditing
{
    /// <summary>
    /// The types the collection editor of a property may add.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public sealed class NewItemTypesAttribute : Attribute
    {
        public NewItemTypesAttribute(params Type[] types)
        {
            Types = types;
        }

        public Type[] Types { get; }
    }
}
