/*
 * Builds the rich text editor's markup for the designer view. BeginRenderContents first strips the
 * editor's existing child controls, keeping template containers. RenderContents then either fills
 * the IFrame with the editor's Html, builds the panel and rebuilds and repositions the toolbars,
 * or falls back to the non-editable rendering. EndRenderContents finally attaches the assembled
 * parent to the editor's Controls.
 */
using System;

using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

using Syncfusion.Web.UI;

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.XPath;
using System.Web.Compilation;
using System.Xml.Xsl;
using System.Web.Security;

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
    #region HtmlRichTextEditorRenderInDesignTime
    public class HtmlRichTextEditorRenderInDesignTime : HtmlRichTextEditorRenderBase
    {
        #region Constructores

        public HtmlRichTextEditorRenderInDesignTime( RichTextEditor rte )
            : base( rte )
        {

        }

        #endregion

        protected override void BeginRenderContents( Control ctrlParent )
        {
            base.BeginRenderContents( ctrlParent );
            // Runs after the base begin step and before any new content is built, so controls left
            // from an earlier render are gone; template containers and everything under them stay.
            ClearControlsLeavingInstantiatedTemplates( Control );
        }
        protected override void RenderContents( Control ctrlParent )
        {
            base.RenderContents( ctrlParent );
            if ( Control.Editable )
            {
                // Add display content
                ((HtmlContainerControl)IFrame).InnerHtml = Control.Html;

                // Create content elements: Panel with snippet item list and modal windows for Images, 
                // Link, Table and Property Object.
                BuildPanelElement( ctrlParent );

                // Create toolbar during server execution
                RefreshToolBars();


                #region Mueve el control toolbars del ControlsCollection al Controls

                ChangePositionToolBarInControlCollection();

                #endregion 
            }
            else
            {
                RenderNoEditableControl( ctrlParent );
            }
        }

        protected override void EndRenderContents( Control ctrlParent )
        {
            base.EndRenderContents( ctrlParent );
            // The built tree only joins the editor after the base end step, so everything
            // RenderContents added comes with it.
            Control.Controls.Add( ctrlParent );
        }

        protected override Control GetRootHtmlElement()
        {	
            // In DesignTime no create the div for the editor. We need to use a HtmlBlockElement to render correct on designer.
            Control ctrlEl = new Syncfusion.Web.UI.HTML.HtmlBlockElement();
            // The new element is not yet in any control tree, so it is given the editor's Page
            // directly.
            ctrlEl.Page = Control.Page;
            return ctrlEl;
        }

        protected override void BuildPanelElement( Control ctrlParent )
        {
            base.BuildPanelElement( ctrlParent );
            // The snippet item is removed before the postback data is refreshed, so the refresh
            // runs on the panel without it.
            RemoveSnippetItemIfNeeded();

            Control.PostBackData.Refresh();
        }

        protected void ClearControlsLeavingInstantiatedTemplates( WebControl wcRootEl )
        {
            ControlCollection ccControls = wcRootEl.Controls;
            ClearControlsLeavingInstantiatedTemplatesRecursive( ccControls );
        }

        protected void ClearControlsLeavingInstantiatedTemplatesRecursive( ControlCollection ccControls )
        {
            // Walks backward because Remove shifts later items down; going forward would skip the
            // item after each removal.
            for ( int i = ccControls.Count - 1; i >= 0; i-- )
            {
                Control ctrl = ccControls[ i ];

                // Descendants of a non-container are removed first; a container is not descended
                // into. A container nested inside a removed control leaves the tree with that
                // control.
                if ( ctrl.HasControls() && !( ctrl is CommonItemTemplateContainer ) )
                {
                    ClearControlsLeavingInstantiatedTemplatesRecursive( ctrl.Controls );
                }

                // ControlCollection.Remove closes the HTML tag. ControlCollection.Clear
                // is broken, not closing the html tag.
                if ( !( ctrl is CommonItemTemplateContainer ) )
                {
                    ccControls.Remove( ctrl );
                }				
            }
        }
    }
    #endregion
}
