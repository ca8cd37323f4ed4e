/*
 * Style store for a SuperToolTip style, with one registered sub-object property that holds a
 * ToolTipControlStyleInfo under the name ToolTipControlStyle. Property metadata lives in one
 * StaticData shared by every instance of this store. The static property field below creates it
 * during type initialization, so StaticDataStore, which returns the field without creating it,
 * sees it already set.
 */
using System;
using Syncfusion.Styles;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    [System.Serializable]
    public class SuperToolTipStyleInfoStore : VisualStyleInfoStore
    {
        #region Fields
        private static StaticData staticData;
        #endregion

        #region Constructor

        public SuperToolTipStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor; restoring the stored values is left to the base store.
        /// </summary>
        protected SuperToolTipStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Properties
        protected override StaticData StaticDataStore
        {
            get
            {
                return SuperToolTipStyleInfoStore.staticData;
            }
        } 
        #endregion

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(SuperToolTipStyleInfoStore), typeof(SuperToolTipVisualStyle), false);
            }

            return staticData;
        }

        public static readonly StyleInfoProperty ToolTipControlStyleInfoProperty =
                                    GetStaticData().CreateStyleInfoProperty(typeof(ToolTipControlStyleInfo), "ToolTipControlStyle");
    }
}
