using System;
using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    ///<exclude/>
    ///this is an helper class
    [Serializable]
    public class MessageBoxAdvTitleBarStyleInfoStore : VisualStyleInfoStore
    {
        #region Non-public Members

        /// <summary>
        /// Property table shared by all instances, filled by GetStaticData while the static
        /// readonly fields are initialized.
        /// </summary>
        private static StaticData staticData;

        #endregion

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvTitleBarStyleInfoStore class.
        /// </summary>
        public MessageBoxAdvTitleBarStyleInfoStore() 
            : base()
        { }

        /// <exclude/>
        protected MessageBoxAdvTitleBarStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        /// <exclude/>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Created once and bound to MessageBoxAdvTitleBarStyleInfo as the style class
                // exposing these properties.
                staticData = new StaticData(typeof(MessageBoxAdvTitleBarStyleInfoStore),
                    typeof(MessageBoxAdvTitleBarStyleInfo), false);
            }

            return staticData;
        }

        /// <summary>
        /// Provides information about the ForeColor style.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The StyleInfoProperty object assists with styling a ForeColor.
        /// </para>
        /// <para>
        /// The StyleInfoProperty for ForeColor is described in the MessageBoxAdvTitleBarStyleInfoStore class.
        /// </para>
        /// </remarks>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Provides information about the BackColor style.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The StyleInfoProperty object assists with styling a BackColor. 
        /// </para>
        /// <para>
        /// The StyleInfoProperty for BackColor is described in the MessageBoxAdvTitleBarStyleInfoStore class.
        /// </para>
        /// </remarks>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Provides information about the Font style.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The StyleInfoProperty object assists with styling a Font. Each StyleInfoProperty object corresponds with a
        /// property that can be styled in a StyleInfo. The Font style provides the font that is 
        /// used in the control.
        /// </para>
        /// <para>
        /// The StyleInfoProperty for Font is described in the MessageBoxAdvTitleBarStyleInfoStore class.
        /// </para>
        /// </remarks>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");


    }
}
