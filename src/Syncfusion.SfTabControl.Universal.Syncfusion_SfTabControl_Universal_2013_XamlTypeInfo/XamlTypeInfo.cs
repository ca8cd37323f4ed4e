/*
 * Answers the XAML parser's questions about this library's types. XamlMetaDataProvider forwards
 * lookups by Type or by full name to one XamlTypeInfoProvider, which it creates on first use.
 * XamlSystemBaseType describes platform types as having no members or abilities. XamlUserType adds
 * an activator, a collection-add delegate, registered member names and enum values, and XamlMember
 * reads and writes a property through delegates. A member is found by its short name on its
 * declaring type and then fetched from the provider as "TypeFullName.memberName".
 */
namespace Syncfusion.SfTabControl.Universal.Syncfusion_SfTabControl_Universal_2013_XamlTypeInfo
{
    using System;
    using System.Collections.Generic;
    using global::Windows.UI.Xaml.Markup;

    /// <summary>
    /// The tab control library's XAML metadata provider: the XAML parser asks it for the tab
    /// control's types and members, and it answers from <see cref="XamlTypeInfoProvider"/>.
    /// </summary>
    public sealed class XamlMetaDataProvider : IXamlMetadataProvider
    {
        private XamlTypeInfoProvider provider;

        private XamlTypeInfoProvider Provider
        {
            // The provider is created on the first lookup and reused by every later one.
            get { return provider ?? (provider = new XamlTypeInfoProvider()); }
        }

        public IXamlType GetXamlType(Type type)
        {
            return Provider.GetXamlTypeByType(type);
        }

        public IXamlType GetXamlType(string fullName)
        {
            return Provider.GetXamlTypeByName(fullName);
        }

        public XmlnsDefinition[] GetXmlnsDefinitions()
        {
            // No XML namespace definitions are declared, so an empty array is returned.
            return new XmlnsDefinition[0];
        }
    }

    /// <summary>
    /// The activator creates an instance of a type; the other delegates add an item to a collection
    /// and read or write a member of a given instance.
    /// </summary>
    internal delegate object Activator();

    internal delegate void AddToCollection(object instance, object item);

    internal delegate object Getter(object instance);

    internal delegate void Setter(object instance, object value);

    /// <summary>
    /// A platform type (Object, Int32, ItemsControl…) known to the parser by name only.
    /// </summary>
    internal class XamlSystemBaseType : IXamlType
    {
        private string fullName;
        private Type underlyingType;

        public XamlSystemBaseType(string fullName, Type underlyingType)
        {
            this.fullName = fullName;
            this.underlyingType = underlyingType;
        }

        public string FullName { get { return fullName; } }

        public Type UnderlyingType { get { return underlyingType; } }

        /// <summary>
        /// A platform type reports no base type, members or abilities. The members are virtual so
        /// that XamlUserType can override the ones it supports.
        /// </summary>
        public virtual IXamlType BaseType { get { return null; } }

        public virtual IXamlMember ContentProperty { get { return null; } }

        public virtual bool IsArray { get { return false; } }

        public virtual bool IsCollection { get { return false; } }

        public virtual bool IsConstructible { get { return false; } }

        public virtual bool IsDictionary { get { return false; } }

        public virtual bool IsMarkupExtension { get { return false; } }

        public virtual bool IsBindable { get { return false; } }

        public virtual IXamlType ItemType { get { return null; } }

        public virtual IXamlType KeyType { get { return null; } }

        public virtual IXamlMember GetMember(string name)
        {
            return null;
        }

        public virtual object ActivateInstance()
        {
            return null;
        }

        /// <summary>
        /// Adding to a map or vector does nothing for platform types.
        /// </summary>
        public virtual void AddToMap(object instance, object key, object item)
        {
        }

        public virtual void AddToVector(object instance, object item)
        {
        }

        public virtual void RunInitializer()
        {
        }

        public virtual object CreateFromString(string input)
        {
            return null;
        }
    }

    /// <summary>
    /// A type of this library: it can be created through its activator, lists its members by
    /// name, and parses its enum values from text.
    /// </summary>
    internal class XamlUserType : XamlSystemBaseType
    {
        private XamlTypeInfoProvider provider;
        private IXamlType baseType;
        private bool isReturnTypeStub;
        private bool isLocalType;
        /// <summary>
        /// Holds only the short names declared on this type; the list is created when the first
        /// name is added.
        /// </summary>
        private List<string> memberNames;
        /// <summary>
        /// Maps enum value names to their values; it stays null for types that are not enums, and
        /// CreateFromString then throws.
        /// </summary>
        private Dictionary<string, object> enumValues;

        public XamlUserType(XamlTypeInfoProvider provider, string fullName, Type underlyingType, IXamlType baseType)
            : base(fullName, underlyingType)
        {
            this.provider = provider;
            this.baseType = baseType;
        }

        public Activator Activator { get; set; }

        public AddToCollection CollectionAdd { get; set; }

        public bool IsReturnTypeStub { get { return isReturnTypeStub; } }

        public bool IsLocalType { get { return isLocalType; } }

        public override IXamlType BaseType { get { return baseType; } }

        /// <summary>
        /// A type counts as a collection exactly when it has a delegate for adding items, and as
        /// constructible exactly when it has an activator.
        /// </summary>
        public override bool IsCollection { get { return CollectionAdd != null; } }

        public override bool IsConstructible { get { return Activator != null; } }

        public override IXamlMember GetMember(string name)
        {
            // Names not declared here are looked up on the base type, recursively. A declared name
            // is fetched by its long name: member "X" of type "A.B" is requested as "A.B.X".
            if (memberNames == null || !memberNames.Contains(name))
            {
                return baseType == null ? null : baseType.GetMember(name);
            }

            return provider.GetMemberByLongName(FullName + "." + name);
        }

        public override object ActivateInstance()
        {
            // Meaningful only when IsConstructible is true; with no activator set, the call
            // throws.
            return Activator();
        }

        public override void AddToVector(object instance, object item)
        {
            CollectionAdd(instance, item);
        }

        /// <summary>
        /// Reads an enum value, or several joined by commas for flags, by name or number.
        /// </summary>
        public override object CreateFromString(string input)
        {
            if (enumValues == null)
            {
                throw new ArgumentException("Cannot create " + FullName + " from \"" + input + "\".");
            }

            // The parts are OR-ed together: "A, B" with values 1 and 4 gives 5, names and numbers
            // may be mixed, and an empty or unknown part throws.
            long value = 0;
            foreach (string part in input.Split(','))
            {
                string name = part.Trim();
                object enumValue;
                long number;
                if (enumValues.TryGetValue(name, out enumValue))
                {
                    // The boxed enum value is widened to long so values of any underlying integer
                    // type can be combined.
                    value |= Convert.ToInt64(enumValue);
                }
                else if (long.TryParse(name, out number))
                {
                    value |= number;
                }
                else
                {
                    throw new ArgumentException("Invalid value \"" + name + "\" for " + FullName + ".");
                }
            }

            // The combined number is converted back to a value of UnderlyingType.
            return Enum.ToObject(UnderlyingType, value);
        }

        public void AddMemberName(string shortName)
        {
            (memberNames ?? (memberNames = new List<string>())).Add(shortName);
        }

        public void AddEnumValue(string name, object value)
        {
            (enumValues ?? (enumValues = new Dictionary<string, object>()))[name] = value;
        }

        public void SetIsReturnTypeStub()
        {
            isReturnTypeStub = true;
        }

        public void SetIsLocalType()
        {
            isLocalType = true;
        }
    }

    /// <summary>
    /// A property of a type of this library, read and written through its getter and setter.
    /// </summary>
    internal class XamlMember : IXamlMember
    {
        private XamlTypeInfoProvider provider;
        private string name;
        private string typeName;
        private bool isDependencyProperty;

        public XamlMember(XamlTypeInfoProvider provider, string name, string typeName)
        {
            this.provider = provider;
            this.name = name;
            this.typeName = typeName;
        }

        public Getter Getter { get; set; }

        public Setter Setter { get; set; }

        public string Name { get { return name; } }

        /// <summary>
        /// The type is resolved by name through the provider on every read.
        /// </summary>
        public IXamlType Type { get { return provider.GetXamlTypeByName(typeName); } }

        public IXamlType TargetType { get { return null; } }

        public bool IsAttachable { get { return false; } }

        public bool IsDependencyProperty { get { return isDependencyProperty; } }

        /// <summary>
        /// A member with no setter reports itself as read-only, and SetValue on it throws.
        /// </summary>
        public bool IsReadOnly { get { return Setter == null; } }

        public void SetIsDependencyProperty()
        {
            isDependencyProperty = true;
        }

        public object GetValue(object instance)
        {
            // Reading a member that has no getter throws InvalidOperationException instead of
            // returning null.
            if (Getter == null)
            {
                throw new InvalidOperationException("Member " + name + " cannot be read.");
            }

            return Getter(instance);
        }

        public void SetValue(object instance, object value)
        {
            if (Setter == null)
            {
                throw new InvalidOperationException("Member " + name + " is read-only.");
            }

            Setter(instance, value);
        }
    }
}
