/*
 * Registers the nine style properties that ToolTipControlStyleInfo reads and writes, six of type
 * Color and three of type Font, in a StaticData shared by every store of this type. The public
 * static fields are the keys the style object passes to GetValue, SetValue and HasValue, and
 * StaticDataStore hands the shared metadata to the base store.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    [System.Serializable]
    public class ToolTipControlStyleInfoStore : VisualStyleInfoStore
    {
        #region Fields
        /// <summary>
        /// Has no initializer, so it stays null until the first property field below is
        /// initialized.
        /// </summary>
        private static StaticData staticData;
        #endregion

        #region Constructor

        public ToolTipControlStyleInfoStore()
        {
        }

        protected ToolTipControlStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Properties
        protected override StaticData StaticDataStore
        {
            get
            {
                return ToolTipControlStyleInfoStore.staticData;
            }
        } 
        #endregion

        /// <summary>
        /// Creates the StaticData on its first call and returns the same one afterwards; static
        /// field initializers run in textual order, so BackColorProperty's call creates it and the
        /// other eight reuse it.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(ToolTipControlStyleInfoStore), typeof(ToolTipControlStyleInfo), false);
            }

            return staticData;
        }

        #region Style Properties

        /// <summary>
        /// Each registration pairs a value type with a name; the names match the public property
        /// names of ToolTipControlStyleInfo.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        public static readonly StyleInfoProperty HeaderForeColorProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(Color), "HeaderForeColor");

        public static readonly StyleInfoProperty DescriptionForeColorProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(Color), "DescriptionForeColor");

        public static readonly StyleInfoProperty FooterForeColorProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(Color), "FooterForeColor");
        
        public static readonly StyleInfoProperty BorderColorProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        public static readonly StyleInfoProperty SeperatorColorProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(Color), "SeperatorColor");

        public static readonly StyleInfoProperty HeaderFontProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(Font), "HeaderFont");

        public static readonly StyleInfoProperty FooterFontProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(Font), "FooterFont");

        public static readonly StyleInfoProperty DescriptionFontProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(Font), "DescriptionFont");
        #endregion Style Properties

    }
}
