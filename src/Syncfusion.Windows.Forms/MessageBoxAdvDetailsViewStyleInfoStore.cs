using System;
using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
    ///<exclude/>
    ///this is an helper class
    [Serializable]
    public class MessageBoxAdvDetailsViewStyleInfoStore : VisualStyleInfoStore
    {
        #region Non-public Members

        /// <summary>
        /// Holds the property table shared by all instances of this store; it is filled by
        /// GetStaticData while the static readonly fields below are initialized.
        /// </summary>
        private static StaticData staticData;

        #endregion

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvDetailsViewStyleInfoStore class.
        /// </summary>
        public MessageBoxAdvDetailsViewStyleInfoStore() 
            : base()
        { }

        /// <exclude/>
        protected MessageBoxAdvDetailsViewStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        /// <exclude/>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Returns null if read before the static fields have run GetStaticData; in
                // practice those field initializers run first when the type is used.
                return staticData;
            }
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Created once for this store type and bound to MessageBoxAdvDetailsViewStyleInfo,
                // the style class that exposes these properties.
                staticData = new StaticData(typeof(MessageBoxAdvDetailsViewStyleInfoStore),
                    typeof(MessageBoxAdvDetailsViewStyleInfo), false);
            }

            return staticData;
        }

        /// <summary>
        /// Provides information about the ForeColor style.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The StyleInfoProperty object assists with styling a ForeColor. Each StyleInfoProperty object corresponds with a
        /// property that can be styled in a StyleInfo. The ForeColor style of the control determines the colors within 
        /// the control.
        /// </para>
        /// <para>
        /// The StyleInfoProperty for ForeColor is described in the MessageBoxAdvDetailsViewStyleInfoStore class.
        /// </para>
        /// </remarks>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Provides information about the BackColor style.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The StyleInfoProperty object assists with styling a BackColor. Each StyleInfoProperty object corresponds with a
        /// property that can be styled in a StyleInfo. The BackColor style of the control will contain
        /// the color that is displayed in the background of the control.
        /// </para>
        /// <para>
        /// The StyleInfoProperty for BackColor is described in the MessageBoxAdvDetailsViewStyleInfoStore class.
        /// </para>
        /// </remarks>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Provides information about the BorderColor style.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The StyleInfoProperty object assists with styling a BorderColor. 
        /// </para>
        /// <para>
        /// The StyleInfoProperty for BorderColor is described in the MessageBoxAdvDetailsViewStyleInfoStore class.
        /// </para>
        /// </remarks>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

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
        /// The StyleInfoProperty for Font is described in the MessageBoxAdvDetailsViewStyleInfoStore class.
        /// </para>
        /// </remarks>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");


    }
}
