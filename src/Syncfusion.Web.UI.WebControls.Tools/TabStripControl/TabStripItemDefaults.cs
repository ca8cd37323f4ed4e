namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
    /// <summary>
    /// This class contains default values for Tabstrip item properties.
    /// </summary>
    public class TabStripItemDefaults
    {        
        /// <summary>
        /// Default for <see cref="TabStripItem.Selected"/> property.
        /// </summary>
        public const bool Selected = false;         
        
        /// <summary>
        /// Default for <see cref="TabStripItem.ClientID"/> property.
        /// </summary>
        public const string ClientID = "";
        
        /// <summary>
        /// Default for <see cref="TabStripItem.Text"/> property.
        /// </summary>
        public const string Text = "Item";
        
        /// <summary>
        /// Default for <see cref="TabStripItem.ToolTip"/> property.
        /// </summary>
        public const string ToolTip = "ToolTip";
        
        /// <summary>
        /// Default for <see cref="TabStripItem.ImagePath"/> property.
        /// </summary>
        public const string ImagePath  = "";
        
        /// <summary>
        /// Default for <see cref="TabStripItem.ImageHoverPath"/> property.
        /// </summary>
        public const string ImageHoverPath = "";

        /// <summary>
        /// Default for <see cref="TabStripItem.PageViewID"/> property.
        /// </summary>
        public const string PageViewID = "";

        /// <summary>
        /// Default for <see cref="TabStripItem.ChildItemsPosition"/> property.
        /// </summary>
        public const TabChildItemsPosition ChildItemsPosition = TabChildItemsPosition.Inherit;

        /// <summary>
        /// Default for <see cref="TabStripItem.TextPosition"/> property.
        /// </summary>
        public const TabTextLayout TextPositon = TabTextLayout.Inherit;

        /// <summary>
        /// Default for <see cref="TabStripItem.ChildLayout"/> property.
        /// </summary>
        public const TabLayout ChildLayout = TabLayout.Inherit;

        /// <summary>
        /// Default for <see cref="TabStripItem.ImageAndTextPosition"/> property.
        /// </summary>
        public const TabImageAndTextPosition ImageAndTextPosition = TabImageAndTextPosition.Inherit;

        /// <summary>
        /// Default for <see cref="TabStripItem.ClientSideOnItemSelect"/> property.
        /// </summary>
        public const string ClientSideOnItemSelect = "";
       
        /// <summary>
        /// Default for <see cref="TabStripItem.ClientSideOnItemMouseOver"/> property.
        /// </summary>
        public const string ClientSideOnItemMouseOver = "";
        
        /// <summary>
        /// Default for <see cref="TabStripItem.ClientSideOnItemMouseOut"/> property.
        /// </summary>
        public const string ClientSideOnItemMouseOut = "";
         
        /// <summary>
        /// Default for <see cref="TabStripItem.Look"/> property.
        /// </summary>
        public const string Look = "";

        /// <summary>
        /// Default for <see cref="TabStripItem.LookDisabled"/> property.
        /// </summary>
        public const string LookDisabled = "";

        /// <summary>
        /// Default for <see cref="TabStripItem.KeyboardShortcut"/> property.
        /// </summary>
        public const string KeyboardShortcut = "";
        
        /// <summary>
        /// Default for <see cref="TabStripItem.Disabled"/> property.
        /// </summary>
        public const bool Disabled = false;

        /// <summary>
        /// Default for <see cref="TabStripItem.TextAlign"/> property.
        /// </summary>
        public const TabTextAlign TextAlign = TabTextAlign.Inherit;

        /// <summary>
        /// The private constructor means no instance can be made; the constants are only read
        /// through the type name. Because they are const, their values are copied into each
        /// assembly that uses them at compile time, so changing one here only takes effect once
        /// those callers are rebuilt. The enum defaults are Inherit, so an item takes those
        /// settings from its parent unless it sets them itself. Text and ToolTip hold placeholder
        /// words, while the paths, IDs, client-side handlers and looks are empty strings, which
        /// means none is set.
        /// </summary>
        private TabStripItemDefaults()
        {
            // hide the constructor of this helper class
        }
    }
}
