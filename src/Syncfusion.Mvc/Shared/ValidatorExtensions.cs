using System;
using System.Web.Mvc;
using System.Web;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Extension methods that create the Validator.
    /// </summary>
    public static class ValidatorExtensions
    {
        /// <summary>
        /// A request counts as Ajax only when X-Requested-With is exactly "XMLHttpRequest".
        /// </summary>
        internal static bool IsAjaxCall(HtmlHelper htmlHelper)
        {
            if (htmlHelper.ViewContext.Controller.ControllerContext.HttpContext.Request.Headers["X-Requested-With"] == "XMLHttpRequest")
                return true;
            return false;
        }

        /// <summary>
        /// Creates a validator.
        /// </summary>
        /// <param name="factory">The component instance.</param>
        /// <param name="viewdatakey">The view data key.</param>
        /// <returns></returns>
        public static MvcHtmlString Validator(this ComponentFactory factory, string targetID, string viewdatakey)
        {
            ValidatorModel model;
            // A view data value that is missing or not a ValidatorModel falls back to a model with
            // the default settings.
            object viewModel = factory.htmlHelper.ViewData.Eval(viewdatakey);
            if (viewModel != null && viewModel is ValidatorModel)
                model = viewModel as ValidatorModel;
            else
                model = new ValidatorModel();
            return Validator(factory, targetID, model);
        }

        /// <summary>
        /// Creates a validator.
        /// </summary>
        /// <param name="factory">The component instance.</param>
        /// <param name="targetID">target ID</param>
        /// <param name="model">validationmodel</param>
        /// <returns></returns>
        public static MvcHtmlString Validator(this ComponentFactory factory, string targetID, ValidatorModel model)
        {
            if (model == null) throw new ArgumentNullException("Validator Model cannot be null");
            MvcValidator textbox = new MvcValidator(factory.htmlHelper, targetID, model);
            // Ajax responses get the registered scripts appended, since no later script block will
            // run them.
            if (IsAjaxCall(factory.htmlHelper))
                return MvcHtmlString.Create(textbox.RenderControl() + MvcStaticResourceManagerHelper.ScriptManager(factory.htmlHelper.Syncfusion()).GetRenderScript());
            else
                return MvcHtmlString.Create(textbox.RenderControl());
        }
        /// <summary>
        /// Creates a validator builder.
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="controlId"></param>
        /// <returns></returns>
        public static IValidatorBuilder Validator(this ComponentFactory factory, string controlId)
        {
            IValidatorBuilder control = new ValidatorBuilder(controlId, factory.htmlHelper);
            return control;
        }

    }

}
