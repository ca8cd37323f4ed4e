/*
 * Builds the child controls for one drop-down menu entry from an OfficeUIButtonItems source during
 * OnInit: an outer div holding an image div, then a text div with the main label and an extra
 * label.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Shared
{	
	/// <summary>
	/// It is custom control that is used to render OfficeUIButtonAdv instance.
	/// </summary>
	internal class MenuItemRenderer : Panel, INamingContainer
	{
		/// <summary>
		/// Creates an instance of MenuItemRenderer.
		/// </summary>
		/// <param name="src">Parent OfficeUIButtonItems.</param>
		public MenuItemRenderer(OfficeUIButtonItems src)
		{			
			_src = src;
		}		

		private OfficeUIButtonItems _src;
		private HtmlBlockElement ButtonDiv;

		protected override void OnInit(EventArgs e) 
		{
			string clientid = this.ClientID;
			string arrangement = "imagebeforetext";
			ButtonDiv = new HtmlBlockElement();
            // ID starts as null, so += yields just "ButtonAdv"; being inside an INamingContainer
            // keeps these child IDs from clashing across several renderers.
            ButtonDiv.ID += "ButtonAdv"; 
            HtmlGenericControlEx.SetClassName(ButtonDiv, "officeuibutton_menutable"); 
			this.Controls.Add(ButtonDiv);

			HtmlBlockElement ImageDiv = new HtmlBlockElement();
			ImageDiv.ID += "ImageDiv";			
			// With the fixed arrangement the class becomes "officeuibutton_image_imagebeforetext";
			// the image div is added before the text div so the markup order matches.
			HtmlGenericControlEx.SetClassName(ImageDiv, "officeuibutton_image_" + arrangement );			
			ButtonDiv.Controls.Add(ImageDiv);

			Image image = new Image();			
			image.ImageUrl = _src.ImageUrl;								
			ImageDiv.Controls.Add(image);

			// DivElement generation.
			HtmlBlockElement div = new HtmlBlockElement();
            div.ID += "TextDiv";			
			HtmlGenericControlEx.SetClassName(div, "officeuibutton_text_" + arrangement );
			
			Label label = new Label();
			label.ID += "InnerText";
			label.Text = _src.Text;
			ButtonDiv.Controls.Add(div);
			div.Controls.Add(label);
							
			if (_src.ExtraText != null)
			{
				Label extraLabel = new Label();
				HtmlGenericControlEx.SetClassName(extraLabel, "officeuibutton_extratext_" + arrangement);
				// Label text is written without HTML encoding, so the leading break tag renders as
				// a line break above the extra text.
				extraLabel.Text = @"<br />" + _src.ExtraText;
				div.Controls.Add(extraLabel);
			}
		}
	}
}
