using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using System.ComponentModel;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Represents a template control for TreeView.
    /// </summary>
    [ToolboxItem(false), PersistChildren(false), ParseChildren(true)]
    public class TreeViewTemplateControl : TemplateControlBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="TreeViewTemplateControl"/> class.
        /// </summary> 
        public TreeViewTemplateControl() : base() { }
        #endregion

        #region Template
        /// <summary>
        /// Gets or sets the <see cref="TreeViewNodeTemplateContainer"/>, which provide a temporary container to specifies the markup text and server control.
        /// </summary>
        /// <returns>A <see cref="TreeViewNodeTemplateContainer"/> that contains the current content of the areas of the TreeView, including Node text and Tooltip.</returns>
        [Browsable(false)]
        [TemplateContainer(typeof(TreeViewNodeTemplateContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public override ITemplate Template
        {
            // Returns whatever the base class holds, which is null until a template is assigned.
            get
            {
                return base.Template;
            }
            // Parsed from inner markup because the class uses ParseChildren(true) and the property
            // is persisted as an inner property.
            set
            {
                base.Template = value;
            }
        }
        #endregion
    }
}
