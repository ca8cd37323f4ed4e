/*
 * Renders a single button element whose onclick returns false, with optional size, tab index,
 * title and CSS class. Of the custom attributes only btnName, disabled, onmouseout and onmouseover
 * are copied onto the button. Inside the button it places an optional img that repeats the two
 * mouse handlers, then the text, which is wrapped in a label only when an image is present. Each
 * tag's attributes are queued on the writer before that tag's child content begins.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

using Syncfusion.Web.UI.WebControls.Shared.Common.Controls;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Button rendered as an HTML button tag with an optional image and text.
    /// </summary>
    [ ToolboxItem( false ) ]
    public class ImageButton : WebControl
    {

        #region Private members

        /// <summary>
        /// An empty string means not rendered: Render skips the img, the text and the title when
        /// they equal string.Empty.
        /// </summary>
        private string imgSrc = "";
        private string text = "";
        private string title = "";

        #endregion

        #region Public properties

        public string ImgSrc
        {
            get { return imgSrc; }
            set { imgSrc = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        #endregion

        #region Protected methods

        protected override void Render( HtmlTextWriter writer )
        {
            // A null parent marks the button as the outermost tag; the img inserter below receives
            // tIO as its parent.
            using( TagInserter tIO = new TagInserter( HtmlTextWriterTag.Button, writer, null ) )
            {
                // Write properties.
                if( Width != Unit.Empty )
                    writer.AddStyleAttribute( HtmlTextWriterStyle.Width, Width.ToString() );
                if( Height != Unit.Empty )
                    writer.AddStyleAttribute( HtmlTextWriterStyle.Height, Height.ToString() );

                // TabIndex 0 is the WebControl default, so no tabindex attribute is emitted for
                // it.
                if( TabIndex != 0 )
                    writer.AddAttribute( HtmlTextWriterAttribute.Tabindex, TabIndex.ToString() );

                // Returning false from onclick cancels the button's default action, such as
                // submitting an enclosing form.
                writer.AddAttribute( HtmlTextWriterAttribute.Onclick, "return false;" );

                if( title != string.Empty )
                    writer.AddAttribute( HtmlTextWriterAttribute.Title, title );

                if( CssClass != string.Empty )
                    writer.AddAttribute( HtmlTextWriterAttribute.Class, CssClass );

                // Copy supported attributes from the attribute collection.
                string sOnMouseOut = string.Empty, sOnMouseOver = string.Empty;
                // Only these four keys are copied; any other entry in Attributes is left out of
                // the output.
                foreach( string k in Attributes.Keys )
                {                                        
                    switch( k )
                    {
                        case "btnName":
                            writer.AddAttribute( "btnName", Attributes[k] );
                            break;

                        case "disabled":
                            writer.AddAttribute( HtmlTextWriterAttribute.Disabled, Attributes[k] );
                            break;

                        case "onmouseout":
                            // Kept so the same handler can be repeated on the inner img.
                            sOnMouseOut = Attributes[k];
                            writer.AddAttribute( "onmouseout", sOnMouseOut );
                            break;

                        case "onmouseover":
                            sOnMouseOver = Attributes[k];
                            writer.AddAttribute( "onmouseover", sOnMouseOver );
                            break;
                    }
                }

                // Every button attribute must be queued before this call so it lands on the button
                // tag and not on a child tag.
                tIO.AddingChildTags();
                {
                    if( ImgSrc != string.Empty )
                    {
                        using( TagInserter img = new TagInserter( HtmlTextWriterTag.Img, writer, tIO ) )
                        {
                            writer.AddAttribute( HtmlTextWriterAttribute.Src, imgSrc );
                            // Repeats the button's mouse handlers on the image element when they
                            // were supplied.
                            if( !Utilities.IsStringEmpty( sOnMouseOut ) )
                                writer.AddAttribute( "onmouseout", sOnMouseOut );
                            if( !Utilities.IsStringEmpty( sOnMouseOver ) )
                                writer.AddAttribute( "onmouseover", sOnMouseOver );
                        }
                    }

                    // With an image, the text goes in a label after it: ImgSrc a.gif with Text
                    // Save gives an img followed by a label containing Save. Without an image,
                    // Save is written directly inside the button.
                    if( text != string.Empty )
                        if( ImgSrc != string.Empty )
                        {
                            writer.RenderBeginTag( HtmlTextWriterTag.Label );
                            writer.Write( text );
                            writer.RenderEndTag();
                        }
                        else
                            writer.Write( text );

                }
            }
        }
        #endregion
    }

}
