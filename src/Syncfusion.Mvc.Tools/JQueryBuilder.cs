using System.Collections.Generic;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Base for fluent builders. The constraint makes TBuilder a subclass of this type, so each
    /// setter can return the derived builder and chaining keeps the derived builder's own methods.
    /// </summary>
    public abstract class jQueryBuilder<TBuilder, TModel> : IjQueryBuilder<TBuilder>
        where TBuilder : jQueryBuilder<TBuilder, TModel>
        where TModel : jQueryModel
    {
        public TModel Model { get; set; }
        protected HtmlHelper htmlHelper { get; set; }
        protected string Id { get; set; }
        protected IDictionary<string, object> htmlAttributes { get; set; }

        public jQueryBuilder(string id, TModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            this.Id = id;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            // A TModel found in ViewData under the id takes precedence over the model passed in,
            // and is then changed in place by the setters.
            var m = htmlHelper.ViewData.Eval(id);
            if (m != null && m is TModel)
                this.Model = m as TModel;
            else
                this.Model = model;
        }

        /// <summary>
        /// Specifies the Auto format of the control.
        /// </summary>
        /// <param name="skin">Skin to apply.</param>
        public TBuilder AutoFormat(Skins skin)
        {
            TModel m = Model;
            m.AutoFormat = skin;
            return this as TBuilder;
        }

        /// <summary>
        /// Specifies the jQuery Auto format of the control.
        /// </summary>
        /// <param name="skin">jQuery skin to apply.</param>
        public TBuilder jQueryAutoFormat(jQuerySkins skin)
        {
            TModel m = Model;
            m.jQueryAutoFormat = skin;
            return this as TBuilder;
        }

        /// <summary>
        /// Specifies the Key for Set No Conflict
        /// </summary>
        public TBuilder NoConflictKey(string noConflictKey)
        {
            TModel m = Model;
            m.NoConflictKey = noConflictKey;
            return this as TBuilder;
        }

    }
}
