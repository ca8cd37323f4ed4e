/*
 * Defines the property keys and the storage type behind NavigationDrawerItemStyleInfo. Each public
 * static StyleInfoProperty is registered by type and name on one shared StaticData object, which
 * GetStaticData creates lazily. StaticDataStore returns that same object, so every instance of the
 * store sees the same twelve properties. The class is serializable, with a protected constructor
 * that restores values from SerializationInfo. Clone produces a new store of this type and fills
 * it through CopyTo.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using Syncfusion.Styles;
    using System.Drawing;
    using System.Runtime.Serialization;
    /// <summary>
    /// Stores style information for all <see cref="Syncfusion.Windows.Forms.Tools.DrawerMenuItem"/>s in a cached form.
    /// </summary>
    [Serializable]
    public class NavigationDrawerItemStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field is still null when
        /// FontProperty is initialized; the first GetStaticData call creates it, and the eleven
        /// later calls reuse it.
        /// </summary>
        private static StaticData staticData;

        #region Constructor
        /// <summary>
		/// Creates an instance of <see cref="NavigationDrawerItemStyleInfoStore"/>.
		/// </summary>
        public NavigationDrawerItemStyleInfoStore()
        {
        }

        /// <summary>
		/// Creates an instance of <see cref="NavigationDrawerItemStyleInfoStore"/> and initializes it with serialized data.
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Serialized store content.</param>
        protected NavigationDrawerItemStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            new NavigationDrawerItemStyleInfo();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the static data that is used to define the StyleInfo's properties.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Not null once type initialization has run, because every property field calls
                // GetStaticData.
                return staticData;
            }
        }

        #endregion

        #region Static Properties - FontProperty

        /// <summary>
        /// Each name string matches a public property name on NavigationDrawerItemStyleInfo, and
        /// each registered type agrees with the cast in that property's getter: Font, Color or int.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "BackColor");

        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "HoverBackColor");

        public static readonly StyleInfoProperty SelectedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "SelectedBackColor");

        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "DisabledBackColor");

        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "ForeColor");

        public static readonly StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "HoverForeColor");

        public static readonly StyleInfoProperty SelectedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "SelectedForeColor");

        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "DisabledForeColor");

        public static readonly StyleInfoProperty SelectionMarkerColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "SelectionMarkerColor");

        public static readonly StyleInfoProperty DisabledSelectionMarkerColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "DisabledSelectionMarkerColor");

        public static readonly StyleInfoProperty SelectionMarkerThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "SelectionMarkerThickness");

        #endregion

        #region Method - GetStaticData

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Binds the property table to both this store type and the
                // NavigationDrawerItemStyleInfo style type.
                staticData = new StaticData(typeof(NavigationDrawerItemStyleInfoStore), typeof(NavigationDrawerItemStyleInfo), false);
            }
            return staticData;
        }

        #endregion

        /// <summary>
        /// Returns a clone of this store.
        /// </summary>
        /// <returns>Cloned instance.</returns>
        public override object Clone()
        {
            // A plain new store shares the same static property table, so CopyTo can transfer
            // values keyed by the same StyleInfoProperty objects; the clone is returned as object
            // to fit the override signature.
            NavigationDrawerItemStyleInfoStore clone = new NavigationDrawerItemStyleInfoStore();
            
            this.CopyTo(clone);

            return clone;
        }
    }
}
