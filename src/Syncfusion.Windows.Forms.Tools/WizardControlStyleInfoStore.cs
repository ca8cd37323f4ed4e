/*
 * Defines the typed keys under which the wizard control's visual style keeps its colors and fonts.
 * Each public static field creates one key, either Color or Font, through the single StaticData
 * object that GetStaticData builds on its first call during type initialization. StaticDataStore
 * hands that same object to the base store, so keys and store share one registry. The protected
 * constructor lets the base class restore stored values when the style is deserialized.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using Syncfusion.Styles;
    using System.Drawing;
    using System.Runtime.Serialization;

    [Serializable]
    public class WizardControlStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Shared by every instance of the store. It is set only inside GetStaticData and stays
        /// null until the first key field below is initialized.
        /// </summary>
        static StaticData staticData;

        public WizardControlStyleInfoStore()
        { }

        /// <summary>
        /// Deserialization constructor for the Serializable attribute; the base class restores the
        /// stored values.
        /// </summary>
        protected WizardControlStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Returns the field without calling GetStaticData. The key fields' initializers run before
        /// any instance can be created, so the field is already set when an instance asks for it.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        /// <summary>
        /// The first call creates the registry and later calls reuse it. Each key initializer calls
        /// this method, so all fourteen keys land in the same registry.
        /// </summary>
        static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(WizardControlStyleInfoStore),
                    typeof(WizardControlVisualStyle), false);
            }
            return staticData;
        }

        /// <summary>
        /// Keys are registered in the order they are written. Each name string is how the key is
        /// identified, for example by property-name checks elsewhere.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        public static readonly StyleInfoProperty PanelBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PanelBackColor");

        public static readonly StyleInfoProperty BannerBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BannerBackColor");

        public static readonly StyleInfoProperty DisabledBannerBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBannerBackColor");

        public static readonly StyleInfoProperty DisabledPanelBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledPanelBackColor");

        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        public static readonly StyleInfoProperty TitleForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TitleForeColor");
        public static readonly StyleInfoProperty DisabledTitleForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTitleForeColor");

        /// <summary>
        /// The names "Font" and "TitleFont" must stay in step with the strings compared in
        /// WizardControlStyleInfoIdentity.OnStyleChanged, or font changes will no longer reach the
        /// control.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        public static readonly StyleInfoProperty TitleFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "TitleFont");
    }
}
