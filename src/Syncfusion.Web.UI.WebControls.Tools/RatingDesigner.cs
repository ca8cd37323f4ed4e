using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using Syncfusion.Web.UI.WebControls.Tools;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Tools.RatingControl;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Control Designer
	/// </summary>
	internal class RatingDesigner : ControlDesigner
	{
		/// <summary>
		/// Filled on first read of ActionLists and reused afterwards, so the rating entries are
		/// added only once.
		/// </summary>
		DesignerActionListCollection actionList;

		/// <summary>
		/// Gets the Rating.
		/// </summary>
		/// <value>The Rating.</value>
		public Rating Rating
		{
			get
			{
				return this.Component as Rating;
			}
		}



		#region ---------- Constructors ----------
		/// <summary>
		/// Initializes a new instance of the <see cref="RatingDesigner"/> class.
		/// </summary>
		public RatingDesigner()
		{
		}

		/// <summary>
		/// Gets Control.
		/// </summary>
		/// <value></value>
		public Rating HostControl
		{
			get
			{
				return ( this.Component as Rating );
			}
		}
		#endregion

		/// <summary>
		/// Gets the Action list collections.
		/// </summary>
		/// <value>The Action list collections.</value>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if( actionList == null )
				{
					// Starts from the base designer's lists so that its standard actions stay in
					// the menu.
					actionList = base.ActionLists;
					actionList.Add( new RatingDesignerActionList( this ) );
				}
				return actionList;
			}
		}

		/// <summary>
		/// Returns the content of the specified System.Web.UI.Design.EditableDesignerRegion.
		/// </summary>
		/// <param name="region">The System.Web.UI.Design.EditableDesignerRegion for which to retrieve content.</param>
		/// <returns>The content of the specified System.Web.UI.Design.EditableDesignerRegion.</returns>
		public override string GetEditableDesignerRegionContent( EditableDesignerRegion region )
		{
			return base.GetEditableDesignerRegionContent( region );
		}

		/// <summary>
		/// Sets the content of the specified System.Web.UI.Design.EditableDesignerRegion with the specified content.
		/// </summary>
		/// <param name="region">The System.Web.UI.Design.EditableDesignerRegion to change.</param>
		/// <param name="content">The content to save.</param>
		public override void SetEditableDesignerRegionContent( EditableDesignerRegion region, string content )
		{
			base.SetEditableDesignerRegionContent( region, content );
		}

		/// <summary>
		/// Returns the HTML markup for this designer at design time.
		/// </summary>
		/// <returns>System.String</returns>
		public override string GetDesignTimeHtml( DesignerRegionCollection regions )
		{
			return base.GetDesignTimeHtml( regions );
		}
	}
}
