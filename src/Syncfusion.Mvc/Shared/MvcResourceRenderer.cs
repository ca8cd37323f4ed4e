using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Writes what the controls of the view registered: stylesheet link, script tags (one combined
    /// tag when CombineResource is set) and the scripts that create the controls. A view writes it
    /// with @Html.Syncfusion().ScriptManager(), after the controls.
    /// </summary>
    public class MvcResourceRenderer
    {
        internal HtmlHelper htmlHelper;

        public MvcResourceRenderer()
        {
            CustomScriptCollection = new List<string>();
        }

        public bool MinifyResource { get; set; }

        public bool CombineResource { get; set; }

        public bool EnableGlobalizationResource { get; set; }

        /// <summary>
        /// When set, only the scripts that create the controls are written, for pages that load the
        /// stylesheets and scripts themselves.
        /// </summary>
        public bool SkipRegisterResource { get; set; }

        public List<string> CustomScriptCollection { get; private set; }

        public string GetRenderScript()
        {
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            MvcResourceManager resourceManager = manager.GetResourceManager();
            StringBuilder output = new StringBuilder();
            string minify = "&minify=" + MinifyResource.ToString().ToLower();
            string cssCode = manager.TakeCssCode();
            List<EmbeddedResource> scripts = manager.TakeScripts();
            if (!SkipRegisterResource)
            {
                if (cssCode != null)
                    output.AppendFormat("<link type=\"text/css\" rel=\"stylesheet\" href=\"{0}{1}{2}\" />", resourceManager.GetPrefixUrl(ResourceType.css), cssCode, minify);
                if (CombineResource && scripts.Count > 0)
                    output.AppendFormat(ScriptWriterHelper.scriptwithSourceTag, resourceManager.GetPrefixUrl(ResourceType.js) + resourceManager.GetResourceCode(scripts) + minify);
                else
                    foreach (EmbeddedResource script in scripts)
                        output.AppendFormat(ScriptWriterHelper.scriptwithSourceTag, resourceManager.GetPrefixUrl(ResourceType.js) + resourceManager.GetResourceCode(new[] { script }) + minify);
            }
            List<string> initScripts = manager.TakeInitScripts();
            initScripts.AddRange(CustomScriptCollection);
            if (initScripts.Count > 0)
                output.Append(string.Join(System.Environment.NewLine, initScripts).AppendjQueryValidatorScript().AppendScriptTag());
            return output.ToString();
        }

        /// <summary>
        /// Writes to the view's output, like the control builders, and returns null.
        /// </summary>
        public override string ToString()
        {
            StringHelper.WriteTo(htmlHelper, GetRenderScript());
            return null;
        }
    }

    /// <summary>
    /// Handed to the callback of ScriptManager().Register; it holds the renderer's custom scripts.
    /// </summary>
    public class ScriptComponentBuilder
    {
        private readonly List<string> scripts;

        public ScriptComponentBuilder(List<string> scripts)
        {
            this.scripts = scripts;
        }
    }
}
