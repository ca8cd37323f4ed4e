using System.Web.UI.Design;
using System.Web.UI;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl.Designers
{
	/// <summary>
	/// This class is the designer class for the <see cref="SlidingPane"/> class
	/// </summary>
    internal class SlidingPaneDesigner : SplitContainerControlsDesigner
    {
        /// <summary>
        /// Gets FrameCaption.
        /// </summary>
        public override string FrameCaption
        {
            get
            {
                SlidingPane sldPane = Component as SlidingPane;

                // An empty title falls back to the base caption, so the frame never shows a blank
                // caption.
                string sFrameCaption = !Utilities.IsStringEmpty(sldPane.Title) ?
                    sldPane.Title : base.FrameCaption;

                return sFrameCaption;
            }
        }
    }
}
