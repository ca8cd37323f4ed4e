// Stand-in for the xsp4 server loop. Debian's xsp4 (4.2) does not start under mono 6.8: it loads
// TLS types that Mono.Security no longer has. This serves a folder as an ASP.NET application on
// the given address and port through System.Web's own hosting (ApplicationHost, HttpRuntime),
// with HttpListener in place of xsp's sockets.
// Usage: mono WebHost.exe <site folder> [address] [port]   (defaults 127.0.0.1 8090)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace WebHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string root = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            string address = args.Length > 1 ? args[1] : "127.0.0.1";
            int port = args.Length > 2 ? int.Parse(args[2]) : 8090;
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            Console.WriteLine("Serving " + root + " on http://" + address + ":" + port + "/");
            host.Listen(address, port);
        }
    }

    /// <summary>
    /// Lives in the application's domain and hands each request to HttpRuntime.
    /// </summary>
    public class Host : MarshalByRefObject
    {
        public void Listen(string address, int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(state => HttpRuntime.ProcessRequest(new ListenerWorkerRequest((HttpListenerContext)state)), context);
            }
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    internal class ListenerWorkerRequest : HttpWorkerRequest
    {
        private readonly HttpListenerContext context;
        private readonly HttpListenerResponse response;
        private readonly MemoryStream output = new MemoryStream();
        private byte[] body;

        public ListenerWorkerRequest(HttpListenerContext context)
        {
            this.context = context;
            this.response = context.Response;
        }

        public override string GetUriPath() { return context.Request.Url.AbsolutePath; }
        public override string GetQueryString() { string q = context.Request.Url.Query; return q.Length > 0 ? q.Substring(1) : string.Empty; }
        public override string GetRawUrl() { return context.Request.RawUrl; }
        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override string GetHttpVersion() { return "HTTP/" + context.Request.ProtocolVersion; }
        public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetRemotePort() { return context.Request.RemoteEndPoint.Port; }
        public override string GetLocalAddress() { return context.Request.LocalEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }
        public override string GetServerName() { return context.Request.Url.Host; }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string GetFilePath() { return GetUriPath(); }
        public override string GetFilePathTranslated() { return MapPath(GetUriPath()); }
        public override string GetPathInfo() { return string.Empty; }

        public override string MapPath(string virtualPath)
        {
            string relative = virtualPath.TrimStart('~').TrimStart('/');
            return Path.Combine(HttpRuntime.AppDomainAppPath, relative.Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }

        public override string[][] GetUnknownRequestHeaders()
        {
            List<string[]> headers = new List<string[]>();
            foreach (string name in context.Request.Headers.AllKeys)
                if (GetKnownRequestHeaderIndex(name) < 0)
                    headers.Add(new[] { name, context.Request.Headers[name] });
            return headers.ToArray();
        }

        public override byte[] GetPreloadedEntityBody()
        {
            if (body == null)
                using (MemoryStream stream = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(stream);
                    body = stream.ToArray();
                }
            return body;
        }

        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            response.StatusCode = statusCode;
            response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            if (name == "Content-Length") return;
            if (name == "Content-Type") response.ContentType = value;
            else response.Headers[name] = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream file = File.OpenRead(filename))
                SendResponseFromFile(file.SafeFileHandle.DangerousGetHandle(), offset, length < 0 ? file.Length - offset : length, file);
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            throw new NotSupportedException();
        }

        private void SendResponseFromFile(IntPtr handle, long offset, long length, FileStream file)
        {
            file.Seek(offset, SeekOrigin.Begin);
            byte[] data = new byte[length];
            int read = file.Read(data, 0, data.Length);
            output.Write(data, 0, read);
        }

        public override void FlushResponse(bool finalFlush)
        {
            if (!finalFlush) return;
            response.ContentLength64 = output.Length;
            output.WriteTo(response.OutputStream);
        }

        public override void EndOfRequest() { response.Close(); }
    }
}
