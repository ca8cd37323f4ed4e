using System;
using System.Collections.Generic;

namespace Syncfusion.MelteTia
{
    /// <summary>
    /// Base of the helpers a theme ships: for the name of a control type and a style, a helper
    /// answers the resource dictionaries that style the control in its theme.
    /// </summary>
    public abstract class SkinHelper
    {
        /// <summary>
        /// Answers the paths of the resource dictionaries for the control type and style.
        /// </summary>
        [Obsolete("GetDictonaries is deprecated, please use GetDictionaries instead.")]
        public abstract List<string> GetDictonaries(string type, string style);

        /// <summary>
        /// Answers the paths of the resource dictionaries for the control type and style.
        /// </summary>
        public abstract List<string> GetDictionaries(string type, string style);
    }
}
