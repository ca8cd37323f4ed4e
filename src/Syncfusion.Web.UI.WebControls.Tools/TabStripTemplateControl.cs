#region Imports
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Xml.Serialization;

using Syncfusion.Web.UI.WebControls.Tools.Common;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region TabStripTemplateControl
	/// <summary>
	/// Represents a template control that is supposed to be used for various templates
	/// inside TabStrip control.
	/// </summary>
	public class TabStripTemplateControl : TemplateControlBase
	{
		/// <summary>
		/// Gets or sets template object that is managed by parent.
		/// Applies only at design-time.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TabStripItemTemplateContainer))]
		public override ITemplate Template        
		{
			// Overridden only to add attributes: the template persists as an inner property and
			// binds against TabStripItemTemplateContainer, so binding expressions in it see a
			// TabStripItem.
			get{return base.Template;}
			set{base.Template = value;}
		}
	}
	#endregion
}
