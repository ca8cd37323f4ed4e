using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    ///  Represents the templated ToolBarItem control on an ASP.NET web page.
    /// </summary>
    public class ToolBarTemplateControl:TemplateControlBase
    {
        /// <summary>
        /// Gets or sets the content template.
        /// </summary>
        /// <value>The template.</value>
        [TemplateContainer(typeof(ToolBarItemTemplateContainer))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(false)]
        public override ITemplate Template
        {
            get
            {
                return base.Template;
            }
            set
            {
                base.Template = value;
            }
        }
    }
}
