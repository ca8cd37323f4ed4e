using System.Web.UI.WebControls;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Web.UI.Design;

namespace Syncfusion.Web.UI.WebControls.Shared.LayoutControl.Designers
{
	/// <summary>
	/// LayoutPanelDesigner
	/// </summary>
	internal class LayoutPanelDesigner : ContainerControlDesigner
	{
		/// <summary>
		/// See <see cref="ControlDesigner.GetDesignTimeHtml"/>.
		/// </summary>
		public override string GetDesignTimeHtml(DesignerRegionCollection regions)
		{
			string sDesignerHtml = GetDesignTimeHtml();
			// A single region is added for the whole panel, after its HTML has been generated.
			CreateEditableRegion(regions);
			return sDesignerHtml;
		}
        public override DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                // This cast assumes the designed component is a LayoutPanel.
                return ((LayoutPanel)this.Component).OwnAutoFormatImpl.GetDesignerAutoFormats();                
            }
        }

		/// <summary>
		/// Create a editable region for the LayoutPanel control.
		/// </summary>
		/// <param name="regions">The region collection to add the editable region to.</param>
		private void CreateEditableRegion(DesignerRegionCollection regions)
		{
			EditableDesignerRegion region = new EditableDesignerRegion(this, "Content");
			region.EnsureSize = true;
			// UserData is set to the designer itself rather than to a control.
			region.UserData = this;
			regions.Add(region);
		}
	}
}
