using System;
using System.Web.Mvc;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Represents the AsyncUploadBuilder class.
    /// </summary>
    public class AsyncUploadBuilder
    {
        /// <summary>
        /// Initializes a new instance of the AsyncUploadBuilder
        /// </summary>
        /// <param name="model">Gets or sets the Model class for the AsyncUploadBuilder</param>
        /// <param name="helper">Gets or sets the HtmlHelper for the AsyncUploadBuilder</param>
        public AsyncUploadBuilder(UploadBoxModel model, HtmlHelper helper)
        {
            this.Model = model;
            this.Helper = helper;
        }
        /// <summary>
        /// This is the same model instance held by the UploadBoxBuilder, so every setter changes
        /// the control being built.
        /// </summary>
        private UploadBoxModel Model { get; set; }
        private HtmlHelper Helper { get; set; }

        /// <summary>
        /// Sets the AutoUpload property of the AsyncUpload
        /// </summary>
        /// <param name="autoUpload">bool to set auto upload of the files</param>
        /// <returns></returns>
        public AsyncUploadBuilder AutoUpload(bool autoUpload)
        {
            // Reading Model.AsyncUpload creates the AsyncUpload object on first use, so this never
            // writes through null.
            this.Model.AsyncUpload.AutoUpload = autoUpload;
            return this;
        }

        /// <summary>
        /// Sets the SaveAction property of the AsyncUpload
        /// </summary>
        /// <param name="actionName">File controller action which returns clientModel</param>
        /// <returns></returns>
        public AsyncUploadBuilder SaveAction(string actionName)
        {
            // The cast selects the controller-name overload. A null controller makes url.Action
            // use the current route's controller.
            return SaveAction(actionName, (string)null);
        }

        /// <summary>
        /// Sets the SaveAction property of the AsyncUpload
        /// </summary>
        /// <param name="actionName">File controller action which returns clientModel</param>
        /// <param name="routeValues">route parameters</param>
        /// <returns></returns>
        public AsyncUploadBuilder SaveAction(string actionName, object routeValues)
        {
            // The route values are passed on with a null controller, which again means the current
            // controller.
            return SaveAction(actionName, (string)null, routeValues);
        }

        /// <summary>
        /// Sets the SaveAction property of the AsyncUpload
        /// </summary>
        /// <param name="actionName">File controller action which returns clientModel</param>
        /// <param name="controllerName">Name of the controller to which the save action is to be added</param>
        /// <returns></returns>
        public AsyncUploadBuilder SaveAction(string actionName, string controllerName)
        {
            return SaveAction(actionName, controllerName, null);
        }
        
        /// <summary>
        /// Sets the SaveAction property of the AsyncUpload
        /// </summary>
        /// <param name="actionName">File controller action which returns clientModel</param>
        /// <param name="controllerName">Name of the controller to which the save action is to be added</param>
        /// <param name="routeValues">route parameters</param>
        /// <returns></returns>
        public AsyncUploadBuilder SaveAction(string actionName, string controllerName, object routeValues)
        {
            // URLs are resolved against the current request's route data and route table.
            UrlHelper url = new UrlHelper(this.Helper.ViewContext.RequestContext, this.Helper.RouteCollection);
            // For example, ("Save", "Files") under the default route gives "/Files/Save". If no
            // route matches, url.Action returns null, and then the control sends no AsyncUpload
            // settings.
            this.Model.AsyncUpload.SaveAction = url.Action(actionName, controllerName, routeValues);
            return this;
        }

        /// <summary>
        /// Sets the RemoveAction property of the AsyncUpload
        /// </summary>
        /// <param name="actionName">Controller action which removes the temporarily uploaded file</param>
        /// <returns></returns>
        public AsyncUploadBuilder RemoveAction(string actionName)
        {
            // This mirrors SaveAction. A null controller resolves to the current one.
            return RemoveAction(actionName, (string)null);
        }
        /// <summary>
        /// Sets the RemoveAction property of the AsyncUpload
        /// </summary>
        /// <param name="actionName">Controller action which removes the temporarily uploaded file</param>
        /// <param name="routeValues">route parameters</param>
        /// <returns></returns>
        public AsyncUploadBuilder RemoveAction(string actionName, object routeValues)
        {
            return RemoveAction(actionName, (string)null, routeValues);
        }

        /// <summary>
        /// Sets the RemoveAction property of the AsyncUpload
        /// </summary>
        /// <param name="actionName">Controller action which removes the temporarily uploaded file</param>
        /// <param name="controllerName">Name of the controller to which the remove action is to be added</param>
        /// <returns></returns>
        public AsyncUploadBuilder RemoveAction(string actionName, string controllerName)
        {
            return RemoveAction(actionName, controllerName, null);
        }

        /// <summary>
        /// Sets the RemoveAction property of the AsyncUpload
        /// </summary>
        /// <param name="actionName">Controller action which removes the temporarily uploaded file</param>
        /// <param name="controllerName">Name of the controller to which the remove action is to be added</param>
        /// <param name="routeValues">route parameters</param>
        /// <returns></returns>
        public AsyncUploadBuilder RemoveAction(string actionName, string controllerName, object routeValues)
        {
            // The URL is resolved the same way as SaveAction, against the current request.
            UrlHelper url = new UrlHelper(this.Helper.ViewContext.RequestContext, this.Helper.RouteCollection);
            // A RemoveAction on its own does not cause AsyncUpload to be sent. Only a non-null
            // SaveAction does.
            this.Model.AsyncUpload.RemoveAction = url.Action(actionName, controllerName, routeValues);
            return this;
        }
    }
}
