/*
 * Maps each listed CommonScripts value to the dotted resource name of an embedded script file,
 * filling the whole table once when an instance is built.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// to store common scripts
    /// </summary>
    public class CommonScriptsCollection : Dictionary<CommonScripts, string>
    {
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each CommonScripts value
        /// may be added only once here; lookups for unlisted values throw KeyNotFoundException.
        /// </summary>
        public CommonScriptsCollection()
        {
            this.Add(CommonScripts.sfUtility, "Syncfusion.Mvc.Shared.ResourceManager.CommonScripts.scripts.sfUtility.js");
            this.Add(CommonScripts.JQueryUI, "Syncfusion.Mvc.Shared.ResourceManager.CommonScripts.scripts.jquery-ui-1.9.2.js");
            this.Add(CommonScripts.JQueryLinq, "Syncfusion.Mvc.Shared.ResourceManager.CommonScripts.scripts.jquery.linq.js");
            this.Add(CommonScripts.JQueryTmpl, "Syncfusion.Mvc.Shared.ResourceManager.CommonScripts.scripts.jquery.tmpl.js");
            this.Add(CommonScripts.SfCommon, "Syncfusion.Mvc.Shared.ResourceManager.CommonScripts.scripts.sfCommon.js");
            this.Add(CommonScripts.SfScrollPanel, "Syncfusion.Mvc.Shared.ResourceManager.CommonScripts.scripts.sfScrollPanel.js");
        }
    }
}
