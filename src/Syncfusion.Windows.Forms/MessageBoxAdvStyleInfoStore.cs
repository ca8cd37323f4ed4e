using System;
using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    ///<exclude/>
    ///this is an helper class
[Serializable]
    public class MessageBoxAdvStyleInfoStore : VisualStyleInfoStore
    {
        #region Non-public Members

        private static StaticData staticData;

        #endregion

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvStyleInfoStore class.
        /// </summary>
        public MessageBoxAdvStyleInfoStore() 
            : base()
        { }

        /// <exclude/>
        protected MessageBoxAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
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
                // Created once and bound to MessageBoxAdvVisualStyle as the style class exposing
                // these properties.
                staticData = new StaticData(typeof(MessageBoxAdvStyleInfoStore),
                    typeof(MessageBoxAdvVisualStyle), false);
            }

            return staticData;
        }        

        /// <summary>
        /// Provides information about the BackColor style.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The StyleInfoProperty object assists with styling a BackColor. Each StyleInfoProperty object corresponds with a
        /// property that can be styled in a StyleInfo. The BackColor style of the control contains the color that 
        /// appears in the background of the control.
        /// </para>
        /// <para>
        /// The StyleInfoProperty for BackColor is described in the MessageBoxAdvStyleInfoStore class.
        /// </para>
        /// </remarks>
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Provides information about the ForeColor style.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The StyleInfoProperty object assists with styling a ForeColor. Each StyleInfoProperty object corresponds with a
        /// property that can be styled in a StyleInfo. The ForeColor style of the control stores the font color 
        /// that will be used in the control.
        /// </para>
        /// <para>
        /// The StyleInfoProperty for ForeColor is described in the MessageBoxAdvStyleInfoStore class.
        /// </para>
        /// </remarks>
		public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Provides information about the BorderColor style.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The StyleInfoProperty object assists with styling a BorderColor. Each StyleInfoProperty object corresponds with a
        /// property that can be styled in a StyleInfo. 
        /// </para>
        /// <para>
        /// The StyleInfoProperty for BorderColor is described in the MessageBoxAdvStyleInfoStore class.
        /// </para>
        /// </remarks>
		public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// Provides information about the TitleBarStyle sub-object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The TitleBarStyle StyleInfoProperty provides the TitleBarStyle information for the control.  
        /// Each StyleInfoProperty object corresponds with a property that can be styled in a StyleInfo property, or a
        /// StyleInfo class. 
        /// </para>
        /// <para>
        /// The StyleInfoProperty for TitleBarStyle is described in the MessageBoxAdvStyleInfoStore class.
        /// </para>
        /// </remarks>
        public static readonly StyleInfoProperty TitleBarStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(MessageBoxAdvTitleBarStyleInfo), "TitleBarStyle");

        /// <summary>
        /// Provides information about the DetailsViewStyle sub-object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The DetailsViewStyle StyleInfoProperty provides the DetailsViewStyle information for the control.  
        /// Each StyleInfoProperty object corresponds with a property that can be styled in a StyleInfo property, or a
        /// StyleInfo class. 
        /// </para>
        /// <para>
        /// The StyleInfoProperty for DetailsViewStyle is described in the MessageBoxAdvStyleInfoStore class.
        /// </para>
        /// </remarks>
        public static readonly StyleInfoProperty DetailsViewStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(MessageBoxAdvDetailsViewStyleInfo), "DetailsViewStyle");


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
        /// The StyleInfoProperty for Font is described in the MessageBoxAdvStyleInfoStore class.
        /// </para>
        /// </remarks>
		public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");


    }
}
