// Stand-in for the XAML designer's extensibility API (not served): the editing context that model
// items share, and the documentation link attribute.
using System;

namespace Microsoft.VisualStudio.DesignTools.Extensibility
{
    /// <summary>
    /// One editing session of the designer: every model item of a document is created in it, and only
    /// items of the same context can be joined.
    /// </summary>
    public class EditingContext
    {
    }

    /// <summary>
    /// Names the help page the designer opens for a control.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class DocumentationAttribute : Attribute
    {
        public DocumentationAttribute(string url)
        {
            Url = url;
        }

        public string Url { get; }
    }
}
