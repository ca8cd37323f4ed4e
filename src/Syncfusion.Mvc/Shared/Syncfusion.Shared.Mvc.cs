/*
 * Fluent extension methods set up a resource renderer made from a component factory, and each
 * setter returns the same instance so calls can be chained. Two equality comparers match embedded
 * resources by name and web resources by source. An HTTP handler serves cached resource objects by
 * id, hands off to an audio handler when an "audio" flag is set, or removes cache entries that
 * belong to a control GUID. A holder puts resources into a cache under their Id and builds URLs
 * whose "id" query value is the key the handler looks up.
 */
namespace Syncfusion.Mvc.Shared
{
    public static class MvcStaticResourceManagerHelper
    {
        public static Syncfusion.Mvc.Shared.MvcResourceRenderer ScriptManager(this Syncfusion.Mvc.Shared.ComponentFactory factory)
        {
            // The new renderer shares the factory's htmlHelper, so each call gives a separate
            // renderer bound to the same view context.
            return new Syncfusion.Mvc.Shared.MvcResourceRenderer() { htmlHelper = factory.htmlHelper };
        }
        public static Syncfusion.Mvc.Shared.MvcResourceRenderer Minify(this Syncfusion.Mvc.Shared.MvcResourceRenderer manager, bool canMinify)
        {
            manager.MinifyResource = canMinify;
            return manager;
        }
        public static Syncfusion.Mvc.Shared.MvcResourceRenderer Combine(this Syncfusion.Mvc.Shared.MvcResourceRenderer manager, bool canCombine)
        {
            manager.CombineResource = canCombine;
            return manager;
        }
        public static Syncfusion.Mvc.Shared.MvcResourceRenderer EnableGlobalization(this Syncfusion.Mvc.Shared.MvcResourceRenderer manager)
        {
            manager.EnableGlobalizationResource = true;
            return manager;
        }
        public static Syncfusion.Mvc.Shared.MvcResourceRenderer SkipRegister(this Syncfusion.Mvc.Shared.MvcResourceRenderer manager, bool canCombine)
        {
            // The flag passed in is stored as SkipRegisterResource.
            manager.SkipRegisterResource = canCombine;
            return manager;
        }
        public static Syncfusion.Mvc.Shared.MvcResourceRenderer Register(this Syncfusion.Mvc.Shared.MvcResourceRenderer manager, System.Action<Syncfusion.Mvc.Shared.ScriptComponentBuilder> scriptComponent)
        {
            // The builder wraps the manager's CustomScriptCollection, so whatever the callback
            // adds goes straight into that collection. The callback runs at once, before the
            // manager is returned.
            Syncfusion.Mvc.Shared.ScriptComponentBuilder builder = new Syncfusion.Mvc.Shared.ScriptComponentBuilder(manager.CustomScriptCollection);
            scriptComponent.Invoke(builder);
            return manager;
        }
    }
    internal class EmbeddedResourceComparer : System.Collections.Generic.IEqualityComparer<Syncfusion.Mvc.Shared.EmbeddedResource>
    {
        public bool Equals(Syncfusion.Mvc.Shared.EmbeddedResource x, Syncfusion.Mvc.Shared.EmbeddedResource y)
        {
            // Resources with the same ResourceName count as duplicates. A null argument throws
            // when ResourceName is read.
            return x.ResourceName == y.ResourceName;
        }
        public int GetHashCode(Syncfusion.Mvc.Shared.EmbeddedResource obj)
        {
            return obj.ResourceName.GetHashCode();
        }
    }
    internal class WebResourceComparer : System.Collections.Generic.IEqualityComparer<Syncfusion.Mvc.Shared.WebResource>
    {
        public bool Equals(Syncfusion.Mvc.Shared.WebResource x, Syncfusion.Mvc.Shared.WebResource y)
        {
            // Web resources match on Source alone, so two entries with one Source are treated as
            // one.
            return x.Source == y.Source;
        }
        public int GetHashCode(Syncfusion.Mvc.Shared.WebResource obj)
        {
            return obj.Source.GetHashCode();
        }
    }
}
namespace Syncfusion.Mvc.Tools
{
    public class ImageHandler : System.Web.IHttpHandler
    {
        private const string KeyClear = "clear";
        private const string KeyId = "id";
        public bool IsReusable
        {
            get
            {
                // ASP.NET may reuse one instance for many requests, which works because the class
                // keeps only constants.
                return true;
            }
        }
        public void ProcessRequest(System.Web.HttpContext context)
        {
            // Locking on the type object lets only one request at a time run through any instance.
            lock (typeof(ImageHandler))
            {
                Syncfusion.Mvc.Tools.IResourceInfo resourceInfo = null;
                string id = context.Request.QueryString[KeyId];
                string clear = context.Request.QueryString[KeyClear];
                string audio = context.Request.QueryString["audio"];
                // Convert.ToBoolean accepts "true" or "false" in any case and throws
                // FormatException on other text. Response.End in System.Web stops the request, so
                // the id and clear branches do not run after audio.
                if (!string.IsNullOrEmpty(audio) && System.Convert.ToBoolean(audio))
                {
                    Syncfusion.Mvc.Tools.AudioHandler audioHandler = new Syncfusion.Mvc.Tools.AudioHandler();
                    audioHandler.ProcessRequest(context);
                    context.Response.End();
                }
                if (id != null)
                {
                    // A missing key, or a cached value that is not an IResourceInfo, leaves
                    // resourceInfo null.
                    resourceInfo = context.Cache[id] as Syncfusion.Mvc.Tools.IResourceInfo;
                }
                if (resourceInfo != null)
                {
                    context.Response.ContentType = resourceInfo.ContentType;
                    // The resource is first written to a memory buffer, then the whole buffer is
                    // copied to the response.
                    using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                    {
                        resourceInfo.WriteTo(stream);
                        stream.WriteTo(context.Response.OutputStream);
                        stream.Flush();
                        stream.Close();
                    }
                    context.Response.StatusCode = 200;
                }
                else if (!string.IsNullOrEmpty(clear))
                {
                    // The clear value is read only when no resource matched the id.
                    DisposingImageResources(context.Cache, clear);
                }
                else
                {
                    // This covers a request with no usable id and no clear value.
                    context.Response.StatusCode = 404;
                }
            }
        }
        /// <summary>
        /// Entries are gathered first and removed afterward, so the cache is not changed while it
        /// is being enumerated. The match is a substring test on ctrlGuid: a clear value of "g1,g2"
        /// removes resources whose ControlGUID is "g1" or "g2".
        /// </summary>
        internal static void DisposingImageResources(System.Web.Caching.Cache currentCache, string ctrlGuid)
        {
            System.Collections.ArrayList resources = new System.Collections.ArrayList();
            foreach (System.Collections.DictionaryEntry entry in currentCache)
            {
                Syncfusion.Mvc.Tools.IResourceInfo resourceInfo = entry.Value as Syncfusion.Mvc.Tools.IResourceInfo;
                if (resourceInfo != null && ctrlGuid.IndexOf(resourceInfo.ControlGUID) != -1)
                {
                    resources.Add(resourceInfo);
                }
            }
            for (int index = 0; index < resources.Count; index++)
            {
                // Removal by Id works because AddToHandler stores each resource under its Id.
                currentCache.Remove(((Syncfusion.Mvc.Tools.IResourceInfo)resources[index]).Id);
            }
            resources.Clear();
        }
    }
    
    public class ResourceHolder
    {
        private const string FileUrlFormat = "{0}{1}.{2}";
        private const string HandlerUrlFormat = "{0}/{1}?{2}={3}";
        private const string KeyId = "id";
        private const string PageUrl = "sfgenerate_tools.axd";
        /// <summary>
        /// The default is three minutes.
        /// </summary>
        private System.TimeSpan autoCleanUpCacheExpiration = new System.TimeSpan(0, 3, 0);
        private bool autoTempFileCleanUp = false;
        private System.Web.Caching.Cache cache = null;
        private string outputFolder = string.Empty;
        private Syncfusion.Mvc.Tools.ResourceOutputFormat outputFormat = Syncfusion.Mvc.Tools.ResourceOutputFormat.Handler;
        public ResourceHolder(System.Web.Caching.Cache page)
        {
            cache = page;
        }
        public System.TimeSpan AutoCleanUpCacheExpiration
        {
            get { return autoCleanUpCacheExpiration; }
            set { autoCleanUpCacheExpiration = value; }
        }
        public bool AutoTempFileCleanUp
        {
            get { return autoTempFileCleanUp; }
            set { autoTempFileCleanUp = value; }
        }
        public string OutputFolder
        {
            get { return outputFolder; }
            set { outputFolder = value; }
        }
        public Syncfusion.Mvc.Tools.ResourceOutputFormat OutputFormat
        {
            get { return outputFormat; }
            set { outputFormat = value; }
        }
        public System.Web.Caching.Cache RHCache
        {
            get { return cache; }
            set { cache = value; }
        }
        /// <summary>
        /// The resource has to be in the cache before its URL is requested, or the handler answers
        /// 404.
        /// </summary>
        public string AddResource(Syncfusion.Mvc.Tools.IResourceInfo resInfo)
        {
            AddToHandler(resInfo);
            return GetResourceUrl(resInfo);
        }
        public System.String GetHandlerUrl(Syncfusion.Mvc.Tools.IResourceInfo srcInfo)
        {
            string applicationPath = System.Web.HttpContext.Current.Request.ApplicationPath;
            // Trimming one trailing slash avoids a double slash. An ApplicationPath of "/" becomes
            // "" and gives "/sfgenerate_tools.axd?id=abc", while "/app" stays as it is and gives
            // "/app/sfgenerate_tools.axd?id=abc".
            if (applicationPath.Length > 0)
            {
                if (applicationPath.Substring(applicationPath.Length - 1, 1) == "/")
                    applicationPath = applicationPath.Remove(applicationPath.Length - 1, 1);
            }
            return string.Format(HandlerUrlFormat, new object[] { applicationPath, PageUrl, KeyId, srcInfo.Id });
        }
        public System.String GetResourceUrl(Syncfusion.Mvc.Tools.IResourceInfo resInfo)
        {
            return GetHandlerUrl(resInfo);
        }
        private void AddToHandler(Syncfusion.Mvc.Tools.IResourceInfo srcInfo)
        {
            // Cache.Insert replaces any entry that already has the same Id, so the last resource
            // added for an Id is the one served.
            cache.Insert(srcInfo.Id, srcInfo);
        }
    }
}
