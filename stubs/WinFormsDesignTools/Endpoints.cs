// Stand-in for the designer SDK's protocol (not served): an endpoint names a request/response pair and
// reads both from the pipe; a request handler, exported under the endpoint's name, answers the request
// in the server process.
using System;
using System.Composition;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;

namespace Microsoft.DotNet.DesignTools.Protocol.Endpoints
{
    /// <summary>
    /// A message of the protocol; a message read from the pipe is filled by ReadProperties while it is
    /// constructed.
    /// </summary>
    public abstract class Message
    {
        protected Message()
        {
        }

        protected Message(IDataPipeReader reader)
        {
            ReadProperties(reader);
        }

        protected virtual void ReadProperties(IDataPipeReader reader)
        {
        }

        protected virtual void WriteProperties(IDataPipeWriter writer)
        {
        }

        internal void WriteTo(IDataPipeWriter writer) => WriteProperties(writer);
    }

    public abstract class Request : Message
    {
        protected Request()
        {
        }

        protected Request(IDataPipeReader reader) : base(reader)
        {
        }
    }

    public abstract class Response : Message
    {
        protected Response()
        {
        }

        protected Response(IDataPipeReader reader) : base(reader)
        {
        }
    }

    /// <summary>
    /// A named request/response pair; both processes find the endpoint of a message by its name.
    /// </summary>
    public abstract class Endpoint
    {
        public abstract string Name { get; }

        internal abstract Type RequestType { get; }

        internal abstract Request ReadRequest(IDataPipeReader reader);

        internal abstract Response ReadResponse(IDataPipeReader reader);
    }

    public abstract class Endpoint<TRequest, TResponse> : Endpoint
        where TRequest : Request
        where TResponse : Response
    {
        internal override Type RequestType => typeof(TRequest);

        protected abstract TRequest CreateRequest(IDataPipeReader reader);

        protected abstract TResponse CreateResponse(IDataPipeReader reader);

        internal override Request ReadRequest(IDataPipeReader reader) => CreateRequest(reader);

        internal override Response ReadResponse(IDataPipeReader reader) => CreateResponse(reader);
    }

    /// <summary>
    /// Exports an endpoint to both processes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportEndpointAttribute : ExportAttribute
    {
        public ExportEndpointAttribute() : base(typeof(Endpoint))
        {
        }
    }

    /// <summary>
    /// Answers the requests of one endpoint in the server process.
    /// </summary>
    public abstract class RequestHandler
    {
        internal abstract Response Handle(Request request);
    }

    public abstract class RequestHandler<TRequest, TResponse> : RequestHandler
        where TRequest : Request
        where TResponse : Response
    {
        public abstract TResponse HandleRequest(TRequest request);

        internal override Response Handle(Request request) => HandleRequest((TRequest)request);
    }

    /// <summary>
    /// Exports a request handler for the endpoint of the given name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportRequestHandlerAttribute : ExportAttribute
    {
        public ExportRequestHandlerAttribute(string endpointName) : base(endpointName, typeof(RequestHandler))
        {
            EndpointName = endpointName;
        }

        public string EndpointName { get; }
    }

    public static class ServiceProviderExtensions
    {
        /// <summary>
        /// The service of type T; throws when the provider has none.
        /// </summary>
        public static T GetRequiredService<T>(this IServiceProvider provider) where T : class
        {
            if (provider == null)
                throw new ArgumentNullException(nameof(provider));
            return provider.GetService(typeof(T)) as T
                ?? throw new InvalidOperationException("No service of type " + typeof(T).FullName + " is available.");
        }
    }
}
