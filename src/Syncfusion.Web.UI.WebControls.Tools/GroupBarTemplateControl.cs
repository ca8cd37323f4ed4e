/*
 * Redeclares the inherited Template property so it can carry attributes. The template's container
 * is set to GroupBarItemTemplateContainer, the property is hidden from the property browser, and
 * it is persisted as inner markup.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	public class GroupBarTemplateControl : Common.TemplateControlBase
	{
		[Browsable(false),TemplateContainer(typeof(GroupBarItemTemplateContainer)),PersistenceMode(PersistenceMode.InnerProperty)]
		public override ITemplate Template
		{
			get {return base.Template;}
			set {base.Template = value;}
		}
	}
}
