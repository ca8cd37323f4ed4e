using System.Linq;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Provides configuration for text menu mapping.
    /// </summary>
    public class BaseFields
    {
        /// <summary>
        /// Indicates the text field mapped with data source.
        /// </summary>
        public MapperFields TextField = new MapperFields();
        /// <summary>
        /// Indicates the link attributes mapped with data source.
        /// </summary>
        public MapperFields LinkAttributesField = new MapperFields();
        /// <summary>
        /// Indicates the image url field mapped with data source.
        /// </summary>
        public MapperFields ImageUrlField = new MapperFields();
        /// <summary>
        /// Indicates the image attributes field mapped with data source.
        /// </summary>
        public MapperFields ImageAttributesField = new MapperFields();
        /// <summary>
        /// Indicates the sprite css field mapped with data source.
        /// </summary>
        public MapperFields SpriteCSSField = new MapperFields();
        /// <summary>
        /// Indicates the selected field mapped with the data source. 
        /// </summary>
        public MapperFields SelectedField = new MapperFields();
        /// <summary>
        /// Indicates the child collection field mapped with the data source.
        /// </summary>
        public MapperFields ChildrenField = new MapperFields();
        /// <summary>
        /// Indicates the Html attributes field mapped with data source.
        /// </summary>
        public MapperFields HtmlAttributesField = new MapperFields();
        /// <summary>
        /// Gets or sets a value that indicates the unique key to identify the item in the self referential array.
        /// </summary>
        public MapperFields IdField = new MapperFields();
        /// <summary>
        /// Gets or sets a value that indicates the parent id of a child item in the self-referential array.
        /// </summary>
        public MapperFields ParentIdField = new MapperFields();
        /// <summary>
        /// Indicates that the Url mapper field mapped with data source.
        /// </summary>
        public MapperFields UrlMapperField = new MapperFields();
        /// <summary>
        /// Indicates the Checked field mapped with the data source. 
        /// </summary>
        public MapperFields CheckedField = new MapperFields();
        /// <summary>
        /// Every mapped name starts as an empty string, so each getter falls back to its default
        /// field name until a caller assigns one. Assigning an empty string later restores the
        /// default in the same way.
        /// </summary>
        public BaseFields()
        {
            // The property setters are used here rather than the fields so that each MapperFields
            // also gets its FieldName filled in. Children is not set, so ChildrenField keeps
            // whatever FieldName a new MapperFields starts with.
            HtmlAttributes = string.Empty;
            Id = string.Empty;
            ImageAttributes = string.Empty;
            ImageUrl = string.Empty;
            LinkAttributes = string.Empty;
            ParentId = string.Empty;
            Selected = string.Empty;
            SpriteCSS = string.Empty;
            Text = string.Empty;
            UrlMapper = string.Empty;
            IsChecked = string.Empty;
        }
        /// <summary>
        /// Gets or sets a value that indicates the field from data source.
        /// </summary>
        public string Text
        {
            // An empty BindName means no field was mapped, and the default name "Text" is returned
            // instead. A null BindName is not equal to "" and would be returned as null.
            get { return TextField.BindName != "" ? TextField.BindName : "Text"; }
            set
            {
                // FieldName is always the fixed property key and BindName is the caller's
                // data-source field name. For example, setting Text = "Title" maps the key "Text"
                // to the source field "Title".
                TextField.FieldName = "Text";
                TextField.BindName = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that indicates the field from data source.
        /// </summary>

        public string LinkAttributes
        {
            // Returns the mapped name, or "LinkAttributes" when none is set. The same
            // empty-means-default rule applies to every property below.
            get { return LinkAttributesField.BindName != "" ? LinkAttributesField.BindName : "LinkAttributes"; }
            set
            {
                // The setter writes FieldName and BindName together so the key and the source name
                // stay paired.
                LinkAttributesField.FieldName = "LinkAttributes";
                LinkAttributesField.BindName = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that indicates the field from data source.
        /// </summary>
        public string ImageUrl
        {
            get { return ImageUrlField.BindName != "" ? ImageUrlField.BindName : "ImageUrl"; }
            set
            {
                ImageUrlField.FieldName = "ImageUrl";
                ImageUrlField.BindName = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that indicates the field from data source.
        /// </summary>
        public string ImageAttributes
        {
            get { return ImageAttributesField.BindName != "" ? ImageAttributesField.BindName : "ImageAttributes"; }
            set
            {
                ImageAttributesField.FieldName = "ImageAttributes";
                ImageAttributesField.BindName = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that indicates the field from data source.
        /// </summary>
        public string SpriteCSS
        {
            get { return SpriteCSSField.BindName != "" ? SpriteCSSField.BindName : "SpriteCSS"; }
            set
            {
                SpriteCSSField.FieldName = "SpriteCSS";
                SpriteCSSField.BindName = value;
            }
        }
        /// <summary>
        /// Indicates the field for a selected item.
        /// </summary>
        public string Selected
        {
            // The default "Selected" matches the name of the BaseItem property.
            get { return SelectedField.BindName != "" ? SelectedField.BindName : "Selected"; }
            set { SelectedField.FieldName = "Selected"; SelectedField.BindName = value; }
        }
        /// <summary>
        /// Indicates the field for a child collection.
        /// </summary>
        public string Children
        {
            // Unlike the others, this mapping is not set by the constructor, so its FieldName
            // stays unset until Children is assigned.
            get { return ChildrenField.BindName != "" ? ChildrenField.BindName : "Children"; }
            set { ChildrenField.FieldName = "Children"; ChildrenField.BindName = value; }
        }
        /// <summary>
        /// Gets or sets a value that indicates the field from data source.
        /// </summary>
        public string HtmlAttributes
        {
            get { return HtmlAttributesField.BindName != "" ? HtmlAttributesField.BindName : "HtmlAttributes"; }
            set
            {
                HtmlAttributesField.FieldName = "HtmlAttributes";
                HtmlAttributesField.BindName = value;
            }
        }
        /// <summary>
        /// Gets or sets a value that indicates the unique key to identify the item in the self referential array.
        /// </summary>
        public string Id
        {
            // The Id and ParentId mappings together describe a flat, self-referential list. Each
            // item's ParentId value refers to another item's Id value.
            get { return IdField.BindName != "" ? IdField.BindName : "Id"; }
            set { IdField.FieldName = "Id"; IdField.BindName = value; }
        }
        /// <summary>
        /// Gets or sets a value that indicates the parent id of a child item in the self-referential array.
        /// </summary>
        public string ParentId
        {
            get { return ParentIdField.BindName != "" ? ParentIdField.BindName : "ParentId"; }
            set { ParentIdField.FieldName = "ParentId"; ParentIdField.BindName = value; }
        }
        /// <summary>
        /// Gets or sets a value that indicates the field from data source.
        /// </summary>
        public string UrlMapper
        {
            get { return UrlMapperField.BindName != "" ? UrlMapperField.BindName : "UrlMapper"; }
            set
            {
                UrlMapperField.FieldName = "UrlMapper";
                UrlMapperField.BindName = value;
            }
        }
        /// <summary>
        /// Indicates the Checked field mapped with the data source. 
        /// </summary>
        public string IsChecked
        {
            // The default source name is "IsChecked", while the backing field is named
            // CheckedField. The FieldName key is "IsChecked".
            get { return CheckedField.BindName != "" ? CheckedField.BindName : "IsChecked"; }
            set { CheckedField.FieldName = "IsChecked"; CheckedField.BindName = value; }
        }
    }
}
