/*
 * Produces a hidden container for a wait indicator and registers the client object that shows it
 * over the target element. RenderControl builds the container with HtmlTag, registers the
 * resources, and returns the markup string. The resource manager obtained from the HtmlHelper
 * collects the script settings for the page.
 */
using System;
using System.Drawing;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared.Html;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Renders a WaitingPopup: a hidden panel (with its image, or a canvas for the HTML5 shape) that
    /// the client object lays over the target element while it waits.
    /// </summary>
    public class WaitingPopup
    {
        protected HtmlHelper htmlHelper;

        public WaitingPopup(HtmlHelper htmlHelper, string name, WaitingPopupModel model)
        {
            // The name is required because both the element id and the client object's key are
            // derived from it.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("WaitingPopup Name cannot be null or empty");
            this.htmlHelper = htmlHelper;
            this.ID = HtmlHelper.GenerateIdFromName(name);
            this.Model = model;
        }

        public string ID { get; set; }

        public WaitingPopupModel Model { get; set; }

        public string RenderControl()
        {
            HtmlTag popup = new HtmlTag("div", panel =>
            {
                // HTML5 mode draws on a canvas sized by ShapeWidth and ShapeHeight and shows no
                // image; otherwise ShowImage adds the image div, plus an img tag when ImageUrl is
                // set.
                if (Model.EnableHTML5)
                    panel.Add("canvas").Id(ID + "_Canvas").Attributes("width", Model.ShapeWidth.ToString())
                        .Attributes("height", Model.ShapeHeight.ToString());
                else if (Model.ShowImage)
                    panel.Add("div").Id(ID + "_Image").AddClass("sf-waitingimage");
                if (Model.ShowImage && !string.IsNullOrEmpty(Model.ImageUrl) && !Model.EnableHTML5)
                    panel.Add(new HtmlTag("img", TagRenderMode.SelfClosing).Attributes("src", Model.ImageUrl));
            }).Id(ID).AddClasses("sf-waitingpopup", Model.Skin.ToString()).Style("display", "none");
            RegisterResources();
            return popup.ToString();
        }

        private void RegisterResources()
        {
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            MvcScriptDescriptor descriptor = new SfScriptDescriptor("Syncfusion.Mvc.Shared.WaitingPopup", ID);
            descriptor.AddProperty("id", ID);
            descriptor.AddProperty("targetId", Model.TargetId);
            descriptor.AddProperty("showImage", Model.ShowImage);
            descriptor.AddProperty("showPanel", Model.ShowPanel);
            // No backgroundColor property is sent for an empty color; a set color is written in
            // HTML form by ColorTranslator.ToHtml.
            if (!Model.BackgroundColor.IsEmpty)
                descriptor.AddProperty("backgroundColor", ColorTranslator.ToHtml(Model.BackgroundColor));
            descriptor.AddProperty("transparency", Model.Transparency);
            descriptor.AddProperty("autoDisplay", Model.AutoDisplay);
            descriptor.AddProperty("enableHTML5", Model.EnableHTML5);
            // The shape settings are sent only in HTML5 mode, which matches the canvas markup.
            if (Model.EnableHTML5)
            {
                descriptor.AddProperty("shape", Model.Shape.ToString());
                descriptor.AddProperty("shapeColor", Model.ShapeColor);
                descriptor.AddProperty("shapeWidth", Model.ShapeWidth);
                descriptor.AddProperty("shapeHeight", Model.ShapeHeight);
            }
            manager.AddScriptDescriptor(ID, descriptor);
            manager.RegisterScriptResource(new EmbeddedResource(GetType().Assembly, "Syncfusion.Mvc.Shared.UI.WaitingPopup.scripts.WaitingPopup.js"));
        }
    }
}
