namespace Syncfusion.Mvc.Shared
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Script.Serialization;

    public partial class MvcResourceManager
    {
        /// <summary>
        /// The "r" value of a handler URL: the resources' keys as a JSON array, URL-encoded.
        /// </summary>
        internal string GetResourceCode(IEnumerable<EmbeddedResource> resources)
        {
            return HttpUtility.UrlEncode(new JavaScriptSerializer().Serialize(resources.Select(r => r.Key).ToArray()));
        }

        /// <summary>
        /// Client registration script for resources of this assembly, named in the list.
        /// </summary>
        internal string GetScriptCSSResourceUrl<T>(List<string> resourceNames) where T : CompositeResource
        {
            ResourceType type = typeof(T) == typeof(CompositeCSSResource) ? ResourceType.css : ResourceType.js;
            return ResourceUrlHelper<T>(GetPrefixUrl(type) + GetResourceCode(resourceNames.Select(name => new EmbeddedResource(GetType().Assembly, name))));
        }
    }
}
