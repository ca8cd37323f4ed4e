// Stand-in for the WPF designer's metadata API (not served): a design assembly hands the designer an
// attribute table that attaches attributes to control types and to their properties, directly or
// through callbacks that run the first time the designer asks about a type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Windows.Design.Metadata
{
    /// <summary>
    /// Implemented by the class of a design assembly that supplies its attribute table.
    /// </summary>
    public interface IProvideAttributeTable
    {
        AttributeTable AttributeTable { get; }
    }

    /// <summary>
    /// Names one property of a type.
    /// </summary>
    public struct PropertyIdentifier : IEquatable<PropertyIdentifier>
    {
        public PropertyIdentifier(Type declaringType, string name)
        {
            DeclaringType = declaringType;
            Name = name;
        }

        public Type DeclaringType { get; }

        public string Name { get; }

        public bool Equals(PropertyIdentifier other) => other.DeclaringType == DeclaringType && other.Name == Name;

        public override bool Equals(object obj) => obj is PropertyIdentifier other && Equals(other);

        public override int GetHashCode() => (Name ?? string.Empty).GetHashCode();
    }

    public delegate void AttributeCallback(AttributeCallbackBuilder builder);

    /// <summary>
    /// Handed to a callback: adds attributes to the one type the callback was registered for.
    /// </summary>
    public sealed class AttributeCallbackBuilder
    {
        private readonly AttributeTable table;

        internal AttributeCallbackBuilder(AttributeTable table, Type callbackType)
        {
            this.table = table;
            CallbackType = callbackType;
        }

        public Type CallbackType { get; }

        public void AddCustomAttributes(params Attribute[] attributes)
        {
            table.Add(CallbackType, null, attributes);
        }

        public void AddCustomAttributes(string memberName, params Attribute[] attributes)
        {
            table.Add(CallbackType, memberName, attributes);
        }
    }

    /// <summary>
    /// Collects attributes and callbacks; CreateTable hands them over to a new table.
    /// </summary>
    public class AttributeTableBuilder
    {
        private readonly List<Action<AttributeTable>> entries = new List<Action<AttributeTable>>();

        public void AddCustomAttributes(Type type, params Attribute[] attributes)
        {
            entries.Add(table => table.Add(type, null, attributes));
        }

        public void AddCustomAttributes(Type ownerType, string memberName, params Attribute[] attributes)
        {
            entries.Add(table => table.Add(ownerType, memberName, attributes));
        }

        public void AddCallback(Type type, AttributeCallback callback)
        {
            entries.Add(table => table.AddCallback(type, callback));
        }

        public AttributeTable CreateTable()
        {
            var table = new AttributeTable();
            foreach (Action<AttributeTable> entry in entries)
                entry(table);
            return table;
        }
    }

    /// <summary>
    /// The attributes a design assembly attaches to types and their members, as the designer queries
    /// them. A type's pending callbacks run once, the first time that type is asked about.
    /// </summary>
    public sealed class AttributeTable
    {
        private readonly Dictionary<Type, List<Attribute>> typeAttributes = new Dictionary<Type, List<Attribute>>();
        private readonly Dictionary<Tuple<Type, string>, List<Attribute>> memberAttributes = new Dictionary<Tuple<Type, string>, List<Attribute>>();
        private readonly Dictionary<Type, List<AttributeCallback>> callbacks = new Dictionary<Type, List<AttributeCallback>>();

        internal AttributeTable()
        {
        }

        /// <summary>
        /// The types that have attributes or callbacks in this table.
        /// </summary>
        public IEnumerable<Type> AttributedTypes =>
            typeAttributes.Keys.Concat(memberAttributes.Keys.Select(key => key.Item1)).Concat(callbacks.Keys).Distinct();

        public IEnumerable<Attribute> GetCustomAttributes(Type type)
        {
            RunCallbacks(type);
            return typeAttributes.TryGetValue(type, out List<Attribute> list) ? list.ToArray() : new Attribute[0];
        }

        public IEnumerable<Attribute> GetCustomAttributes(Type ownerType, string memberName)
        {
            RunCallbacks(ownerType);
            return memberAttributes.TryGetValue(Tuple.Create(ownerType, memberName), out List<Attribute> list) ? list.ToArray() : new Attribute[0];
        }

        internal void Add(Type type, string memberName, Attribute[] attributes)
        {
            List<Attribute> list;
            if (memberName == null)
            {
                if (!typeAttributes.TryGetValue(type, out list))
                    typeAttributes.Add(type, list = new List<Attribute>());
            }
            else
            {
                var key = Tuple.Create(type, memberName);
                if (!memberAttributes.TryGetValue(key, out list))
                    memberAttributes.Add(key, list = new List<Attribute>());
            }
            list.AddRange(attributes);
        }

        internal void AddCallback(Type type, AttributeCallback callback)
        {
            if (!callbacks.TryGetValue(type, out List<AttributeCallback> list))
                callbacks.Add(type, list = new List<AttributeCallback>());
            list.Add(callback);
        }

        private void RunCallbacks(Type type)
        {
            if (callbacks.TryGetValue(type, out List<AttributeCallback> pending))
            {
                callbacks.Remove(type);
                var builder = new AttributeCallbackBuilder(this, type);
                foreach (AttributeCallback callback in pending)
                    callback(builder);
            }
        }
    }
}
