using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents storage for style info properties of the GradientLabel.
    /// </summary>
    [Serializable]
    public class GradientLabelStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Provides style properties and their default values for the GradientLabel.
        /// </summary>
        private static StaticData sd;

        /// <summary>
        /// Initializes a new instance of the GradientLabelStyleInfoStore class.
        /// </summary>
        public GradientLabelStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the GradientLabelStyleInfoStore class from serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected GradientLabelStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the static data store.
        /// </summary>
        /// <value>The static data store.</value>
        protected override StaticData StaticDataStore
        {
            // This returns the shared field directly, which is filled as a side effect of the
            // static property fields below calling GetStaticData during type initialisation.
            get { return sd; }
        }

        /// <summary>
        /// Declares the GradientLabelStyleInfoStore properties.
        /// </summary>
        /// <returns></returns>
        private static StaticData GetStaticData()
        {
            // Created on the first call only, so every property below is registered in the same
            // StaticData instance.
            if (sd == null)
            {
                // Ties this store type to GradientLabelVisualStyle so the registered properties
                // resolve against that style class.
                sd = new StaticData(typeof(GradientLabelStyleInfoStore), typeof(GradientLabelVisualStyle), false);
            }

            return sd;
        }

        /// <summary>
        /// Identifies the Font Style Information Property.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// Identifies the BackColor Information Property.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Identifies the DisabledBackColor Information Property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Identifies the BorderColor Information Property.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// Identifies the DisabledBorderColor Information Property.
        /// </summary>
        /// <remarks>DisabledBorderColor indicates Disabled Border color value.</remarks>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        /// Identifies the DisabledForeColor Information Property.
        /// </summary>
        /// <remarks>DisabledForeColor indicates Disabled Fore color value.</remarks>
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        /// <summary>
        /// Identifies the ForeColor Information Property.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Identifies the BorderThickness Information Property.
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
    }
}
