// Stand-in for the designer SDK's client process (not served): proxies for the server's objects, the
// aspects that the client finds for a proxy, and the sending of a request through the pipe to the
// server and of its response back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Composition;
using System.Composition.Hosting;
using System.Linq;
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Microsoft.DotNet.DesignTools.Editors;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;
using Microsoft.DotNet.DesignTools.Server;

namespace Microsoft.DotNet.DesignTools.Client
{
    /// <summary>
    /// The client side of a designer connection.
    /// </summary>
    public class DesignToolsClient : IObjectMarshaller
    {
        private readonly DesignToolsServer server;
        private readonly List<Endpoint> endpoints;
        private readonly List<ProxyAspectFactory> aspectFactories;
        private readonly Dictionary<int, ObjectProxy> proxies = new Dictionary<int, ObjectProxy>();

        internal DesignToolsClient(DesignToolsServer server, CompositionHost container)
        {
            this.server = server;
            endpoints = container.GetExports<Endpoint>().ToList();
            aspectFactories = container.GetExports<ProxyAspectFactory>().ToList();
        }

        /// <summary>
        /// The proxy of a designed object of the server.
        /// </summary>
        public ObjectProxy GetProxy(object serverObject)
        {
            return (ObjectProxy)((IObjectMarshaller)this).FromReference(server.Export(serverObject));
        }

        /// <summary>
        /// The aspect of the given type that an exported factory makes for the proxy, or null.
        /// </summary>
        public TAspect GetAspect<TAspect>(ObjectProxy proxy) where TAspect : class
        {
            ProxyAspectFactory factory = aspectFactories.FirstOrDefault(f => typeof(TAspect).IsAssignableFrom(f.AspectType) && f.Supports(proxy));
            return (TAspect)factory?.Create(proxy);
        }

        public Response SendRequest(Request request)
        {
            Endpoint endpoint = endpoints.FirstOrDefault(e => e.RequestType == request.GetType())
                ?? throw new InvalidOperationException("No endpoint carries " + request.GetType().FullName + ".");
            var writer = new DataPipeWriter(this);
            request.WriteTo(writer);
            var response = new DataPipeReader(server.Dispatch(endpoint.Name, writer.ToArray()), this);
            string error = response.ReadString(DesignToolsServer.ErrorName);
            if (error != null)
                throw new InvalidOperationException(error);
            return endpoint.ReadResponse(response);
        }

        public TResponse SendRequest<TResponse>(Request request) where TResponse : Response
        {
            return (TResponse)SendRequest(request);
        }

        /// <summary>
        /// Opens the server's collection editor of the given name for the property being edited.
        /// </summary>
        internal CollectionEditorViewModel BeginCollectionEdit(string editorName, Type collectionType, ITypeDescriptorContext context, object value)
        {
            object instance = context?.Instance is ObjectProxy proxy ? ((IObjectMarshaller)server).FromReference(proxy.Reference) : null;
            object serverValue = value is ObjectProxy valueProxy ? ((IObjectMarshaller)server).FromReference(valueProxy.Reference) : value;
            return server.BeginCollectionEdit(editorName, collectionType, instance, context?.PropertyDescriptor?.Name, serverValue);
        }

        ObjectReference IObjectMarshaller.ToReference(object value)
        {
            if (value is ObjectProxy proxy)
                return proxy.Reference;
            throw new NotSupportedException("Only proxies of server objects travel as references, not " + value.GetType().FullName + ".");
        }

        object IObjectMarshaller.FromReference(ObjectReference reference)
        {
            if (!proxies.TryGetValue(reference.Id, out ObjectProxy proxy))
            {
                if (reference.TypeNames.Contains("System.Windows.Forms.Control"))
                    proxy = new ControlProxy(this, reference);
                else if (reference.TypeNames.Contains(typeof(IComponent).FullName))
                    proxy = new ComponentProxy(this, reference);
                else
                    proxy = new ObjectProxy(this, reference);
                proxies.Add(reference.Id, proxy);
            }
            return proxy;
        }
    }
}

namespace Microsoft.DotNet.DesignTools.Client.Proxies
{
    /// <summary>
    /// The client's stand-in for an object of the server process.
    /// </summary>
    public class ObjectProxy
    {
        internal ObjectProxy(DesignToolsClient client, ObjectReference reference)
        {
            Client = client;
            Reference = reference;
        }

        public DesignToolsClient Client { get; }

        internal ObjectReference Reference { get; }

        /// <summary>
        /// Whether the server object is of the type of that full name (or derives from it).
        /// </summary>
        public bool Is(string typeName) => Reference.TypeNames.Contains(typeName);
    }

    /// <summary>
    /// A proxy of a component; it stands for the component in requests.
    /// </summary>
    public class ComponentProxy : ObjectProxy, IComponent
    {
        internal ComponentProxy(DesignToolsClient client, ObjectReference reference) : base(client, reference)
        {
        }

        public ISite Site { get; set; }

        public event EventHandler Disposed;

        public void Dispose()
        {
            Disposed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ControlProxy : ComponentProxy
    {
        internal ControlProxy(DesignToolsClient client, ObjectReference reference) : base(client, reference)
        {
        }
    }

    /// <summary>
    /// Makes an aspect for the proxies it supports.
    /// </summary>
    public abstract class ProxyAspectFactory
    {
        internal abstract Type AspectType { get; }

        internal abstract bool Supports(ObjectProxy proxy);

        internal abstract object Create(ObjectProxy proxy);
    }

    /// <summary>
    /// Client-side behaviour added to a proxy, sending its requests through the proxy's client.
    /// </summary>
    public abstract class ProxyAspect<TProxy> where TProxy : ObjectProxy
    {
        protected ProxyAspect(TProxy proxy)
        {
            Proxy = proxy;
        }

        public TProxy Proxy { get; }

        protected DesignToolsClient Client => Proxy.Client;

        public abstract class Factory<TAspect> : ProxyAspectFactory where TAspect : ProxyAspect<TProxy>
        {
            protected abstract TAspect CreateProxyAspect(TProxy proxy);

            protected abstract bool SupportsProxy(TProxy proxy);

            internal override Type AspectType => typeof(TAspect);

            internal override bool Supports(ObjectProxy proxy) => proxy is TProxy typed && SupportsProxy(typed);

            internal override object Create(ObjectProxy proxy) => CreateProxyAspect((TProxy)proxy);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportProxyAspectFactoryAttribute : ExportAttribute
    {
        public ExportProxyAspectFactoryAttribute() : base(typeof(ProxyAspectFactory))
        {
        }
    }
}
