using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Shared.Common;
using Syncfusion.Mvc.Tools.Localization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Represents the UploadBoxModel class.
    /// </summary>
    public class UploadBoxModel
    {
        
        private UploadBoxLocalizationStrings localization;
        /// <summary>
        /// Initializes a new instance of the UploadBoxModel
        /// </summary>
        public UploadBoxModel()
        {
            // Multiple files and file details are on by default. Filters and handlers start as
            // empty strings, so the render-time emptiness checks skip them.
            this.AllowMultipleFiles = true;
            this.ExtensionsAllow = "";
            this.ExtensionsDeny = "";
            this.ShowFileDetails = true;
            this.ClientSideOnLoad = "";
            this.ClientSideOnSelect = "";
            this.ClientSideOnSelected = "";
            this.ClientSideOnUpload = "";
            this.ClientSideOnError = "";
            this.ClientSideOnSuccess = "";
            this.ClientSideOnComplete = "";
            this.ClientSideOnCancel = "";
            this.ClientSideOnRemove = "";
            // This only clears the backing field. The getter recreates an empty AsyncUpload on the
            // next read, so readers never see null.
            this.AsyncUpload = null;
            // The "Skin" value is assigned first; a non-empty CustomCSS read next switches
            // AutoFormat to Custom through its setter.
            Dictionary<string, object> appsettings = Utils.ReadAppSettings();
            // The "Skin" entry is required. A missing key throws here, in every constructor call.
            this.AutoFormat = (Skins)appsettings["Skin"];           
            if (appsettings.Keys.Contains("CustomCSS"))
                this.CustomCSS = appsettings["CustomCSS"].ToString();            
        }
     
        
        private AsyncUpload _asyncUpload;

        /// <summary>
        /// Gets or sets the AsyncUpload class with action method of the users Controller.
        /// </summary>
        public AsyncUpload AsyncUpload
        {
            get
            {
                if (this._asyncUpload == null)
                    this._asyncUpload = new AsyncUpload();
                return this._asyncUpload;
            }
            set
            {
                this._asyncUpload = value;
            }
        }

        private string _customCSS;

        /// <summary>
        /// Gets or sets the whether to auto upload the files.
        /// </summary>
        public bool AutoUpload { get; set; }
        
        /// <summary>
        /// Gets or sets the whether to allow multiple files in the uploadbox.
        /// </summary>
        public bool AllowMultipleFiles { get; set; }

        /// <summary>
        /// Gets or sets the skin of the UploadBox.
        /// </summary>
        public Skins AutoFormat { get; set; }

        /// <summary>
        /// Gets or sets the list of accepted file formats in the UploadBox.
        /// </summary>
        public string ExtensionsAllow { get; set; }

        /// <summary>
        /// Gets or sets the list of rejected file formats in the UploadBox.
        /// </summary>
        public string ExtensionsDeny { get; set; }

        /// <summary>
        /// Gets or sets whether to show the file name, size and remove button while selecting the file
        /// </summary>
        public bool ShowFileDetails { get; set; }

        /// <summary>
        /// Gets or sets the OnLoad event of the UploadBox.
        /// </summary>
        public string ClientSideOnLoad { get; set; }

        /// <summary>
        /// Gets or sets the OnSelect event of the UploadBox.
        /// </summary>
        public string ClientSideOnSelect { get; set; }

        /// <summary>
        /// Gets or sets the OnSelected event of the UploadBox.
        /// </summary>
        public string ClientSideOnSelected { get; set; }

        /// <summary>
        /// Gets or sets the OnUpload event of the UploadBox.
        /// </summary>
        public string ClientSideOnUpload { get; set; }

        /// <summary>
        /// Gets or sets the OnError event of the UploadBox.
        /// </summary>
        public string ClientSideOnError { get; set; }

        /// <summary>
        /// Gets or sets the OnSuccess event of the UploadBox.
        /// </summary>
        public string ClientSideOnSuccess { get; set; }

        /// <summary>
        /// Gets or sets the OnComplete event of the UploadBox.
        /// </summary>
        public string ClientSideOnComplete { get; set; }

        /// <summary>
        /// Gets or sets the OnCancel event of the UploadBox.
        /// </summary>
        public string ClientSideOnCancel { get; set; }

        /// <summary>
        /// Gets or sets the OnRemove event of the UploadBox.
        /// </summary>
        public string ClientSideOnRemove { get; set; }

        /// <summary>
        /// Gets or sets the localization value of the UploadBox.
        /// </summary>
        public string Localize { get; set; }

        /// <summary>
        /// Gets or sets the path to localization of the UploadBox.
        /// </summary>
        public string LocalizationPath { get; set; }


        /// <summary>
        /// Gets or sets the localization details of the UploadBox.
        /// </summary>
        protected internal UploadBoxLocalizationStrings Localization
        {
            get
            {
                // The localization is built once on first read. Changing Localize or
                // LocalizationPath afterwards has no effect until Localization is reset.
                if (this.localization == null)
                {
                    // With no Localize value the thread's current culture is used, and
                    // LocalizationPath is ignored.
                    if (string.IsNullOrEmpty(this.Localize))
                        this.localization = new UploadBoxLocalizationStrings(System.Threading.Thread.CurrentThread.CurrentCulture);
                    else if (string.IsNullOrEmpty(this.LocalizationPath))
                        this.localization = new UploadBoxLocalizationStrings(System.Globalization.CultureInfo.GetCultureInfo(this.Localize));
                    else
                        this.localization = new UploadBoxLocalizationStrings(this.LocalizationPath, System.Globalization.CultureInfo.GetCultureInfo(this.Localize));

                }
                return this.localization;
            }
            set
            {
                this.localization = value;
            }
            
        }

        /// <summary>
        /// Gets or sets the custom CSS.
        /// </summary>
        public string CustomCSS
        {
            get
            {
                return this._customCSS;
            }
            set
            {
                this._customCSS = value;
                // Only a non-empty value forces the Custom skin. Null or empty leaves AutoFormat
                // unchanged.
                if (!string.IsNullOrEmpty(this._customCSS))
                {
                    this.AutoFormat = Skins.Custom;
                }
            }
        }

        /// <summary>
        /// Gets or sets the BrowseButtonText.
        /// </summary>
        public string BrowseButtonText { get; set; }

        /// <summary>
        /// Gets or sets the UploadButtonText.
        /// </summary>
        public string UploadButtonText { get; set; }
    }
}
