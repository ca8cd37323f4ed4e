/*
 * Designer for ToolBar. It offers a single "Build Toolbar..." verb, which opens
 * ToolBarDesignerEditor on the component. At design time it renders the control's normal HTML when
 * the toolbar has items, and a placeholder hint when it has none.
 */
using System;
using System.Web.UI ;
using System.Web.UI.Design ;
using System.ComponentModel ;
using System.ComponentModel.Design ;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.ToolBar.Controls.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers
{
	public class ToolBarDesigner : ControlDesigner
    {
		const string c_sEmptyDesignTimeHtmlMessage = "Right-click and select Build Toolbar for a quick start." ;
		const string c_sToolBarText_BuildToolBar = "Build Toolbar..." ;

		DesignerVerbCollection m_dvcVerbs ;
		/// <summary>
		/// Builds the verb collection once, so Verbs returns the same instance on every call.
		/// </summary>
		public ToolBarDesigner()
		{
			DesignerVerb[] verbs = new DesignerVerb[1];
			verbs[0] = new DesignerVerb( c_sToolBarText_BuildToolBar,
				new EventHandler( this.OnBuildToolBar ) );
			m_dvcVerbs = new DesignerVerbCollection( verbs );
		}

		/// <summary>
		/// Sobrecarga de Verbs.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				return m_dvcVerbs ;
			}
		}

		/// <summary>
		/// Returns an empty string when the component is not a ToolBar; with zero items it returns
		/// the placeholder instead of rendering an empty toolbar.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			string sDTHtml = string.Empty ;
			if( this.Component is ToolBar )
			{
				ToolBar tbControl = this.Component as ToolBar ;
				if( 0 < tbControl.Items.Count )
				{
					sDTHtml = base.GetDesignTimeHtml() ;
				}
				else
				{
					sDTHtml = GetEmptyDesignTimeHtml() ;
				}		
			}
			return sDTHtml ;
		}
		
		protected override string GetEmptyDesignTimeHtml()
		{
			return this.CreatePlaceHolderDesignTimeHtml( c_sEmptyDesignTimeHtmlMessage ) ;
		}
		
		/// <summary>
		/// Hands the component to the component editor, which edits a clone and copies it back only
		/// on OK.
		/// </summary>
		private void OnBuildToolBar( object sender, EventArgs e )
		{
			ToolBarDesignerEditor transDspWnd = new ToolBarDesignerEditor() ;
			transDspWnd.EditComponent( this.Component );
		}
	}
}
