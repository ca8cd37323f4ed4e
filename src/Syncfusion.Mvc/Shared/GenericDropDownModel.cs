/*
 * Holds the settings of a generic drop-down control and gives them defaults at construction: an
 * empty Items list, a default field set in BaseModel, a 150-pixel width and popup height, editable
 * text, and a skin read from the application settings. CustomCSS and AutoFormat are linked,
 * because a non-empty CustomCSS switches the skin off. The constructor therefore assigns the
 * configured skin before it applies any configured CustomCSS.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using Syncfusion.Mvc.Tools;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Settings of a GenericDropDown. The popup shows the element named by TargetContentId, or the
    /// items: those the builder adds (ItemsCollection), else Items, else those read from DataSource
    /// through the field names in BaseModel.
    /// </summary>
    public class GenericDropDownModel
    {
        private string _customCSS;

        public GenericDropDownModel()
        {
            Items = new List<GenericDropDownItem>();
            BaseModel = new GenericDropDownFields();
            Width = Unit.Pixel(150);
            PopupPanelHeight = Unit.Pixel(150);
            AllowTextEdit = true;
            // The settings dictionary must contain a "Skin" entry of type Skins, because the
            // indexer below throws when the key is absent.
            Dictionary<string, object> settings = Common.Utils.ReadAppSettings();
            AutoFormat = (Skins)settings["Skin"];
            // This runs after AutoFormat is set, so a configured CustomCSS goes through the setter
            // and replaces that skin with Skins.None.
            if (settings.Keys.Contains("CustomCSS"))
                this.CustomCSS = settings["CustomCSS"].ToString();
        }

        public string TargetContentId { get; set; }

        public Unit Width { get; set; }

        /// <summary>
        /// The constructor does not set this, so it keeps the default empty Unit.
        /// </summary>
        public Unit PopupPanelWidth { get; set; }

        public Unit PopupPanelHeight { get; set; }

        public string Text { get; set; }

        public bool InitiallyPopupShown { get; set; }

        public bool AllowTextEdit { get; set; }

        public bool AllowMultipleSelection { get; set; }

        public string CustomCSS
        {
            get { return _customCSS; }
            set
            {
                _customCSS = value;
                // A null or empty value leaves AutoFormat alone. Any other value, for example
                // "mytheme", sets AutoFormat to Skins.None; assigning AutoFormat afterwards turns
                // a skin back on.
                if (!string.IsNullOrEmpty(_customCSS))
                    AutoFormat = Skins.None;
            }
        }

        public Skins AutoFormat { get; set; }

        public GenericDropDownPopupDirection PopupDirection { get; set; }

        public GenericDropDownPopupHorizontalDistance PopupHorizontalDistance { get; set; }

        public GenericDropDownPopupContentsAlignment PopupContentsAlignment { get; set; }

        public bool RightToLeft { get; set; }

        public string ClientSideOnClick { get; set; }

        public string ClientSideOnLoaded { get; set; }

        public string ClientSideOnTextChanged { get; set; }

        public string ClientSideOnPopupShown { get; set; }

        public string ClientSideOnBeforePopupShown { get; set; }

        public string ClientSideOnPopupHidden { get; set; }

        public IEnumerable DataSource { get; set; }

        public BaseFields BaseModel { get; set; }

        public List<GenericDropDownItem> Items { get; set; }

        internal List<BaseItem> ItemsCollection { get; set; }
    }
}
