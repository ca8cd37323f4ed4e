using System.IO;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// A generated resource (such as a captcha image) kept in the cache under Id until the image
    /// handler serves it.
    /// </summary>
    public interface IResourceInfo
    {
        string Id { get; }

        string ContentType { get; }

        /// <summary>
        /// The control the resource belongs to; the handler's clear key removes a control's resources.
        /// </summary>
        string ControlGUID { get; }

        void WriteTo(Stream stream);

        bool GetResourceFromFile();

        string GetResourceFilesPath();
    }
}
