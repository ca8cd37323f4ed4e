using System;
using System.Collections.Generic;
using System.Configuration;

namespace Syncfusion.Mvc.Shared.Common
{
    public static class Utils
    {
        /// <summary>
        /// The site-wide look from appSettings: "Skin" is always in the result (the configured
        /// Skins name, or the first skin when none is set); "CustomCSS" only when configured.
        /// </summary>
        public static Dictionary<string, object> ReadAppSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();
            string skin = ConfigurationManager.AppSettings["Skin"];
            settings["Skin"] = string.IsNullOrEmpty(skin) ? default(Skins) : (Skins)Enum.Parse(typeof(Skins), skin, true);
            string customCss = ConfigurationManager.AppSettings["CustomCSS"];
            if (customCss != null)
                settings["CustomCSS"] = customCss;
            return settings;
        }
    }
}
