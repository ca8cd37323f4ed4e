/*
 * Base for controls that render as one HTML element carrying attributes. Its sealed Render runs a
 * fixed pipeline: Init, Load, resource links, begin tag, contents, child creation and rendering,
 * end tag, then an optional init script. Subclasses change the output through the virtual hooks
 * (tag, contents, CSS and script lists, descriptor entries, script post-processing), not through
 * Render itself. Load copies the ID into Attributes, which RenderBeginTag writes before the tag
 * opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Represents the abstract MVC control class from which most adaptive MVC controls are derived.
    /// </summary>
    [Serializable]
    public abstract class MvcControl : MVCControlBase
    {

        #region Constructors

        public MvcControl()
        {
            Attributes = new HtmlAttributeCollection();
        }

        /// <summary>
        /// Control base constructor
        /// </summary>
        /// <param name="controlId">The control id for the given control</param>
        public MvcControl(string controlId)
            : this()
        {
            if (!string.IsNullOrEmpty(controlId))
            {
                this.ID = controlId;
            }
            else
            {
                // Null and empty IDs are both rejected here; the parameterless constructor is the
                // way to build a control without an ID.
                throw new ArgumentNullException("ControlID", "Value cannot be null or empty");
            }
        }

        #endregion

        #region Public Properties

        public HtmlAttributeCollection Attributes { get; set; }
        public string ID { get; set; }

        #endregion

        protected virtual bool IsRequiredInitScript
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Each read creates a new MvcResourceManager, so one render may use several separate
        /// instances.
        /// </summary>
        protected virtual MvcResourceManager ResourceManager
        {
            get
            {
                return new MvcResourceManager();
            }
        }

        protected virtual MvcScriptDescriptor ScriptDescriptor
        {
            get
            {
                // The descriptor takes the runtime type's full name and the ID property.
                return new MvcAjaxScriptDescriptor(this.GetType().ToString(), this.ID);
            }
        }

        protected virtual HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        protected virtual void AddElementsInScriptDescriptor(MvcScriptDescriptor descriptor)
        {

        }

        protected virtual void CreateChildControls()
        {

        }

        protected string GetImageResourceUrl(string resourceName, string contentType)
        {
            return ResourceManager.GetImageResourceUrl(this.GetType().Assembly, resourceName, contentType);
        }

        protected override void Init()
        {

        }

        protected override void Load()
        {
            // An empty ID adds no id or name.
            if (!string.IsNullOrEmpty(ID))
            {
                // The id and name attributes take the same value, and because Load runs at the
                // start of every Render, they are added each time the control renders.
                Attributes.Add(HtmlTextWriterAttribute.Id, ID);
                Attributes.Add(HtmlTextWriterAttribute.Name, ID);
            }
        }

        protected virtual void RegisterCSSResource(List<string> cssCollection)
        {

        }


        protected virtual void RegisterScriptResource(List<string> scriptCollection)
        {

        }

        /// <summary>
        /// Sealed so the order stays fixed. Load must run before RenderBeginTag so that the id and
        /// name attributes are written. CreateChildControls runs after RenderContents and before
        /// BuildRecursively, so children added there render inside the element after its own
        /// contents.
        /// </summary>
        protected sealed override void Render(HtmlTextWriter writer)
        {
            Init();
            Load();
            this.RegisterResources(writer);
            RenderBeginTag(writer);
            RenderContents(writer);
            CreateChildControls();
            BuildRecursively(this.Controls, writer);
            RenderEndTag(writer);
            // The init script is written after the closing tag, and only when a subclass overrides
            // IsRequiredInitScript to return true.
            if(IsRequiredInitScript)
            this.RegisterControlInitScript(writer);
        }

        protected virtual void RenderBeginTag(HtmlTextWriter writer)
        {
            this.Attributes.Render(writer);
            writer.RenderBeginTag(this.TagKey);
        }

        protected virtual void RenderContents(HtmlTextWriter writer)
        {

        }

        protected virtual void RenderEndTag(HtmlTextWriter writer)
        {
            writer.RenderEndTag();
        }

        /// <summary>
        /// CSS links come first, then script links. If neither hook adds an entry, nothing is
        /// written; otherwise the combined string gets the validator script and the script tag
        /// appended once.
        /// </summary>
        private void RegisterResources(HtmlTextWriter writer)
        {
            var stringBuilder = new StringBuilder();
            var cssStyles = new List<string>();
            this.RegisterCSSResource(cssStyles);
            if (cssStyles.Count != 0) stringBuilder.Append(ResourceManager.GetScriptCSSResourceUrl<CompositeCSSResource>(cssStyles));

            var clientScripts = new List<string>();
            this.RegisterScriptResource(clientScripts);
            if (clientScripts.Count != 0) stringBuilder.Append(ResourceManager.GetScriptCSSResourceUrl<CompositeScriptResource>(clientScripts));
            if (!string.IsNullOrEmpty(stringBuilder.ToString())) writer.Write(stringBuilder.ToString().AppendjQueryValidatorScript().AppendScriptTag());
        }

        private void RegisterControlInitScript(HtmlTextWriter writer)
        {
            var stringBuilder = new StringBuilder();
            // The descriptor is read once and filled by AddElementsInScriptDescriptor before the
            // resource manager turns it into script. OnInitScriptProcessed then receives that raw
            // script before the validator script and tag wrapping are added.
            var descriptor = this.ScriptDescriptor;
            AddElementsInScriptDescriptor(descriptor);
            var script = ResourceManager.GetControlInitScript(descriptor);
            script = OnInitScriptProcessed(script);
            script = script.AppendjQueryValidatorScript().AppendScriptTag();
            writer.Write(script);
        }

        /// <summary>
        /// Returns the script unchanged by default; overrides may rewrite it before it is wrapped
        /// and written.
        /// </summary>
        protected virtual string OnInitScriptProcessed(string script)
        {
            return script;
        }
    }
}
