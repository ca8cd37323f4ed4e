/*
 * Exposes eight toolbar-visibility switches of a RichTextEditor as design-time panel entries. The
 * designer calls GetSortedActionItems, which returns a header and one property item per switch,
 * and binds each item to the property of this class whose name matches the item's first argument.
 * Getters read the control directly. Setters write through TypeDescriptor and then refresh the
 * panel. If the component is not a RichTextEditor, HostControl is null and every accessor throws.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using Microsoft.Win32;
using Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl;

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
    internal class RichTextEditorDesignerActionList : DesignerActionList
    {
        /// <summary>
        /// Fetched once in the constructor. Each setter calls Refresh on it, so the panel re-reads
        /// the getters and shows the value that was just set.
        /// </summary>
        private DesignerActionUIService _designerActionUISvc = null;
        /// <summary>
        /// The control being designed. Getters read its properties directly, while setters pass it
        /// as the target of PropertyDescriptor.SetValue.
        /// </summary>
        private RichTextEditor HostControl = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="component"></param>
        public RichTextEditorDesignerActionList(IComponent component)
            : base(component)
        {
            // The 'as' casts yield null instead of throwing when the service or the component type
            // does not match.
            _designerActionUISvc = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
            HostControl = component as RichTextEditor;
        }

        /// <summary>
        /// Get or set Edit toolbar visibiity.
        /// </summary>
        public bool EditToolbar
        {
            get
            {
                // Reads the control's own property, so the panel shows the current state even when
                // it was changed elsewhere, for example in the property grid.
                return HostControl.ShowEditToolbar;
            }
            set
            {
                // Writes through the component's property descriptor instead of assigning
                // HostControl.ShowEditToolbar directly, so the change goes through the component
                // model as a property-grid edit would.
                GetPropertyByName("ShowEditToolbar").SetValue(HostControl, value);
                // Runs after the write, so the refreshed panel shows the new value; with the order
                // swapped it would show the old one.
                _designerActionUISvc.Refresh(Component);
            }
        }

        /// <summary>
        /// Get or set Format toolbar visibiity.
        /// </summary>
        public bool FormatToolbar
        {
            get
            {
                return HostControl.ShowFormatToolbar;
            }
            set
            {
                GetPropertyByName("ShowFormatToolbar").SetValue(HostControl, value);
                _designerActionUISvc.Refresh(Component);
            }

        }

        /// <summary>
        /// Get or set Help toolbar visibiity.
        /// </summary>
        public bool HelpToolbar
        {
            get
            {
                return HostControl.ShowHelpToolbar;
            }
            set
            {
                GetPropertyByName("ShowHelpToolbar").SetValue(HostControl, value);
                _designerActionUISvc.Refresh(Component);
            }
        }

        /// <summary>
        /// Get or set Insert toolbar visibiity.
        /// </summary>
        public bool InsertToolbar
        {
            get
            {
                return HostControl.ShowInsertToolbar;
            }
            set
            {
                GetPropertyByName("ShowInsertToolbar").SetValue(HostControl, value);
                _designerActionUISvc.Refresh(Component);
            }
        }

        /// <summary>
        /// Get or set Standard toolbar visibiity.
        /// </summary>
        public bool StandardToolbar
        {
            get
            {
                return HostControl.ShowStandardToolbar;
            }
            set
            {
                GetPropertyByName("ShowStandardToolbar").SetValue(HostControl, value);
                _designerActionUISvc.Refresh(Component);
            }
        }

        /// <summary>
        /// Get or set Style toolbar visibiity.
        /// </summary>
        public bool StyleToolbar
        {
            get
            {
                return HostControl.ShowStyleToolbar;
            }
            set
            {
                GetPropertyByName("ShowStyleToolbar").SetValue(HostControl, value);
                _designerActionUISvc.Refresh(Component);
            }
        }

        /// <summary>
        /// Get or set Table toolbar visibiity.
        /// </summary>
        public bool TableToolbar
        {
            get
            {
                return HostControl.ShowTableToolbar;
            }
            set
            {
                GetPropertyByName("ShowTableToolbar").SetValue(HostControl, value);
                _designerActionUISvc.Refresh(Component);
            }
        }

        /// <summary>
        /// Get or set Tools toolbar visibiity.
        /// </summary>
        public bool ToolsToolbar
        {
            get
            {
                return HostControl.ShowToolsToolbar;
            }
            set
            {
                GetPropertyByName("ShowToolsToolbar").SetValue(HostControl, value);
                _designerActionUISvc.Refresh(Component);
            }
        }

        /// <summary>
        /// Get the property by using the name.
        /// </summary>
        /// <param name="propName"></param>
        private PropertyDescriptor GetPropertyByName(String propName)
        {
            // The name must match a property of the control exactly. For example,
            // "ShowEditToolbar" returns its descriptor, while a misspelled name makes the indexer
            // return null.
            PropertyDescriptor prop = TypeDescriptor.GetProperties(HostControl)[propName];

            if (null == prop)
            {
                // The second argument is the parameter name, so the missing property's name ends
                // up in ParamName rather than in the message text.
                throw new ArgumentException("Property not found!", propName);
            }

            return prop;
        }

        /// <summary>
        /// Configures the tasks hown by the Smart Tag Panel in Design View.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // Items are shown in the order they are added here: the header first, then the eight
            // toggles.
            DesignerActionItemCollection items = new DesignerActionItemCollection();
           
            DesignerActionHeaderItem showOrHide = new DesignerActionHeaderItem("Show/Hide Toolbars", "Show/Hide Toolbars");
            items.Add(showOrHide);

            // Arguments are member name, display name, category and description. The member name
            // "EditToolbar" must equal a public property of this class, or the panel cannot bind
            // the item.
            DesignerActionPropertyItem editToolbar = new DesignerActionPropertyItem("EditToolbar","Edit Toolbar", "Edit Toolbar", "Shows/Hides Edit Toolbar");
            items.Add(editToolbar);

            DesignerActionPropertyItem formatToolbar = new DesignerActionPropertyItem("FormatToolbar", "Format Toolbar", "Format Toolbar", "Shows/Hides Format Toolbar");
            items.Add(formatToolbar);

            DesignerActionPropertyItem helpToolbar = new DesignerActionPropertyItem("HelpToolbar", "Help Toolbar", "Help Toolbar", "Shows/Hides Help Toolbar");
            items.Add(helpToolbar);

            DesignerActionPropertyItem insertToolbar = new DesignerActionPropertyItem("InsertToolbar", "Insert Toolbar", "Insert Toolbar", "Shows/Hides Insert Toolbar");
            items.Add(insertToolbar);

            DesignerActionPropertyItem standardToolbar = new DesignerActionPropertyItem("StandardToolbar", "Standard Toolbar", "Standard Toolbar", "Shows/Hides Standard Toolbar");
            items.Add(standardToolbar);

            DesignerActionPropertyItem styleToolbar = new DesignerActionPropertyItem("StyleToolbar", "Style Toolbar", "Style Toolbar", "Shows/Hides Style Toolbar");
            items.Add(styleToolbar);

            DesignerActionPropertyItem tableToolbar = new DesignerActionPropertyItem("TableToolbar", "Table Toolbar", "Table Toolbar", "Shows/Hides Table Toolbar");
            items.Add(tableToolbar);

            // Adding a new toggle requires three matching pieces: a property on the control, a
            // wrapper property in this class, and an item whose first argument names that wrapper.
            DesignerActionPropertyItem toolsToolbar = new DesignerActionPropertyItem("ToolsToolbar", "Tools Toolbar", "Tools Toolbar", "Shows/Hides Tools Toolbar");
            items.Add(toolsToolbar);

            // A new collection is built on every call, so later changes to this method take effect
            // the next time the designer asks for items.
            return items;
        }
    }
}
