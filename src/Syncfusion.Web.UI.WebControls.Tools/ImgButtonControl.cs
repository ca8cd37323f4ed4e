using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common.Controls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// The control to represents a like button, which consists of an image and text, that displays an image on the client computer.
	/// This control is usefull to render buttons with value into style for in up/down calendar,color picker button etc instead of using css.
	/// </summary>
	[ToolboxItem(false)]
	public class ImgButtonControl : WebControl
	{
		#region Variable declarations
		private string imgSrc	= "";
		private string text		= "";
		#endregion

		#region Public Property declarations

		/// <summary>
		/// Gets or sets the image source of ImgButtonControl.
		/// </summary>
		public string ImgSrc 
		{ 
			get
			{
				return imgSrc;
			}
			set
			{
				imgSrc = value;
			}
		} 

		/// <summary>
		/// Gets or sets text of ImgButtonControl.
		/// </summary>
		public string Text 
		{ 
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		} 

		private string onMouseMove = null;
		/// <summary>
		/// Gets or sets the client onmousemove handler of ImgButtonControl.
		/// </summary>
		public string OnMouseMove 
		{ 
			get
			{
				return onMouseMove;
			}
			set
			{
				onMouseMove = value;
			}
		} 
		
		private string onMouseOut = null;
		/// <summary>
		/// Gets or sets the client onmouseout handler of ImgButtonControl.
		/// </summary>
		public string OnMouseOut 
		{ 
			get
			{
				return onMouseOut;
			}
			set
			{
				onMouseOut = value;
			}
		}
		#endregion

		/// <summary>
		/// This method is called to add custom tags on rendering outer table.
		/// </summary>
		/// <param name="writer">The HtmlTextWriter to  write.</param>
		protected virtual void OnBeforeRenderOuterTable(HtmlTextWriter writer)
		{
		}
		
		/// <summary>
		/// This method is called to add custom tags on rendering data of outer table.
		/// </summary>
		/// <param name="writer">The HtmlTextWriter to  write.</param>
		protected virtual void OnBeforeRenderOuterTableData(HtmlTextWriter writer)
		{
			if(!Height.IsEmpty)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Height, Height.ToString());
			}
			
			if(!Width.IsEmpty)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Width, Width.ToString());
			}
			
		}

		/// <summary>
		/// Render ImgButtonControl to the writer.
		/// </summary>
		/// <param name="writer">The writer to render to.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// The inner style copies the control style but drops class and size, so those apply
			// only to the outer cell and are not repeated on inner elements.
			Style	innerStyle = new Style();
			innerStyle.CopyFrom(this.ControlStyle);
			innerStyle.CssClass	= "";
			innerStyle.Height	= Unit.Empty;
			innerStyle.Width	= Unit.Empty;

			using(TagInserter outerTable = new TagInserter(HtmlTextWriterTag.Table, writer, null))
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
				writer.AddAttribute(HtmlTextWriterAttribute.Align, "absmiddle");
				// Attributes must be added before OnBeforeRenderOuterTable and before the table
				// tag opens, because the opening tag takes every pending attribute.
				innerStyle.AddAttributesToRender(writer);
				
				OnBeforeRenderOuterTable(writer);

				using(TagInserter outerTD = new TagInserter(HtmlTextWriterTag.Td, writer, outerTable))
				{
					if(CssClass != String.Empty)
					{
						writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
					}


					// Inline styles are copied onto the cell one key at a time, so the cell
					// carries the control's own style entries.
					foreach (string key in this.Style.Keys)
					{
						writer.AddStyleAttribute(key, this.Style[key]);
					}


					// onmouseout is written only when onmousemove is set, so a mouse-out handler
					// alone is never rendered.
					if(onMouseMove != null)
					{
						writer.AddAttribute("onmousemove", onMouseMove);
						writer.AddAttribute("onmouseout", onMouseOut);
					}

					OnBeforeRenderOuterTableData(writer);

					// After this point further AddAttribute calls go to child tags, so
					// OnBeforeRenderOuterTableData must run before it.
					outerTD.AddingChildTags();

					// The extra div wrapper is used only when there is both an image and text; a
					// single item goes straight into the cell.
					bool isBoth = (imgSrc != "" && text != "");
					if(isBoth)
					{
						using(TagInserter innerDiv = new TagInserter(HtmlTextWriterTag.Div, writer, outerTD))
						{
							writer.AddAttribute(HtmlTextWriterAttribute.Align, "absmiddle");
							innerStyle.AddAttributesToRender(writer);
							innerDiv.AddingChildTags();
							RenderImageAndText(writer);
						}
					}
					else
					{
						RenderImageAndText(writer);
					}
				}
			}
		}
		private void RenderImageAndText(HtmlTextWriter writer)
		{
			// A null imgSrc or text counts as non-empty here; a null text is passed to Write.
			if(imgSrc != "")
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Src, imgSrc);
				writer.RenderBeginTag(HtmlTextWriterTag.Img);
				writer.RenderEndTag();
			}
			if(text != "")
			{
				writer.Write(text);
			}
		}
	}
}
