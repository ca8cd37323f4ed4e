/*
 * Defines the sixteen style properties used by TabSplitterPrimitivesStyleInfo. Nine are public:
 * splitter back, fore and border colors, border thickness, button hover, pressed and selection
 * back colors, and tooltip back and fore colors. Seven are internal: four images and three icon
 * fore colors. Every property field is registered into one shared StaticData table, which
 * GetStaticData creates on the first field initializer and StaticDataStore returns to the base
 * store. Clone produces a new store of this same type and copies this store's values into it.
 */
using Syncfusion.Styles;
using System.Drawing;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Summary description for TabSplitterPrimitivesStyleInfoStore.
    /// </summary>
    [System.Serializable()]
    public class TabSplitterPrimitivesStyleInfoStore : StyleInfoStore
    {
        #region Constructor

        public TabSplitterPrimitivesStyleInfoStore()
            : base()
        {
        }

        /// <summary>
        /// Deserialization constructor in the standard SerializationInfo pattern; the base class
        /// restores stored values from info.
        /// </summary>
        protected TabSplitterPrimitivesStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            TabSplitterPrimitivesStyleInfo ss = new TabSplitterPrimitivesStyleInfo();
        }
        #endregion

        #region Static Members
        /// <summary>
        /// Shared by every instance of this store; null until the first call to GetStaticData,
        /// which happens during the first property field initializer below.
        /// </summary>
        private static StaticData sd;
        #endregion

        #region Properties
        protected override StaticData StaticDataStore
        {
            get
            {
                return sd;
            }
        }

        #endregion

        #region Property Definition

        /// <summary>
        /// Static initializers run in textual order, so properties are registered in the order
        /// written, BackColor first.
        /// </summary>
        public readonly static StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public readonly static StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        /// <summary>
        /// BorderThickness is the only property stored as an int; all the others hold a Color or a
        /// Bitmap.
        /// </summary>
        public readonly static StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
        public readonly static StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        public readonly static StyleInfoProperty HoverButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverButtonBackColor");
        public readonly static StyleInfoProperty PressedButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedButtonBackColor");
        public readonly static StyleInfoProperty ButtonSelectionBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ButtonSelectionBackColor");
        public readonly static StyleInfoProperty ToolTipBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ToolTipBackColor");
        public readonly static StyleInfoProperty ToolTipForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ToolTipForeColor");
        /// <summary>
        /// These seven internal properties are registered in the same table as the public ones, but
        /// only code in this assembly can reach them.
        /// </summary>
        internal readonly static StyleInfoProperty ImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Bitmap), "Image");
        internal readonly static StyleInfoProperty DisabledImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Bitmap), "DisabledImage");
        internal readonly static StyleInfoProperty HeaderImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Bitmap), "HeaderImage");
        internal readonly static StyleInfoProperty DisabledHeaderImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Bitmap), "DisabledHeaderImage");
        internal readonly static StyleInfoProperty IconForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "IconForeColor");
        internal readonly static StyleInfoProperty HoverIconForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverIconForeColor");
        internal readonly static StyleInfoProperty DisabledIconForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledIconForeColor");


        private static StaticData GetStaticData()
        {
            if (sd == null)
            {
                // Names TabSplitterPrimitivesStyleInfo as the style class that exposes these
                // properties.
                sd = new StaticData(typeof(TabSplitterPrimitivesStyleInfoStore), typeof(TabSplitterPrimitivesStyleInfo), false);
            }

            return sd;
        }
        #endregion

        #region Implementation
        /// <summary>
        /// Building the target through the parameterless constructor makes the clone a
        /// TabSplitterPrimitivesStyleInfoStore rather than a plain base store. CopyTo then fills it
        /// from this store, and it is returned as object.
        /// </summary>
        public override object Clone()
        {
            StyleInfoStore target = new TabSplitterPrimitivesStyleInfoStore();
            CopyTo(target);
            return target;
        }
        #endregion
    }
}
