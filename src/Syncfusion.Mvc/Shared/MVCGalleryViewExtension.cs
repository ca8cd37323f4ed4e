/*
 * Entry points on ComponentFactory for the gallery view. Overloads that take a GalleryViewModel
 * render at once and return the markup as an MvcHtmlString. Overloads that take only a name return
 * a GalleryViewBuilder to be configured and then rendered. Every htmlAttributes form ends in an
 * IDictionary, and anonymous objects are converted through RouteValueDictionary.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Routing;
using System.Web.Mvc;

namespace Syncfusion.Mvc.Shared
{
    public static class MVCGalleryViewExtension
    {
        internal static bool IsAjaxCall(HtmlHelper htmlHelper)
        {
            return htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest();
        }

        public static MvcHtmlString GalleryView(this ComponentFactory factory, string name, GalleryViewModel model)
        {
            return GalleryView(factory, name, model, (IDictionary<string, object>)null);
        }

        public static MvcHtmlString GalleryView(this ComponentFactory factory, string name, GalleryViewModel model, object htmlAttributes)
        {
            return GalleryView(factory, name, model, new RouteValueDictionary(htmlAttributes));
        }

        /// <summary>
        /// Passes the given model straight to GalleryView, with no view-data lookup here, unlike
        /// the builder path; a null model throws ArgumentNullException.
        /// </summary>
        public static MvcHtmlString GalleryView(this ComponentFactory factory, string name, GalleryViewModel model, IDictionary<string, object> htmlAttributes)
        {
            if (model == null)
                throw new ArgumentNullException("GalleryView Model not defined");

            GalleryView gallery_View = new GalleryView(name, model, htmlAttributes, factory.htmlHelper);
            // Ajax responses also carry the script manager's render script after the markup,
            // matching GalleryViewBuilder.Render.
            if (IsAjaxCall(factory.htmlHelper))
                return MvcHtmlString.Create(gallery_View.RenderControl() + factory.htmlHelper.Syncfusion().ScriptManager().GetRenderScript());
            else
                return MvcHtmlString.Create(gallery_View.RenderControl());
        }

        public static GalleryViewBuilder GalleryView(this ComponentFactory factory, string name)
        {
            // No attributes are passed, so the builder's htmlAttributes stays null.
            GalleryViewBuilder gallery_ViewBuilder = new GalleryViewBuilder(name, null, factory.htmlHelper);
            return gallery_ViewBuilder;
        }        
        
        public static GalleryViewBuilder GalleryView(this ComponentFactory factory, string name, object htmlAttributes)
        {
            GalleryViewBuilder gallery_ViewBuilder = new GalleryViewBuilder(name, new RouteValueDictionary(htmlAttributes), factory.htmlHelper);
            return gallery_ViewBuilder;
        }        
        
        public static GalleryViewBuilder GalleryView(this ComponentFactory factory, string name,IDictionary<string, object> htmlAttributes)
        {
            GalleryViewBuilder gallery_ViewBuilder = new GalleryViewBuilder(name, htmlAttributes, factory.htmlHelper);
            return gallery_ViewBuilder;
        }
    }
}
