// Stand-in for the XAML designer's metadata API (not served): a design assembly hands the designer an
// attribute table that attaches attributes to control types named by their full type names.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.VisualStudio.DesignTools.Extensibility.Metadata
{
    /// <summary>
    /// Implemented by the class of a design assembly that supplies its attribute table; the designer
    /// finds it by reflection and reads AttributeTable.
    /// </summary>
    public interface IProvideAttributeTable
    {
        AttributeTable AttributeTable { get; }
    }

    /// <summary>
    /// Names a type by its full name, so a design assembly need not reference the control assembly.
    /// </summary>
    public sealed class TypeIdentifier : IEquatable<TypeIdentifier>
    {
        public TypeIdentifier(string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }

        public string Name { get; }

        public bool Equals(TypeIdentifier other) => other != null && other.Name == Name;

        public override bool Equals(object obj) => Equals(obj as TypeIdentifier);

        public override int GetHashCode() => Name.GetHashCode();

        public override string ToString() => Name;
    }

    /// <summary>
    /// Collects attributes for type names; CreateTable freezes what was added so far.
    /// </summary>
    public class AttributeTableBuilder
    {
        private readonly Dictionary<string, List<Attribute>> attributes = new Dictionary<string, List<Attribute>>();

        public void AddCustomAttributes(string typeName, params Attribute[] attributes)
        {
            if (!this.attributes.TryGetValue(typeName, out List<Attribute> list))
            {
                list = new List<Attribute>();
                this.attributes.Add(typeName, list);
            }
            list.AddRange(attributes);
        }

        public AttributeTable CreateTable()
        {
            return new AttributeTable(attributes.ToDictionary(entry => entry.Key, entry => (IList<Attribute>)entry.Value.ToArray()));
        }
    }

    /// <summary>
    /// The attributes a design assembly attaches to each type name, as the designer queries them.
    /// </summary>
    public sealed class AttributeTable
    {
        private readonly Dictionary<string, IList<Attribute>> attributes;

        internal AttributeTable(Dictionary<string, IList<Attribute>> attributes)
        {
            this.attributes = attributes;
        }

        /// <summary>
        /// The names of the types that have attributes in this table.
        /// </summary>
        public IEnumerable<string> AttributedTypes => attributes.Keys;

        /// <summary>
        /// The attributes for the type of the given full name, in the order they were added; empty
        /// for a type the table does not name.
        /// </summary>
        public IEnumerable<Attribute> GetCustomAttributes(string typeName)
        {
            return attributes.TryGetValue(typeName, out IList<Attribute> list) ? list : Enumerable.Empty<Attribute>();
        }
    }
}
