namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using Syncfusion.Styles;

    /// <summary>
    /// The look of the spell checker while a visual style theme is applied.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SpellCheckerAdvVisualStyle : VisualStyleBase
    {
        private static SpellCheckerAdvVisualStyle defaultStyle;

        public SpellCheckerAdvVisualStyle()
            : base(new SpellCheckerAdvStyleInfoStore())
        {
        }

        public SpellCheckerAdvVisualStyle(SpellCheckerAdvStyleInfoIdentity identity)
            : base(identity, new SpellCheckerAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// The values a style has not set.
        /// </summary>
        public static SpellCheckerAdvVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new SpellCheckerAdvVisualStyle();
                    defaultStyle.ErrorFont = new Font("Segoe UI", 8.25f, FontStyle.Bold);
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the font the dialog marks the misspelt word with.
        /// </summary>
        [Description("Specifies the font of the misspelt word in the spell check dialog.")]
        public Font ErrorFont
        {
            get { return (Font)GetValue(SpellCheckerAdvStyleInfoStore.ErrorFontProperty); }
            set { SetValue(SpellCheckerAdvStyleInfoStore.ErrorFontProperty, value); }
        }

        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        private bool ShouldSerializeErrorFont()
        {
            return Store.HasValue(SpellCheckerAdvStyleInfoStore.ErrorFontProperty);
        }
    }

    /// <summary>
    /// The values of a <see cref="SpellCheckerAdvVisualStyle"/>.
    /// </summary>
    [Serializable]
    public class SpellCheckerAdvStyleInfoStore : VisualStyleInfoStore
    {
        private static StaticData staticData;

        public SpellCheckerAdvStyleInfoStore()
        {
        }

        protected SpellCheckerAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(SpellCheckerAdvStyleInfoStore), typeof(SpellCheckerAdvVisualStyle), false);
            }
            return staticData;
        }

        public static readonly StyleInfoProperty ErrorFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "ErrorFont");
    }

    /// <summary>
    /// Ties the visual style to its spell checker.
    /// </summary>
    public class SpellCheckerAdvStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private readonly SpellCheckerAdv spellChecker;

        public SpellCheckerAdvStyleInfoIdentity(SpellCheckerAdv spellChecker)
            : base(null, null)
        {
            this.spellChecker = spellChecker;
        }

        public SpellCheckerAdv SpellChecker
        {
            get { return spellChecker; }
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }
    }
}
