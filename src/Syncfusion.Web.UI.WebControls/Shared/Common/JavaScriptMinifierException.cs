/*
 * A plain Exception subclass carrying only a message.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    internal class JavaScriptMinifierException : Exception
    {
        public JavaScriptMinifierException(string message) : base(message) { }
    }
}
