/*
 * Defines the style store for the tree view's visual style as a set of static StyleInfoProperty
 * keys, one for each themable value: line, border and back colors, border thickness, a node
 * sub-style and arrow colors. Every key is registered on one StaticData instance that the whole
 * type shares, and StaticDataStore exposes that instance to the base class.
 */
using Syncfusion.Styles;
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    [Serializable]
    public class TreeViewAdvStyleInfoStore : VisualStyleInfoStore
    {

        public TreeViewAdvStyleInfoStore()
        {

        }

        /// <summary>
        /// Matches the signature of the deserialization constructor for [Serializable] types and
        /// hands both arguments to the base store.
        /// </summary>
        protected TreeViewAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            // Reads the field directly rather than calling GetStaticData. Static field
            // initializers run before any instance exists, and the first of them has already
            // created the object, so the field is non-null here.
            get { return staticData; }
        }

        #region Static Properties (VS2010)
        /// <summary>
        /// Static readonly fields initialize in textual order, so this call to GetStaticData
        /// creates the shared StaticData. Every key after it is registered on that same instance,
        /// with its value type and name.
        /// </summary>
        public static readonly StyleInfoProperty LineColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "LineColor");
        public static readonly StyleInfoProperty TreeNodeAdvStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TreeNodeAdvStyleInfo), "TreeNodeAdvStyle");
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");
        public static readonly StyleInfoProperty ArrowBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBorderColor");
        public static readonly StyleInfoProperty ArrowBorderHoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBorderHoverColor");
        public static readonly StyleInfoProperty ArrowBorderPressedColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBorderPressedColor");
        public static readonly StyleInfoProperty ArrowBorderDisabledColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBorderDisabledColor");
        public static readonly StyleInfoProperty ArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackColor");
        public static readonly StyleInfoProperty ArrowBackHoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackHoverColor");
        public static readonly StyleInfoProperty ArrowBackPressedColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackPressedColor");
        public static readonly StyleInfoProperty ArrowBackDisabledColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowBackDisabledColor");

        #endregion

        #region GetStaticData()

        /// <summary>
        /// Safe to use from the key initializers above even though it is declared after them. It
        /// has no initializer of its own, so it is never reset to null after those calls assign it.
        /// </summary>
        private static StaticData staticData;

        private static StaticData GetStaticData()
        {
            // Created on the first call only; every later call returns the same object.
            if (staticData == null)
            {
                staticData = new StaticData(typeof(TreeViewAdvStyleInfoStore), typeof(TreeViewAdvVisualStyle), false);
            }
            return staticData;
        }


        #endregion

    }
}
