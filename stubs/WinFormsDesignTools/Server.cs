// Stand-in for the designer SDK's server process (not served): the design surface that holds the
// designed components, the table of server objects handed to the client as references, and the dispatch
// of each request read from the pipe to the handler exported under its endpoint's name.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Composition;
using System.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.DotNet.DesignTools.Client;
using Microsoft.DotNet.DesignTools.Editors;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Microsoft.DotNet.DesignTools.Server
{
    /// <summary>
    /// The server process of the designer: it hosts the designed components and answers the client's
    /// requests with the handlers, endpoints and editors exported by the given assemblies.
    /// </summary>
    public class DesignToolsServer : IDisposable, IObjectMarshaller
    {
        private readonly CompositionHost container;
        private readonly DesignSurface surface;
        private readonly Dictionary<string, Endpoint> endpoints;
        private readonly List<object> objects = new List<object>();

        public DesignToolsServer(params Assembly[] assemblies)
        {
            container = new ContainerConfiguration().WithAssemblies(assemblies).CreateContainer();
            endpoints = container.GetExports<Endpoint>().ToDictionary(endpoint => endpoint.Name);
            surface = new DesignSurface(typeof(Form));
            var services = (IServiceContainer)surface.GetService(typeof(IServiceContainer));
            // Sited components reach the designer's whole service provider through their site.
            services.AddService(typeof(IServiceProvider), surface);
            DesignerHost = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
        }

        /// <summary>
        /// The designer host of the designed document; components added to its container are sited.
        /// </summary>
        public IDesignerHost DesignerHost { get; }

        public IServiceProvider Services => surface;

        internal IEnumerable<Endpoint> Endpoints => endpoints.Values;

        /// <summary>
        /// Starts a client connected to this server, which finds its endpoints, aspects and editors in
        /// the same assemblies.
        /// </summary>
        public DesignToolsClient CreateClient()
        {
            return new DesignToolsClient(this, container);
        }

        /// <summary>
        /// The name under which a response carries its handler's failure instead of its values.
        /// </summary>
        internal const string ErrorName = "$error";

        /// <summary>
        /// Reads a request of the named endpoint, runs its handler and returns the written response;
        /// a handler's failure goes back as the request's error, and the server goes on.
        /// </summary>
        internal byte[] Dispatch(string endpointName, byte[] message)
        {
            if (!endpoints.TryGetValue(endpointName, out Endpoint endpoint))
                throw new InvalidOperationException("No endpoint is named " + endpointName + ".");
            if (!container.TryGetExport(endpointName, out RequestHandler handler))
                throw new InvalidOperationException("No request handler is exported for " + endpointName + ".");
            Request request = endpoint.ReadRequest(new DataPipeReader(message, this));
            var writer = new DataPipeWriter(this);
            try
            {
                handler.Handle(request).WriteTo(writer);
            }
            catch (Exception e)
            {
                writer = new DataPipeWriter(this);
                writer.Write(ErrorName, endpointName + " failed on the server: " + e.GetType().Name + ": " + e.Message);
            }
            return writer.ToArray();
        }

        /// <summary>
        /// Opens the collection editor exported under the name for a property of a designed object.
        /// </summary>
        internal CollectionEditorViewModel BeginCollectionEdit(string editorName, Type collectionType, object instance, string propertyName, object value)
        {
            if (!container.TryGetExport(editorName, out CollectionEditorFactory factory))
                throw new InvalidOperationException("No collection editor is exported as " + editorName + ".");
            Editors.CollectionEditor editor = factory.Create(surface, collectionType);
            PropertyDescriptor property = instance == null || propertyName == null ? null : TypeDescriptor.GetProperties(instance)[propertyName];
            return editor.BeginEdit(new EditorContext(this, instance, property), value);
        }

        internal ObjectReference Export(object value) => ((IObjectMarshaller)this).ToReference(value);

        ObjectReference IObjectMarshaller.ToReference(object value)
        {
            int id = objects.FindIndex(o => ReferenceEquals(o, value));
            if (id < 0)
            {
                objects.Add(value);
                id = objects.Count - 1;
            }
            var typeNames = new List<string>();
            for (Type type = value.GetType(); type != null; type = type.BaseType)
                typeNames.Add(type.FullName);
            typeNames.AddRange(value.GetType().GetInterfaces().Select(type => type.FullName));
            return new ObjectReference(id, typeNames.ToArray());
        }

        object IObjectMarshaller.FromReference(ObjectReference reference)
        {
            return reference.Id >= 0 && reference.Id < objects.Count ? objects[reference.Id] : null;
        }

        public void Dispose()
        {
            surface.Dispose();
            container.Dispose();
        }

        /// <summary>
        /// The context an editor gets: the edited object, its property and the designer's services.
        /// </summary>
        private sealed class EditorContext : ITypeDescriptorContext
        {
            private readonly DesignToolsServer server;

            public EditorContext(DesignToolsServer server, object instance, PropertyDescriptor property)
            {
                this.server = server;
                Instance = instance;
                PropertyDescriptor = property;
            }

            public IContainer Container => server.DesignerHost.Container;

            public object Instance { get; }

            public PropertyDescriptor PropertyDescriptor { get; }

            public object GetService(Type serviceType) => server.surface.GetService(serviceType);

            public bool OnComponentChanging()
            {
                if (Instance != null)
                    (GetService(typeof(IComponentChangeService)) as IComponentChangeService)?.OnComponentChanging(Instance, PropertyDescriptor);
                return true;
            }

            public void OnComponentChanged()
            {
                if (Instance != null)
                    (GetService(typeof(IComponentChangeService)) as IComponentChangeService)?.OnComponentChanged(Instance, PropertyDescriptor, null, null);
            }
        }
    }
}
