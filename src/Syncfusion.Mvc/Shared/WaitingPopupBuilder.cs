using System;
using System.Drawing;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    ///  Defines the methods to configure the waiting popup model properties and helps to render the waitingpopup.
    /// </summary>
    public class WaitingPopupBuilder:IWaitingPopupBuilder
    {
         private WaitingPopupModel _model;
        
        private HtmlHelper htmlHelper { get; set; }

        private string Name { get; set; }

        /// <summary>
        /// Initializes the new instance of WaitingPopupBuilder. 
        /// </summary>
        public WaitingPopupBuilder(string name , HtmlHelper htmlHelper)
        {
            this.Name = name;
            this.htmlHelper = htmlHelper;
            // A WaitingPopupModel stored in ViewData under the same name takes precedence, so a
            // controller can preconfigure the popup and the fluent calls then change that shared
            // instance.
            var model = htmlHelper.ViewData.Eval(name);
            // Any other value under this name is ignored and a fresh model with defaults is used
            // instead.
            if (model != null && model is WaitingPopupModel)
                Model = model as WaitingPopupModel;
            else
                Model = new WaitingPopupModel();       
        }

        /// <summary>
        /// Gets or sets Waiting popup model to set the parameters of the waitingpopup. 
        /// </summary>
        public WaitingPopupModel Model
        {
            get { return _model; }
            set { _model = value; }
        }


        /// <summary>
        ///  Sets the Id of the target element. 
        /// </summary>
        public IWaitingPopupBuilder TargetId(string targetId)
        {
            Model.TargetId = targetId;
            return this;
        }

        /// <summary>
        ///  Sets the image to display in the waiting popup panel
        /// </summary>
        public IWaitingPopupBuilder ImageUrl(string imageUrl)
        {
            Model.ImageUrl = imageUrl;
            return this;
        }

        /// <summary>
        /// Sets the value indicating whether an image should be shown in the panel. 
        /// </summary>
        public IWaitingPopupBuilder ShowImage(bool showImage)
        {
            Model.ShowImage = showImage;
            return this;
        }

        /// <summary>
        /// Sets the value indicating whether a background panel should be shown. 
        /// </summary>
        public IWaitingPopupBuilder ShowPanel(bool showPanel)
        {
            Model.ShowPanel = showPanel;
            return this;
        }

        /// <summary>
        /// Sets the background color of the panel. 
        /// </summary>
        public IWaitingPopupBuilder BackgroundColor(Color backgroundColor)
        {
            Model.BackgroundColor = backgroundColor;
            return this;
        }

        /// <summary>
        /// Sets the transparency of the element below the waiting popup panel
        /// </summary>
        public IWaitingPopupBuilder Transparency(double transparency)
        {
            Model.Transparency = transparency;
            return this;
        }

        /// <summary>
        /// Sets the value indicating whether to show the waiting popup on page load. 
        /// </summary>
        public IWaitingPopupBuilder AutoDisplay(bool autoDisplay)
        {
            Model.AutoDisplay = autoDisplay;
            return this;
        }

        /// <summary>
        /// Sets the skin property of the control. 
        /// </summary>
        public IWaitingPopupBuilder Skin(Skins skin)
        {
            Model.Skin = skin;
            return this;
        }

        /// <summary>
        /// Sets the value which indicates, whether HTML5 based animation should be used in the canvas. 
        /// </summary>
        public IWaitingPopupBuilder EnableHTML5(bool enableHTML5)
        {
            Model.EnableHTML5 = enableHTML5;
            return this;
        }

        /// <summary>
        /// Sets the color of the shape drawn in the HTML5 Canvas. 
        /// </summary>
        public IWaitingPopupBuilder ShapeColor(string shapeColor)
        {
            Model.ShapeColor = shapeColor;
            return this;
        }

        /// <summary>
        /// Sets the shape which is rendered in the canvas. 
        /// </summary>
        public IWaitingPopupBuilder Shape(WaitingPopupShape shape)
        {
            Model.Shape = shape;
            return this;
        }

        /// <summary>
        /// Sets the Width of the shape blockage in the HTML Canvas.
        /// </summary>
        public IWaitingPopupBuilder ShapeWidth(double shapeWidth)
        {
            Model.ShapeWidth = shapeWidth;
            return this;
        }

        /// <summary>
        /// Sets the Height of the shape hosted in the HTML Canvas.
        /// </summary>
        public IWaitingPopupBuilder ShapeHeight(double shapeHeight)
        {
            Model.ShapeHeight = shapeHeight;
            return this; 
        }
       
        /// <summary>
        /// Creates a method to render specific content for this WaitingPopup.
        /// </summary>
        public void Render()
        {
            // The overlay needs an element to cover, so rendering fails early when no target id
            // was given, before any output is written.
            if(string.IsNullOrEmpty(Model.TargetId)) 
                throw  new ArgumentNullException("TargetID not defined");

            var waitingPopup = new WaitingPopup(htmlHelper, Name, Model);
            var scriptRender = string.Empty;
            // A partial page fetched by AJAX gets no later full-page script block, so the pending
            // startup scripts are appended here; on a normal request they are left to the page's
            // own script output.
            if ((htmlHelper.ViewContext).HttpContext.Request.IsAjaxRequest())
                scriptRender = waitingPopup.RenderControl() + MvcStaticResourceManagerHelper.ScriptManager(htmlHelper.Syncfusion()).GetRenderScript();
            else
                scriptRender = waitingPopup.RenderControl();

            // Output goes straight to the response rather than being returned, so the control
            // appears where Render or ToString is called.
            htmlHelper.WriteTo(scriptRender);
        }

        /// <summary>
        ///  Renders this WaitingPopup to display on the page.  
        /// </summary>
        public override string ToString()
        {
            // Lets the builder be used directly in a view expression; the markup is already
            // written by Render, so returning null keeps the view from writing it a second time.
            Render();
            return null;
        }
        
    }
}
