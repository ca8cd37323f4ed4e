/*
 * Holds the option button's four color values and declares the StyleInfoProperty keys that
 * GroupBarOptionButtonStyleInfo uses to read and write them. The keys are created once, as static
 * fields, through a single lazily made StaticData tied to this store type and the style type.
 * StaticDataStore exposes that same object to the base class.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
     [Serializable]
    public class GroupBarOptionButtonStyleInfoStore : VisualStyleInfoStore
    {
        private static StaticData staticData;

        public GroupBarOptionButtonStyleInfoStore()
        {
        }

        protected GroupBarOptionButtonStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        /// <summary>
        /// staticData is still null when the first property initializer runs, so the first call
        /// creates it and the next three reuse it.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(GroupBarOptionButtonStyleInfoStore), typeof(GroupBarOptionButtonStyleInfo), false);
            }
            return staticData;
        }


        public readonly static StyleInfoProperty BackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public readonly static StyleInfoProperty HoverBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");
        public readonly static StyleInfoProperty ForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        public readonly static StyleInfoProperty HoverForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");
    }
}
