/*
 * Locates resources compiled into assemblies and streams them out. EmbeddedResource registers
 * "assembly|resource" with ScriptRegisterHelper to get a key, and ReadText resolves a key back to
 * those two names to read the text. ImageResource carries the same names plus a content type in a
 * pipe-separated string. CompositeResource concatenates the texts behind a list of keys, in list
 * order, and writes them as UTF-8, optionally minified first. OpenStream is the shared point where
 * a missing resource becomes an HTTP 404.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// A script or stylesheet compiled into an assembly, named by its manifest resource name.
    /// </summary>
    public class EmbeddedResource
    {
        /// <summary>
        /// Uses the assembly's full display name, so Assembly.Load in OpenStream can find the same
        /// assembly again.
        /// </summary>
        public EmbeddedResource(Assembly assembly, string resourceName)
            : this(assembly.FullName, resourceName)
        {
        }

        public EmbeddedResource(string assemblyName, string resourceName)
        {
            this.AssemblyName = assemblyName;
            this.ResourceName = resourceName;
        }

        public string AssemblyName { get; private set; }

        public string ResourceName { get; private set; }

        /// <summary>
        /// The key the resource handler's URL carries for this resource.
        /// </summary>
        internal string Key
        {
            // The names are joined with '|' and ReadText splits on that character, so neither name
            // may contain '|' if the round trip is to hold.
            get { return ScriptRegisterHelper.RegisterResource(AssemblyName + "|" + ResourceName); }
        }

        internal static Stream OpenStream(string assemblyName, string resourceName)
        {
            Stream stream = Assembly.Load(assemblyName).GetManifestResourceStream(resourceName);
            // A null stream means the assembly has no manifest resource with exactly that name.
            if (stream == null)
                throw new HttpException(404, "Resource not found: " + resourceName);
            return stream;
        }

        /// <summary>
        /// Reads the resource registered under the key.
        /// </summary>
        internal static string ReadText(string key)
        {
            // parts[0] is the assembly name and parts[1] the resource name, in the order Key
            // joined them.
            string[] parts = ScriptRegisterHelper.GetResource(key).Split('|');
            using (StreamReader reader = new StreamReader(OpenStream(parts[0], parts[1])))
                return reader.ReadToEnd();
        }
    }

    /// <summary>
    /// A resource referenced by its URL.
    /// </summary>
    public class WebResource
    {
        public string Source { get; set; }
    }

    /// <summary>
    /// An embedded image; its URL form is "assembly|resource|content type".
    /// </summary>
    public class ImageResource
    {
        private readonly string assemblyName;
        private readonly string resourceName;
        private readonly string contentType;

        public ImageResource(Assembly assembly, string resourceName, string contentType)
        {
            this.assemblyName = assembly.FullName;
            this.resourceName = resourceName;
            this.contentType = contentType;
        }

        public ImageResource(string url)
        {
            // Reverses GetResourceUrl, so "Lib|Lib.img.png|image/png" gives assembly "Lib",
            // resource "Lib.img.png" and content type "image/png".
            string[] parts = url.Split('|');
            this.assemblyName = parts[0];
            this.resourceName = parts[1];
            this.contentType = parts[2];
        }

        public string GetResourceUrl()
        {
            return assemblyName + "|" + resourceName + "|" + contentType;
        }

        public void WriteImg(HttpResponse response)
        {
            // The content type is set before any bytes are copied to the response.
            response.ContentType = contentType;
            using (Stream stream = EmbeddedResource.OpenStream(assemblyName, resourceName))
                stream.CopyTo(response.OutputStream);
        }
    }

    /// <summary>
    /// Several embedded resources served as one response, in the order of their keys.
    /// </summary>
    public abstract class CompositeResource
    {
        private readonly ArrayList resources;

        protected CompositeResource(ArrayList resources)
        {
            this.resources = resources;
        }

        public abstract string ContentType { get; }

        public void FlushScriptContent(Stream output)
        {
            Write(output, GetContent());
        }

        public void FlushScriptContentMinified(Stream output)
        {
            // Minification runs once on the whole concatenated text, not on each resource.
            Write(output, ResourceMinifier.MinifyJs(GetContent()));
        }

        public void FlushCssContent(Stream output)
        {
            Write(output, GetContent());
        }

        public void FlushCssContentMinified(Stream output)
        {
            Write(output, ResourceMinifier.MinifyCss(GetContent()));
        }

        private string GetContent()
        {
            StringBuilder content = new StringBuilder();
            // AppendLine ends each resource with a line break, so a file with no trailing newline
            // cannot run into the next one.
            foreach (object key in resources)
                content.AppendLine(EmbeddedResource.ReadText(Convert.ToString(key)));
            return content.ToString();
        }

        private static void Write(Stream output, string content)
        {
            // Encoding.UTF8.GetBytes emits no byte order mark, so the output starts directly with
            // the content.
            byte[] bytes = Encoding.UTF8.GetBytes(content);
            output.Write(bytes, 0, bytes.Length);
        }
    }

    public class CompositeScriptResource : CompositeResource
    {
        public CompositeScriptResource(ArrayList resources) : base(resources) { }

        public override string ContentType
        {
            get { return "text/javascript"; }
        }
    }

    public class CompositeCSSResource : CompositeResource
    {
        public CompositeCSSResource(ArrayList resources) : base(resources) { }

        public override string ContentType
        {
            get { return "text/css"; }
        }
    }
}
