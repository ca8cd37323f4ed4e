using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Collects, for one request, what the controls of a view need on the client: stylesheets,
    /// scripts and the scripts that create each control. MvcResourceRenderer writes it out.
    /// </summary>
    public class MvcStaticResourceManager
    {
        private const string ItemKey = "Syncfusion.Mvc.Shared.MvcStaticResourceManager";

        private readonly MvcResourceManager resourceManager = new MvcResourceManager();
        private readonly List<EmbeddedResource> scripts = new List<EmbeddedResource>();
        private readonly List<EmbeddedResource> styles = new List<EmbeddedResource>();
        private readonly List<EmbeddedResource> written = new List<EmbeddedResource>();
        private readonly List<KeyValuePair<string, MvcScriptDescriptor>> descriptors = new List<KeyValuePair<string, MvcScriptDescriptor>>();
        private readonly List<KeyValuePair<string, string>> customScripts = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// The manager of the current request, made on first use.
        /// </summary>
        public static MvcStaticResourceManager GetStaticResourceManager(HtmlHelper htmlHelper)
        {
            System.Collections.IDictionary items = htmlHelper.ViewContext.HttpContext.Items;
            MvcStaticResourceManager manager = items[ItemKey] as MvcStaticResourceManager;
            if (manager == null)
            {
                manager = new MvcStaticResourceManager();
                items[ItemKey] = manager;
            }
            return manager;
        }

        public MvcResourceManager GetResourceManager()
        {
            return resourceManager;
        }

        /// <summary>
        /// A later descriptor for the same id replaces the earlier one.
        /// </summary>
        public void AddScriptDescriptor(string id, MvcScriptDescriptor descriptor)
        {
            descriptors.RemoveAll(d => d.Key == id);
            descriptors.Add(new KeyValuePair<string, MvcScriptDescriptor>(id, descriptor));
        }

        public void AddCustomScript(string id, string script)
        {
            customScripts.RemoveAll(s => s.Key == id);
            customScripts.Add(new KeyValuePair<string, string>(id, script));
        }

        public void RegisterScriptResource(EmbeddedResource resource)
        {
            if (!scripts.Contains(resource, new EmbeddedResourceComparer()))
                scripts.Add(resource);
        }

        public void RegisterCssResource(EmbeddedResource resource)
        {
            if (!styles.Contains(resource, new EmbeddedResourceComparer()))
                styles.Add(resource);
        }

        public void RegisterCommonScriptResource(CommonScripts script)
        {
            string resourceName;
            if (new CommonScriptsCollection().TryGetValue(script, out resourceName))
                RegisterScriptResource(new EmbeddedResource(typeof(MvcStaticResourceManager).Assembly, resourceName));
        }

        /// <summary>
        /// The "r" value of the handler URL for the stylesheets not yet written, or null.
        /// </summary>
        public string GetCssCode()
        {
            List<EmbeddedResource> pending = Pending(styles);
            return pending.Count == 0 ? null : resourceManager.GetResourceCode(pending);
        }

        internal List<EmbeddedResource> TakeScripts()
        {
            List<EmbeddedResource> pending = Pending(scripts);
            written.AddRange(pending);
            return pending;
        }

        internal string TakeCssCode()
        {
            string code = GetCssCode();
            written.AddRange(Pending(styles));
            return code;
        }

        /// <summary>
        /// The scripts that create the controls, in the order they were added; each is handed out once.
        /// </summary>
        internal List<string> TakeInitScripts()
        {
            List<string> result = descriptors.Select(d => resourceManager.GetControlInitScript(d.Value)).ToList();
            result.AddRange(customScripts.Select(s => s.Value));
            descriptors.Clear();
            customScripts.Clear();
            return result;
        }

        private List<EmbeddedResource> Pending(List<EmbeddedResource> resources)
        {
            return resources.Where(r => !written.Contains(r, new EmbeddedResourceComparer())).ToList();
        }
    }
}
