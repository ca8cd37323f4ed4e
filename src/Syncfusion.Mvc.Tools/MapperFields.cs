using System.Collections.Generic;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// One field mapping: FieldName is the item property, BindName the data source field bound to it.
    /// </summary>
    public class MapperFields
    {
        public string FieldName { get; set; }

        public string BindName { get; set; }
    }

    /// <summary>
    /// Handed to BindTo callbacks; the mappings go straight into the control's BaseFields.
    /// </summary>
    public interface IBaseFieldsMapper
    {
    }

    public class BaseFieldsMapper : IBaseFieldsMapper
    {
        private readonly BaseFields fields;

        public BaseFieldsMapper(BaseFields fields)
        {
            this.fields = fields;
        }
    }

    /// <summary>
    /// Handed to Items callbacks; it holds the list the items go into.
    /// </summary>
    public class BaseItemAdder
    {
        private readonly List<BaseItem> items;

        public BaseItemAdder(List<BaseItem> items)
        {
            this.items = items;
        }
    }

    /// <summary>
    /// An entry of a split button's drop-down menu.
    /// </summary>
    public class MenuItem : BaseItem
    {
        public List<MenuItem> Children { get; set; }
    }
}
