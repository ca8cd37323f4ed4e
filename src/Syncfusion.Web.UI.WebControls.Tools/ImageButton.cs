using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Resources;
using Syncfusion.Web.UI.WebControls.Tools.Common.Controls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents a button control, which consists of an image and text, that displays an image on the client computer.
	/// </summary>
	[ToolboxItem(false), Syncfusion.Documentation.DocumentationExcludeAttribute()]
	public class ImageButton:WebControl
	{
		private string imgSrc = "";
		/// <summary>
		/// Gets or sets the image source of ImageButton.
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

		private string text = "";
		/// <summary>
		/// Gets or sets text of ImageButton.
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

		private string title = "";
		/// <summary>
		/// Gets or sets title of ImageButton.
		/// </summary>
		public string Title 
		{ 
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		} 

		/// <summary>
		/// Render ImageButton to the writer.
		/// </summary>
		/// <param name="writer">The writer to render to.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// Attributes added before AddingChildTags belong to the button tag, so all of them
			// must be added before that call.
			using(TagInserter buttonTag = new TagInserter(HtmlTextWriterTag.Button, writer, null))
			{
				if (Width != Unit.Empty)
				{
					writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
				}
				if(Height != Unit.Empty)
				{
					writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
				}
				if(TabIndex != 0)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Tabindex, TabIndex.ToString());
				}
				// The button's click is always cancelled on the client so it never submits the
				// form.
				writer.AddAttribute(HtmlTextWriterAttribute.Onclick, "return false;");
				if(title != String.Empty)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Title, title);
				}

				buttonTag.AddingChildTags();

				// An empty ImgSrc skips the image; a null value would pass this test and write a
				// src attribute.
				if(ImgSrc != String.Empty)
				{
					using(TagInserter imgTag = new TagInserter(HtmlTextWriterTag.Img, writer, buttonTag))
					{
						writer.AddAttribute(HtmlTextWriterAttribute.Src, imgSrc);
					}
				}

				if(text != String.Empty)
				{
					// When both an image and text are present the text is wrapped in a label; text
					// alone is written directly.
					if(ImgSrc != String.Empty)
					{
						writer.RenderBeginTag(HtmlTextWriterTag.Label);
						writer.Write(text);
						writer.RenderEndTag();
					}
					else
					{
						writer.Write(text);
					}
				}	
			}
		}
	}
}
