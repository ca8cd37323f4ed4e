/*
 * Renders one slide of a Rotator. The container holds a data item and its row number. At render
 * time it wraps its child controls in markup chosen by the parent's rotation type and scroll
 * direction. In design mode only the children are written. Otherwise the slide becomes a table row
 * and cell, a bare cell, or a div, carrying the parent's slide CSS class and an id built from the
 * parent's client ID and the row number.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.ComponentModel.Design;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// This SlideTemplateContainer class is used to hold the content of a single slide.
    /// </summary>
    [ToolboxItem(false)]
    public class SlideTemplateContainer : WebControl, INamingContainer
    {                
        /// <summary>
        /// Row number appended to the slide id, so with a parent ClientID of "Rotator1" and rowNo 3
        /// the id is "Rotator1_Slide3".
        /// </summary>
        private int rowNo = 0;

		private Rotator parentControl = null;

		private object _dataItem;

		public SlideTemplateContainer(object dataItem, Rotator parentControl, int rowNo)
        {
			this.parentControl = parentControl;
			this.DataItem =dataItem;
            this.rowNo = rowNo;            
        }

        /// <summary>
        /// This method is used to render the slide contained in rotator control.
        /// </summary>
        /// <param name="output">The writer that receives the rendered content.</param>
        /// <seealso cref="HtmlTextWriter" />		
        protected override void Render(HtmlTextWriter output)
        {
            if (this.parentControl.IsInDesignMode())
            {
                RenderContents(output);
                return;
            }
            // These attributes go on the next tag opened: the Tr when one is opened, otherwise the
            // Td or the Div.
            output.AddAttribute(HtmlTextWriterAttribute.Align, "center");
			output.AddAttribute("class", this.parentControl.SlideCssClass);
			output.AddAttribute("id", this.parentControl.ClientID + "_Slide" + this.rowNo.ToString());
            
 
			if (parentControl.RotationType != RotationType.SlideShow)
			{
				// Only Right and Down scrolling wrap the cell in its own row; for other directions
				// the Td is written without a Tr.
				if(parentControl.ScrollDirection == ScrollDirection.Right || parentControl.ScrollDirection == ScrollDirection.Down)
				output.RenderBeginTag(HtmlTextWriterTag.Tr);
				output.RenderBeginTag(HtmlTextWriterTag.Td);
			}
			else
			{
				// For any browser name other than "IE" the slide div starts hidden through an
				// inline visibility style.
				if (Context.Request.Browser.Browser != "IE")
				{
					output.AddStyleAttribute("visibility", "hidden");
				}
				output.RenderBeginTag(HtmlTextWriterTag.Div);

			}
        	
			RenderContents(output);

            output.RenderEndTag();

			// Mirrors the opening branch so that a Tr opened for Right or Down scrolling is closed
			// after its Td.
			if (parentControl.RotationType != RotationType.SlideShow)
			{
				if(parentControl.ScrollDirection == ScrollDirection.Right || parentControl.ScrollDirection == ScrollDirection.Down)
				output.RenderEndTag();
			}
        }

      

        /// <summary>
        /// Data item passed in by the constructor; the property only stores and returns it.
        /// </summary>
        public object DataItem
        {
			get
			{
				return _dataItem;
			}
			set
			{
				this._dataItem = value;
			}
        }
    }
}
