using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;

namespace Syncfusion.Mvc.Tools.Localization
{
    /// <summary>
    /// The UploadBox's texts for a culture. A localization path names a folder of
    /// UploadBox.{culture}.json files (for example UploadBox.fr-FR.json) whose values replace the
    /// English texts; without a file for the culture the English texts stay.
    /// </summary>
    public class UploadBoxLocalizationStrings
    {
        public UploadBoxLocalizationStrings(CultureInfo culture)
        {
            BrowseButtonText = "Browse";
            UploadButtonText = "Upload";
            IsDefault = true;
        }

        public UploadBoxLocalizationStrings(string localizationPath, CultureInfo culture)
            : this(culture)
        {
            string file = Path.Combine(HttpContext.Current.Server.MapPath(localizationPath), "UploadBox." + culture.Name + ".json");
            if (File.Exists(file))
            {
                Dictionary<string, string> texts = new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(File.ReadAllText(file));
                string text;
                if (texts.TryGetValue("BrowseButtonText", out text)) BrowseButtonText = text;
                if (texts.TryGetValue("UploadButtonText", out text)) UploadButtonText = text;
                IsDefault = false;
            }
        }

        public string BrowseButtonText { get; private set; }

        public string UploadButtonText { get; private set; }

        /// <summary>
        /// True while the English texts are used.
        /// </summary>
        public bool IsDefault { get; private set; }

        public Dictionary<string, string> ConvertToJson()
        {
            return new Dictionary<string, string> { { "BrowseButtonText", BrowseButtonText }, { "UploadButtonText", UploadButtonText } };
        }
    }
}
