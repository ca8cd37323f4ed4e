/*
 * Renders an image and/or text inside a borderless, single-cell table. Render copies the control
 * style and strips CssClass, Height and Width from the copy. That shared style goes on the table
 * and, when both an image and text are set, on an inner div. The cell itself receives CssClass,
 * the inline Style entries, optional mouse handlers and, through OnBeforeRenderOuterTableData,
 * Height and Width. Two virtual hooks let subclasses add attributes to the table and to the cell
 * before each tag opens, and RenderImageAndText writes the content.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

using Syncfusion.Web.UI.WebControls.Shared.Common.Controls;


namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Image and text button rendered inside a single-cell table.
    /// </summary>
    [ ToolboxItem( false ) ]
    public class ImgButtonControl : WebControl
    {
        #region members
        private string imgSrc = "";
        private string text = "";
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

        /// <summary>
        /// Script for mousemove on the table cell; when it is null, neither mousemove nor
        /// onmouseout is written, whatever OnMouseOut holds.
        /// </summary>
        private string onMouseMove;
        public string OnMouseMove
        {
            get { return onMouseMove; }
            set { onMouseMove = value; }
        }

        private string onMouseOut;
        public string OnMouseOut
        {
            get { return onMouseOut; }
            set { onMouseOut = value; }

        }

    #endregion

    #region Protected methods

        /// <summary>
        /// Hook for subclasses to queue extra attributes on the outer table; it is called after the
        /// table's own attributes and before the cell is opened.
        /// </summary>
        protected virtual void OnBeforeRenderOuterTable( HtmlTextWriter writer )
        {
            //base method. 
        }

        /// <summary>
        /// By default writes Height and Width as HTML attributes on the cell, because they were
        /// cleared from the style copied to the table and the div.
        /// </summary>
        protected virtual void OnBeforeRenderOuterTableData( HtmlTextWriter writer )
        {
            if( !Height.IsEmpty )
                writer.AddAttribute( HtmlTextWriterAttribute.Height, Height.ToString() );
            
            if( !Width.IsEmpty )
                writer.AddAttribute( HtmlTextWriterAttribute.Width, Width.ToString() );
        }

        protected override void Render( HtmlTextWriter writer )
        {   
            // This style will be used when RenderDiv and RenderImage is called. 	
            Style parentStyle = new Style();
            // Clearing CssClass, Height and Width from the copy keeps those three on the cell
            // only, so they are not repeated on the table or the inner div.
            parentStyle.CopyFrom( ControlStyle );
            parentStyle.CssClass = "";
            parentStyle.Height = Unit.Empty;
            parentStyle.Width = Unit.Empty; 

            // Outer table.
            using( TagInserter ot = new TagInserter( HtmlTextWriterTag.Table, writer, null ) )
            {
                writer.AddAttribute( HtmlTextWriterAttribute.Cellpadding, "0" );                
                writer.AddAttribute( HtmlTextWriterAttribute.Cellspacing, "0" );
                writer.AddAttribute( HtmlTextWriterAttribute.Border, "0" );
                writer.AddAttribute( HtmlTextWriterAttribute.Align, "absmiddle" );
                
                // Add similar style attributes.
                parentStyle.AddAttributesToRender( writer );
                // Runs after the shared style is queued, so subclass attributes join the table tag
                // before it is written.
                OnBeforeRenderOuterTable( writer );

                using( TagInserter otd = new TagInserter( HtmlTextWriterTag.Td, writer, ot ) )
                {
                    // Add more style attributes.
                    if( CssClass != string.Empty )
                        writer.AddAttribute( HtmlTextWriterAttribute.Class, CssClass );

                    // Inline entries from the Style collection go on the cell only.
                    foreach( string str in Style.Keys )
                       writer.AddStyleAttribute( str, Style[ str ] );

                    if( onMouseMove != null )
                    {
                        writer.AddAttribute( "onmousemove", onMouseMove );
                        writer.AddAttribute( "onmouseout", onMouseOut );
                    }

                    OnBeforeRenderOuterTableData( writer );
                    // Ends the cell's attribute list; everything rendered after this call is
                    // content of the td.
                    otd.AddingChildTags();
                    // Now render inner DIV(s). Outer(TABLE) and inner(DIV) use different style contents.
                    bool bHasText = imgSrc != "" && text != "";

                    // True only when both an image and text are set: ImgSrc i.gif with Text Go
                    // gets the aligned div carrying the shared style. With either value missing,
                    // the content goes straight into the cell.
                    if( bHasText )
                        using( TagInserter div = new TagInserter( HtmlTextWriterTag.Div, writer, otd ) )
                        {
                            
                            // We render DIV for to have the same result in Opera and Mozilla.
                            writer.AddAttribute( HtmlTextWriterAttribute.Align, "absmiddle" );
                            parentStyle.AddAttributesToRender( writer );
                            div.AddingChildTags();
                            RenderImageAndText( writer );
                        }
                    else
                        RenderImageAndText( writer );
                }
            }
        }

        /// <summary>
        /// Writes the img first and the text after it, skipping whichever is empty; with both empty
        /// the cell stays empty.
        /// </summary>
        private void RenderImageAndText( HtmlTextWriter writer )
        {
            if( imgSrc != "" )
            {
                writer.AddAttribute( HtmlTextWriterAttribute.Src, imgSrc );
                writer.RenderBeginTag( HtmlTextWriterTag.Img );
                writer.RenderEndTag();
            }
            //  Render text.
            if( text != "" )
                writer.Write( text );
        }

        #endregion
    }
}
