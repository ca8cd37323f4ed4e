/*
 * Builds a jQuery UI dialog widget for MVC views from a DialogModel. The constructor fixes the
 * control ID, with an "id" HTML attribute taking priority, stores the model, helper and
 * attributes, and clamps the size limits. Rendering emits only a zero-height placeholder div with
 * the caller's attributes and the skin class. The init script is extended so that, on document
 * ready, the dialog element's parent is moved into that placeholder, which is then renamed and
 * appended to body. SetCssClass derives the skin class, which RegisterCSSResource uses to pick an
 * embedded theme stylesheet; RegisterResource registers the scripts and CSS and may write a
 * stylesheet link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web;
using Syncfusion.Mvc.Shared;
using System.Configuration;
using Syncfusion.Mvc.Shared.Html;
using System.Reflection;
using System.Globalization;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// The class jQueryDialogControl for creating the Dialog control widget in MVC.
    /// </summary>
    public class jQueryDialogControl : jQueryUIControl
    {
        /// <summary>
        /// Used to reach the per-request static resource manager and to write the stylesheet link
        /// into the response.
        /// </summary>
        protected HtmlHelper htmlHelper;
        /// <summary>
        /// Indicates the HTML attributes.
        /// </summary>
        protected IDictionary<string, object> htmlAttributes;
        /// <summary>
        /// Set by SetCssClass so that RegisterCSSResource derives the class only when Load has not
        /// already run.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Initializes a new instance of the jQueryDialogControl class.
        /// </summary>
        /// <param name="controlID">ID of the control.</param>
        /// <param name="model">Model of the Dialog.</param>
        /// <param name="helper">HtmlHelper object.</param>
        /// <param name="htmlAttributes">HTML attributes for the control.</param>
        public jQueryDialogControl(string controlID, DialogModel model, HtmlHelper helper, IDictionary<string, object> htmlAttributes)
        {
            ID = controlID;
            if (htmlAttributes != null)
            {
                foreach (var v in htmlAttributes)
                {
                    var key = Convert.ToString(v.Key, CultureInfo.InvariantCulture);
                    var value = Convert.ToString(v.Value, CultureInfo.InvariantCulture);
                    // The comparison ignores case, and a later matching key overrides the ID
                    // passed in as controlID.
                    if (key.ToLower() == "id") this.ID = value;
                }
            }
            Model = model;
            htmlHelper = helper;
            this.htmlAttributes = htmlAttributes;
            // Needs a non-null model, because Validate reads and clamps its size properties before
            // anything else runs.
            Validate();

        }

        /// <summary>
        /// Creates the MvcScriptDescriptor object for the control which describes the control being created.
        /// </summary>
        protected override MvcScriptDescriptor ScriptDescriptor
        {
            get
            {
                if (string.IsNullOrEmpty(ID))
                    throw new ArgumentNullException("Dialog Model cannot be null");
                // When _isInternal is false, the ID is run through the MVC name-to-id conversion,
                // which turns "a.b" into "a_b" under default settings.
                if (!_isInternal)
                    ID = HtmlHelper.GenerateIdFromName(ID);
                return new MvcJQueryScriptDescriptor("dialog", ID);
            }
        }

        /// <summary>
        /// Gets the Model of the control. 
        /// </summary>
        /// <returns>Returns the DialogModel object.</returns>
        public override object GetModel()
        {
            return Model;
        }

        /// <summary>
        /// Adds the additional JavaScript objects and properties to the MVCScriptDescriptor object of the control.
        /// </summary>
        /// <param name="descriptor">Script descriptor of the jQueryDialogControl.</param>
        protected override void AddElementsInScriptDescriptor(MvcScriptDescriptor descriptor)
        {
            base.AddElementsInScriptDescriptor(descriptor);
        }



        /// <summary>
        /// Loads the default properties of the control.
        /// </summary>
        protected override void Load()
        {
            SetCssClass();
        }

        #region Private Methods

        private void SetCssClass()
        {
            // CustomCSS becomes the class only when no Syncfusion skin is chosen; the steps below
            // then leave it untouched because CssClass is no longer empty.
            if (this.Model.AutoFormat == Skins.None && !string.IsNullOrEmpty(this.Model.CustomCSS))
                this.Model.CssClass = this.Model.CustomCSS;
            if (string.IsNullOrEmpty(this.Model.CssClass))
            {
                // Without a jQuery theme, the Syncfusion skin name is the class; otherwise the
                // class is "sf" plus the lower-cased jQuery theme name, so a value named Abc gives
                // "sfabc".
                if (this.Model.jQueryAutoFormat.ToString() == "None")
                {
                    if (!string.IsNullOrEmpty(this.Model.AutoFormat.ToString()))
                    {
                        this.Model.CssClass = this.Model.AutoFormat.ToString();
                    }                    
                }
                else
                {
                    this.Model.CssClass = "sf" + this.Model.jQueryAutoFormat.ToString().ToLower();
                }
            }
            isLoaded = true;
        }
        #endregion

        /// <summary>
        /// Gets/Sets  the model of the DialogControl.
        /// </summary>
        public DialogModel Model { get; set; }



        /// <summary>
        /// Renders the control in HTML.
        /// </summary> 
        /// <returns>The rendered HTML output of the control.</returns>
        protected override HtmlTag RenderHtmlTag()
        {
            HtmlTag container = new HtmlTag("div");
            TagBuilder wrapper = new  TagBuilder("div");
            // Matches the "{0}_Fake" lookup in the init script, where {0} is ID + "_wrapper".
            wrapper.Attributes.Add("id", ID + "_wrapper_Fake");
            var cssclass = Model.CssClass;
            // A zero height keeps the placeholder from taking up layout space before the dialog is
            // moved into it.
            var heightcss = "height:0px";          
            if (htmlAttributes != null)
            {
                foreach (var v in htmlAttributes)
                {
                    var key = Convert.ToString(v.Key, CultureInfo.InvariantCulture);
                    var value = Convert.ToString(v.Value, CultureInfo.InvariantCulture);
                    // These key checks are case-sensitive: a caller's style "width:300px" becomes
                    // "width:300px;height:0px", and a caller's class gets the skin class appended.
                    if (key == "style")
                        wrapper.MergeAttribute(key, value + ";" + heightcss);
                    else if (key == "class")
                        wrapper.MergeAttribute(key, value + " " + cssclass);
                    else if (key.ToLower() != "id")
                        wrapper.Attributes.Add(key, value);
                }
            }
            // MergeAttribute does not replace existing values, so these two defaults apply only
            // when the caller gave no style or class; otherwise the class is " sf-jqueryui " plus
            // the skin class.
            wrapper.MergeAttribute("style", heightcss);
            wrapper.MergeAttribute("class", " sf-jqueryui " + cssclass);
            // Copies the built attributes onto the HtmlTag that the base class renders.
            container.Attributes(wrapper.Attributes);
            return container;
        }
        /// <summary>
        /// Render control in HTML.
        /// </summary> 
        /// <returns>The rendered HTML output of the control.</returns>
        public override string RenderControl()
        {
            TagBuilder wrapper = new TagBuilder("div");
            // Produces the same placeholder markup as RenderHtmlTag, but as a string, with the id
            // set through TagBuilder.GenerateId.
            wrapper.GenerateId(ID + "_wrapper_Fake");
            var cssclass = Model.CssClass;
            var heightcss = "height:0px";
            if (htmlAttributes != null)
            {
                foreach (var v in htmlAttributes)
                {
                    var key = Convert.ToString(v.Key, CultureInfo.InvariantCulture);
                    var value = Convert.ToString(v.Value, CultureInfo.InvariantCulture);
                    if (key == "style")
                        wrapper.MergeAttribute(key, value + ";" + heightcss);
                    else if (key == "class")
                        wrapper.MergeAttribute(key, value + " " + cssclass);
                    else if (key.ToLower() != "id")
                        wrapper.Attributes.Add(key, value);
                }
            }
            wrapper.MergeAttribute("style", heightcss);
            wrapper.MergeAttribute("class", " sf-jqueryui " + cssclass);
            return wrapper.ToString();
        }                           
        
        /// <summary>
        /// validates height and width properties.
        /// </summary>
        private void Validate()
        {
            // Example: MaxHeight 300 and MinHeight 400 set MinHeight to 300, then a Height of 500
            // is cut to 300; a Height below MinHeight is raised to it.
            if (Model.MaxHeight < Model.MinHeight)
                Model.MinHeight = Model.MaxHeight;
            if (Model.Height > Model.MaxHeight)
                Model.Height = Model.MaxHeight;
            else if (Model.Height < Model.MinHeight)
                Model.Height = Model.MinHeight;

            // Same clamping for width: the minimum is capped by the maximum, then Width is forced
            // into that range.
            if (Model.MaxWidth < Model.MinWidth)
                Model.MinWidth = Model.MaxWidth;
            if (Model.Width > Model.MaxWidth)
                Model.Width = Model.MaxWidth;
            else if (Model.Width < Model.MinWidth)
                Model.Width = Model.MinWidth;
        }

        protected override string OnInitScriptProcessed(string script)
        {
            // Client code: if no ID_wrapper_Fake placeholder exists, nothing moves; otherwise any
            // existing ID_wrapper element and the dialog inside it are removed, the dialog's
            // parent is appended to the placeholder, the placeholder takes the id ID_wrapper and
            // goes to body, and the dialog is made visible. Doubled braces are string.Format
            // escapes.
            string divWrapperCollation = string.Format("var xOutterDiv = $(\"#{0}\");"
                                         + "var isFake = true; var outterdiv = document.getElementById(\"{0}_Fake\");"
                                         + "if(xOutterDiv)"
                                         + "if(!outterdiv)"
                                         + "isFake = false;"
                                         + "else"
                                         + "{{ $($(xOutterDiv).find(\"#{1}\")[0]).remove();"
                                         + "$(xOutterDiv).remove();}}"
                                         + "if(isFake)" +
                                          "{{$(outterdiv).append($('#{1}').parent());"
                                         + "outterdiv.id=\"{0}\";$('body').append(outterdiv);"
                                         + "$('#{1}').css({{ \"visibility\": \"visible\" }})}};", ID + "_wrapper", ID
                                         );

            if (Model.Buttons.Count != 0)
            {
                // Splits the generated script at the "buttons" object and the next "}," into at
                // most three parts, so sc[1] is the text of the button map, whose entries are then
                // split on commas.
                var sc = script.Split(new string[] { "\"buttons\":{", "}," }, 3, StringSplitOptions.None); var b = sc[1].Split(',');
                // Removes the quotes around each button's value so it is emitted as a script
                // reference: "OK":"close" (12 chars) becomes "OK":close" (11) after Replace, and
                // Remove(10) then drops the final quote, giving "OK":close.
                var s = ""; foreach (var eachBtn in b) { s += eachBtn.Replace(":\"", ":").Remove(eachBtn.Length - 2) + ","; } s = s.Remove(s.Length - 1); script = script.Replace(sc[1], s);

            }
            // The placeholder-moving code runs in a document-ready handler after the original init
            // script.
            script = string.Format("{0}\r\n$(document).ready(function(){{{1}}});", script, divWrapperCollation.ToString());
            return script;
        }

        /// <summary>
        /// Registers the JavaScript, CSS and Image resources of the Dialog control with the manager.
        /// </summary>
        /// <param name="script">The JavaScript code that has to be written directly
        /// to the response at the time of registering the JavaScript resources.</param>
        protected override void RegisterResource(String script)
        {
            Assembly assembly = GetType().Assembly;
            #region ManagedResources

            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            // The init script is registered under the key ID + "_wrapper".
            manager.AddCustomScript(this.ID + "_wrapper",script);
            manager.RegisterCommonScriptResource(CommonScripts.JQueryUI);
            RegisterCSSResource();
            #endregion
            // Runs after RegisterCSSResource so that the manager's CSS code already includes this
            // dialog's theme.
            RenderStyleSheet();
        }

        public override void RegisterCSSResource()
        {
            // Covers callers that register CSS before Load has set the class.
            if (!isLoaded)
            {
                SetCssClass();
            }
            Assembly assembly = GetType().Assembly;
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            // A theme stylesheet is registered unless only custom CSS is in use (no skin and a
            // non-empty CustomCSS).
            if (this.Model.AutoFormat != Skins.None || string.IsNullOrEmpty(this.Model.CustomCSS))
            {
                if (Model.jQueryAutoFormat.ToString() == "None")
                {
                    if (!string.IsNullOrEmpty(this.Model.AutoFormat.ToString()))
                    {
                        // The resource name comes from CssClass, so a skin class X loads
                        // "Syncfusion.Theme.Base.Themes.X.sf-JQueryUI.css"; jQuery themes use the
                        // jQueryThemes folder instead.
                        manager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + this.Model.CssClass + ".sf-JQueryUI.css"));
                    }  
                }
                else
                {
                    manager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.jQueryThemes." + this.Model.CssClass + ".sf-JQueryUI.css"));
                }
            }            
        }

        #region RenderStyleSheet

        /// <summary>
        /// Renders the StyleSheet.
        /// </summary>
        private void RenderStyleSheet()
        {
            // When the "webpages:Version" app setting exists, the link is written only for Ajax
            // requests.
            if (ConfigurationManager.AppSettings.AllKeys.Contains("webpages:Version") && !htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                return;
            Assembly assembly = GetType().Assembly;
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            var cssCode = manager.GetCssCode();
            if (!string.IsNullOrEmpty(cssCode))
            {
                HtmlTag script = new HtmlTag("link", TagRenderMode.SelfClosing)
                                .Attributes("type", "text/css")
                                .Attributes("rel", "stylesheet")
                                .Attributes("href", string.Format("{0}{1}&minify=true", manager.GetResourceManager().GetPrefixUrl(ResourceType.css), cssCode));
                // The link is tagged with id "Dialog" plus the skin class and a reg attribute of
                // "0".
                script.Attributes("id", "Dialog"+ Model.CssClass);
                script.Attributes("reg", "0");
                // Written straight into the response, preceded by a non-breaking space from
                // StringHelper.
                StringHelper.WriteTo(htmlHelper, StringHelper.NonBreakingSpace(htmlHelper) + script.ToString());
            }
        }
        #endregion
    }
}
