/*
 * Exposes the Rating control on ComponentFactory in two styles. Overloads that take a RatingModel
 * build a Rating and return its markup at once. Overloads that take only a name return a fluent
 * builder that renders later. An anonymous-object attributes argument is turned into a
 * RouteValueDictionary, so each style ends in its dictionary overload. During an Ajax request, the
 * immediate path appends the script manager's render script to the markup.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Routing;
using System.Collections;
using System;
using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Tools;


namespace Syncfusion.Mvc.Tools
{
    public static class MvcRatingExtensions
    {
        #region Custom Rating Control

        internal static bool IsAjaxCall(HtmlHelper htmlHelper)
        {
            return htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest();
        }

        public static MvcHtmlString Rating(this ComponentFactory factory, string name, RatingModel model)
        {
            return Rating(factory, name, model, (IDictionary<string, object>)null);
        }
        public static MvcHtmlString Rating(this ComponentFactory factory, string name, RatingModel model, object htmlAttributes)
        {
            return Rating(factory, name, model, new RouteValueDictionary(htmlAttributes));
        }   
        public static MvcHtmlString Rating(this ComponentFactory factory, string name, RatingModel model, IDictionary<string, object> htmlAttributes)
        {
            // Checked before construction because Rating's constructor validates the model by
            // reading its properties.
            if (model == null)
                throw new ArgumentNullException("Rating Model not defined");
            Rating rating = new Rating(name, model, htmlAttributes, factory.htmlHelper);
            if (IsAjaxCall(factory.htmlHelper))
                return MvcHtmlString.Create(rating.RenderControl() + factory.htmlHelper.Syncfusion().ScriptManager().GetRenderScript());
            else
                return  MvcHtmlString.Create(rating.RenderControl());
        }
        /// <summary>
        /// The builder looks up a RatingModel in ViewData under this same name, so settings can
        /// start from view data.
        /// </summary>
        public static IRatingBuilder Rating(this ComponentFactory factory, string name)
        {
            IRatingBuilder builder = new RatingBuilder(name, null, factory.htmlHelper);
            return builder;
        }
        public static IRatingBuilder Rating(this ComponentFactory factory, string name, object htmlAttributes)
        {
            IRatingBuilder builder = new RatingBuilder(name, new RouteValueDictionary(htmlAttributes), factory.htmlHelper);
            return builder;
        }
        public static IRatingBuilder Rating(this ComponentFactory factory, string name, IDictionary<string, object> htmlAttributes)
        {
            IRatingBuilder builder = new RatingBuilder(name, htmlAttributes, factory.htmlHelper);
            return builder;
        }

        #endregion
    }
}
