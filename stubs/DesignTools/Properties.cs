// Stand-in for the XAML designer's property API (not served): the properties of a model item, by name.
using System.Collections;
using System.Collections.Generic;
using Microsoft.VisualStudio.DesignTools.Extensibility.Model;

namespace Microsoft.VisualStudio.DesignTools.Extensibility.Properties
{
    /// <summary>
    /// The properties of one model item; a property is made the first time its name is asked for.
    /// </summary>
    public class ModelPropertyCollection : IEnumerable<ModelProperty>
    {
        private readonly ModelItem owner;
        private readonly Dictionary<string, ModelProperty> properties = new Dictionary<string, ModelProperty>();

        internal ModelPropertyCollection(ModelItem owner)
        {
            this.owner = owner;
        }

        public ModelProperty this[string name]
        {
            get
            {
                if (!properties.TryGetValue(name, out ModelProperty property))
                {
                    property = new ModelProperty(owner, name);
                    properties.Add(name, property);
                }
                return property;
            }
        }

        public IEnumerator<ModelProperty> GetEnumerator() => properties.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
