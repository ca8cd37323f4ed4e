using System;
using System.Web.UI.Design;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl.Designers
{
	/// <summary>
	/// This class is designer class for the <see cref="SplitterBar"/> class
	/// </summary>
    internal class SplitterBarDesigner : ControlDesigner
    {
		#region Overrides

		/// <summary>
		/// Gets a value indicating whether the control can be resized on a design surface
		/// </summary>
        public override bool AllowResize
        {
            get
            {
                // The bar's size follows the splitter layout rather than being set on the design
                // surface.
                return false;
            }
        }

		/// <summary>
		/// Gets the design time html of the control
		/// </summary>
		/// <returns>Design time html</returns>
		public override string GetDesignTimeHtml()
        {
            string sHtml = base.GetDesignTimeHtml();

            Splitter tsHost = (this.Component as SplitterBar).HostControl;

            string sFormat = @"<table {1} cellpadding='0' cellspacing='0'><tr><td>{0}</td></tr></table>";

            // In a vertical layout the wrapping table is stretched to full width so the bar spans
            // the splitter; otherwise no style attribute is written and the table sizes to its
            // content.
            string sStyleAttr = (tsHost.Layout == SplitterLayout.Vertical) ? @"style='width:100%'" : "";

            // Argument order matters: {0} is the base HTML and {1} the optional style attribute.
            string sResult = String.Format(sFormat, sHtml, sStyleAttr);

            return sResult;
        }

		#endregion
	}
}
