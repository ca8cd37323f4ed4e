/*
 * Declares the storage schema for NumericUpDownExt visual styles: one static StyleInfoProperty key
 * per style setting, all registered in a single shared StaticData that binds this store type to
 * NumericUpDownExtVisualStyle. The keys are created by the static field initializers through
 * GetStaticData, which builds the StaticData on first use. StaticDataStore hands that same object
 * to the base VisualStyleInfoStore. NumericUpDownExtVisualStyle reads and writes all of its values
 * through these keys.
 */
using Syncfusion.Drawing;
using Syncfusion.Runtime.Serialization;
using Syncfusion.Styles;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    public class NumericUpDownExtInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Shared by every instance. It has no initializer, so it stays null until the first
        /// property initializer below calls GetStaticData, and all 20 keys then register in that
        /// same object.
        /// </summary>
        private static StaticData staticData;

        #region Constructor

        /// <summary>
        /// Creates an empty store; the visual style constructors use this when no store is passed
        /// to them.
        /// </summary>
        public NumericUpDownExtInfoStore()
        {
        }

        /// <summary>
        /// Runtime serialization constructor; it passes info and context straight on to the base
        /// class.
        /// </summary>
        public NumericUpDownExtInfoStore(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
            :
            base(info, context)
        {
        }

        #endregion

        #region StyleProperties

        /// <summary>
        /// Each key is created once with a value type and a name. The names are the strings that
        /// OnStyleChanged in NumericUpDownExtStyleInfoIdentity compares against, so renaming one
        /// changes which branch handles it.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "Font");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledBackColor");
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverBackColor");
        public static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedBackColor");
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ForeColor");
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledForeColor");
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");
        public static readonly StyleInfoProperty HoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverBorderColor");
        public static readonly StyleInfoProperty PressedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedBorderColor");
        public static readonly StyleInfoProperty FocusedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "FocusedBorderColor");
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledBorderColor");
        public static readonly StyleInfoProperty UpDownBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "UpDownBackColor");
        public static readonly StyleInfoProperty HoverUpDownBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverUpDownBackColor");
        public static readonly StyleInfoProperty PressedUpDownBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedUpDownBackColor");
        public static readonly StyleInfoProperty DisabledUpDownBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledUpDownBackColor");
        public static readonly StyleInfoProperty UpDownForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "UpDownForeColor");
        public static readonly StyleInfoProperty HoverUpDownForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverUpDownForeColor");
        public static readonly StyleInfoProperty PressedUpDownForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedUpDownForeColor");
        public static readonly StyleInfoProperty DisabledUpDownForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledUpDownForeColor");

        #endregion

        #region Override Methods

        /// <summary>
        /// Static initializers run before any instance can exist, so this returns the StaticData
        /// that is already built rather than null.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        #endregion

        #region Static Data

        /// <summary>
        /// Creation is lazy because the static readonly fields call this during type
        /// initialization, before any other code could set staticData.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Binds this store type to the visual style type that exposes its keys as
                // properties.
                staticData = new StaticData(typeof(NumericUpDownExtInfoStore), typeof(NumericUpDownExtVisualStyle), false);
            }
            return staticData;
        }

        #endregion
    }
}
