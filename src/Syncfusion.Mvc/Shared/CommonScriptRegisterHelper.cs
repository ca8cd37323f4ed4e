/*
 * Holds a map from CommonScripts values to strings; its Dispose does nothing.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;

namespace Syncfusion.Mvc.Shared
{
    public class CommonScriptRegisterHelper : IDisposable
    {
        public Dictionary<CommonScripts, string> Scripts { get; set; }

        public void Dispose()
        {
        }
    }
}
