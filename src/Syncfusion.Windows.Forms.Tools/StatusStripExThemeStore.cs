namespace Syncfusion.Windows.Forms.Tools
{
    using System;




    using System.Drawing;

    using System.Drawing.Drawing2D;

    using System.Windows.Forms;

    using System.Runtime.Serialization;

    using Syncfusion.Styles;

    using Syncfusion.Drawing;

    /// <summary>
    /// Serializable so stores can be saved and copied. The protected deserialization constructor
    /// below is needed for that.
    /// </summary>
    [Serializable]
    public class StatusStripExStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// The static data
        /// </summary>
        private static StaticData staticData;

        #region ctor
        /// <summary>
        ///  Initializes an instance of the StatusStripExStyleInfoStore class.
        /// </summary>
        public StatusStripExStyleInfoStore()
        {
        }

        // this is required for serializing/ clonning /undo redo.
        protected StatusStripExStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

        #region StaticData accessor and supporting method
        /// <summary>
        /// This property is used to get static store.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // Every instance shares one static description of the available properties. This is
            // what lets the base store map each StyleInfoProperty to its slot.
            get { return staticData; }
        }

        /// <summary>
        /// This method is used to create the static resources.
        /// </summary>
        /// <returns>returns <see cref="StaticData"/> object.</returns>
        static StaticData GetStaticData()
        {
            // Static field initializers run in textual order, and each one below calls this
            // method. The lazy creation means the first of them builds the table, whatever their
            // order. The staticData field has no initializer, so nothing resets it after the
            // properties have been registered.
            if (staticData == null)
            {
                // The table links the store type to the visual style type. Properties are looked
                // up on StatusStripExVisualStyle by the names registered below, so those names
                // must match its property names.
                staticData = new StaticData(typeof(StatusStripExStyleInfoStore), typeof(StatusStripExVisualStyle), false);
            }

            // Every later call returns the same instance, so all properties land in one table.
            return staticData;
        }

        #endregion

        #region Style Info Properties
        /// <summary>
        ///  StyleInfoProperty corresponds to Font property of the control.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        ///  StyleInfoProperty corresponds to GripImage property of the control.
        /// </summary>
        internal static readonly StyleInfoProperty GripImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "GripImage");

        /// <summary>
        ///  StyleInfoProperty corresponds to Border thickness property of the control.
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        ///  StyleInfoProperty corresponds to CornerRadius property of the control.
        /// </summary>
        public static readonly StyleInfoProperty CornerRadiusProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "CornerRadius");

        /// <summary>
        ///  StyleInfoProperty corresponds to Border color property of the control.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        ///  StyleInfoProperty corresponds to DisabledBorder color property of the control.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        ///  StyleInfoProperty corresponds to Backcolor property of the control.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        ///  StyleInfoProperty corresponds to GripColor property of the control.
        /// </summary>
        public static readonly StyleInfoProperty SizeGripColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SizeGripColor");

        /// <summary>
        ///  StyleInfoProperty corresponds to StatusStripExSeparatorColor property of the control.
        /// </summary>
        public static readonly StyleInfoProperty StatusStripExSeparatorColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "StatusStripExSeparatorColor");

        /// <summary>
        ///  StyleInfoProperty corresponds to SizeGripDisabledColor property of the control.
        /// </summary>
        public static readonly StyleInfoProperty SizeGripDisabledColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SizeGripDisabledColor");

        /// <summary>
        ///  StyleInfoProperty corresponds to DisabledBackColor property of the control.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        ///  StyleInfoProperty corresponds to StatusStripExItemForeColor property of the control.
        /// </summary>
        public static readonly StyleInfoProperty StatusStripExItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "StatusStripExItemForeColor");

        /// <summary>
        ///  StyleInfoProperty corresponds to HoverItemForeColor property of the control.
        /// </summary>
        public static readonly StyleInfoProperty HoverItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverItemForeColor");

        /// <summary>
        ///  StyleInfoProperty corresponds to StatusStripExItemDisabledForeColor property of the control.
        /// </summary>
        public static readonly StyleInfoProperty StatusStripExItemDisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "StatusStripExItemDisabledForeColor");

        /// <summary>
        /// StyleInfoProperty corresponds to dropdown style property of the StatusStripEx.
        /// </summary>
        public static readonly StyleInfoProperty DropDownStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(StatusStripExDropDownStyleInfo), "DropDownStyle");

        /// <summary>
        /// StyleInfoProperty corresponds to button style property of the StatusStripEx.
        /// </summary>
        public static readonly StyleInfoProperty ButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(StatusStripExButtonStyleInfo), "ButtonStyle");
        #endregion

    }

    /// <summary>
    /// The identity for nested style objects. It is created only by
    /// StatusStripExVisualStyle.CreateSubObjectIdentity, with the owning style and the property
    /// that holds the nested object.
    /// </summary>
    public class StatusStripExStyleInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Both arguments go unchanged to the base identity, which handles any caching of the
        /// nested object.
        /// </summary>
        public StatusStripExStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}
