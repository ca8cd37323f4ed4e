/*
 * Holds the settings for a rating control: orientation, value range and step, precision, shape
 * size and colors, and the names of client-side handlers. The constructor fills in defaults first,
 * then takes the skin and an optional custom CSS from the application settings. The CustomCSS
 * setter links the two, so a non-empty value forces AutoFormat to Custom.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Mvc.Tools
{
    public class RatingModel
    {
        /// <summary>
        /// Backing field for CustomCSS, returned unchanged by the getter.
        /// </summary>
        private string _customCSS;

        public RatingModel()
        {
            this.Orientation = RatingOrientation.Horizontal;
            this.MinimumValue = 0;
            this.MaximumValue = 5;
            this.IncrementStep = 1;
            this.AllowReset = true;
            this.Precision = RatingPrecision.Full;
            this.EditMode = true;
            this.ShapeWidth = 16;
            this.ShapeHeight = 16;
            this.SpaceBetweenShapes = 1;
            this.BackgroundColor = null;
            this.ShapeBackgroundColor = null;
            this.ShapeHoverColor = null;
            this.ShapeSelectedColor = null;
            Dictionary<string, object> appConfig = Syncfusion.Mvc.Shared.Common.Utils.ReadAppSettings();
            // A missing "Skin" key throws KeyNotFoundException, and the value must unbox to Skins.
            this.AutoFormat = (Syncfusion.Mvc.Shared.Skins)appConfig["Skin"];
            // Goes through the property, not the field, and after the "Skin" line, so a non-empty
            // value switches AutoFormat to Custom.
            if (appConfig.Keys.Contains("CustomCSS")) this.CustomCSS = appConfig["CustomCSS"].ToString();
        }

        public RatingOrientation Orientation { get; set; }

        public Syncfusion.Mvc.Shared.Skins AutoFormat { get; set; }

        /// <summary>
        /// Internal, so code outside this assembly cannot change it; it stays at the constructor's
        /// 0 unless set from inside.
        /// </summary>
        internal int MinimumValue { get; set; }

        public int MaximumValue { get; set; }

        public int IncrementStep { get; set; }

        /// <summary>
        /// Not set in the constructor, so it starts at 0.0. It is a double while the limits and
        /// step are ints.
        /// </summary>
        public double CurrentValue { get; set; }

        public bool AutoPostBack { get; set; }

        public string RequestMapper { get; set; }

        public bool AllowReset { get; set; }

        public bool EditMode { get; set; }

        public RatingPrecision Precision { get; set; }

        public string CustomCSS
        {
            get
            {
                return _customCSS;
            }
            set
            {
                _customCSS = value;
                // For example, "" or null keeps the skin read from settings, and "site.css"
                // switches it to Custom. Clearing the value later does not restore the earlier
                // skin.
                if (!string.IsNullOrEmpty(_customCSS))
                {
                    AutoFormat = Syncfusion.Mvc.Shared.Skins.Custom;
                }
            }
        }

        /// <summary>
        /// This and CustomImageWidth are not set in the constructor, so both start at 0.
        /// </summary>
        public int CustomImageHeight { get; set; }

        public int CustomImageWidth { get; set; }

        public string ClientSideClick { get; set; }

        public string ClientSideMouseOver { get; set; }

        public string ClientSideMouseOut { get; set; }

        public string ClientSideValueChange { get; set; }

        public string ClientSideOnLoad { get; set; }

        public bool EnableHTML5 { get; set; }

        public double ShapeWidth { get; set; }

        public double ShapeHeight { get; set; }

        public RatingShape Shape { get; set; }

        public string BackgroundColor { get; set; }

        public string ShapeBackgroundColor { get; set; }

        public string ShapeSelectedColor { get; set; }

        public string ShapeHoverColor { get; set; }

        public double SpaceBetweenShapes { get; set; }

        public string ClientSideOnCustomShapeDrawing { get; set; }

        public string CustomImageUrl { get; set; }
    }
}
