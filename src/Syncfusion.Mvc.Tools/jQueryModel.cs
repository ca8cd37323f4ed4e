/*
 * Holds the settings of controls built on jQuery UI widgets, starting from the site's appSettings.
 * The base constructor takes Skin and CustomCSS from Utils.ReadAppSettings, and a non-empty
 * CustomCSS switches AutoFormat to Skins.None. SliderModel and DialogModel add widget options that
 * are tagged with ScriptControlProperty and set their own defaults in their constructors.
 * IjQueryBuilder declares the fluent setters for the shared look settings.
 */
using System.Collections.Generic;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Settings shared by the controls built on jQuery UI widgets. Properties marked with
    /// ScriptControlProperty are the widget's options, sent under the attribute's name.
    /// </summary>
    public abstract class jQueryModel
    {
        private string _customCSS;

        /// <summary>
        /// AutoFormat has to be assigned before CustomCSS, because the CustomCSS setter may replace
        /// it with Skins.None; the reverse order would let the configured skin override the custom
        /// stylesheet.
        /// </summary>
        protected jQueryModel()
        {
            Dictionary<string, object> settings = Syncfusion.Mvc.Shared.Common.Utils.ReadAppSettings();
            // ReadAppSettings always puts a Skins value under "Skin", so this unboxing cast does
            // not fail for a missing key.
            AutoFormat = (Skins)settings["Skin"];
            if (settings.ContainsKey("CustomCSS"))
                CustomCSS = settings["CustomCSS"].ToString();
        }

        public enum SliderOrientation
        {
            Horizontal,
            Vertical
        }

        public Skins AutoFormat { get; set; }

        public jQuerySkins jQueryAutoFormat { get; set; }

        public string NoConflictKey { get; set; }

        public string CssClass { get; set; }

        public string CustomCSS
        {
            get { return _customCSS; }
            // A null or empty value leaves AutoFormat as it is, so clearing CustomCSS does not
            // bring back an earlier skin.
            set
            {
                _customCSS = value;
                if (!string.IsNullOrEmpty(_customCSS))
                    AutoFormat = Skins.None;
            }
        }
    }

    /// <summary>
    /// With these defaults and the int default of 0 for Minimum and Value, a new slider runs from 0
    /// to 100 in steps of 1, starting at 0.
    /// </summary>
    public class SliderModel : jQueryModel
    {
        public SliderModel()
        {
            Maximum = 100;
            Step = 1;
        }

        [ScriptControlProperty("animate")]
        public bool Animate { get; set; }

        [ScriptControlProperty("max")]
        public int Maximum { get; set; }

        [ScriptControlProperty("min")]
        public int Minimum { get; set; }

        [ScriptControlProperty("orientation")]
        public SliderOrientation Orientation { get; set; }

        /// <summary>
        /// Typed as object because the jQuery UI range option takes either a boolean or a string
        /// such as "min" or "max".
        /// </summary>
        [ScriptControlProperty("range")]
        public object Range { get; set; }

        [ScriptControlProperty("step")]
        public int Step { get; set; }

        [ScriptControlProperty("values")]
        public int[] Values { get; set; }

        [ScriptControlProperty("value")]
        public int Value { get; set; }

        [ScriptControlProperty("create")]
        public string ClientSideOnCreate { get; set; }

        [ScriptControlProperty("start")]
        public string ClientSideOnStart { get; set; }

        [ScriptControlProperty("slide")]
        public string ClientSideOnSlide { get; set; }

        [ScriptControlProperty("change")]
        public string ClientSideOnChange { get; set; }

        [ScriptControlProperty("stop")]
        public string ClientSideOnStop { get; set; }
    }

    /// <summary>
    /// Buttons starts as an empty, non-null dictionary, so callers can add entries straight away;
    /// the sizes default to a 300 by 200 dialog that can be resized between 150 and 1000 in each
    /// direction.
    /// </summary>
    public class DialogModel : jQueryModel
    {
        public DialogModel()
        {
            Buttons = new Dictionary<string, string>();
            Width = 300;
            Height = 200;
            MinWidth = 150;
            MinHeight = 150;
            MaxWidth = 1000;
            MaxHeight = 1000;
        }

        [ScriptControlProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Button text and the name of the script function it calls.
        /// </summary>
        [ScriptControlProperty("buttons")]
        public Dictionary<string, string> Buttons { get; set; }

        [ScriptControlProperty("height")]
        public int Height { get; set; }

        [ScriptControlProperty("maxHeight")]
        public int MaxHeight { get; set; }

        [ScriptControlProperty("minHeight")]
        public int MinHeight { get; set; }

        [ScriptControlProperty("width")]
        public int Width { get; set; }

        [ScriptControlProperty("maxWidth")]
        public int MaxWidth { get; set; }

        [ScriptControlProperty("minWidth")]
        public int MinWidth { get; set; }
    }

    /// <summary>
    /// Each method returns TBuilder, so a concrete builder can chain these calls with its own
    /// setters.
    /// </summary>
    public interface IjQueryBuilder<TBuilder>
    {
        TBuilder AutoFormat(Skins skin);

        TBuilder jQueryAutoFormat(jQuerySkins skin);

        TBuilder NoConflictKey(string noConflictKey);
    }
}
