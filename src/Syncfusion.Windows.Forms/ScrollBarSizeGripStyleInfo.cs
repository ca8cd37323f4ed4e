namespace Syncfusion.Windows.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;

    using Syncfusion.Styles;
    using Syncfusion.WinForms.Theme;

    /// <inheritdoc/>
    public class ScrollBarSizeGripStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Specifies the default ScrollBarSizeGripStyleInfo.
        /// </summary>
        private static ScrollBarSizeGripStyleInfo defaultSizeGripStyleInfo;

        /// <inheritdoc cref="ScrollBarSizeGripStyleInfo"/>
        public ScrollBarSizeGripStyleInfo()
            : base(new ScrollBarSizeGripStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes an instance of the ScrollBarSizeGripStyleInfo class.
        /// </summary>
        /// <param name="identity">Identify the owner object.</param>
        public ScrollBarSizeGripStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ScrollBarSizeGripStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes an instance of the ScrollBarSizeGripStyleInfo class.
        /// </summary>
        /// <param name="identity">Identify the owner object.</param>
        /// <param name="store">Represents storage class for this class.</param>
        public ScrollBarSizeGripStyleInfo(StyleInfoSubObjectIdentity identity, ScrollBarSizeGripStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the static default ScrollBarSizeGripStyleInfo.
        /// </summary>
        ///
        public static ScrollBarSizeGripStyleInfo DefaultStyle
        {
            // Created once on first read and returned by GetDefaultStyle for every gripper style.
            get
            {
                if (defaultSizeGripStyleInfo == null)
                {
                    defaultSizeGripStyleInfo = new ScrollBarSizeGripStyleInfo();
                    // FromHtml parses #RRGGBB into an opaque colour, so #F2F2F2 gives R, G and B
                    // of 242 each.
                    defaultSizeGripStyleInfo.BackColor = ColorTranslator.FromHtml("#F2F2F2");
                    return defaultSizeGripStyleInfo;
                }

                return defaultSizeGripStyleInfo;
            }
        }

        /// <summary>
        /// Gets or sets the BackColor of the SizeGripper.
        /// </summary>
        [DefaultValue(typeof(Color), "#F8F8F8")]
        [Description("Specifies the background color of the SizeGripper.")]
        [ThemeStudio]
        public Color BackColor
        {
            // GetValue returns object. The cast assumes the stored value is a Color.
            get { return (Color)GetValue(ScrollBarSizeGripStyleInfoStore.BackColorProperty); }
            set { SetValue(ScrollBarSizeGripStyleInfoStore.BackColorProperty, value); }
        }

        /// <summary>
        /// Gets a value indicating whether the back color of the gripper has been set or not.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool HasBackColor
        {
            // True only when this instance's store holds a BackColor of its own. This lets callers
            // tell an explicit colour from the default.
            get { return HasValue(ScrollBarSizeGripStyleInfoStore.BackColorProperty); }
        }

        /// <inheritdoc/>
        public override IStyleInfoSubObject MakeCopy(StyleInfoBase newOwner, StyleInfoProperty sip)
        {
            // The copy gets a cloned store, which is a separate object, and an identity created by
            // newOwner for this property. It is therefore tied to the new owner, not the original
            // one.
            return new ScrollBarSizeGripStyleInfo(newOwner.CreateSubObjectIdentity(sip), (ScrollBarSizeGripStyleInfoStore)Store.Clone());
        }

        /// <inheritdoc/>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
    }

    /// <summary>
    /// Represents a storage class for the ScrollBarSizeGripStyleInfo class.
    /// </summary>
    [Serializable]
    public class ScrollBarSizeGripStyleInfoStore : StyleInfoStore
    {
        /// <summary>
        /// Holds instance of StaticData class.
        /// </summary>
        private static StaticData sd;

        /// <inheritdoc cref="ScrollBarSizeGripStyleInfoStore"/>
        public ScrollBarSizeGripStyleInfoStore()
            : base()
        {
        }

        /// <summary>
        /// Initializes an instance of the ScrollBarSizeGripStyleInfoStore class with serialize data.
        /// </summary>
        /// <param name="info">Specifies serialization information .</param>
        /// <param name="context">Specifies streaming context.</param>
        protected ScrollBarSizeGripStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the static data associated with this style store.
        /// </summary>
        ///
        protected override StaticData StaticDataStore
        {
            // Filled by GetStaticData when BackColorProperty initializes. The getter never creates
            // it.
            get { return sd; }
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            // Creates the concrete store type so the copy keeps the gripper property set.
            StyleInfoStore store = new ScrollBarSizeGripStyleInfoStore();
            CopyTo(store);
            return store;
        }

        /// <summary>
        /// Gets static data store which holds StyleInfoProperty of ScrollBarSizeGripStyleInfo class.
        /// </summary>
        ///
        private static StaticData GetStaticData()
        {
            // BackColorProperty is the only field that calls this, so the instance is created
            // while that field initializes. Because sd has no initializer, nothing overwrites it
            // afterwards.
            if (sd == null)
            {
                sd = new StaticData
(typeof(ScrollBarSizeGripStyleInfoStore), typeof(ScrollBarSizeGripStyleInfo), true);
            }

            return sd;
        }

        /// <summary>
        /// Specifies the color of the SizeGripper.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty =
                       GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
    }
}
