using System.Linq.Expressions;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Model builder for a Validator instance.
    /// </summary>
    public class ValidatorBuilder : IValidatorBuilder
    {
        private ValidatorModel _model;
        private HtmlHelper _htmlHelper;
        private string _Id;

        /// <summary>
        /// Initializes the <see cref="ValidatorBuilder"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="htmlHelper">The HTML helper.</param>
        public ValidatorBuilder(string id, HtmlHelper htmlHelper)
        {
            Id = id;
            this.htmlHelper = htmlHelper;
            // An object in view data under the control ID is used only when it is a
            // ValidatorModel; anything else gives a fresh model with the defaults.
            object viewModel = htmlHelper.ViewData.Eval(id);
            if (viewModel != null && viewModel is ValidatorModel)
                Model = viewModel as ValidatorModel;
            else
                Model = new ValidatorModel();

        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value>The model.</value>
        public ValidatorModel Model { get { return _model; } set { _model = value; } }

        HtmlHelper htmlHelper { get { return _htmlHelper; } set { _htmlHelper = value; } }
        string Id { get { return _Id; } set { _Id = value; } }

        /// <summary>
        /// Sets the error message.
        /// </summary>

        /// <returns>Validator builder.</returns>
        public IValidatorBuilder ErrorMessage(string errorMessage)
        {
            this.Model.ErrorMessage = errorMessage;
            return this;
        }

        /// <summary>
        /// Sets the validation expression.
        /// </summary>

        /// <returns>Validator builder.</returns>
        public IValidatorBuilder ValidationExpression(ValidatorModel.Expressions validationExpression)
        {
            this.Model.ValidationExpression = validationExpression;
            return this;
        }

        /// <summary>
        /// Sets the control to validate.
        /// </summary>

        /// <returns>Validator builder.</returns>
        public IValidatorBuilder ControlToValidate(string controlToValidate)
        {
            this.Model.ControlToValidate = controlToValidate;
            return this;
        }
        /// <summary>
        /// Sets the css class used when validation fails.
        /// </summary>

        /// <returns>Validator builder.</returns>
        public IValidatorBuilder ValidationFailedCSS(string validationFailedCSS)
        {
            this.Model.ValidationFailedCSS = validationFailedCSS;
            return this;
        }
        /// <summary>
        /// Sets the custom validation expression.
        /// </summary>

        /// <returns>Validator builder.</returns>
        public IValidatorBuilder CustomValidationExpression(string customValidationExpression)
        {
            this.Model.CustomValidationExpression = customValidationExpression;
            return this;
        }
        /// <summary>
        /// Renders the validator instance.
        /// </summary>
        public void Render()
        {
            // Id is passed as the target, so an empty Id makes MvcValidator throw here.
            MvcValidator grid = new MvcValidator(htmlHelper, Id, Model);
            string html = string.Empty;
            // On an Ajax request the pending scripts are appended to the markup, since the page's
            // own script block is not rendered again.
            if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                html = grid.RenderControl() + MvcStaticResourceManagerHelper.ScriptManager(htmlHelper.Syncfusion()).GetRenderScript();
            else
                html = grid.RenderControl();
            // Markup is written straight to the view output rather than returned.
            StringHelper.WriteTo(htmlHelper, html);
        }

        /// <summary>
        /// ToString renders as a side effect and returns null, so using the builder in a Razor
        /// expression writes the markup once and adds no text.
        /// </summary>
        public override string ToString()
        {
            Render();
            return null;
        }
    }
}
