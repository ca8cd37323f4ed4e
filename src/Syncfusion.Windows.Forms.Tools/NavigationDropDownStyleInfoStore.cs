using Syncfusion.Styles;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the store object of the NavigationDropDownStyleInfo class.
    /// </summary>
    [Serializable]
    public class NavigationDropDownStyleInfoStore : StyleInfoStore
    {
        /// <summary>
        /// Shared by every store instance; the property fields below fill it during type
        /// initialization through GetStaticData.
        /// </summary>
        private static StaticData sd;

        /// <summary>
        /// Refers to the background color of drop-down button in the hover state in NavigationView.
        /// </summary> 
        public static readonly StyleInfoProperty ButtonHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ButtonHoverBackColor");

        /// <summary>
        /// Refers to the background color of drop-down button in the pressed state in NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty PressedButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedButtonBackColor");

        /// <summary>
        /// Refers to the icon value of drop-down button in NavigationView. 
        /// </summary> 
        public static readonly StyleInfoProperty DropDownIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Bitmap), "DropDownIcon");
                   
        /// <summary>
        /// Refers to the icon value of drop-down button in the hover state in NavigationView. 
        /// </summary> 
        public static readonly StyleInfoProperty DropDownHoverIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Bitmap), "DropDownHoverIcon");

        /// <summary>
        /// Refers to the icon value of drop-down button in the pressed state in NavigationView. 
        /// </summary> 
        public static readonly StyleInfoProperty PressedDropDownIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Bitmap), "PressedDropDownIcon");

        /// <summary>
        /// Refers to the icon value of drop-down button in the disabled state in NavigationView. 
        /// </summary> 
        public static readonly StyleInfoProperty DisabledDropDownIconProperty = GetStaticData().CreateStyleInfoProperty(typeof(Bitmap), "DisabledDropDownIcon");
       
        /// <summary>
        /// Initializes a new instance of the NavigationDropDownStyleInfoStore class.
        /// </summary>
        public NavigationDropDownStyleInfoStore()
        {
        }
        /// <summary>
        /// Deserializes the NavigationDropDownStyleInfoStore class.
        /// </summary>
        /// <param name="info">A SerializationInfo that contains the information required to serialize the NavigationDropDownStyleInfoStore class.</param>
        /// <param name="context">A StreamingContext that represents the source and destination of a given serialized stream and provides an additional caller-defined context.</param>
        protected NavigationDropDownStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base constructor restores the serialized values; the instance made here is not
            // stored or used.
            NavigationDropDownStyleInfoStore namedVal = new NavigationDropDownStyleInfoStore();
        }
        /// <summary>
        /// Returns the NavigationDropDownStyleInfoStore StaticData.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Returns the field directly rather than calling GetStaticData, which relies on
                // the static property fields having already created sd.
                return sd;
            }
        }

        /// <summary>
        /// Creates a clone of the NavigationDropDownStyleInfoStore
        /// </summary>
        public override object Clone()
        {
            // Builds a new store of this type so that the copy keeps the same StaticData and
            // property set, then copies the values across.
            StyleInfoStore dest = new NavigationDropDownStyleInfoStore();
            this.CopyTo(dest);
            return dest;
        }

        private static StaticData GetStaticData()
        {
            // The static field initializers call this before sd is set, so the first call creates
            // the shared data and later calls reuse it.
            if (sd == null)
            {
                sd = new StaticData(typeof(NavigationDropDownStyleInfoStore), typeof(NavigationDropDownStyleInfo), false);
            }

            return sd;
        }
    }
}
