/*
 * Overrides Template only to attach designer and parsing attributes: it is hidden from the
 * property grid, persisted as inner markup, and given ToolBarTemplateContainer as its container
 * type.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using System.Drawing.Design;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using System.Windows.Forms.Design;
using Syncfusion.Web.UI.WebControls.Tools.ToolBar;
namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	public class TemplateControl : TemplateControlBase
	{
		[Browsable(false),
		PersistenceMode(PersistenceMode.InnerProperty),
		TemplateContainer(typeof(ToolBarTemplateContainer))]
		public override ITemplate Template
		{
			// The getter and setter pass straight through to the base property.
			get
			{
				return base.Template;}
			set
			{
				base.Template = value;}
		}
	}
}
